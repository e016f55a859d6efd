/*
 * Drives one prey creature through a state machine keyed by the string estado and run from Update.
 * In ESPERA it walks a loop of three points and pauses in each waiting zone. In ESCAPA it runs
 * past two escape points toward zonaEscape, and in MUERE it plays its death and records the kill
 * once. Bullet triggers subtract damage that depends on the selected weapon from cantVida, and
 * Update turns zero or less into MUERE. Escape starts 0.7 s after BOTONERACAMARA's noise counter
 * runs out on a shot, or after vidasYpuntos.tiempoHastaPerder reaches zero, and it never overrides
 * a death.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class allosaurio : MonoBehaviour {

	public float rotationSpeed = 10;
	/// <summary>
	/// Base forward speed: ESPERA moves at 0.6 times it and ESCAPA at 4 times it, so 0.02 gives
	/// 0.012 and 0.08 units per second.
	/// </summary>
	public float walkSpeed = 0.02f;
	/// <summary>
	/// Downward speed, applied in ESPERA and ESCAPA as a separate CharacterController.Move call
	/// each frame.
	/// </summary>
	public float gravity = 1;
	public GameObject miAllosaurio;

	public AudioClip gritoDino; 
	/// <summary>
	/// Seconds between roars; the timer keeps running while the creature is frozen or dead.
	/// </summary>
	public float tiempoEntreGrunidos;

	/// <summary>
	/// Copied into BOTONERACAMARA.ruidoHastaEscapar at Start; once that shared counter is zero or
	/// below, a shot starts the escape.
	/// </summary>
	public int ruidoHastaEscape;

	public int cantidadVidaInicial;
	/// <summary>
	/// Pause in a waiting zone before walking on; the zone itself stays ignored for 2 s longer.
	/// </summary>
	public float esperaXpunto;

	/// <summary>
	/// Static shot flag read by Update; esperarrr clears it 0.2 s later.
	/// </summary>
	[System.NonSerialized] public static bool huboDisparo7;
	/// <summary>
	/// While true, Update skips all behavior and stops the model's animation; Start and a forced
	/// death clear it.
	/// </summary>
	[System.NonSerialized] public static bool huboDisparoSlow7;
	/// <summary>
	/// One-shot request: the next Update clears it and sets MUERE.
	/// </summary>
	[System.NonSerialized] public static bool forzarMorirAllosaurus;


	/// <summary>
	/// Set here to ESPERA, ESCAPA or MUERE; once MUERE is set no shown code changes it, and both
	/// escape coroutines check for it.
	/// </summary>
	public string estado;
	bool inSpecialAction = false;

	[System.NonSerialized] public static bool ordenoEscaparApatosaurus;
	public WaypointMover waypointMover;
	/// <summary>
	/// Guards the MUERE block so that the kill is counted and the death clip started only once.
	/// </summary>
	public bool unaVez;
	/// <summary>
	/// Starts at cantidadVidaInicial and may go below zero, which still counts as dead.
	/// </summary>
	public int cantVida ;
	public bool caminando ;
	/// <summary>
	/// Locks the escape-point trigger for 1 s after each hit, so one crossing advances escapaHacia
	/// only once.
	/// </summary>
	public bool detectar ;
	/// <summary>
	/// Locks the waiting-zone trigger for esperaXpunto + 2 s, so the creature can walk out before
	/// the zone counts again.
	/// </summary>
	public bool detectarZonaEspera;
	public GameObject punto1;
	public GameObject punto2;
	public GameObject punto3;
	public GameObject punto1Escape;
	public GameObject punto2Escape;
	public GameObject zonaEscape;
	public float contadorTiempo;
	/// <summary>
	/// Current ESPERA target, 1 to 3; esperar raises it after each pause and Update wraps 4 back to
	/// 1.
	/// </summary>
	public int haciaPunto;
	/// <summary>
	/// 1 and 2 aim at the escape points and 3 at zonaEscape; a higher value sets no rotation, so
	/// the last heading is kept.
	/// </summary>
	public int escapaHacia ;
	/// <summary>
	/// Makes sure the timeout escape is started only once.
	/// </summary>
	public bool unaVez2 ;
	/// <summary>
	/// Makes sure fuerzoMuerteEn and presaEscapando are set only on the first ESCAPA frame.
	/// </summary>
	public bool unaVez66;

	void Start () {

		Renderer myRend =  GetComponent<Renderer> ();

		unaVez66 = true;

		// Static fields keep their values across scene loads, so Start clears the shared flags for
		// a new run.
		huboDisparoSlow7 = false;
		forzarMorirAllosaurus = false;
	
		unaVez2 = true;
		unaVez66 = true;
		ordenoEscaparApatosaurus = false; //esto busca la flag del APATOSAURUS que se activa cuando escapa el apatosaurus




		// GetInt returns 0 for a missing key, so these seed a damage of 10 per bullet; a stored 0
		// is replaced in the same way.
		if (PlayerPrefs.GetInt ("valorBalaSniper") == 0)
			PlayerPrefs.SetInt ("valorBalaSniper" , 10);
		if (PlayerPrefs.GetInt ("valorBalaCarabina") == 0)
			PlayerPrefs.SetInt ("valorBalaCarabina", 10);
		if (PlayerPrefs.GetInt ("valorBalaRifle") == 0)
			PlayerPrefs.SetInt ("valorBalaRifle", 10);


		BOTONERACAMARA.ruidoHastaEscapar = ruidoHastaEscape;
		detectarZonaEspera = true;
		estado = "ESPERA";
		cantVida = cantidadVidaInicial;
		unaVez = true;
		caminando = true;
		haciaPunto = 1;
		escapaHacia = 1;
		detectar = true;

	}



	void Update () {


		contadorTiempo = contadorTiempo + Time.deltaTime;

		// With 5 s, for example, the roar plays on the first frame past 5 s and the count
		// restarts; the reset happens even when fxSound is not "SI".
		if (tiempoEntreGrunidos < contadorTiempo) {
			contadorTiempo = 0;
			if (PlayerPrefs.GetString ("fxSound") == "SI")
				GetComponent<AudioSource> ().PlayOneShot (gritoDino, 1);
		}




		// Handled before the freeze check, so a forced death also unfreezes the creature.
		if (forzarMorirAllosaurus) {
			forzarMorirAllosaurus = false;
			estado = "MUERE";
			huboDisparoSlow7 = false;
		}


		if (!huboDisparoSlow7) {
			if (vidasYpuntos.tiempoHastaPerder <= 0) {
				if (unaVez2) {
					unaVez2 = false;
					StartCoroutine (esperoYescapo ());
				}
			}

			// Debug lines that trace the patrol triangle in red and the escape route in blue.
			Debug.DrawLine (punto1.transform.position, punto2.transform.position, Color.red);
			Debug.DrawLine (punto2.transform.position, punto3.transform.position, Color.red);
			Debug.DrawLine (punto3.transform.position, punto1.transform.position, Color.red);

			Debug.DrawLine (punto1Escape.transform.position, punto2Escape.transform.position, Color.blue);
			Debug.DrawLine (punto2Escape.transform.position, zonaEscape.transform.position, Color.blue);



			CharacterController controller = (CharacterController)GetComponent (typeof(CharacterController)); 

			Vector3 forward = transform.TransformDirection (Vector3.forward);
			Vector3 right = transform.TransformDirection (Vector3.right);
			Vector3 up = transform.TransformDirection (Vector3.up);



			// While the flag is up, each frame starts another esperarrr and, once the noise
			// counter is spent, another escapar; each escapar sets ESCAPA after 0.7 s unless the
			// creature is dead.
			if (huboDisparo7) {
	
				StartCoroutine (esperarrr ());
				if (BOTONERACAMARA.ruidoHastaEscapar <= 0) {

					StartCoroutine (escapar ());
				}
			}


			// Runs before the state blocks, so a creature killed during an escape leaves ESCAPA in
			// this same frame.
			if (cantVida <= 0) {
				estado = "MUERE";
			}


			#region ESPERA

			if (estado == "ESPERA") {

				if (caminando) {

					if (haciaPunto == 1)
						transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (punto1.transform.position - transform.position), Time.deltaTime);
					if (haciaPunto == 2)
						transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (punto2.transform.position - transform.position), Time.deltaTime);
					if (haciaPunto == 3)
						transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (punto3.transform.position - transform.position), Time.deltaTime);
					// Reached after the third pause: the value resets here and the creature turns
					// toward punto1 from the next frame.
					if (haciaPunto >= 4) {
						haciaPunto = 1;
					}
						
					miAllosaurio.GetComponent<Animation> ().Play ("Allosaurus_Walk");
					controller.Move (up * -gravity * Time.deltaTime);
					controller.Move (0.6f*forward * walkSpeed * Time.deltaTime);
				}
				else
					miAllosaurio.GetComponent<Animation> ().Play ("Allosaurus_Idle");


			}
			#endregion





			#region ESCAPA
			if (estado == "ESCAPA") {
				if (unaVez66) {
					StartCoroutine (fuerzoMuerteEn ());
					unaVez66 = false;
					disparadorJugador.presaEscapando = true;
				}

				// The turn toward the first two escape points is 5 times faster than the final
				// turn toward zonaEscape.
				if (escapaHacia == 1)
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (punto1Escape.transform.position - transform.position), 5 * Time.deltaTime);
				if (escapaHacia == 2)
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (punto2Escape.transform.position - transform.position), 5 * Time.deltaTime);
				if (escapaHacia == 3)
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (zonaEscape.transform.position - transform.position), Time.deltaTime);

				controller.Move (up * -gravity * Time.deltaTime);
				controller.Move (4 * forward * walkSpeed * Time.deltaTime);

				miAllosaurio.GetComponent<Animation> ().Play ("Allosaurus_Run");

			}
			#endregion


			#region ATACA
			if (estado == "ATACA") {
			}
			#endregion



			#region MUERE
			if (estado == "MUERE" && unaVez) {
				// Disables every child collider but keeps the ones on the creature's own object.
				ColChildren = gameObject.GetComponentsInChildren<Collider> ();

				foreach (Collider col in ColChildren) {
					if (col.gameObject != gameObject) {
						col.enabled = false;
					}
				}



				desactivarColliders ();

				// Records the kill both with the services manager and in the level's count of
				// captured prey.
				GPservicesManejador.mateOtroCiervo ();
				vidasYpuntos.cantPresasAtrapadas++;
				unaVez = false;

				miAllosaurio.GetComponent<Animation> ().Play ("Allosaurus_Die");


			}
			#endregion


		} else {
			// Frozen: the animation is stopped and nothing moves.
			miAllosaurio.GetComponent<Animation> ().Stop ();		
		}



	}

	/// <summary>
	/// Update replays a clip each frame in ESPERA and ESCAPA, so a clip started here is replaced
	/// while those states run.
	/// </summary>
	public void Idle() {
		miAllosaurio.GetComponent<Animation>().Play ("idle1");
	}



	IEnumerator esperarrr() {
		yield return new WaitForSeconds(0.2f);
		huboDisparo7 = false;}




	IEnumerator escapar() {
		// The 0.7 s wait lets a killing shot that lands meanwhile win over the escape.
		yield return new WaitForSeconds(0.7f);
		if (estado != "MUERE") {
			estado = "ESCAPA";
			manejadorSonidosCamara.huboEscape = true; //aviso al camera que se escapo y suena secuencia

		}
	}

	/// <summary>
	/// Like escapar, a timeout does not switch a prey that died during the wait to ESCAPA.
	/// </summary>
	IEnumerator esperoYescapo() {
		yield return new WaitForSeconds(0.7f);
		if (estado != "MUERE") {
			estado = "ESCAPA";
			manejadorSonidosCamara.huboEscape = true;  
		}
	}


	public void Move() {
		GetComponent<Animation>().Play ("walk");

	}


	IEnumerator esperoYvolverAdetectar() {
		yield return new WaitForSeconds(1);
		detectar = true;
	}

	IEnumerator esperoYvolverAdetectar1() {
		yield return new WaitForSeconds(esperaXpunto + 2);
		detectarZonaEspera = true;
	}

	/// <summary>
	/// Ends a pause after esperaXpunto seconds, resuming the walk toward the next point; it also
	/// runs at escape points, where it raises haciaPunto in the same way.
	/// </summary>
	IEnumerator esperar() {
		yield return new WaitForSeconds(esperaXpunto);
		caminando = true;
		haciaPunto++;
	}





	void OnTriggerEnter(Collider collisionInfo) {
		// sniper and rifle use their own values and every other listed weapon uses
		// valorBalaCarabina, doubled for sniper3, sniper5, rifleCalsico1 and rifleModerno1. With
		// 30 health and the default 10, two sniper3 hits leave -10 and the next Update sets MUERE.
		// An unlisted weapon name deals no damage.
		if (collisionInfo.gameObject.tag == "balaJugador") {


			if (PlayerPrefs.GetString ("armaSeleccionada") == "sniper") 
				cantVida = cantVida - PlayerPrefs.GetInt ("valorBalaSniper") ;
			if (PlayerPrefs.GetString ("armaSeleccionada") == "carabina")
				cantVida = cantVida -  PlayerPrefs.GetInt ("valorBalaCarabina") ;
			if (PlayerPrefs.GetString ("armaSeleccionada")  == "rifle") 
				cantVida = cantVida - PlayerPrefs.GetInt ("valorBalaRifle") ;
			if (PlayerPrefs.GetString ("armaSeleccionada")  == "sniper4") 
				cantVida = cantVida -  PlayerPrefs.GetInt ("valorBalaCarabina") ;

			if (PlayerPrefs.GetString ("armaSeleccionada") == "ametralladoraConMira")
				cantVida = cantVida -  PlayerPrefs.GetInt ("valorBalaCarabina") ;
			if (PlayerPrefs.GetString ("armaSeleccionada")  == "sniper2") 
				cantVida = cantVida - PlayerPrefs.GetInt ("valorBalaCarabina") ;
			if (PlayerPrefs.GetString ("armaSeleccionada") == "sniper3")
				cantVida = cantVida -  PlayerPrefs.GetInt ("valorBalaCarabina") * 2 ;
			
			if (PlayerPrefs.GetString ("armaSeleccionada") == "sniper5")
				cantVida = cantVida -  PlayerPrefs.GetInt ("valorBalaCarabina") * 2 ;
			
			if (PlayerPrefs.GetString ("armaSeleccionada") == "sniper6")
				cantVida = cantVida - PlayerPrefs.GetInt ("valorBalaCarabina") ;
			if (PlayerPrefs.GetString ("armaSeleccionada") == "rifleCalsico1")
				cantVida = cantVida - PlayerPrefs.GetInt ("valorBalaCarabina") * 2 ;
			if (PlayerPrefs.GetString ("armaSeleccionada") == "rifleModerno1")
				cantVida = cantVida -  PlayerPrefs.GetInt ("valorBalaCarabina") * 2 ;


		}
		if (collisionInfo.gameObject.tag == "zonaEscape") {
			if (! vidasYpuntos.ganoNivel && ! huboDisparoSlow7) 
				vidasYpuntos.perdioNivel = true; //un "aviso" que le indica a estaampa que perdio el nivel
		}

		if (collisionInfo.gameObject.tag == "zonaDeEspera") {
			// Ignored while escaping; otherwise the creature stops walking and starts both the
			// pause and the re-arm timer.
			if (estado != "ESCAPA" && detectarZonaEspera) {
				detectarZonaEspera = false;					
				StartCoroutine (esperoYvolverAdetectar1 ());
				StartCoroutine (esperar ());
				caminando = false;
			}
		}


		if (collisionInfo.gameObject.tag == "puntoRotaEscape") {		
			if (estado == "ESCAPA" && detectar) {
				escapaHacia++;
				detectar = false;
				StartCoroutine (esperoYvolverAdetectar ());
				StartCoroutine (esperar ());
			}
		}
	}




	/// <summary>
	/// If the prey is alive and has not reached the escape zone 15 s after fleeing, the level is
	/// lost anyway, under the same conditions as the zone trigger.
	/// </summary>
	IEnumerator fuerzoMuerteEn(){
		yield return new WaitForSeconds(15);
		if (! vidasYpuntos.ganoNivel && ! huboDisparoSlow7 && estado != "MUERE") 
			vidasYpuntos.perdioNivel = true; //un "aviso" que le indica a estaampa que perdio el nivel
	}





	Collider[] ColChildren;
	public GameObject maletin;
	Transform ddd;
	GameObject ccc;

	Transform lala;


	public void desactivarColliders() {
	}
}
