/*
 * Keeps the helicopter's Animator off until the static count of caught targets reaches
 * muertHastDespegue, then enables it once and, six seconds later, marks the level lost unless it
 * was won in the meantime.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class helicopteroAnimado : MonoBehaviour {

	public int muertHastDespegue ;
	
	

	public bool unaVez ;
	
	public Animator anim ;

	// Use this for initialization
	public void   Start () {
		unaVez = true;
		anim = (Animator) GetComponent( typeof(Animator) );
		anim.enabled = false;
		
	}
	
	// Update is called once per frame
	public void  Update () {
		if(muertHastDespegue<= vidasYpuntos.cantPresasAtrapadas && unaVez == true){
			
			anim.enabled = true;
			unaVez = false;
			StartCoroutine(jugadorPierdeEn());
		}
	}

	public IEnumerator jugadorPierdeEn() {
		yield return new WaitForSeconds (6);
		if(vidasYpuntos.ganoNivel == false){ vidasYpuntos.perdioNivel = true; } 
	}

}
