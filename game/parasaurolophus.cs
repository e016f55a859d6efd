/*
 * Controls a prey creature through the states "ESPERA", "ESCAPA" and "MUERE". It patrols three
 * waypoints with pauses in wait zones, flees along two escape points to an escape zone, and dies
 * once when its life runs out or death is forced. Shared static flags mark a shot, pause all
 * behaviour, or force death, and the noise counter in BOTONERACAMARA decides when a shot triggers
 * an escape. Damage comes from PlayerPrefs per selected weapon, and coroutines time the pauses,
 * lockouts and the 15 s escape loss.
 */
using UnityEngine;
using System.Collections;

public class parasaurolophus : MonoBehaviour {
	public float rotationSpeed = 10.0f;
	public float walkSpeed = 0.02f;
	public float gravity = 1.0f;
	private Collider[] ColChildren;
	public AudioClip gritoDino;
	public float tiempoEntreGrunidos;
	public int ruidoHastaEscape;
	public int cantidadVidaInicial;
	public float esperaXpunto;
	
	/// <summary>
	/// Shared by every instance and set from outside; cleared 0.2 s after Update first sees it.
	/// </summary>
	public static bool huboDisparo5 = false;
	/// <summary>
	/// Freezes all behaviour and stops animation while true; it also suppresses both ways of losing
	/// the level.
	/// </summary>
	public static bool huboDisparoSlow5=false;
	/// <summary>
	/// Consumed once per frame check: it sets the death state and lifts the pause.
	/// </summary>
	public static bool forzarMorirparasaurolophus=false;
	public string estado;
	private bool inSpecialAction = false;
	public static bool ordenoEscaparParasaurolophus=false;
	
	public WaypointMover waypointMover;
	
	
	
	
	/// <summary>
	/// Ensures the kill is counted once.
	/// </summary>
	public bool unaVez;
	public int cantVida;
	public bool caminando=false;
	public bool detectar;
	public bool detectarZonaEspera;
	public GameObject punto1;
	public GameObject punto2;
	public GameObject punto3;
	public GameObject punto1Escape;
	public GameObject punto2Escape;
	public GameObject zonaEscape;


	
	
	/// <summary>
	/// Patrol target index: 1 to 3, with 4 wrapping to 1.
	/// </summary>
	public int haciaPunto;
	/// <summary>
	/// Escape target: 1 and 2 are points and 3 is the zone; above 3 the heading is kept.
	/// </summary>
	public int escapaHacia;
	
	public bool unaVez2;
	public bool unaVez66;
	
	
	private Transform ddd;
	private GameObject ccc;
	private Transform cuartoHijo;

