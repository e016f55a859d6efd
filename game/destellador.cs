/*
 * Spawns a chispazo copy at this object's position and rotation when another script sets a static
 * request flag. destellar is served by whichever instance updates first in the frame and then
 * cleared; destellarSniper is served only by instances marked soySniper.
 */
using System;
using UnityEngine;

[Serializable]
public class destellador : MonoBehaviour
{
	[NonSerialized]
	public static bool destellar;

	[NonSerialized]
	public static bool destellarSniper;

	public GameObject chispazo;

	public bool soyRifle;

	public bool soyCarabina;

	public bool soySniper;

	public destellador()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		GameObject chispa;
		GameObject chispaSniper;
		if (destellar)
		{
			chispa = (GameObject) UnityEngine.Object.Instantiate(chispazo, transform.position, transform.rotation);
			chispa.name = "chispa";
			destellar = false;
		}

		if (soySniper && destellarSniper)
		{
			chispaSniper = (GameObject) UnityEngine.Object.Instantiate(chispazo, transform.position, transform.rotation);
			chispaSniper.name = "chispaSniper";
			destellarSniper = false;
		}
	}
}
