/*
 * While the static cambiaron is set, drops the weapon to y -0.466 near 0.22 seconds, swings it
 * back above rest, and after 0.7 seconds snaps it to rest and clears the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class efectoArmaaMira : MonoBehaviour
{
	public float paraSen;

	[NonSerialized]
	public static bool cambiaron;

	public efectoArmaaMira()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (cambiaron == true)
		{
			paraSen = paraSen + Time.deltaTime;
			transform.localPosition = new Vector3(-0.2f, -0.266f + 0.2f * -Mathf.Sin(7 * paraSen), 0.77f);
			if (!(paraSen <= 0.7f))
			{
				cambiaron = false;
				paraSen = 0f;
				transform.localPosition = new Vector3(-0.2f, -0.266f, 0.77f);
			}
		}
	}
}
