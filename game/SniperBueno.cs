/*
 * Plays a death animation when hit by a player bullet and flags the level as lost after a delay
 * through shared static state. Once the character is paused, it turns off its own collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SniperBueno : MonoBehaviour {
	
	 public bool unaVez;
	 public Animator anim;
	
	// Use this for initialization
	public void Start () {
		 anim = GetComponent<Animator>();
		 unaVez=true;
	}
	
	// Update is called once per frame
	public void Update () {
	 // unaVez makes the collider shutdown run only once, on the first frame the shared pause flag
	 // is seen set.
	 if(manejador_persona.pausarPersonaje == true && unaVez){
		 unaVez=false;
		 desactivoColliders();
	 	}
	}//Update
	
	public void OnTriggerEnter (Collider collisionInfo) {
		 if(collisionInfo.gameObject.tag == "balaJugador"){
			  BOTONERACAMARA.ocultarBotonera=true;
			 	anim.SetTrigger("murio");
			 vidasYpuntos.habCartelInocente=true;
			 vidasYpuntos.matoUnInocente=true;
			 // The 1.5 second wait lets the death animation play before the loss flag is raised.
			 StartCoroutine(perdioNivel(1.5f));
		}//if
	}//function
	
	public IEnumerator perdioNivel(float tiempo){
		 yield return new WaitForSeconds(tiempo);
		 vidasYpuntos.perdioNivel=true;
		 }
	 
	public void desactivoColliders(){
		GetComponent<Collider>().enabled=false;
	}
	
}//class
