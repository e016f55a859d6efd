/*
 * Spawns an escaping allosaur at one of six spawn objects, cycling through them with a PlayerPrefs
 * index. Start resolves the spawn object for the stored index. When generarEscape or other code
 * sets the static flag, the next Update advances the index, wraps it at 6 and instantiates the
 * prefab at the object Start chose.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using UnityEngine;

[Serializable]
public class generadorDinoEscenario : MonoBehaviour
{
	public GameObject allosaurio;

	public GameObject objetoGenerador;

	[NonSerialized]
	public static bool generarDinoEscape;

	public virtual void Start()
	{
		// An index outside 0–5 leaves objetoGenerador as it was.
		if (PlayerPrefs.GetInt("lugarAparicionDino") == 0)
		{
			objetoGenerador = GameObject.Find("GeneradorDino0");
		}
		if (PlayerPrefs.GetInt("lugarAparicionDino") == 1)
		{
			objetoGenerador = GameObject.Find("GeneradorDino1");
		}
		if (PlayerPrefs.GetInt("lugarAparicionDino") == 2)
		{
			objetoGenerador = GameObject.Find("GeneradorDino2");
		}
		if (PlayerPrefs.GetInt("lugarAparicionDino") == 3)
		{
			objetoGenerador = GameObject.Find("GeneradorDino3");
		}
		if (PlayerPrefs.GetInt("lugarAparicionDino") == 4)
		{
			objetoGenerador = GameObject.Find("GeneradorDino4");
		}
		if (PlayerPrefs.GetInt("lugarAparicionDino") == 5)
		{
			objetoGenerador = GameObject.Find("GeneradorDino5");
		}
	}

	public virtual void Update()
	{
		if (generarDinoEscape)
		{
			// The new index only takes effect on a later Start. For example, with index 5 the
			// index becomes 6 and resets to 0, but this spawn still uses GeneradorDino5.
			PlayerPrefs.SetInt("lugarAparicionDino", PlayerPrefs.GetInt("lugarAparicionDino") + 1);
			if (PlayerPrefs.GetInt("lugarAparicionDino") >= 6)
			{
				PlayerPrefs.SetInt("lugarAparicionDino", 0);
			}
			generarDinoEscape = false;
			GameObject newAllosaurio = (GameObject)UnityEngine.Object.Instantiate(allosaurio, objetoGenerador.transform.position, objetoGenerador.transform.rotation);
			newAllosaurio.name = "prisionero Escapando";
		}
	}

	public virtual void generarEscape()
	{
		generarDinoEscape = true;
	}
}
