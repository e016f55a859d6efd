/*
 * Runs one prey creature as a string state machine. In "ESPERA" it loops a triangle of three
 * waypoints and pauses at wait zones. In "ESCAPA" it heads through two escape points to an escape
 * zone, and in "MUERE" it runs its death once. Static flags link it to other scripts: a shot flag,
 * a pause flag that halts everything and stops animation, and a forced-death flag, plus the shared
 * noise counter in BOTONERACAMARA. Bullet triggers subtract weapon-dependent damage read from
 * PlayerPrefs, and coroutines supply the timed delays and lockouts.
 */
using UnityEngine;
using System.Collections;

public class apatosaurus : MonoBehaviour {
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
	/// Static, so it is shared by every instance; Update clears it 0.2 s after it first sees it
	/// set.
	/// </summary>
	public static bool huboDisparo4 = false;
	/// <summary>
	/// While true, Update skips all behaviour and stops animation; it also blocks the escape-zone
	/// loss and the 15 s loss.
	/// </summary>
	public static bool huboDisparo4Slow4=false;
	/// <summary>
	/// Update consumes it once, turning the state to death and clearing the pause flag.
	/// </summary>
	public static bool forzarMorirApatosaurus=false;
	public string estado;
	private bool inSpecialAction = false;
	public static bool ordenoEscaparApatosaurus=false;

	public WaypointMover waypointMover;



		
	/// <summary>
	/// Lets the death block run once, so the kill counters rise only once per prey.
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
	/// Seconds since the last roar; it resets once it exceeds tiempoEntreGrunidos.
	/// </summary>
	public float contadorTiempo;
	/// <summary>
	/// Values 1 to 3 choose the patrol waypoint; 4 wraps back to 1.
	/// </summary>
	public int haciaPunto;
	/// <summary>
	/// Values 1 and 2 steer to the escape points and 3 steers to the escape zone; higher values
	/// keep the current heading.
	/// </summary>
	public int escapaHacia;

	/// <summary>
	/// One-shot guard for the time-out escape.
	/// </summary>
	public bool unaVez2;
	/// <summary>
	/// One-shot guard for starting the escape timer and the presaEscapando flag.
	/// </summary>
	public bool unaVez66;


