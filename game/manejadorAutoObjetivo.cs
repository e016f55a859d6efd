/*
 * Drives a target car along waypoints with a CharacterController and decides the level's outcome
 * from what happens to it. Update steers toward proximoPunto and switches to a faster escape once
 * the static shot-noise counter is above zero. Trigger zones change the waypoint or speed or lose
 * the level. After an escape starts, the car must be hit by a collider tagged "ondaExpansiva"
 * within two seconds or the level is lost. A hit stops the car, spawns explosion and fire, a
 * burning man after 5 s, and counts a caught target after 8 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class manejadorAutoObjetivo : MonoBehaviour {

   [Header("=== character controller")]
	public float gravity = 1 ;	
	public float velocidadAuto = 1 ;
	public float esperaXpunto;
	public CharacterController charCont;
	public GameObject punto1recorrido;
	public GameObject punto2recorrido;
	public GameObject punto3Escapando;
	public GameObject proximoPunto;
	
	public GameObject explosion;
	public GameObject incendio;
	public GameObject hombreIncendiado;
	
	public bool unaVez;
	public bool unaVez33;
	public bool detenerAuto;
	public bool escapar ;
	public bool detecteOnda ;
	// Use this for initialization
	public void  Start () {
		unaVez33 = true;
		unaVez = true;
		proximoPunto = punto1recorrido;
	}
	
	// Update is called once per frame 
	public void  Update () {
		// escapar is never reset, so one shot makes the escape permanent.
		if(disparadorJugador.ruidoDeDisparo >0){ escapar = true; }
		CharacterController controller = (CharacterController) GetComponent( typeof(CharacterController) );
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
		if(detenerAuto != true ){
			if(escapar == true){
				// If the escape starts while the car is heading to punto1recorrido, it keeps that
				// target until lugarDoblaAuto sets punto2recorrido, and the next frame switches it
				// to punto3Escapando.
				if(proximoPunto ==punto2recorrido){ proximoPunto =punto3Escapando; }
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(proximoPunto.transform.position - transform.position),2* Time.deltaTime);
				controller.Move( up*-gravity *Time.deltaTime  );
				// Escape moves three times as fast and turns with twice the Slerp factor; with
				// velocidadAuto 1 that gives 3 units per second. Gravity here is a constant
				// downward speed, not an acceleration.
				controller.Move( forward * 3 *velocidadAuto * Time.deltaTime);
				if(unaVez33 ==true){
					StartCoroutine(perdioEn(2));
					unaVez33 =false;
				}
				
			
			}else{
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(proximoPunto.transform.position - transform.position),1* Time.deltaTime);
				controller.Move( up*-gravity *Time.deltaTime  );
				controller.Move( forward * velocidadAuto * Time.deltaTime);
			}
			
			
		}else{
			velocidadAuto =0;
		}
		
	}
	
	public void  OnTriggerEnter ( Collider collisionInfo  ) {
		if(( collisionInfo.gameObject.tag == "ondaExpansiva") && unaVez == true){
			unaVez = false;
			detecteOnda = true;
			GameObject explosionAuto ;
			explosionAuto= (GameObject)Instantiate(explosion, transform.position, transform.rotation);
			explosionAuto.name = "explosionAuto";
			
			
			GameObject incendioAuto ;
			incendioAuto = (GameObject)Instantiate(incendio, transform.position, transform.rotation);
			incendioAuto.name = "incendioAuto";
			
			StartCoroutine( aparecerHombre(5));
			
			detenerAuto = true;
			StartCoroutine(aumentoPresasMatadas(8));
		}
		if(collisionInfo.gameObject.tag == "lugarDoblaAuto")
		{
			proximoPunto = punto2recorrido;  
			// Adds 3 on every entry, so a velocidadAuto of 1 becomes 4 after one pass.
			velocidadAuto +=3 ;
		}
		
		if(collisionInfo.gameObject.tag == "lugarEscapoAuto")
		{ vidasYpuntos.perdioNivel = true; }
		
		
	}
	
	public IEnumerator aparecerHombre( float tiempo ) {

		yield return new WaitForSeconds (tiempo);
		
		GameObject hombreIncend ;
		hombreIncend= (GameObject)Instantiate(hombreIncendiado, transform.position, transform.rotation);
		hombreIncend.name = "hombre incendiado";
		manejadorSonidosCamara.huboGritoHombre =true;
		
	}
	
	public IEnumerator aumentoPresasMatadas( float tiempo ) {
		yield return new WaitForSeconds (tiempo);
		vidasYpuntos.cantPresasAtrapadas++; 
		
		
	}
	
	public IEnumerator perdioEn( float tiempo ) {
		yield return new WaitForSeconds (tiempo);
		if(detecteOnda == false){ vidasYpuntos.perdioNivel = true; }
		
		
	}

}
