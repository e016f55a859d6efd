using UnityEngine;
using System; //usado para realizar calculo de tiempo en tcp horario
using System.Globalization;
using UnityEngine.UI;

//PARA ESTE SCRIPT YA NO SE USA TCP TIME, LO CAMBIO POR HORA LOCAL
public class manejador_TIEMPOScofresBonific : MonoBehaviour {

	[Header("===SETEO DE OBJETO TEMPORAL =====")]
	[Tooltip("cada cuanto tiempo quiero que se habilite (esta puesto en horas)")]//guarda la descripcion que se le pone en el inspector sobre un elemento
	public int cadaHoras; //configuracion tiempo de aparicion del objeto
	[Tooltip("nombre de ref para este objeto NO REPETIR NOMBRES CON OTROS OBJETOS (se usa para crear variables que tienen que ver con almacenar tiempos restantes PlayerPrefs=>NombreDeObjeto+seteado y" +
		"nombreDeObjeto+tiempo")]
	public string nombreDeObjeto;//nombre unico con el que creara las variables que guardaran en playerpref los datos almacenados


	public GameObject bloqueadorBotonCofre;//objeto que tapa el botoncofre
	public GameObject brilloFondo;
	public Text regresivaTiempo;//cuando el tiempo no le permite desbloquear el cofre aqui te indica el tiempo a esperar
	public bool cofreHabilitado;//al habilitar o no el cofre esto cambia
	public GameObject textoRegre;//el texto donde aparacera la cuenta regresiva
	public GameObject PanelCofre;//son los efectos que aparaceran al regalar el cofre

	public static bool liberoPrimerCofre;

	public GameObject manito;


	public AudioClip sonidoCofre;

	// Use this for initialization
	public virtual void Start () {


		// Only once, at level 2, the first chest is unlocked immediately; the value 10 marks it as
		// already given so later starts skip this.
		if(PlayerPrefs.GetInt("seRegaloPrimerCofre") != 10 && PlayerPrefs.GetInt("nivel") == 2){
			PlayerPrefs.SetInt("seRegaloPrimerCofre", 10);
			liberarUnCofreDebug();
		}
	
	}
	
	// Update is called once per frame
	public virtual void Update () {

		// The static flag lets other scripts request an unlock; the next Update makes the chest
		// available now and clears the flag.
		if(liberoPrimerCofre){
			liberoPrimerCofre = false;
			PlayerPrefs.SetString(nombreDeObjeto+"ProxHabilitacion", System.DateTime.Now.ToString("o")); 
		}

		// The first time the Seteado key is missing, a next unlock time is scheduled cadaHoras
		// hours ahead.
		if (PlayerPrefs.GetString(nombreDeObjeto+"Seteado") != "SI")
				{
					seteoProximoCofre();
				}

		// The check runs every frame, so the countdown text and button state follow the local
		// clock live.
		decidoSiCofreHabilitado(); //contador que esta corriendo
		if (cofreHabilitado == true)
			{
			bloqueadorBotonCofre.SetActive(false);
			brilloFondo.SetActive(true);
			textoRegre.SetActive(false);//apaga el texto de cuenta regresiva
			// The hint hand shows only while the manito preference is 0.
			if(PlayerPrefs.GetInt("manito") == 0){
				manito.SetActive(true);
			}
			}else
			{
			bloqueadorBotonCofre.SetActive(true);
			brilloFondo.SetActive(false);
			textoRegre.SetActive(true); //enciende
			manito.SetActive(false);
			}
	
	}
	
	/// <summary>
	/// Stores now plus cadaHoras as text, because PlayerPrefs only keeps strings; e.g. 3:25 pm with
	/// 4 hours stores 7:25 pm.
	/// </summary>
	public virtual void seteoProximoCofre (){

		//guardo en variable el tiempo actual
		DateTime ahora = System.DateTime.Now; 

		//le sumo el la cantidad de horas que quiero que espere, y lo almaceno en otra variable (no se puede superponer mas de 10 minutos a la fecha local)
		DateTime proxHabilitacion = ahora.AddHours(cadaHoras);
		//sumara las horas y se sumara a los minutos de la fecha actual
		// 3:25 pm + 4 horas = 7:25 pm

		//como guardo playerprefs solo guarda strings, porque guarda texto plano, por eso se guarda en string
		string proxHabilitacionTexto = proxHabilitacion.ToString("o");

		//como solo puedo guardar strings en este caso guardo la fecha mas X tiempo para corroborar cuando se podra desbloquear el cofre
		PlayerPrefs.SetString(nombreDeObjeto+"ProxHabilitacion", proxHabilitacionTexto) ; 

		//seteo playerpref para no entrar mas en el if "si" lo siguiente ya va a funcionar siempre, y solo entraria en este if de nuevo al instalar el juego y no tener ese dato
		//como tampoco puedo almacenar booleanos, guardo si o no
		PlayerPrefs.SetString (nombreDeObjeto+"Seteado", "SI"); 

	}

	//habilita el boton del cofre o no
	public virtual void decidoSiCofreHabilitado (){

		//aqui convierto de string a datetime nuevamente para poder hacer la resta y saber si aun no debe aparecer el cofre.
		//Si debe aparecer "proxHabilitacion" sera menor que horario tcp actual, por lo tanto me dara negativo y cofreHabilitado = true
		//sino me dara positivo" y cofreHabilitado = false

		//resto del tiempo en el que se habilitara el cofre y la hora actual (si la fecha de vencimiento es menor que la actual habilito el cofre)
		DateTime proxHabilitacion = DateTime.Parse(PlayerPrefs.GetString(nombreDeObjeto+"ProxHabilitacion"), CultureInfo.CurrentCulture, DateTimeStyles.RoundtripKind);
		// The result is negative once the stored time has passed.
		TimeSpan proxCofreTiempo = proxHabilitacion.Subtract(DateTime.Now);


		
		//muestro tiempo restante
		
		regresivaTiempo.text = ((int)proxCofreTiempo.TotalHours).ToString()+":"+proxCofreTiempo.Minutes.ToString()+":"+proxCofreTiempo.Seconds.ToString();

		//si la fecha de vencimiento de prox cofre es menor que la de ahora habilitado = true (no sabia que este if iba despues, por eso no funcionaba)
		if (proxCofreTiempo < (System.DateTime.Now.Subtract(System.DateTime.Now))){
			cofreHabilitado = true; 
		}else{
			cofreHabilitado = false; 
		}
	}

	//boton debug
	public virtual void liberarUnCofreDebug (){
		// Storing the current time makes the remaining span zero or negative, so the chest opens
		// on the next check.
		PlayerPrefs.SetString(nombreDeObjeto+"ProxHabilitacion", System.DateTime.Now.ToString("o")); 
	}

	//boton debug
	public virtual void setearProxCofre (){
		seteoProximoCofre();
	}

	public virtual void botonRegalarCofre (){
		if(PlayerPrefs.GetString("fxSound") == "SI"){GetComponent<AudioSource>().PlayOneShot(sonidoCofre, 1.0f);}

		// Counts how many chests the player has opened.
		PlayerPrefs.SetInt("numCofre4hs", PlayerPrefs.GetInt("numCofre4hs") + 1);

		manito.SetActive(false);

		manejadorSonidosCamara.huboExplosion = true;

		PanelCofre.SetActive(true);//activo el panel que contiene aples, dinero, etc 

	}



}
