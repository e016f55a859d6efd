/*
 * Instantiates objetoGenerado at this object's position and rotation every generarObjectosCada
 * seconds, after a first wait of empezarDespuesDeSeg.
 */
using System;
using UnityEngine;

[Serializable]
public class generadorObjectos : MonoBehaviour
{
	public float generarObjectosCada;

	public float empezarDespuesDeSeg;

	public bool arranque;

	public float segundos;

	public GameObject objetoGenerado;

	public generadorObjectos()
	{
	}

	 void Start()
	{
		arranque = false;
	}

	 void Update()
	{
		segundos += Time.deltaTime;
		if (!arranque && !(segundos < empezarDespuesDeSeg))
		{
			arranque = true;
			// Zeroing here puts the first spawn a full interval after the wait: a wait of 2 and an
			// interval of 5 spawn near 7 s, 12 s and so on.
			segundos = 0f;
		}
		if (arranque && !(segundos < generarObjectosCada))
		{
			GameObject newObjeto = (GameObject) UnityEngine.Object.Instantiate(objetoGenerado, base.transform.position, base.transform.rotation);
			newObjeto.name = "objetoGenerado";
			segundos = 0f;
		}
	}
}
