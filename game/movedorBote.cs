/*
 * Slides the boat along local negative x at velocidadBote units per second. After tiempoQueSeMueve
 * seconds, the speed drains by one unit per second and stops at zero.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class movedorBote : MonoBehaviour
{
	public bool dejarMoverse;
	public float velocidadBote;
	public float tiempoQueSeMueve;
	
	// Use this for initialization
	void Start ()
	{
		StartCoroutine(dejarDeMoverseEn());
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(dejarMoverse)
		{
			velocidadBote-=Time.deltaTime;
			if(velocidadBote <=0)
				velocidadBote = 0;
		}

		transform.Translate(-1 * velocidadBote * Time.deltaTime,0,0);

	}
	
	IEnumerator dejarDeMoverseEn()
	{
		yield return new WaitForSeconds(tiempoQueSeMueve);
		dejarMoverse = true;
	}
}
