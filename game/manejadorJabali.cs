/*
 * Drives a boar prey through the string states ESPERA, ESCAPA and MUERE. In ESPERA it walks a
 * triangle of points, pausing esperaXpunto seconds at each zonaDeEspera trigger; in ESCAPA it runs
 * at four times walk speed through two escape points toward zonaEscape, and reaching it or lasting
 * 15 seconds loses the level. Static flags let other scripts kill it, report a shot or freeze it
 * entirely. The Animator speed parameter is fed from the position change measured across each
 * frame.
 */
using UnityEngine;
using System.Collections;

public class manejadorJabali : MonoBehaviour {
    
    public float rotationSpeed = 10;
	public float walkSpeed = 7;
    /// <summary>
    /// Static, so one request applies to every boar; consumed and cleared on the next Update.
    /// </summary>
    public static bool forzarMorirJabali;
    public float  gravity = 50;
	
	
	public int ruidoHastaEscape;
	public int cantidadVidaInicial;
	public float esperaXpunto;
	public AnimationClip[] animationsList;
	public GameObject targetModel;
	/// <summary>
	/// While true, each frame starts esperarrr, which clears it 0.2 s later, and starts escapar if
	/// the noise budget is spent.
	/// </summary>
	public static bool huboDisparo2;
	
	/// <summary>
	/// While true, Update skips all logic and disables the animator, and neither zonaEscape nor
	/// forzarPerdioEn can lose the level.
	/// </summary>
	public static bool huboDisparoSlow2=false;
		
	public bool unaVezSlow;
	
	public string estado;
	private bool inSpecialAction = false;
	public static bool ordenoEscapar2;
	public WaypointMover waypointMover;
	
	public bool unaVez;
	public int cantVida;
	
	public bool caminando;
	
	public bool detectar;
	public bool detectarZonaEspera;
	
	public GameObject punto1,punto2,punto3;
	public GameObject punto1Escape,punto2Escape,zonaEscape;
	
	/// <summary>
	/// haciaPunto cycles 1 to 3; escapaHacia is never reset, so values above 3 match no branch and
	/// the current heading is kept.
	/// </summary>
	public int haciaPunto;
	public int escapaHacia;
	
	
	


	public Animator animator;
	
	void  Start (){
	unaVezSlow=true;
	forzarMorirJabali=false;
	// targetModel must carry an Animator.
	animator=(Animator)targetModel.GetComponent(typeof(Animator));
	unaVez2=true;
	ordenoEscapar2=false;
	
	
	// A stored 0 is taken as unset and replaced with 10, so a bullet value of zero cannot persist.
	if (PlayerPrefs.GetInt("valorBalaSniper")==0) PlayerPrefs.SetInt("valorBalaSniper",10);
		if (PlayerPrefs.GetInt("valorBalaCarabina")==0) PlayerPrefs.SetInt("valorBalaCarabina",10);
		if (PlayerPrefs.GetInt("valorBalaRifle")==0) PlayerPrefs.SetInt("valorBalaRifle",10);
	
	
	
	// Static budget shared by all instances; the last Start to run sets it.
	BOTONERACAMARA.ruidoHastaEscapar=ruidoHastaEscape;
		
		detectarZonaEspera=true;
		estado="ESPERA";
		cantVida=cantidadVidaInicial;
		unaVez=true;
		caminando=true;
		haciaPunto=1;
		escapaHacia=1;
		detectar=true;
		
			unaVez3=true;
		
		huboDisparoSlow2=false;
		
	}

	public bool unaVez3;

	public bool unaVez2;


