/*
 * Drives one raptor-like enemy as a state machine keyed by the string estado: ESPERANDO idles
 * under gravity, CORREatacar walks straight at the player, ATACANDO faces the player and plays the
 * attack, and MUERE plays the death once and reports the kill to vidasYpuntos and
 * GPservicesManejador. Update applies transitions from the shared countdown and from health, while
 * OnTriggerEnter handles bullet hits, which subtract damage and force a charge, and player
 * contact, which starts the attack and flags the level as lost two seconds later.
 */
using UnityEngine;
using System.Collections;

public class manejadorDinoRaptor : MonoBehaviour
{
    public float rotationSpeed = 10;
	public float walkSpeed = 7;
    
    public float  gravity = 50;
	
	public int ruidoHastaEscape;
	/// <summary>
	/// Copied into cantVida at Start; all bullet damage is subtracted from cantVida.
	/// </summary>
	public int cantidadVidaInicial;
	public float esperaXpunto;
	
	public Vector3 vectorPosicion;
	public bool soyElGranDino;
	
	
	
	public bool unaVez1;
	public GameObject dino;
	/// <summary>
	/// Compared by exact string, so a value matching no branch leaves the dino frozen with no
	/// movement or gravity.
	/// </summary>
	public string estado;
	private bool inSpecialAction = false;
	public static bool ordenoEscapar;
	public WaypointMover waypointMover;
	
	public bool unaVez;
	public int cantVida;
	
	public bool caminando;
	
	public bool detectar;
	public bool detectarZonaEspera;
	
	
	/// <summary>
	/// When unset, estado keeps whatever value was serialized in the Inspector.
	/// </summary>
	public bool atacarDeEntrada;
	
	public int haciaPunto;
	public int escapaHacia;
	public GameObject jugador;
	/// <summary>
	/// Cleared on each counted hit and restored by vuelvoDetecBalaEn 0.5 s later, so bullets
	/// arriving within that window deal no damage.
	/// </summary>
	public bool habilitoDeteccion;
	
	
	
	
	public GameObject sangre;
	
	public AudioClip rujido;
	
	public bool unaVez11;
	

    

    void  Start ()
    {
		
	
		if(atacarDeEntrada) estado="CORREatacar";
		unaVez11=true;
	
	
		unaVez=true;
		
		habilitoDeteccion=true;
		unaVez1=true;
		GetComponent<AudioSource>().PlayOneShot(rujido);
		
		cantVida=cantidadVidaInicial;
		
		
    }
    
    void  Update (){
		// Fetched every frame, so the object must carry a CharacterController or the Move calls
		// below throw.
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
		
		
		
		// unaVez11 makes the forced charge happen once; without it every later frame would reset
		// estado to CORREatacar and overwrite ATACANDO.
		if (vidasYpuntos.tiempoHastaPerder<=0 && unaVez11==true) {
		unaVez11=false;
		estado="CORREatacar";
		}
		
		// Checked after the timer so death wins over the forced charge in the same frame.
		if (cantVida<=0) estado="MUERE";
		
		
		if (estado=="ESPERANDO")
		{
	    dino.GetComponent<Animation>().Play("Allosaurus_Idle");
        controller.Move (up * -gravity * Time.deltaTime);
		


		}
		

		
		if (estado=="CORREatacar") 
		{
			if(unaVez==true)
			{
			manejadorSonidosCamara.huboEscape=true;
			unaVez=false;
			}
			
			// Gravity and forward motion are separate moves; forward comes from the rotation
			// before this frame's LookAt, e.g. walkSpeed 7 at 60 fps advances about 0.117 units.
			controller.Move (up * -gravity * Time.deltaTime);
		controller.Move (forward * walkSpeed * Time.deltaTime);
		transform.LookAt(jugador.transform);
		dino.GetComponent<Animation>().Play("Allosaurus_Walk");
		}
		// No Move here, so no gravity is applied while attacking.
		if (estado=="ATACANDO")
		{
		transform.LookAt(jugador.transform);
		dino.GetComponent<Animation>().Play("Allosaurus_Attack02");
		}
		
		// estado stays MUERE every frame; unaVez1 limits the kill count and service calls to one.
		if (estado=="MUERE" && unaVez1==true) {
		
		unaVez1=false;
		dino.GetComponent<Animation>().Play("Allosaurus_Die");
			vidasYpuntos.cantPresasAtrapadas++;
			
			GPservicesManejador.mateOtroDinosaurio();
			
			if(soyElGranDino) GPservicesManejador.mateAlGranDino();
		}
	
	}
	
	
	IEnumerator esperarrr()
	{
        yield return new WaitForSeconds(0.2f);
		
	}


