/*
 * Decides at Start whether to use reduced graphics. It records the choice in PlayerPrefs
 * "calidadGrafica" and in static flags read by scenery scripts such as manejadorAguaCopada. The
 * object persists across scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class manejResoluciones : MonoBehaviour
{
	public bool habilitarSistAutomatico;

	public bool deshabilitSiempre;

	public bool habilitEnSettings;

	public bool detectarCadaInicio;

	public string S;

	public bool DeshabAguaCopada;

	public bool deshabArboles;

	public bool deshabLluvia;

	public int cantidadDeNucleos;

	public int limiteInferiorNucleos;

	[NonSerialized]
	public static bool noMostrarAgua;

	[NonSerialized]
	public static bool noMostrarArboles;

	[NonSerialized]
	public static bool noMostrarLluvia;

	[NonSerialized]
	public static bool settingsQualityAct;

	public manejResoluciones()
	{
	}

	 void Start()
	{
		if (detectarCadaInicio)
		{
			PlayerPrefs.SetInt("DetectoUnaVez", 0);
		}
		UnityEngine.Object.DontDestroyOnLoad(base.transform.gameObject);
		settingsQualityAct = habilitEnSettings;
		// Runs only while "DetectoUnaVez" is 0, then sets it to 1. With limiteInferiorNucleos at
		// 4, a 2-core device saves 1 and a 4-core device saves 0. On later launches only the saved
		// value remains, because the static flags start false on each run.
		if (habilitarSistAutomatico && PlayerPrefs.GetInt("DetectoUnaVez") == 0)
		{
			PlayerPrefs.SetInt("DetectoUnaVez", 1);
			cantidadDeNucleos = SystemInfo.processorCount;
			Debug.Log("cantidad de NUCLEOS DEL CELULAR: " + cantidadDeNucleos);
			if (limiteInferiorNucleos > cantidadDeNucleos)
			{
				PlayerPrefs.SetInt("calidadGrafica", 1);
				if (DeshabAguaCopada)
				{
					noMostrarAgua = true;
				}
				if (deshabArboles)
				{
					noMostrarArboles = true;
				}
				if (deshabLluvia)
				{
					noMostrarLluvia = true;
				}
			}
			else
			{
				PlayerPrefs.SetInt("calidadGrafica", 0);
			}
		}
		// Applied after detection, so it overrides a saved 0.
		if (deshabilitSiempre)
		{
			PlayerPrefs.SetInt("calidadGrafica", 1);
			if (DeshabAguaCopada)
			{
				noMostrarAgua = true;
			}
			if (deshabArboles)
			{
				noMostrarArboles = true;
			}
			if (deshabLluvia)
			{
				noMostrarLluvia = true;
			}
		}
	}

	 void Update()
	{
	}
}