	 void  Update () {

		// Clearing the freeze flag lets the death branch below run and re-enable the animator.
		if (forzarMorirJabali)
		{
		forzarMorirJabali=false;
		estado="MUERE";
		
		huboDisparoSlow2=false;
		
		
		}
		
	if(huboDisparoSlow2==false)
	{
	
		//esto es para medir la velocidad del personaje
	Vector3 velocidadPersonaje;
	velocidadPersonaje = default(Vector3);

	// Position at frame start; later turned into speed, e.g. 0.12 units moved in 1/60 s gives 7.2.
	velocidadPersonaje=transform.position;
	
	
	CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
		
		// One-shot: once the shared countdown hits zero the boar escapes after 0.5 s unless dead.
		if (vidasYpuntos.tiempoHastaPerder<=0 && unaVez2==true) {
		unaVez2=false;
		StartCoroutine(esperaYescapa());
		manejadorSonidosCamara.huboEscape=true;
		}

		
		Debug.DrawLine(punto1.transform.position,punto2.transform.position,Color.red);
		Debug.DrawLine(punto2.transform.position,punto3.transform.position,Color.red);
		Debug.DrawLine(punto3.transform.position,punto1.transform.position,Color.red);
		
			Debug.DrawLine(punto1Escape.transform.position,punto2Escape.transform.position,Color.blue);
		Debug.DrawLine(punto2Escape.transform.position,zonaEscape.transform.position,Color.blue);
		
		
		if (huboDisparo2){
		StartCoroutine(esperarrr());
			if(BOTONERACAMARA.ruidoHastaEscapar<=0) StartCoroutine(escapar());
			
		}
		
		if (cantVida<=0) estado="MUERE";
		
		
		if (estado=="ESPERA")
		{
		if(caminando==true){
			// Slerp with t=deltaTime turns gradually while the body keeps moving forward, so the
			// path curves toward the target point.
			if (haciaPunto==1) transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(punto1.transform.position - transform.position), Time.deltaTime);
			if (haciaPunto==2) transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(punto2.transform.position - transform.position), Time.deltaTime);
			if (haciaPunto==3) transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(punto3.transform.position - transform.position), Time.deltaTime);
			// esperar advances past point 3 to 4; this resets it to 1 so the triangle repeats.
			if (haciaPunto>=4) haciaPunto=1;
			
			controller.Move((( 1*forward*walkSpeed+up*-gravity))*Time.deltaTime);
			}else
			{
				// No Move happens while paused, so the measured speed written later is also zero.
				animator.SetFloat("speed", 0);
			}
		}
		

		
		if (estado=="ESCAPA") 
		{
		//este if se hace una sola vez al entrar al estado ESCAPA, así fuerzo a que pierda cuando 15 segundos pasen
		if (unaVez3==true) {unaVez3=false; StartCoroutine(forzarPerdioEn());}

		// The first two escape points are turned toward five times faster; 4*walkSpeed with
		// walkSpeed 7 gives 28 units per second.
		if (escapaHacia==1) transform.rotation =  Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(punto1Escape.transform.position - transform.position), 5*Time.deltaTime);
			if (escapaHacia==2) transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(punto2Escape.transform.position - transform.position), 5*Time.deltaTime);
			if (escapaHacia==3) transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(zonaEscape.transform.position - transform.position), Time.deltaTime);
		
		
			controller.Move (up * -gravity * Time.deltaTime);
		controller.Move (4*forward * walkSpeed * Time.deltaTime);
		}
		
		if (estado=="MUERE") 
		{
		
			
			// Runs every frame in MUERE, disabling colliders on child objects while those on the
			// root stay enabled.
			object[] ColChildren =	  gameObject.GetComponentsInChildren(typeof (Collider));
			
			foreach (Collider col in ColChildren) {
				if( col.gameObject != gameObject )
				{
					col.enabled = false;
					
			}
			}
			
			animator.enabled = true;
		// Counts the catch and sets the death parameter once.
		if(unaVez==true) {
		
		vidasYpuntos.cantPresasAtrapadas++;	
		unaVez=false;
		animator.SetBool("murio",true);
		
	}
		
		}
		
		velocidadPersonaje=(transform.position-velocidadPersonaje)/Time.deltaTime;
		//velocidad sin mirar hacia donde
			animator.SetFloat("speed",velocidadPersonaje.magnitude);
		// Logs every unfrozen frame.
		Debug.Log(estado +" caminando "+velocidadPersonaje+" "+controller.velocity);
		}else{
		
		Debug.Log("jabali ANIMACION DETENIDA");
		
		animator.enabled = false;
		}
	
	}
	
	
	



