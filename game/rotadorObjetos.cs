/*
 * Spins the object each frame about every enabled local axis, at velocidadRot per second, but only
 * while rotarEscudo is set.
 */
using UnityEngine;

public class rotadorObjetos : MonoBehaviour {
	public bool rotarEnX;
	public bool rotarEnY;
	public bool rotarEnZ;
	public bool rotarEscudo;
	public float velocidadRot;

	void Start () {
	
	}
	
	void Update () {
		if (rotarEscudo){
			if (rotarEnX){
				transform.Rotate(velocidadRot*Time.deltaTime,0,0);
			}
			if (rotarEnY){
				transform.Rotate(0,velocidadRot*Time.deltaTime,0);
			}
			if (rotarEnZ){
				transform.Rotate(0,0,velocidadRot*Time.deltaTime);
			}
		}
	}
}