	/// <summary>
	/// Seconds accumulated toward the next roar.
	/// </summary>
	public float contadorTiempo;
	public float aVerTiempoHasta;	

	
	/// <summary>
	/// Statics outlive scene loads and are reset here; bullet values stored as 0 or missing become
	/// 10.
	/// </summary>
	public void Start () 
	{
		unaVez66=true;
		huboDisparoSlow5=false;
		forzarMorirparasaurolophus=false;
		unaVez2=true;
		unaVez66=true;
		forzarMorirparasaurolophus=false;
		if(PlayerPrefs.GetInt("valorBalaSniper")==0)
			PlayerPrefs.SetInt("valorBalaSniper",10);
		if(PlayerPrefs.GetInt("valorBalaCarabina")==0)
			PlayerPrefs.SetInt("valorBalaCarabina",10);
		if(PlayerPrefs.GetInt("valorBalaRifle")==0)
			PlayerPrefs.SetInt("valorBalaRifle",10);
		
		// The shared noise counter takes this prey's budget; with several preys, the last Start
		// wins.
		BOTONERACAMARA.ruidoHastaEscapar=ruidoHastaEscape;
		
		detectarZonaEspera=true;
		estado="ESPERA";
		cantVida=cantidadVidaInicial;
		unaVez=true;
		caminando=true;
		haciaPunto=1;
		escapaHacia=1;
		detectar=true;
	}
	
	
	public void Update() {
		contadorTiempo+=Time.deltaTime;
		// A roar plays once contadorTiempo passes tiempoEntreGrunidos, and only if "fxSound" is
		// "SI".
		if(contadorTiempo>tiempoEntreGrunidos){
			contadorTiempo=0;
			if(PlayerPrefs.GetString("fxSound")=="SI")
			GetComponent<AudioSource>().PlayOneShot(gritoDino,1);
		}
		// Handled before the pause branch, so a forced death takes effect in the same frame.
		if(forzarMorirparasaurolophus){
			forzarMorirparasaurolophus=false;
			estado="MUERE";
			huboDisparoSlow5=false;
		}
		
		if(!huboDisparoSlow5){
			
			// The shared countdown reaching zero starts one delayed escape, guarded by unaVez2.
			if(vidasYpuntos.tiempoHastaPerder<=0&&unaVez2){
				unaVez2=false;
				StartCoroutine(esperoYescapo());
			}
			// Editor route lines: red for the patrol, blue for the escape.
			Debug.DrawLine(punto1.transform.position,punto2.transform.position,Color.red);
			Debug.DrawLine(punto2.transform.position,punto3.transform.position,Color.red);
			Debug.DrawLine(punto3.transform.position,punto1.transform.position,Color.red);
			
			Debug.DrawLine(punto1Escape.transform.position,punto2Escape.transform.position,Color.blue);
			Debug.DrawLine(punto2Escape.transform.position,zonaEscape.transform.position,Color.blue);
			
			CharacterController controller = GetComponent<CharacterController>();
			
			Vector3 forward = transform.TransformDirection(Vector3.forward);	
			Vector3 right = transform.TransformDirection(Vector3.right);
			Vector3 up = transform.TransformDirection(Vector3.up);
			// Frames within the 0.2 s window each start these coroutines again; they all write the
			// same values.
			if(huboDisparo5){
				StartCoroutine(esperarrr());
				if(BOTONERACAMARA.ruidoHastaEscapar<=0)
					StartCoroutine(escapar());
			}
			if(cantVida<=0)
				estado="MUERE";
			
			// Turning uses t = deltaTime, a small fraction of the angle per frame, while movement
			// follows the current forward at 1.5 × walkSpeed.
			if(estado=="ESPERA"){
				
				if(caminando){
					if(haciaPunto==1){
						transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto1.transform.position-transform.position),Time.deltaTime);
					}
					if(haciaPunto==2){
						transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto2.transform.position-transform.position),Time.deltaTime);
					}
					if(haciaPunto==3){
						transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto3.transform.position-transform.position),Time.deltaTime);
					}
					// In the frame where haciaPunto is 4 it resets to 1 without turning.
					if(haciaPunto>=4){
						haciaPunto=1;
					}
					GetComponent<Animation>().Play("walk");
					controller.Move ( (up*-gravity)* Time.deltaTime);
					controller.Move ( (forward*1.5f) * walkSpeed* Time.deltaTime);
				}else{
					GetComponent<Animation>().Play("idle");
				}
				
				
				
			}
			// The escape is faster here than the patrol, at 4 × walkSpeed (0.08 units/s by
			// default), with the "run" animation; the first frame starts the 15 s loss timer.
			if (estado=="ESCAPA"){
				if(unaVez66){
					StartCoroutine(fuerzoMuerteEn());
					unaVez66=false;
					disparadorJugador.presaEscapando=true;
					
				}
				if(escapaHacia==1){
					transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto1Escape.transform.position-transform.position),5*Time.deltaTime);
				}
				if(escapaHacia==2){
					transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto2Escape.transform.position-transform.position),5*Time.deltaTime);
				}
				if(escapaHacia==3){
					transform.rotation=Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(zonaEscape.transform.position-transform.position),Time.deltaTime);
				}
				controller.Move ( (up*-gravity)* Time.deltaTime);
				controller.Move ( (forward*4) * walkSpeed* Time.deltaTime);
				GetComponent<Animation>().Play("run");
			}
			
			// Only child-object colliders are disabled; GetChild(3) throws unless there are at
			// least four children.
			if(estado=="MUERE"&&unaVez){
				cuartoHijo=gameObject.transform.GetChild(3);
				
				ColChildren = GetComponentsInChildren<Collider>();
				foreach (Collider col in ColChildren ) {
					// Will catch all the colliders attached to this GameObject or any child of it.
					if(col.gameObject!=this.gameObject){
						col.enabled = false;
					}
				}
				desactivarColliders();
				// Reports the kill and raises the shared caught-prey count.
				GPservicesManejador.mateOtroCiervo();
				vidasYpuntos.cantPresasAtrapadas++;
				unaVez=false;
				GetComponent<Animation>().Play("die");
			}
		}else{
			// Paused: coroutines continue, but animation is stopped every frame.
			GetComponent<Animation>().Stop();
			
		}
	}

	public void Idle() {
		GetComponent<Animation>().Play("idle1");
	}
	/// <summary>
	/// Clears the shared shot flag after 0.2 s.
	/// </summary>
	public IEnumerator esperarrr(){
		yield return new WaitForSeconds (0.2f);
		huboDisparo5=false;
	}
	
	/// <summary>
	/// A noise-triggered escape after 0.7 s, kept from overriding a death.
	/// </summary>
	public IEnumerator escapar(){
		yield return new WaitForSeconds (0.7f);
		if(estado!="MUERE"){
			estado="ESCAPA";
			manejadorSonidosCamara.huboEscape=true;
		}
	}
	/// <summary>
	/// Time-out escape; a prey dead by then stays dead.
	/// </summary>
	public IEnumerator esperoYescapo(){
		yield return new WaitForSeconds (0.7f);
		if(estado!="MUERE"){
			estado="ESCAPA";
			manejadorSonidosCamara.huboEscape=true;
		}
	}

	public void Move() {
		GetComponent<Animation>().Play("walk");
	}
	
	/// <summary>
	/// Reopens escape-point detection after 1 s.
	/// </summary>
	public IEnumerator esperoYvolverAdetectar () {
		yield return new WaitForSeconds(1);
		detectar=true;
	}
	/// <summary>
	/// The wait-zone lockout lasts esperaXpunto + 2 s, longer than the pause, so the same zone is
	/// not re-triggered on the way out.
	/// </summary>
	public IEnumerator esperoYvolverAdetectar1 () {
		yield return new WaitForSeconds(esperaXpunto+2);
		detectarZonaEspera=true;
	}
	/// <summary>
	/// Resumes walking and moves to the next waypoint.
	/// </summary>
	public IEnumerator esperar () {
		yield return new WaitForSeconds(esperaXpunto);
		caminando=true;
		haciaPunto++;
	}
	/// <summary>
	/// Damage per weapon: sniper reads valorBalaSniper, rifle reads valorBalaRifle, and the rest
	/// read valorBalaCarabina, doubled for sniper3, sniper5, rifleCalsico1 and rifleModerno1; an
	/// unlisted weapon deals nothing.
	/// </summary>
	public void OnTriggerEnter (Collider collisionInfo) {
		if(collisionInfo.gameObject.tag == "balaJugador"){
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper")
				cantVida-=PlayerPrefs.GetInt("valorBalaSniper");
			if(PlayerPrefs.GetString("armaSeleccionada")=="carabina")
				cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			if(PlayerPrefs.GetString("armaSeleccionada")=="rifle")
				cantVida-=PlayerPrefs.GetInt("valorBalaRifle");
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper4")
				cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			if(PlayerPrefs.GetString("armaSeleccionada")=="ametralladoraConMira")
				cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper2")
				cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper3")
				cantVida-= (PlayerPrefs.GetInt("valorBalaCarabina")*2);
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper5")
				cantVida-= (PlayerPrefs.GetInt("valorBalaCarabina")*2);
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper6")
				cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			if(PlayerPrefs.GetString("armaSeleccionada")=="rifleCalsico1")
				cantVida-=(PlayerPrefs.GetInt("valorBalaCarabina")*2);
			if(PlayerPrefs.GetString("armaSeleccionada")=="rifleModerno1")
				cantVida-=(PlayerPrefs.GetInt("valorBalaCarabina")*2);
		}		
		// Touching the escape zone loses the level unless it is won or the prey is paused.
		if(collisionInfo.gameObject.tag == "zonaEscape"&&!vidasYpuntos.ganoNivel&&!huboDisparoSlow5)
			vidasYpuntos.perdioNivel=true;
		// Ignored during an escape; otherwise the prey stops until esperar resumes it.
		if(collisionInfo.gameObject.tag == "zonaDeEspera")
			if(estado!="ESCAPA"){
				if(detectarZonaEspera){
					detectarZonaEspera=false;
					StartCoroutine(esperoYvolverAdetectar1());
					StartCoroutine(esperar());
					caminando=false;
				}
			}
		// A 1 s lockout keeps one escape point from advancing escapaHacia twice.
		if(collisionInfo.gameObject.tag == "puntoRotaEscape"){
			if(estado=="ESCAPA"){
				if(detectar){
					escapaHacia++;
					detectar=false;
					StartCoroutine(esperoYvolverAdetectar());
					StartCoroutine(esperar());
				}
			}
		}
		
		
	}
	/// <summary>
	/// Escaping for 15 s without a kill or a win loses the level.
	/// </summary>
	public IEnumerator fuerzoMuerteEn () {
		// Checked once when the 15 s end, not continuously.
		yield return new WaitForSeconds(15);
		if(!vidasYpuntos.ganoNivel&&!huboDisparoSlow5&&estado!="MUERE")
			vidasYpuntos.perdioNivel=true;
		
	}
	public void desactivarColliders () {
		
	}
	
}
