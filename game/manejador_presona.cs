/*
 * Moves a character with its CharacterController toward the current waypoint and sets the
 * animator's "velocidad" float to its sub-state's speed: 1 when walking, 2 when fleeing, 0 when
 * waiting or dying. The waypoints punto1 to punto4 are visited in a loop. The character starts
 * active and fleeing toward punto1. Trigger entries change the sub-state: a "balaJugador" hit
 * starts the death animation. A "zonaDeEspera" zone advances the waypoint and makes a walker wait
 * esperaXpunto seconds. A fleeing character that reaches a zone while heading for punto4 stops and
 * logs the level loss.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class manejador_presona : MonoBehaviour {
	
	Animator anim;                      // a reference to the animator on the character
	public float esperaXpunto;
	public GameObject punto1;
	public GameObject punto2;
	public GameObject punto3;
	public GameObject punto4;
	public GameObject proximoPunto;
	private bool deteccionHabilitada;
	CharacterController charCont;
	Collider ColChildren;
	
	private float gravity = 1.0f;
	const int pausado = 1;
	const int activo = 2;
	
	const int camina = 1;
	const int escapa = 2;
	const int espera = 3;
	const int muere = 4;
	/// <summary>
	/// estado takes pausado or activo, and sub_estado takes camina through muere.
	/// </summary>
	private int estado;
	private int sub_estado;
	private float walkSpeed=1.0f;
	void Start () {
		proximoPunto=punto1;
		estado=activo;
		sub_estado=escapa;
		anim = GetComponent<Animator>();
		deteccionHabilitada=true;
	}

	
	void Update()
	{
		charCont = GetComponent<CharacterController>();
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
		Vector3 position = transform.position;
		chequeoCambioEstado();

		if (estado==pausado){
			// Pausing freezes the animator and reports zero speed, whatever the sub-state.
			anim.enabled=false;
			walkSpeed=0f;
		}
		else if (estado==activo){
			anim.enabled=true;
			if (sub_estado==camina){
				walkSpeed=1f;
				transform.LookAt(proximoPunto.transform);
				// Gravity is a steady downward move of 1 unit per second along the local up axis,
				// not an accumulating fall.
				charCont.Move(up*(-gravity)*Time.deltaTime);
				charCont.Move(forward*walkSpeed*Time.deltaTime);
			}
			else if (sub_estado==escapa){
				walkSpeed=2f;
				transform.LookAt(proximoPunto.transform);
				charCont.Move(up*(-gravity)*Time.deltaTime);
				charCont.Move(forward*walkSpeed*Time.deltaTime);
				
			}
			else if (sub_estado==espera){
				walkSpeed=0f;
			}
			else if (sub_estado==muere){
				walkSpeed=0f;
			}
		}

		anim.SetFloat("velocidad", walkSpeed);

	}
	
	void chequeoCambioEstado(){


	}
	
	IEnumerator volverACaminarEn(float tiempo) {
		yield return new WaitForSeconds(tiempo);
		// Walking resumes only if the character has not started fleeing or died meanwhile.
		if (sub_estado!=escapa && sub_estado!=muere){
			sub_estado=camina;
		}
	}
	
	/// <summary>
	/// A target that matches none of the four waypoints stays unchanged.
	/// </summary>
	void cambiarProxPunto(){
		if (proximoPunto==punto1){
			proximoPunto=punto2;
		}
		else if (proximoPunto==punto2){
			proximoPunto=punto3;
		}
		else if (proximoPunto==punto3){
			proximoPunto=punto4;
		}
		else if (proximoPunto==punto4){
			proximoPunto=punto1;
		}
	}

	void desactivoColliders(){
		foreach (Collider collider in GetComponentsInChildren<Collider>()) {
			collider.enabled = false;
		}
	}

	void OnTriggerEnter(Collider collisionInfo)
	{

		if(collisionInfo.gameObject.tag == "balaJugador") {
			anim.SetTrigger("muere");
			sub_estado=muere;
		}
		if (collisionInfo.gameObject.tag == "zonaDeEspera")
		{
			if (sub_estado==camina){
				// The waypoint advances on arrival, so the walker heads for the next one once the
				// wait ends.
				cambiarProxPunto();
				StartCoroutine(volverACaminarEn(esperaXpunto));
				sub_estado=espera;
			}
			else if (sub_estado==espera){
			}
			else if (sub_estado==escapa){
				if(proximoPunto==punto4){
					sub_estado=espera;
					Debug.Log("PERDISTE EL NIVEL");
				}
				else{
					cambiarProxPunto();
				}
			}
			else if(sub_estado==muere){
			}


		}
	}
}
