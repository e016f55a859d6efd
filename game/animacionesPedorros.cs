/*
 * Drives a bystander that cycles through idle, celebration and applause animations on a timer. It
 * counts as an innocent hit when struck by a player bullet, and it disables its collider once the
 * character is paused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class animacionesPedorros : MonoBehaviour {
	
	 public bool activarAnimacionesAleatorias;
  public void Start () {
		  unaVez=true;
	    GetComponent<Animation>().Play("idle");
  }
  
  
  public bool unaVez;
  public void Update () {
	    if(manejador_persona.pausarPersonaje == true && unaVez){
	    	unaVez=false;
	    	desactivoColliders();
	    }
	    // The flag is cleared before the coroutine starts, so only one cycle runs at a time. The
	    // coroutine sets it back at its end to repeat the cycle.
	    if(activarAnimacionesAleatorias){
	    	activarAnimacionesAleatorias=false;
	    	StartCoroutine(secuenciaAnimmaciones());
	    }
	   
  	}
  	
	public IEnumerator secuenciaAnimmaciones(){
	  	int tiempoAleat;
		// Integer Range excludes the maximum, so the first wait is a whole 0 to 5 seconds.
		tiempoAleat = Random.Range(0,6);
		yield return new WaitForSeconds(tiempoAleat);
	    GetComponent<Animation>().Play("celebration");
	    yield return new WaitForSeconds(3);
	    GetComponent<Animation>().Play("idle");
	     yield return new WaitForSeconds(8);
	    GetComponent<Animation>().Play("applause");
	    
	    yield return new WaitForSeconds(5);
	    activarAnimacionesAleatorias=true;
	}
  
  public void OnTriggerEnter (Collider collisionInfo) {
		 if(collisionInfo.gameObject.tag == "balaJugador"){
			  BOTONERACAMARA.ocultarBotonera=true;
			 //esto para el cartel en el cansas del personaje
			 vidasYpuntos.habCartelInocente=true;
			 vidasYpuntos.matoUnInocente=true;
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