	private Transform ddd;
	private GameObject ccc;
	private Transform cuartoHijo;

	
	/// <summary>
	/// Static flags keep their values across scene loads, so they are reset here; a damage value of
	/// 0, which is also what a missing key reads as, is replaced with 10.
	/// </summary>
	public void Start () 
	{
		unaVez66=true;
		huboDisparo4Slow4=false;
		forzarMorirApatosaurus=false;
		unaVez2=true;
		unaVez66=true;
		ordenoEscaparApatosaurus=false;
		if(PlayerPrefs.GetInt("valorBalaSniper")==0)
			PlayerPrefs.SetInt("valorBalaSniper",10);
		if(PlayerPrefs.GetInt("valorBalaCarabina")==0)
			PlayerPrefs.SetInt("valorBalaCarabina",10);
		if(PlayerPrefs.GetInt("valorBalaRifle")==0)
			PlayerPrefs.SetInt("valorBalaRifle",10);

		// Seeds the shared noise counter with this prey's budget; if several preys exist, the last
		// Start to run sets it.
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
		// With tiempoEntreGrunidos = 5 the roar plays about every 5 s, but only when "fxSound" is
		// "SI".
		if(contadorTiempo>tiempoEntreGrunidos){
			contadorTiempo=0;
			if(PlayerPrefs.GetString("fxSound")=="SI")

			GetComponent<AudioSource>().PlayOneShot(gritoDino,1);
		}
		// This check runs before the pause check, so clearing the pause flag lets the death block
		// run in the same frame.
		if(forzarMorirApatosaurus){
			forzarMorirApatosaurus=false;
			estado="MUERE";
			huboDisparo4Slow4=false;
		}

		if(!huboDisparo4Slow4){
			
			// Once the shared countdown reaches zero, a single delayed escape is started.
			if(vidasYpuntos.tiempoHastaPerder<=0&&unaVez2){
				unaVez2=false;
				StartCoroutine(esperoYescapo());
			}
		// Route lines for the editor: a red patrol triangle and a blue escape path.
		Debug.DrawLine(punto1.transform.position,punto2.transform.position,Color.red);
		Debug.DrawLine(punto2.transform.position,punto3.transform.position,Color.red);
		Debug.DrawLine(punto3.transform.position,punto1.transform.position,Color.red);
		
		Debug.DrawLine(punto1Escape.transform.position,punto2Escape.transform.position,Color.blue);
		Debug.DrawLine(punto2Escape.transform.position,zonaEscape.transform.position,Color.blue);
		
		CharacterController controller = GetComponent<CharacterController>();
		
		Vector3 forward = transform.TransformDirection(Vector3.forward);	
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
			// The shot flag stays set for about 0.2 s, so several frames may start these
			// coroutines; each one ends by writing the same values.
			if(huboDisparo4){
				StartCoroutine(esperarrr());
				if(BOTONERACAMARA.ruidoHastaEscapar<=0)
				StartCoroutine(escapar());
			}
			// Death takes priority in later checks, and an escape coroutine already waiting leaves
			// the dead prey dead.
			if(cantVida<=0)
				estado="MUERE";
			
			// A Slerp with t = deltaTime turns a fraction of the remaining angle each frame, about
			// 1/60 at 60 fps, so the walk curves toward the point at 1.5 × walkSpeed.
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
					// esperar raises haciaPunto after a wait zone; 4 resets to 1, and in that
					// frame no rotation is applied.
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
			// The first escape frame starts the 15 s loss timer; the creature turns five times
			// faster toward the escape points than toward the zone, and moves at 1.3 × walkSpeed.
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
				controller.Move ( (forward*1.3f) * walkSpeed* Time.deltaTime);
				GetComponent<Animation>().Play("walk");
			}
			
			// Disables colliders on child objects only, so those on this object stay active;
			// GetChild(3) needs at least four children or it throws.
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
				GPservicesManejador.mateOtroCiervo();
				vidasYpuntos.cantPresasAtrapadas++;
				unaVez=false;
				GetComponent<Animation>().Play("die");
			}
		}else{
			// Coroutines keep running while paused; only animation is stopped, every frame.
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
		huboDisparo4=false;
	}

	/// <summary>
	/// Waits 0.7 s after the noise budget runs out; a death in the meantime is kept.
	/// </summary>
	public IEnumerator escapar(){
		yield return new WaitForSeconds (0.7f);
		if(estado!="MUERE"){
			estado="ESCAPA";
			manejadorSonidosCamara.huboEscape=true;
		}
	}
	/// <summary>
	/// Like escapar this does not override a death that happens in between.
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
	/// Locks out wait zones for esperaXpunto + 2 s, for example 5 s when esperaXpunto is 3, which
	/// outlasts the pause itself.
	/// </summary>
	public IEnumerator esperoYvolverAdetectar1 () {
		yield return new WaitForSeconds(esperaXpunto+2);
		detectarZonaEspera=true;
	}
	/// <summary>
	/// Ends a pause: walking resumes and the next waypoint is chosen.
	/// </summary>
	public IEnumerator esperar () {
		yield return new WaitForSeconds(esperaXpunto);
		caminando=true;
		haciaPunto++;
	}
	/// <summary>
	/// sniper uses valorBalaSniper, rifle uses valorBalaRifle, and the other listed weapons use
	/// valorBalaCarabina, some doubled; with the default 10, sniper3 deals 20. An unlisted weapon
	/// deals nothing.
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
		// Reaching the escape zone loses the level unless it is already won or the prey is paused.
		if(collisionInfo.gameObject.tag == "zonaEscape"&&!vidasYpuntos.ganoNivel&&!huboDisparo4Slow4)
				vidasYpuntos.perdioNivel=true;
		// Wait zones count only outside an escape; walking stops until esperar restores it
		// esperaXpunto seconds later.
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
	/// An escaping prey loses the level 15 s later unless the level is won or the prey is killed or
	/// paused by then.
	/// </summary>
	public IEnumerator fuerzoMuerteEn () {
		yield return new WaitForSeconds(15);
		if(!vidasYpuntos.ganoNivel&&!huboDisparo4Slow4&&estado!="MUERE")
			vidasYpuntos.perdioNivel=true;
		
	}
	public void desactivarColliders () {
		
	}
	
}
