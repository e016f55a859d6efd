/*
 * Runs one bear enemy as a string state machine kept in estado. In "ESPERANDO" it idles under
 * gravity. In "CORREatacar" it turns toward jugador and walks at it. In "ATACANDO" it plays its
 * attack. Once cantVida reaches zero or below it plays its death and counts the kill once. Bullet
 * triggers subtract weapon-based damage read from PlayerPrefs and force the chase state. Touching
 * the player spawns blood, switches to attacking and, two seconds later, sets
 * vidasYpuntos.perdioNivel. Sounds are requested through the static flag
 * manejadorSonidosCamara.huboEscape, which that class clears on its next Update.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class manejadorOso : MonoBehaviour {

	public float rotationSpeed = 10;
	public float walkSpeed = 7;
	private bool inSpecialAction = false;
	public float gravity = 50f;
	public Vector3 vectorPosicion;
	public int ruidoHastaEscape;
	public int cantidadVidaInicial;
	public float esperaXpunto;
	public bool unaVez1;
	public string estado;

	public static bool ordenoEscapar=false;
	public WaypointMover waypointMover ;
	public bool unaVez;
	public int cantVida;
	public bool caminando;
	public bool detectar;
	public bool detectarZonaEspera;
	public bool atacarDeEntrada;
	public int haciaPunto;
	public int escapaHacia;
	public GameObject jugador;
	public bool habilitoDeteccion;
	public GameObject sangre;
	public AudioClip rujido;
	
	
	
	public bool unaVez11;
	
	public bool sonidoHabilitado=false;
	
	/// <summary>
	/// Roars on spawn only when fxSound is "SI" and musica is not "NO", so musica "NO" silences the
	/// roar even with effects on. The one-shot guards are all reset here, so each spawn can trigger
	/// its escape sound and its death once.
	/// </summary>
	public void Start(){
		
		sonidoHabilitado = false;
		if (PlayerPrefs.GetString ("fxSound") == "SI")
						sonidoHabilitado = true;
		if (PlayerPrefs.GetString ("musica") == "NO")
						sonidoHabilitado = false;

		if (atacarDeEntrada)
			estado="CORREatacar";

		unaVez11=true;
		unaVez=true;
		habilitoDeteccion=true;
		unaVez1=true;
		
		if (sonidoHabilitado == true)
			GetComponent<AudioSource>().PlayOneShot(rujido,1);
		
		// Health starts from the Inspector value; with cantidadVidaInicial at 0 or less, the first
		// Update already moves the bear to "MUERE".
		cantVida=cantidadVidaInicial;
	}
		
		
	public void Update() {
		// forward is read before the LookAt below, so in the chase state this frame's step follows
		// the facing left by the previous frame.
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		
		
		// When the level timer runs out, every bear charges, and unaVez11 makes this happen only
		// once per bear. The death check right after still wins when health is gone.
		if (!(vidasYpuntos.tiempoHastaPerder>0))
			if(unaVez11)
		{	unaVez11=false;
			estado="CORREatacar";
		}
		
		// This is checked every frame, so any state a trigger sets is forced back to "MUERE" while
		// health is at or below zero.
		if (cantVida<=0)
			estado="MUERE";
		
		
		
		if (estado=="ESPERANDO")
		{	GetComponent<Animation>().Play("general_idle0");
			
			controller.Move(transform.TransformDirection(Vector3.up)*-gravity*Time.deltaTime);
		}
		if (estado=="CORREatacar")
		{
			if (unaVez)
			{	manejadorSonidosCamara.huboEscape=true;
				unaVez=false;
			}
			transform.LookAt(jugador.transform);
			//aca hago que se de vuelta para mirar al jugador
			GetComponent<Animation>().Play("general_walk");
			controller.Move(transform.TransformDirection(Vector3.up)*-gravity*Time.deltaTime);
			controller.Move(forward*walkSpeed*Time.deltaTime);
		}

		if(estado=="ATACANDO")
			GetComponent<Animation>().Play("battle_attack0");

		// unaVez1 makes the death run once, so the kill is counted a single time and the death
		// animation is not restarted every frame.
		if (estado!="ATACANDO")
			if (estado=="MUERE")
				if (unaVez1)
		{	GPservicesManejador.mateOtroOso();
			unaVez1=false;
			GetComponent<Animation>().Play("battle_death1");
			vidasYpuntos.cantPresasAtrapadas+=1;
		}	
	}
	
	
	public IEnumerator esperarrr() {
		yield return new WaitForSeconds (.2f);
	}
	
	
	public IEnumerator escapar() {
		yield return new WaitForSeconds (.5f);
		if (estado!="MUERE")
			{
			estado="ESCAPA";
			manejadorSonidosCamara.huboEscape=true;
			}
	}

	
	public void Move () {
		
		GetComponent<Animation>().Play("walk");
	}

	public IEnumerator vuelvoDetecBalaEn() {
		yield return new WaitForSeconds (.5f);
			 habilitoDeteccion=true;
	}
	
	
	public IEnumerator perderEn(float segundos) {
		yield return new WaitForSeconds (segundos);
		vidasYpuntos.perdioNivel=true;

	}
	

	
	
	public void OnTriggerEnter(Collider collisionInfo) {


				// Hits are ignored while attacking. They are also ignored for half a second after
				// an accepted hit, because habilitoDeteccion stays false until vuelvoDetecBalaEn
				// sets it back.
				if ( (collisionInfo.gameObject.tag == "balaJugador") && (estado!="ATACANDO") )
					if (habilitoDeteccion==true) {
							habilitoDeteccion=false;
							StartCoroutine(vuelvoDetecBalaEn());
							manejadorSonidosCamara.huboEscape=true;
							
							if (sonidoHabilitado == true)
							GetComponent<AudioSource>().PlayOneShot(rujido,1);
							

							estado="CORREatacar";
							var sangreQueImpacta = (GameObject)Instantiate (sangre, transform.position, transform.rotation);     
							sangreQueImpacta.name="chispa";
							// Damage depends on the saved weapon name, scaled from the saved
							// bullet values. With valorBalaCarabina 5, for example, "sniper4"
							// takes 5, "sniper2" 10, "rifleCalsico1" 15 and "rifleModerno1" 20. A
							// weapon name not listed here deals no damage.
							if (PlayerPrefs.GetString("armaSeleccionada")=="sniper")
								cantVida-=PlayerPrefs.GetInt("valorBalaSniper");
							if (PlayerPrefs.GetString("armaSeleccionada")=="carabina")
								cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
							if (PlayerPrefs.GetString("armaSeleccionada")=="rifle")
								cantVida-=PlayerPrefs.GetInt("valorBalaRifle");
							if (PlayerPrefs.GetString("armaSeleccionada")=="sniper4")
								cantVida-=PlayerPrefs.GetInt("valorBalaCarabina");
							if (PlayerPrefs.GetString("armaSeleccionada")=="ametralladoraConMira")
								cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
							if (PlayerPrefs.GetString("armaSeleccionada")=="sniper2")
								cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
							if (PlayerPrefs.GetString("armaSeleccionada")=="sniper3")
								cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
							if (PlayerPrefs.GetString("armaSeleccionada")=="sniper5")
								cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
							if (PlayerPrefs.GetString("armaSeleccionada")=="sniper6")
								cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*2;
							if (PlayerPrefs.GetString("armaSeleccionada")=="rifleCalsico1")
								cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*3;
							if (PlayerPrefs.GetString("armaSeleccionada")=="rifleModerno1")
								cantVida-=PlayerPrefs.GetInt("valorBalaCarabina")*4;
					}
		
		if ( collisionInfo.gameObject.tag == "jugador" && estado!="MUERE" ) {

		// The two blood effects are placed 0.3 and 0.6 units back along world z from the bear; x
		// and y stay the same.
		vectorPosicion=transform.position;
		vectorPosicion.z=vectorPosicion.z+(-.3f);
		vectorPosicion.x=vectorPosicion.x+0;
		vectorPosicion.y=vectorPosicion.y+0;
		var sangreQueImpacta2 = (GameObject)Instantiate (sangre, vectorPosicion, transform.rotation);     
		sangreQueImpacta2.name="chispa";
		
		vectorPosicion.z=vectorPosicion.z+(-.3f);
		vectorPosicion.x=vectorPosicion.x+0;
		vectorPosicion.y=vectorPosicion.y+0;
		var sangreQueImpacta = (GameObject)Instantiate (sangre, vectorPosicion, transform.rotation);     
		sangreQueImpacta.name="chispa";
		

		
		if (sonidoHabilitado == true)
			GetComponent<AudioSource>().PlayOneShot(rujido,1);
		
		
		
		estado="ATACANDO";
		// Nothing here stops perderEn once it starts, so the level is marked lost two seconds
		// later whatever state the bear is in then.
		StartCoroutine(perderEn(2));
		
		}
	}
}