		IEnumerator escapar()
	{
        yield return new WaitForSeconds(0.5f);
		
		if (estado!="MUERE"){
		estado="ESCAPA";
		
		manejadorSonidosCamara.huboEscape=true;
		
		}
	}
	
		
	


	   void OnTriggerEnter( Collider collisionInfo  ){
	 
		// Hits on a dead dino still pass this test and set CORREatacar, but the next Update sees
		// cantVida<=0 and returns to MUERE without counting again.
		if(collisionInfo.gameObject.tag=="balaJugador" && habilitoDeteccion==true && estado!="ATACANDO") {
		
		habilitoDeteccion=false;
		StartCoroutine(vuelvoDetecBalaEn());
		
		manejadorSonidosCamara.huboEscape=true;
		
		GetComponent<AudioSource>().PlayOneShot(rujido);
		estado="CORREatacar";
		
			GameObject chispita=(GameObject)Instantiate(sangre,transform.position,transform.rotation);
		chispita.name="chispa";
		
		// Damage depends on the stored weapon name; unlisted names deal none. With
		// valorBalaCarabina 10, rifleModerno1 deals 50, so 100 starting health falls in two hits.
		if (PlayerPrefs.GetString("armaSeleccionada")=="sniper") cantVida-=PlayerPrefs.GetInt("valorBalaSniper");
			if (PlayerPrefs.GetString("armaSeleccionada")=="carabina") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			if (PlayerPrefs.GetString("armaSeleccionada")=="rifle") cantVida-=PlayerPrefs.GetInt("valorBalaRifle");
			
			if (PlayerPrefs.GetString("armaSeleccionada")=="sniper4") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
			if (PlayerPrefs.GetString("armaSeleccionada")=="ametralladoraConMira") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
			if (PlayerPrefs.GetString("armaSeleccionada")=="sniper2") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
			if (PlayerPrefs.GetString("armaSeleccionada")=="sniper3") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
			if (PlayerPrefs.GetString("armaSeleccionada")=="sniper5") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
			if (PlayerPrefs.GetString("armaSeleccionada")=="sniper6") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
			
			
			if (PlayerPrefs.GetString("armaSeleccionada")=="rifleCalsico1") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*3;
			if (PlayerPrefs.GetString("armaSeleccionada")=="rifleModerno1") cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*5;
		
		
		
		}
		
		
 		// Two blood effects spawn 0.3 and 0.6 units back along world z; each new contact starts
 		// another perderEn, all setting the same flag.
 		if (collisionInfo.gameObject.tag=="jugador" && estado!="MUERE") {
		
		
			//perdí!!!!!!!
			vectorPosicion = transform.position;
			vectorPosicion.z+=-0.3f;
			vectorPosicion.x+=0;
			vectorPosicion.y+=0;
			GameObject chispita=(GameObject)Instantiate(sangre,vectorPosicion,transform.rotation);
			chispita.name="chispa";
			//otra vez           
			vectorPosicion.z+=-0.3f;
			vectorPosicion.x+=0;
			vectorPosicion.y+=0;
			
			GameObject chispita2=(GameObject)Instantiate(sangre,vectorPosicion,transform.rotation);
			chispita2.name="chispa";
			
			GetComponent<AudioSource>().PlayOneShot(rujido);
			estado="ATACANDO";
			
			StartCoroutine(perderEn(2));
			
			
			
			
		}
		
		}
	
		IEnumerator vuelvoDetecBalaEn(){
		
		
		yield return new WaitForSeconds(0.5f);
		habilitoDeteccion=true;
		}
		
		
	IEnumerator perderEn(float segundos)
	{
        yield return new WaitForSeconds(segundos);
				vidasYpuntos.perdioNivel=true;
		
	}

	
	
	public void  Move (){
GetComponent<Animation>().Play("walk");
}
	
}
