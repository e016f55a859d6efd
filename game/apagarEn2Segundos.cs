using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class apagarEn2Segundos : MonoBehaviour {
	public void Start () {
		
		// After 2 seconds this component disables itself, not its GameObject.
		StartCoroutine(apagarPopUpEN(2));
	}
	
	public void Update () {
		
	}
	//apaga el script o desactiva en (tiempo) sg
	public IEnumerator apagarPopUpEN(float tiempo ){
		yield return new WaitForSeconds (tiempo);
		enabled = false;
	}
	
	
}
