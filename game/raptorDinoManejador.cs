/*
 * Runs a small state machine for a dinosaur. estado selects waiting, escaping, attacking or dying,
 * and only the waiting state acts: it either idles or turns toward one of three waypoints and
 * walks under gravity. estadoDeDino mirrors the current state as text.
 */
using UnityEngine;

  [System.Serializable]
public class raptorDinoManejador : MonoBehaviour
{
	public string estadoDeDino;
	
	
	
	public float rotationSpeed = 10;
	public float walkSpeed = 7;
	public float gravity = 50;
	
	public GameObject dinosaurio;
	public GameObject punto1;
	public GameObject punto2;
	public GameObject punto3;
	
	public int estado ;
    public int ESPERANDO = 1 ;
	public int ESCAPANDO = 2 ;
	public int ATACANDO = 3 ;
	public int MURIENDO = 4 ;
	
	public int subestado ;
	public int CAMINANDO = 1 ;
	public int QUIETO = 2 ;
	public int subEstCaminaHacia ;
	public int PUNTO1 = 1 ;
	public int PUNTO2 = 2 ;
	public int PUNTO3 = 3 ;
	
	// Use this for initialization
	public virtual  void Start (){
		// These reassignments override any Inspector values, so Update always compares against 1–4
		// for estado and 1–3 for the substates.
		ESPERANDO = 1;
	ESCAPANDO = 2;
	ATACANDO = 3;
	MURIENDO = 4;
	CAMINANDO = 1;
	QUIETO = 2;
	PUNTO1 = 1;
					PUNTO2= 2;
					PUNTO3= 3;
		estado = ESPERANDO;
		subestado = QUIETO;
		subEstCaminaHacia = PUNTO1;
	}
	
	// Update is called once per frame
	public virtual  void Update (){
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		
		
		var forward =transform.TransformDirection (Vector3.forward);
		var right =transform.TransformDirection (Vector3.right);
		var up =transform.TransformDirection (Vector3.up);
		
		if(estado == ESPERANDO){
			estadoDeDino = "ESPERANDO";
			
			if(subestado == CAMINANDO){
				
				if(subEstCaminaHacia == PUNTO1){
					// Slerp with deltaTime as the factor covers only part of the turn each frame,
					// easing toward the waypoint; at 60 fps it covers about 1/60 of the remaining
					// angle.
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto1.transform.position - transform.position),Time.deltaTime);
				}
				else if(subEstCaminaHacia == PUNTO2){
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto2.transform.position - transform.position),Time.deltaTime);
				}
				else if(subEstCaminaHacia == PUNTO3){
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto3.transform.position - transform.position),Time.deltaTime);
				}
				//...y avanza caminando
				GetComponent<Animation>().Play("Walk");
				// A separate downward move pushes the controller down at gravity units per second.
				// Forward speed is walkSpeed times 0.05, so 7 gives 0.35 units per second.
				controller.Move(up*-gravity * Time.deltaTime);
				controller.Move(0.05f*forward*walkSpeed*Time.deltaTime);
			}
			else if(subestado == QUIETO){
				GetComponent<Animation>().Play("Idle");
			}
		}
		else if(estado == ESCAPANDO){
			estadoDeDino = "ESCAPANDO";
		}
		else if(estado == ATACANDO){
			estadoDeDino = "ATACANDO";
		}
		else if(estado == MURIENDO){
			estadoDeDino = "MURIENDO";
		}
		
		
		
	}
}
