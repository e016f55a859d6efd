/*
 * Turns the object to face "Main Camera" once at Start; later camera moves are not followed.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class canvasApuntaCamara : MonoBehaviour {

	public  Transform camaraPosicion;
	public  GameObject camaraObject;

	void Start()
	{
		camaraObject = GameObject.Find ("Main Camera");
		camaraPosicion = camaraObject.transform;

		transform.LookAt(camaraPosicion);
	}

	void Update () { 
	}
}
