/*
 * Pulses a light's intensity along the cosine of a running timer.
 */
using UnityEngine;

public class intensidadLuzDireccional : MonoBehaviour {

	public Light luz;
	float contador;

	void Start () {

	}

	void Update () {
		// The counter rises 5 per second and wraps to 0 after 60 seconds.
		contador+=5*Time.deltaTime;
		if (contador>=300){
			contador=0;
		}
		float minIntensidad=0.20f;
		// Intensity swings between -0.8 and 1.2.
		float intensidad = (Mathf.Cos(contador) +minIntensidad);
		luz.intensity=intensidad;
	}
}
