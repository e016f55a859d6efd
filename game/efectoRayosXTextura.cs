using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Switches this renderer between the normal and the see-through material when the shared static
/// flags are set.
/// </summary>
[Serializable]
public class efectoRayosXTextura : MonoBehaviour
{
	public Material ciervoTransparente;

	public Material ciervoComun;

	/// <summary>
	/// Static, so one assignment switches every instance at once. The flag stays true for 0.1 s so
	/// all instances see it in an Update.
	/// </summary>
	[NonSerialized]
	public static bool hacerTransparente;

	[NonSerialized]
	public static bool hacerComun;

	public efectoRayosXTextura()
	{
	}

	 void Start()
	{
	}

	 void Update()
	{
		if (hacerTransparente)
		{
			StartCoroutine(hacerTranspaFalse());
			// The tinted copy is made once and kept in ciervoTransparente, so the frames the flag
			// stays set do not each make a new copy.
			if (base.GetComponent<Renderer>().sharedMaterial != ciervoTransparente)
			{
				base.GetComponent<Renderer>().material = ciervoTransparente;
				// Assigning material.color works on this renderer's own material instance. The shared
				// asset is not tinted.
				base.GetComponent<Renderer>().material.color = new Color(0.3f, 0f, 0.7f, 0.4f);
				ciervoTransparente = base.GetComponent<Renderer>().sharedMaterial;
			}
		}
		if (hacerComun)
		{
			StartCoroutine(hacerComunFalse());
			base.GetComponent<Renderer>().material = ciervoComun;
		}
	}

	public virtual IEnumerator hacerTranspaFalse()
	{
		yield return new WaitForSeconds(0.1f);
		hacerTransparente = false;
	}

	public virtual IEnumerator hacerComunFalse()
	{
		yield return new WaitForSeconds(0.1f);
		hacerComun = false;
	}
}