public void  Idle (){
GetComponent<Animation>().Play("idle1");
}
	

	IEnumerator esperarrr()
	{
        yield return new WaitForSeconds(0.2f);
		huboDisparo2=false;
	}
	
	


		IEnumerator escapar()
	{
        yield return new WaitForSeconds(0.7f);
		
		if (estado!="MUERE"){
		estado="ESCAPA";
		
		manejadorSonidosCamara.huboEscape=true;
		
		}
	}
	
		


	
		
public void  Move (){
GetComponent<Animation>().Play("walk");
}
	
	
	

	
	



	
	   
	   	
		IEnumerator esperoYvolverAdetectar(){
		yield return new WaitForSeconds(1);
		detectar=true;
		}
		/// <summary>
		/// The rearm delay exceeds the pause by 2 s, e.g. esperaXpunto 3 pauses 3 s and rearms at 5
		/// s, so the boar can leave the zone first.
		/// </summary>
		IEnumerator esperoYvolverAdetectar1(){
		yield return new WaitForSeconds(esperaXpunto+2);
		detectarZonaEspera=true;
		}
		
		/// <summary>
		/// Ends a pause by resuming the walk toward the next patrol point.
		/// </summary>
		IEnumerator esperar(){
		yield return new WaitForSeconds(esperaXpunto);
		
		caminando=true;
		haciaPunto++;
		
		}
		
	   void OnTriggerEnter( Collider  collisionInfo) {
	  // No cooldown or state check; every trigger entry from a bullet subtracts damage, with
	  // weapon multipliers differing from the raptor's.
	  if(collisionInfo.gameObject.tag=="balaJugador") {
	  	   
			if (PlayerPrefs.GetString("armaSeleccionada")=="sniper") cantVida-=PlayerPrefs.GetInt("valorBalaSniper");
			if (PlayerPrefs.GetString("armaSeleccionada")=="carabina") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			if (PlayerPrefs.GetString("armaSeleccionada")=="rifle") cantVida-=PlayerPrefs.GetInt("valorBalaRifle");
			
			if (PlayerPrefs.GetString("armaSeleccionada")=="sniper4") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			if (PlayerPrefs.GetString("armaSeleccionada")=="ametralladoraConMira") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			if (PlayerPrefs.GetString("armaSeleccionada")=="sniper2") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			if (PlayerPrefs.GetString("armaSeleccionada")=="sniper3") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
			if (PlayerPrefs.GetString("armaSeleccionada")=="sniper5") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
			if (PlayerPrefs.GetString("armaSeleccionada")=="sniper6") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			
			if (PlayerPrefs.GetString("armaSeleccionada")=="rifleCalsico1") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
			if (PlayerPrefs.GetString("armaSeleccionada")=="rifleModerno1") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
		}
		
		if (collisionInfo.gameObject.tag=="zonaEscape") {
		if (!vidasYpuntos.ganoNivel && huboDisparoSlow2==false) vidasYpuntos.perdioNivel=true;
		}
		// Only counted outside ESCAPA and while detectarZonaEspera is set.
		if (collisionInfo.gameObject.tag=="zonaDeEspera") {
		if (estado!="ESCAPA" && detectarZonaEspera==true) {
		
		detectarZonaEspera=false;
		StartCoroutine(esperoYvolverAdetectar1());
		
		StartCoroutine(esperar());
		caminando=false;

		}}
		
		
		if (collisionInfo.gameObject.tag=="puntoRotaEscape") {
		
		// detectar blocks the same point from advancing escapaHacia twice within one second.
		if (estado=="ESCAPA" && detectar==true) {
		escapaHacia++;
		detectar=false;
		StartCoroutine(esperoYvolverAdetectar());
		StartCoroutine(esperar());
		}
		}
		
		
 		}
		
		IEnumerator esperaYescapa()
		{
		
		
			yield return new WaitForSeconds(0.5f);
			if (estado!="MUERE") estado="ESCAPA";
		}
		
		
		
		
		/// <summary>
		/// Started once when ESCAPA begins; still loses the level if the boar has not reached
		/// zonaEscape.
		/// </summary>
		IEnumerator forzarPerdioEn(){
		
		yield return new WaitForSeconds(15);
		if (!vidasYpuntos.ganoNivel && huboDisparoSlow2==false && estado!="MUERE") vidasYpuntos.perdioNivel=true;
		
		}
}
