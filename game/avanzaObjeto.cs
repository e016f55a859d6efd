/*
 * Moves a CharacterController object along its local backward axis with steady downward gravity,
 * easing its speed back up to velocidad and braking it to zero while it overlaps a persona
 * trigger. It stops while bala.congelarPersonas is set. The innocent car variant catches fire and
 * flags a lost level when hit by an explosion wave.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class avanzaObjeto : MonoBehaviour {
	
	 public float velocidad;
	 public bool destruirLuego;
	 public float destruirEn;
	 public bool detener;
	 public float velocidadVariable;//esto es para que la persona que pierda o ralentice se deje de mover
	 public bool soyHombreIncend;
	 public bool soyAutoInocent;
	 public GameObject incendio;
	 public bool unicaVez2;
	
	  [Header ("=== character controller")]
	 public float gravity = 1;
	 public float walkSpeed = 1.0f;
	 public CharacterController charCont;
  public void Start () {
  		unicaVez2=true;
  		// Starting at full speed means the ramp branch only matters again after braking has
  		// lowered velocidadVariable.
  		velocidadVariable=velocidad;
  		
  		if( destruirLuego)destruir();
  		
  		//hombre que se avanza cuando se quema
  		if(soyHombreIncend){
			Animator floatAnimator;
			floatAnimator = GetComponent<Animator>();
			floatAnimator.SetFloat("velocidad",3);
  		}
  }//start
  public void Update () {
  	//convertir la direccion local en una global
  	CharacterController controller = GetComponent<CharacterController>();
  	Vector3 forward = transform.TransformDirection(Vector3.forward);
  	Vector3 right = transform.TransformDirection(Vector3.right);
   	Vector3 up = transform.TransformDirection(Vector3.up);
  	
  	if(detener){
  			//trigger que la detiene
  			if(velocidadVariable>=0)velocidadVariable-=30*Time.deltaTime;else velocidadVariable=0;
  	}else if(!bala.congelarPersonas){
  			// Recovery accelerates at 10 per second, so climbing from 0 to a velocidad of 5 takes
  			// about half a second.
  			if(velocidadVariable<=velocidad){
			  	velocidadVariable+=10*Time.deltaTime;
			  	controller.Move (up * -gravity * Time.deltaTime);
			  	controller.Move (forward * -1 * velocidadVariable * Time.deltaTime);
		  	}else{
			  	controller.Move (up * -gravity * Time.deltaTime);
			  	controller.Move (forward * -1 * velocidad * Time.deltaTime);
		  	}
  	}
  	
  }
  
  public void destruir(){
  }
  
  public void OnTriggerEnter (Collider collisionInfo) {
		if(collisionInfo.gameObject.tag=="persona")detener=true;
		
		if(soyAutoInocent){
				// unicaVez2 limits the fire and the level loss to the first explosion hit.
				if(collisionInfo.gameObject.tag=="ondaExpansiva"&& unicaVez2){
						unicaVez2=false;
						detener=true;
					   	GameObject newIncendio = Instantiate(incendio, transform.position, transform.rotation) as GameObject;
					   	newIncendio.name = "incendioAuto";
   						StartCoroutine(perdioNivel(3));
				}
		}
		
		//destruirlo
		if(collisionInfo.gameObject.tag=="destructorDeAutos")Destroy(gameObject);
  }
  
	public void OnTriggerExit (Collider collisionInfo) {
		if(collisionInfo.gameObject.tag=="persona")detener=false;
	}
	
	public IEnumerator perdioNivel(float tiempo){
		 yield return new WaitForSeconds(tiempo);
				 vidasYpuntos.perdioNivel=true;
	}
	 
}//class
