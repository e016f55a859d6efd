/*
 * Sways the camera up to 0.1 units on local x and z at height 1, repeating about every 3.14
 * seconds, unless desHabEfectoViento is set.
 */
using System;
using UnityEngine;

[Serializable]
public class efectoCamaraCamina : MonoBehaviour
{
	public bool desHabEfectoViento;

	[NonSerialized]
	public static float x;

	public float viento;

	public efectoCamaraCamina()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		viento = viento + 2 * Time.deltaTime;
		if (!desHabEfectoViento)
		{
			transform.localPosition = new Vector3(0.1f * Mathf.Sin(viento), 1, 0.1f * Mathf.Sin(viento));
		}
	}
}
