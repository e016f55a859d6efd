/*
 * Drives one deer through a string state machine. In ESPERA it walks a three-point loop and pauses
 * in wait zones. In ESCAPA it runs a three-point escape route, and in MUERE it disables its child
 * colliders and counts the kill once. Update reads static flags that other scripts set (forced
 * death, slow-motion shot, escape order, shot heard) and advances estado. OnTriggerEnter applies
 * weapon damage and moves the waypoint indices, while short coroutines make delayed state changes
 * and re-arm trigger detection after a cooldown. Start must run first because it resets the shared
 * statics, seeds damage defaults and copies the noise budget into BOTONERACAMARA.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class manejadorCiervo : MonoBehaviour {    
	public float rotationSpeed = 10;
	public float walkSpeed = 7;
	public float gravity = 50.0f;
	
	private object ColChildren;
	
	public int ruidoHastaEscape;
	public int cantidadVidaInicial;
	public float esperaXpunto = 1;
	[System.NonSerialized]
	public static bool huboDisparo = false;
	[System.NonSerialized]
	public static bool huboDisparoSlow = false;
	[System.NonSerialized]
	public static bool forzarMorirCiervo = false;
	
	private Transform ddd;
	
	public string estado; // ESPERA - ESCAPA - ATACA - MUERE
	private bool inSpecialAction = false;
	[System.NonSerialized]
	public static bool ordenoEscapar = false;
	
	private GameObject ccc;
	private Transform cuartoHijo;
	
	public WaypointMover waypointMover;
	
	public bool unaVez = true;

	/// <summary>
	/// The flags are static and outlive the object, so each Start resets them before any Update
	/// reads them.
	/// </summary>
	void Start (){
		unaVez66 = true;
		huboDisparoSlow = false;
		forzarMorirCiervo = false;
		unaVez2 = true;
		unaVez66 = true;
		ordenoEscapar = false;
		
		// GetInt returns 0 for a missing key, so the first run stores a damage of 10 for each of
		// the three keys; a stored 0 is also replaced.
		if(PlayerPrefs.GetInt("valorBalaSniper") == 0)
			PlayerPrefs.SetInt("valorBalaSniper" , 10);
			
		if(PlayerPrefs.GetInt("valorBalaCarabina") == 0)
			PlayerPrefs.SetInt("valorBalaCarabina" , 10);
			
		if(PlayerPrefs.GetInt("valorBalaRifle") == 0)
			PlayerPrefs.SetInt("valorBalaRifle" , 10);
		
		
		
		// The escape noise budget lives in a static on BOTONERACAMARA, so the last deer to run
		// Start sets it for all of them.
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
	
	public int cantVida;
	
	public bool caminando;
	public bool detectar;
	public bool detectarZonaEspera;
	public GameObject punto1, punto2, punto3, punto1Escape, punto2Escape, zonaEscape;
	public int haciaPunto;
	public int escapaHacia;
	
	public GameObject colisionadorCamina1, colisionadorCamina2, colisionadorCamina3, colisionadorQuieto1, colisionadorQuieto2, colisionadorQuieto3;
	
	void Update() {
		
		// A forced death overrides the current state this frame and also clears the slow-shot
		// freeze, so the death branch below can run.
		if(forzarMorirCiervo == true) {
			forzarMorirCiervo = false;
			estado = "MUERE";
			huboDisparoSlow = false;
		}
		
		if(huboDisparoSlow == false) {
			
			// unaVez2 makes an escape order start esperoYescapo only once per deer.
			if(ordenoEscapar == true && unaVez2 == true) {
			
				unaVez2 = false;
				
				StartCoroutine(esperoYescapo());
			}
			
			// Debug lines only: red for the patrol triangle and blue for the escape route.
			Debug.DrawLine(punto1.transform.position , punto2.transform.position , Color.red);
			Debug.DrawLine(punto2.transform.position , punto3.transform.position , Color.red);
			Debug.DrawLine(punto3.transform.position , punto1.transform.position , Color.red);
			
			Debug.DrawLine(punto1Escape.transform.position , punto2Escape.transform.position , Color.blue);
			Debug.DrawLine(punto2Escape.transform.position , zonaEscape.transform.position , Color.blue);
			
			
			CharacterController controller = GetComponent(typeof(CharacterController)) as CharacterController;
			
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			Vector3 right = transform.TransformDirection(Vector3.right);
			Vector3 up = transform.TransformDirection(Vector3.up);
			
			
			
			
			// Each frame the flag stays set, this starts another esperarrr. Once the noise budget
			// is spent, it also starts another escapar. This repeats until the first esperarrr
			// clears the flag 0.2 s later.
			if(huboDisparo == true)
			{
				StartCoroutine(esperarrr());
				if(BOTONERACAMARA.ruidoHastaEscapar <= 0)
					StartCoroutine(escapar());
			}
			
			
			
			// Checked before the state branches, so a lethal hit switches to MUERE in the same
			// frame whatever the previous state was.
			if(cantVida <= 0)
				estado = "MUERE";
			
			
			
			
			if(estado == "ESPERA") {
				if(caminando == true) {
					// Slerp by deltaTime turns a fraction of the remaining angle each frame while
					// the deer keeps moving along its current forward, so it walks an arc toward
					// the target point.
					if(haciaPunto == 1)
						transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(punto1.transform.position - transform.position) , Time.deltaTime);
					if(haciaPunto == 2)
						transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(punto2.transform.position - transform.position) , Time.deltaTime);
					if(haciaPunto == 3)
						transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(punto3.transform.position - transform.position) , Time.deltaTime);
					// After punto3, esperar raises the index to 4 and this wraps it to 1; no turn
					// happens in that frame.
					if(haciaPunto >= 4)
						haciaPunto = 1;
					
					// Walking enables the walking collider set and disables the standing set; the
					// idle branch does the reverse.
					colisionadorCamina1.SetActiveRecursively(true);
					colisionadorQuieto1.SetActiveRecursively(false);
						
					colisionadorCamina2.SetActiveRecursively(true);
					colisionadorQuieto2.SetActiveRecursively(false);
						
					colisionadorCamina3.SetActiveRecursively(true);
					colisionadorQuieto3.SetActiveRecursively(false);
					
					GetComponent<Animation>().Play("walk");
					// Gravity is a separate downward Move each frame, so the CharacterController
					// stays on the ground.
					controller.Move(up * -gravity * Time.deltaTime);
					controller.Move(1 * forward * walkSpeed * Time.deltaTime);
					
				}
				else {
					
					colisionadorCamina1.SetActiveRecursively(false);
					colisionadorQuieto1.SetActiveRecursively(true);
						
					colisionadorCamina2.SetActiveRecursively(false);
					colisionadorQuieto2.SetActiveRecursively(true);
						
					colisionadorCamina3.SetActiveRecursively(false);
					colisionadorQuieto3.SetActiveRecursively(true);
					
					GetComponent<Animation>().Play("idle1");
				}
			}
			
			
			
			if(estado == "ESCAPA") {
				// On the first escaping frame only, this starts the 15 s loss timer and tells
				// disparadorJugador that the prey is fleeing.
				if(unaVez66 == true) {
					StartCoroutine(fuerzoMuerteEn());
					unaVez66 = false;
					disparadorJugador.presaEscapando = true;
				}
			
				
				colisionadorCamina1.SetActiveRecursively(true);
				colisionadorQuieto1.SetActiveRecursively(false);
					
				colisionadorCamina2.SetActiveRecursively(true);
				colisionadorQuieto2.SetActiveRecursively(false);
					
				colisionadorCamina3.SetActiveRecursively(true);
				colisionadorQuieto3.SetActiveRecursively(false);
				
				// The deer turns five times faster toward the first two escape points than toward
				// zonaEscape; puntoRotaEscape triggers raise escapaHacia.
				if(escapaHacia == 1)
					transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(punto1Escape.transform.position - transform.position) , 5*Time.deltaTime);
				if(escapaHacia == 2)
					transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(punto2Escape.transform.position - transform.position) , 5*Time.deltaTime);
				if(escapaHacia == 3)
					transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(zonaEscape.transform.position - transform.position) , Time.deltaTime);
				
				
				controller.Move(up * -gravity * Time.deltaTime);
				// Flees at four times walkSpeed, so a walkSpeed of 7 gives 28 units per second.
				controller.Move(4 * forward * walkSpeed * Time.deltaTime);
				GetComponent<Animation>().Play("run");
			}
			
			
			
			if(estado == "ATACA") {
			
			}
			
			
			
			// unaVez keeps the death work to a single frame, so the kill is counted once.
			if(estado == "MUERE" && unaVez == true) {
				
				// GetChild throws if the deer has fewer than four children.
				cuartoHijo = gameObject.transform.GetChild(3);
				
				ColChildren = GetComponentsInChildren(typeof(Collider));
				
				// Only child colliders are disabled; colliders on the root, including the
				// CharacterController, stay enabled.
				foreach(Collider a in (IEnumerable)ColChildren) {
					if(a.gameObject != gameObject){
						a.enabled = false;
					}
				}
				
				// This is empty and virtual, so a subclass can add its own cleanup at death.
				desactivarColliders();
				
				GPservicesManejador.mateOtroCiervo();
				vidasYpuntos.cantPresasAtrapadas++;
				unaVez = false;
				
				GetComponent<Animation>().Play("death");
			}
			
		}
		else {//si hubo disparo lento
			GetComponent<Animation>().Stop();
		}
	}
	
	void Idle() {
		GetComponent<Animation>().Play("idle1");
	}
	IEnumerator esperarrr() {
		yield return new WaitForSeconds(0.2f);
		huboDisparo = false;
	}
	
	IEnumerator escapar() {
		yield return new WaitForSeconds(0.7f);
		if(estado != "MUERE") {
			estado = "ESCAPA";
			manejadorSonidosCamara.huboEscape = true;
		}
	}
	IEnumerator esperoYescapo() {
		yield return new WaitForSeconds(0.7f);
		// Like escapar, an escape order does not override a death that happens during the 0.7 s
		// delay.
		if(estado != "MUERE") {
			estado = "ESCAPA";
			manejadorSonidosCamara.huboEscape = true;
		}
	}
	void Move() {
		GetComponent<Animation>().Play("walk");
	}
	
	
	IEnumerator esperoYvolverAdetectar(){
		yield return new WaitForSeconds (1);
		detectar = true;
	}
	
	/// <summary>
	/// The extra 2 s past esperaXpunto stops the same wait zone from restarting the pause as the
	/// deer walks back out of it.
	/// </summary>
	IEnumerator esperoYvolverAdetectar1(){
		yield return new WaitForSeconds (esperaXpunto + 2);
		detectarZonaEspera = true;
	}
	/// <summary>
	/// Ends a pause by resuming the walk toward the next patrol point. With esperaXpunto at 1, the
	/// deer stands for 1 s and can be stopped again after 3 s.
	/// </summary>
	IEnumerator esperar() {
		yield return new WaitForSeconds(esperaXpunto);
		
		caminando = true;
		haciaPunto++;
	}
	
	void OnTriggerEnter(Collider collisionInfo) {
		
		// Damage depends on the weapon name stored in PlayerPrefs, not on the bullet. Several
		// names reuse valorBalaCarabina and some double it, so with the default 10 a sniper3 hit
		// removes 20. An unlisted name does no damage.
		if(collisionInfo.gameObject.tag == "balaJugador") {
			if(PlayerPrefs.GetString("armaSeleccionada") == "sniper")
				cantVida -= PlayerPrefs.GetInt("valorBalaSniper");
			if(PlayerPrefs.GetString("armaSeleccionada") == "carabina")
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");
			if(PlayerPrefs.GetString("armaSeleccionada") == "rifle")
				cantVida -= PlayerPrefs.GetInt("valorBalaRifle");
				
			if(PlayerPrefs.GetString("armaSeleccionada") == "sniper4")
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");
			if(PlayerPrefs.GetString("armaSeleccionada") == "ametralladoraConMira")
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");
				
				
			if(PlayerPrefs.GetString("armaSeleccionada") == "sniper2")
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");
			if(PlayerPrefs.GetString("armaSeleccionada") == "sniper3")
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina")*2;
			if(PlayerPrefs.GetString("armaSeleccionada") == "sniper5")
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina")*2;
			if(PlayerPrefs.GetString("armaSeleccionada") == "sniper6")
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");
			
			if(PlayerPrefs.GetString("armaSeleccionada") == "rifleCalsico1")
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina")*2;
			if(PlayerPrefs.GetString("armaSeleccionada") == "rifleModerno1")
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina")*2;
			
			
			
			
		}
		
		// Reaching the escape zone loses the level unless it is already won or a slow-motion shot
		// is underway.
		if(collisionInfo.gameObject.tag == "zonaEscape") {
			if(vidasYpuntos.ganoNivel == false && huboDisparoSlow == false)
				vidasYpuntos.perdioNivel = true;
		}
		
		
		
		// This applies only outside ESCAPA and once per cooldown. The deer stops, esperar resumes
		// it after esperaXpunto, and esperoYvolverAdetectar1 re-arms detection.
		if(collisionInfo.gameObject.tag == "zonaDeEspera") {
			if(estado != "ESCAPA") {
				if(detectarZonaEspera == true) {
					
					detectarZonaEspera = false;
					StartCoroutine(esperoYvolverAdetectar1());
					StartCoroutine(esperar());
					caminando = false;
				}
			}
		}
		
		
		// While escaping, each escape point advances the route once, with a 1 s cooldown so one
		// crossing is not counted twice. In any other state, it advances the patrol index after
		// esperaXpunto without stopping the deer.
		if(collisionInfo.gameObject.tag == "puntoRotaEscape") {
			if(estado == "ESCAPA") {
				if(detectar == true) {
					escapaHacia++;
					detectar = false;
					
					StartCoroutine(esperoYvolverAdetectar());
				}
			}
			else
				StartCoroutine(esperar());
		}
		
	}
	
	
	
	public bool unaVez2 = true;
	
	
	public bool unaVez66 = true;
	
	/// <summary>
	/// Started once per escape; 15 s later the level is lost if this deer is still alive, unless
	/// the level is won or a slow shot is underway.
	/// </summary>
	IEnumerator fuerzoMuerteEn(){
		yield return new WaitForSeconds(15);
		if(vidasYpuntos.ganoNivel == false && huboDisparoSlow == false && estado != "MUERE")
			vidasYpuntos.perdioNivel = true;
	}
	
	
	public virtual void desactivarColliders (){ }
}
