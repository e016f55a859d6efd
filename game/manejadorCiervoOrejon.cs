/*
 * Controls another deer with the same string state machine as manejadorCiervo, but with its own
 * static flags. It patrols three points with timed stops in wait zones, flees along a three-point
 * escape route, and dies once by disabling its child colliders and counting the kill. Unlike
 * manejadorCiervo, it starts fleeing on its own when vidasYpuntos.tiempoHastaPerder runs out, and
 * it does not swap collider sets between walking and standing. Start must run first to reset the
 * shared statics, seed weapon damage defaults and set the noise budget in BOTONERACAMARA.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class manejadorCiervoOrejon : MonoBehaviour {    
	public float rotationSpeed = 10;
	public float walkSpeed = 7;
	public float gravity = 50.0f;
	
	private object ColChildren;
	
	public int ruidoHastaEscape;
	public int cantidadVidaInicial;
	public float esperaXpunto = 1;
	
	public bool unaVez44 = true;
	public bool unaVez3 = true;
	public bool unaVez66 = true;
	[System.NonSerialized]
	public static bool huboDisparo1 = false;
	public string estado; // ESPERA - ESCAPA - ATACA - MUERE
	private bool inSpecialAction = false;
	[System.NonSerialized]
	public static bool ordenoEscapar1 = false;
	
	
	
	public WaypointMover waypointMover;
	
	public bool unaVez = true;
	
	public int cantVida;
	
	public int lugarAparicion;
	
	public bool caminando;
	public bool detectar;
	public bool detectarZonaEspera;
	public GameObject punto1, punto2, punto3, punto1Escape, punto2Escape, zonaEscape;
	
	[System.NonSerialized]
	public static bool huboDisparoSlow1 = false;
	
	[System.NonSerialized]
	public static bool fuerzoMorir = false;
	
	void Start (){
		fuerzoMorir = false;
		huboDisparoSlow1 = false;
		unaVez2 = true;
		unaVez3 = true;
		unaVez66 = true;
		ordenoEscapar1 = false;
		
		// A missing key reads as 0, so each of the three damage values defaults to 10.
		if(PlayerPrefs.GetInt("valorBalaSniper") == 0)
			PlayerPrefs.SetInt("valorBalaSniper" , 10);
			
		if(PlayerPrefs.GetInt("valorBalaCarabina") == 0)
			PlayerPrefs.SetInt("valorBalaCarabina" , 10);
			
		if(PlayerPrefs.GetInt("valorBalaRifle") == 0)
			PlayerPrefs.SetInt("valorBalaRifle" , 10);
		
		
		
		// The last instance to run Start sets the shared noise budget.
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
	
	public int haciaPunto;
	public int escapaHacia;
	
	public bool unaVez2 = true;
	
	void Update() {
	
	if(fuerzoMorir == true) {
			fuerzoMorir = false;
			huboDisparoSlow1 = false;
			estado = "MUERE";
		}
	
		if(huboDisparoSlow1 == false) {
		
		// When the level timer reaches zero, the deer flees once: the escape sound flag is set at
		// once, and escaparEnSeg changes the state 0.5 s later.
		if(vidasYpuntos.tiempoHastaPerder <= 0) {
			if(unaVez2 == true) {
				unaVez2 = false;
				
				StartCoroutine(escaparEnSeg());
				
				manejadorSonidosCamara.huboEscape = true;
			}
		}
		
		
		
		Debug.DrawLine(punto1.transform.position , punto2.transform.position , Color.red);
		Debug.DrawLine(punto2.transform.position , punto3.transform.position , Color.red);
		Debug.DrawLine(punto3.transform.position , punto1.transform.position , Color.red);
		
		Debug.DrawLine(punto1Escape.transform.position , punto2Escape.transform.position , Color.blue);
		Debug.DrawLine(punto2Escape.transform.position , zonaEscape.transform.position , Color.blue);
		
		
		CharacterController controller = GetComponent(typeof(CharacterController)) as CharacterController;
		
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
		
		
		
		
		// Each frame the flag stays set, this starts another esperarrr, and another escapar once
		// the noise budget is used up. The first esperarrr clears the flag 0.2 s later.
		if(huboDisparo1 == true)
		{
			StartCoroutine(esperarrr());
			if(BOTONERACAMARA.ruidoHastaEscapar <= 0)
				StartCoroutine(escapar());
		}
		
		
		
		
		
		
		
		
		
		// Runs before the state branches, so a lethal hit switches to MUERE this frame.
		if(cantVida <= 0)
			estado = "MUERE";
		
		
		
		
		if(estado == "ESPERA") {
			if(caminando == true) {
				// Turning by a deltaTime Slerp while always moving forward makes the deer arc
				// toward the target point.
				if(haciaPunto == 1)
					transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(punto1.transform.position - transform.position) , Time.deltaTime);
				if(haciaPunto == 2)
					transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(punto2.transform.position - transform.position) , Time.deltaTime);
				if(haciaPunto == 3)
					transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(punto3.transform.position - transform.position) , Time.deltaTime);
				// After punto3, esperar raises the index to 4 and this wraps it back to punto1.
				if(haciaPunto >= 4)
					haciaPunto = 1;
				GetComponent<Animation>().Play("walk");
				controller.Move(up * -gravity * Time.deltaTime);
				controller.Move(1 * forward * walkSpeed * Time.deltaTime);
				
			}
			else {
				GetComponent<Animation>().Play("idle");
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
		
			
			
			
			// The deer turns toward the first two escape points five times faster than toward
			// zonaEscape.
			if(escapaHacia == 1)
				transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(punto1Escape.transform.position - transform.position) , 5*Time.deltaTime);
			if(escapaHacia == 2)
				transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(punto2Escape.transform.position - transform.position) , 5*Time.deltaTime);
			if(escapaHacia == 3)
				transform.rotation = Quaternion.Slerp(transform.rotation , Quaternion.LookRotation(zonaEscape.transform.position - transform.position) , Time.deltaTime);
			
			
			controller.Move(up * -gravity * Time.deltaTime);
			// Flees at four times walkSpeed, for example 28 units per second with walkSpeed 7.
			controller.Move(4 * forward * walkSpeed * Time.deltaTime);
			GetComponent<Animation>().Play("run");
		}
		
		
		
		if(estado == "ATACA") {
		
		}
		
		
		
		// unaVez limits this to one frame, so the kill is counted once. Child colliders are
		// switched off, while colliders on the root, including the CharacterController, stay
		// enabled.
		if(estado == "MUERE" && unaVez == true) {
			
			ColChildren = GetComponentsInChildren(typeof(Collider));
			
			foreach(Collider a in (IEnumerable)ColChildren) {
				if(a.gameObject != gameObject){
					a.enabled = false;
				}
			}
			
			vidasYpuntos.cantPresasAtrapadas++;
			GPservicesManejador.mateOtroCiervo();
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
		huboDisparo1 = false;
	}
	
	IEnumerator escapar() {
		yield return new WaitForSeconds(0.7f);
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
	
	IEnumerator esperoYvolverAdetectar1(){
		yield return new WaitForSeconds (esperaXpunto + 2);
		detectarZonaEspera = true;
	}
	IEnumerator esperar() {
		yield return new WaitForSeconds(esperaXpunto);
		
		caminando = true;
		haciaPunto++;
	}
	
	void OnTriggerEnter(Collider collisionInfo) {
	
		// Damage depends on the weapon name in PlayerPrefs. sniper3, sniper5 and both rifle names
		// deal twice valorBalaCarabina (20 with the default 10), the other listed names deal one
		// value, and unlisted names deal none.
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
		
		// Reaching the escape zone loses the level unless a slow-motion shot is underway; this
		// check does not look at ganoNivel.
		if(collisionInfo.gameObject.tag == "zonaEscape") {
		
			if(huboDisparoSlow1 == false)
				vidasYpuntos.perdioNivel = true;
			
		}
		
		
		
		// Outside ESCAPA, a wait zone stops the deer for esperaXpunto seconds and ignores further
		// wait zones until 2 s after it resumes.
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
		
		
		// While escaping, the route index advances once per point with a 1 s cooldown; otherwise
		// the patrol index advances after esperaXpunto without a stop.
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
	
	IEnumerator escaparEnSeg() {
		yield return new WaitForSeconds(0.5f);
		
				// A deer that dies within the 0.5 s delay stays dead.
				if(estado != "MUERE")
					estado = "ESCAPA";
		
	}
	
	IEnumerator fuerzoMuerteEn(){
		// Still fleeing 15 s after the escape started means the level is lost, unless the deer
		// died, the level was already won or a slow-motion shot is in progress.
		yield return new WaitForSeconds(15);
		if(vidasYpuntos.ganoNivel == false && huboDisparoSlow1 == false && estado != "MUERE")
			vidasYpuntos.perdioNivel = true;
	}
}
