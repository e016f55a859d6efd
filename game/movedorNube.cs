using System;
using UnityEngine;

[Serializable]
public class movedorNube : MonoBehaviour
{
	public float velocidadNube;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Drifts along local X; a negative speed reverses it.
		transform.Translate(velocidadNube * Time.deltaTime,0,0);
	}
}
