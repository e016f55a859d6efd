/*
 * Declares a component whose Start and Update run no code.
 */
using UnityEngine;

public class manejadorMuestraPresas : MonoBehaviour {
	
	

	void  Start () {
	
	
	}

	void  Update () {
		
	}
}
