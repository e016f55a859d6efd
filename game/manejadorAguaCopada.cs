/*
 * Destroys its own object at Start when manejResoluciones set noMostrarAgua or the saved
 * calidadGrafica is 1.
 */
using System;
using UnityEngine;

[Serializable]
public class manejadorAguaCopada : MonoBehaviour
{
	public manejadorAguaCopada()
	{
	}

	 void Start()
	{
		if (manejResoluciones.noMostrarAgua == true)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (PlayerPrefs.GetInt("calidadGrafica") == 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	 void Update()
	{
	}
}
