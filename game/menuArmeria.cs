/*
 * Runs the armory screen, where the player steps through twelve weapons by index, buys them with
 * money kept in PlayerPrefs, upgrades the first three, and picks one to equip. Each frame Update
 * reads armaNumero, wraps it into 1..12, publishes that weapon's name, stats and price through
 * static fields, and activates only its model. botonBuyUse and chequeoMuestraTilde then set the
 * Buy/Use buttons and the check mark from saved keys. The public handlers change armaNumero or
 * PlayerPrefs, and the exit paths start a fade and load another scene after 0.4 seconds. Ad reward
 * results arrive as static flags on pritezoAdListener, which Update consumes once each.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menuArmeria : MonoBehaviour
{
	public GUISkin menuSkin;
	public GUISkin menuSkinLetraChica;
	public GUISkin menuSkinLetraMediana;
	public float areaWidth;
	public float areaHeight;
	/// <summary>
	/// Static, so every instance shares it. Start clears it and siHayVideoRecompMostrarCartel sets
	/// it; while it is true, Escape does not leave the screen.
	/// </summary>
	[System.NonSerialized]
	public static bool mostrandoPopUpStore;
	public string back;
	public string power;
	public string speed;
	public string zoom;
	/// <summary>
	/// Typed object; Start stores the localized stability label in it, as it does for the string
	/// labels around it.
	/// </summary>
	public object stability;
	public string buy;
	public string use;
	public string rewarded_videos;
	public string videoXdinero;
	public string videoXdiamante;
	/// <summary>
	/// Set as a pair by Update when a reward flag arrives. Exactly one of the two is true
	/// afterwards, recording which listener flag, pagoDiamante or pagoPlata, was seen last.
	/// </summary>
	public bool cobroDiamante;
	public bool cobroDinero;
	/// <summary>
	/// Seconds left on the reward notice. Update sets it to 1 when it consumes a reward flag, then
	/// counts it down while it is not negative, so it settles just below zero.
	/// </summary>
	public float tiempoCartelRecompensa;
	public float offsetBotonHoriz;
	public float offsetBotonAlto;
	public Texture fondoOroBoton;
	public GameObject explosion;
	public Texture fondoBlanco;
	public Texture flechita;
	public Texture flechitaIzq;
	public string nivel;
	public float contador;
	/// <summary>
	/// Holds "MENUvisible" from Start and "SALIENDO" once an exit begins. Update uses it to choose
	/// which slide value, movedor or movedorSalida, advances.
	/// </summary>
	public string estado;
	public float movedor;
	public Texture negro;
	public Texture fondoDatos;
	public Texture fondoBoton;
	public Texture candadito;
	public Texture tilde;
	public Texture plata;
	public Texture trofeos;
	public Texture estrella;
	public Texture botonVerde;
	/// <summary>
	/// While above zero, Update keeps mostrarCartel true and counts it down. Escape with no
	/// selected weapon sets it to 1, which gives a notice of about one second.
	/// </summary>
	public float tiempoCartel;
	public string playHacia;
	public float movedorSalida;
	/// <summary>
	/// Reset to 0 by both arrow handlers each time the index changes.
	/// </summary>
	public float muevoBoton;
	//datos menu armeria
	[System.NonSerialized]
	public static string nombreArma;
	[System.NonSerialized]
	public static string poderArma;
	[System.NonSerialized]
	public static string estabilidadArma;
	[System.NonSerialized]
	public static string velocidadArma;
	[System.NonSerialized]
	public static string zoomArma;
	[System.NonSerialized]
	public static int costoArma;
	/// <summary>
	/// 1-based index of the weapon on show. Update wraps it into 1..12, so 13 becomes 1 and 0
	/// becomes 12, and every switch in this class maps the same index to the same weapon.
	/// </summary>
	public int armaNumero;
	/// <summary>
	/// One model per index, and exactly one is active at a time: 1 sniper, 2 carabina, 3 rifle, 4
	/// sniper4, 5 ametralladoraConMira, 6 sniper2, 7 sniper3, 8 binoculares, 9 sniper5, 10 sniper6,
	/// 11 rifleClasico1, 12 rifleModerno1.
	/// </summary>
	public GameObject sniper;
	public GameObject sniper2;
	public GameObject sniper3;
	public GameObject sniper4;
	public GameObject sniper5;
	public GameObject sniper6;
	public GameObject ametralladoraConMira;
	public GameObject carabina;
	public GameObject rifle;
	public GameObject binoculares;
	public GameObject rifleClasico1;
	public GameObject rifleModerno1;
	public Texture addButton;
	public Texture marcoPopUp;
	/// <summary>
	/// The debug flags are read only in Start, and only when modoDebug is true.
	/// </summary>
	public bool modoDebug;
	public bool soyMillonario;
	public bool todasArmasCompradas;
	public bool ningunaArmaComprada;
	public bool mostrarCartel;
	/// <summary>
	/// Advances only while the notice shows and restarts after 0.2 seconds, which gives a repeating
	/// 0 to 0.2 ramp about five times a second.
	/// </summary>
	public float escalador;
	public bool cartelMejoraArma;
	/// <summary>
	/// Fade level driven by FadeIn and FadeOut at 5 units per second. Start sets it to 1 so the
	/// screen fades in from covered.
	/// </summary>
	public float alpha;
	public bool cartelFaltaRecurso;
	public Texture luz;
	public Texture diamanteGrande;
	public Texture movie;
	public Texture xButton;
	/// <summary>
	/// Text for the resources notice. comprarArma sets it when the player lacks money.
	/// </summary>
	public string mensajeCartelRecursos;
	public string enjoy_reward;
	//UI canvas botones
	public GameObject botonUse;
	public GameObject botonBuy;
	public GameObject tildeCanvas;
	
	
	/// <summary>
	/// The order matters here. gunValue runs before armaNumero is set to 1, so it uses the field's
	/// serialized value. If that value is outside 1..12, gunValue changes nothing and the first
	/// Update sets the view instead.
	/// </summary>
	public virtual void Start (){
		gunValue();


		Debug.Log("SaveScreen()  Start menuArmeria");
		// Reports the screen name "Armory" through the IxviRo instance each time the screen opens.
		AlbeTix.IxviRo.IxviRo.GetInstance ().SaveScreen("Armory");

		// PlayerPrefs.GetString returns an empty string for a missing key, so on a first run
		// weapon 1 is marked owned and selected. This means a normal save always has a selection
		// when Escape checks for one.
		if (PlayerPrefs.GetString("sniper") != "SI")
		{
			PlayerPrefs.SetString("sniper", "SI");
			PlayerPrefs.SetString("armaSeleccionada", "sniper");
		}


		
		// Statics outlive a scene load, so this clears a true value left from an earlier visit
		// that would otherwise block Escape.
		mostrandoPopUpStore = false;
		tiempoCartelRecompensa=0;
		
		manejadorLuzInfrarrojo.deshabilitarRelampago=true;
		
		// Labels are fetched only here, so a language change made while the screen is open is not
		// picked up until Start runs again.
		back = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("back");
		power = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("power");
		speed = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("speed");
		zoom = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("zoom");
		stability = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("stability");
		buy = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("buy");
		use = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("use");
		rewarded_videos = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_rewarded_videos");
		videoXdinero = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_videosXmoney");
		videoXdiamante = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_videosXdiamond");
		enjoy_reward = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("enjoy_reward");

		// Starting fully covered and running FadeOut makes alpha fall from 1 to 0 over about 0.2
		// seconds.
		alpha=1;
		StartCoroutine_Auto(FadeOut());
		
		if(modoDebug==true)
		{
			if(soyMillonario==true)
			{PlayerPrefs.SetInt("dinero", 14500) ;}
			
			if(todasArmasCompradas==true)
			{
				PlayerPrefs.SetString("carabinaComprada", "SI");
				PlayerPrefs.SetString("rifleComprado", "SI");
				PlayerPrefs.SetString("sniperComprado", "SI");
				PlayerPrefs.SetString("binocularComprado", "SI");
			}
			
			// Resets the save to a fresh state. It runs after the first-run default above, so
			// armaSeleccionada ends empty and Escape shows the notice instead of leaving.
			if(ningunaArmaComprada==true)
			{
				PlayerPrefs.SetString("armaSeleccionada", "");
				PlayerPrefs.SetString("sniper2", "NO");
				PlayerPrefs.SetString("sniper3", "NO");
				PlayerPrefs.SetString("sniper4", "NO");
				PlayerPrefs.SetString("ametralladoraConMira", "NO") ;
				PlayerPrefs.SetString("binocularComprado", "NO") ;
				PlayerPrefs.SetString("primeraVezJuega", "lala");
				PlayerPrefs.SetInt("nivelArmaSniper", 0) ;
				PlayerPrefs.SetInt("nivelArmaCarabina", 0) ;
				PlayerPrefs.SetInt("nivelArmaRifle", 0) ;
				PlayerPrefs.SetString("carabinaComprada", "no");
				PlayerPrefs.SetString("rifleComprado", "no");
				PlayerPrefs.SetString("sniperComprado", "no");
			}
		
		}
		

		
		// The screen always opens on weapon 1, whatever index was viewed last time.
		armaNumero=1;
		estado="MENUvisible";
	}

    public virtual void Update()
    {
		// These two calls run before armaNumero is wrapped below. In the frame after an arrow
		// pushes the index to 0 or 13, neither switch matches, and the buttons and check mark keep
		// the previous frame's state.
		botonBuyUse();
		
		chequeoMuestraTilde();

		//CUENTILLA PORQUE EN LOS EDITOR ANDA MUY RAPIDO Y MUY LENTO EN PHONE
		if(tiempoCartelRecompensa>=0)tiempoCartelRecompensa-=Time.deltaTime;
		
		// The reward flags are static and are set elsewhere. Each one is cleared as soon as it is
		// handled, so one reward plays the purchase sound and restarts the notice only once.
		if(pritezoAdListener.pagoDiamante==true)
		{
			manejadorSonidosCamara.compra=true;
			cobroDiamante=true;
			cobroDinero=false;
			tiempoCartelRecompensa=1;
			pritezoAdListener.pagoDiamante=false;
		}
		
		if(pritezoAdListener.pagoPlata==true)
		{
			manejadorSonidosCamara.compra=true;
			cobroDiamante=false;
			cobroDinero=true;
			tiempoCartelRecompensa=1;
			pritezoAdListener.pagoPlata=false;
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Leaving requires a selected weapon. With an empty armaSeleccionada, the player gets
			// the one-second notice and the blocked sound instead.
			if(PlayerPrefs.GetString("armaSeleccionada")!="")
			{
				// While the store pop-up is open and a weapon is selected, Escape does nothing.
				if (mostrandoPopUpStore == false)
				{
					// This is the same exit sequence as tocoBoton_X: the state change, a fade to
					// covered, the switch sound and a scene load after 0.4 seconds.
					estado="SALIENDO";
					StartCoroutine_Auto(FadeIn());
					manejadorSonidosCamara.huboSwich=true;
					StartCoroutine_Auto(salirHaciaMenu());
				}
			}
			else
			{
				tiempoCartel=1;
				mostrarCartel=true;
				manejadorSonidosCamara.bloqueado=true;
			}
		}
		
		
		// mostrarCartel is derived from the countdown every frame, so setting it alone elsewhere
		// lasts only until this line runs.
		if(tiempoCartel>0){mostrarCartel=true;tiempoCartel-=Time.deltaTime;}else{mostrarCartel=false;}
		
		// Arrows change the index without bounds; this folds it back. For example, 12 + 1 = 13
		// becomes 1, and 1 - 1 = 0 becomes 12.
		if(armaNumero>12)armaNumero=1;
		if(armaNumero<1)armaNumero=12;
		
		// Each branch below publishes one weapon's name, power, stability, speed, zoom and price,
		// then activates only its model. The branches are exclusive, so their order does not
		// matter. The same table appears in gunValue, and any change to a weapon must be made in
		// both places.
		if(armaNumero==1)
		{
			nombreArma = "  PATRIOT  LX 40";
			poderArma = "35";
			estabilidadArma = "40";
			velocidadArma = "3 s";
			zoomArma = "30";
			costoArma = 1920;
			sniper.SetActiveRecursively(true);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==6)
		{
			nombreArma = " LS750  KILLER";
			poderArma = "72";
			estabilidadArma = "37";
			velocidadArma = "5 s";
			zoomArma = "52";
			costoArma = 4200;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(true);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==7)
		{
			nombreArma = "WESTIN AP45";
			poderArma = "60";
			estabilidadArma = "25";
			velocidadArma = "4 s";
			zoomArma = "60";
			costoArma = 6000;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(true);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==4)
		{
			nombreArma = "M-16";
			poderArma = "60";
			estabilidadArma = "25";
			velocidadArma = "1 s";
			zoomArma = "0";
			costoArma = 5700;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(true);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==5)
		{
			nombreArma = "LUXOR 2040";
			poderArma = "65";
			estabilidadArma = "70";
			velocidadArma = "0.5 s";
			zoomArma = "55";
			costoArma = 6300;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(true);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==2)
		{
			nombreArma = "1935 W  CARABINE";
			poderArma = "60";
			estabilidadArma = "15";
			velocidadArma = "4 s";
			zoomArma = "0";
			costoArma = 2400;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(true);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==3)
		{
			nombreArma = "LITLE JACK";
			poderArma = "60";
			estabilidadArma = "10";
			velocidadArma = "4s";
			zoomArma = "0";
			costoArma = 3600;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(true);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		// Weapon 8 is the cheapest at 800 and lists its power as "0".
		if(armaNumero==8)
		{
			nombreArma = "ZMAX 500";
			poderArma = "0";
			estabilidadArma = "45";
			velocidadArma = "4s";
			zoomArma = "65";
			costoArma = 800;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(true);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==9)
		{
			nombreArma = "SNIPER S775";
			poderArma = "65";
			estabilidadArma = "95";
			velocidadArma = "2s";
			zoomArma = "87";
			costoArma = 9100;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(true);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==10)
		{
			nombreArma = "SNIPER SILVER";
			poderArma = "65";
			estabilidadArma = "90";
			velocidadArma = "2s";
			zoomArma = "85";
			costoArma = 6200;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(true);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==11)
		{
			nombreArma = "CLASSIC H&R";
			poderArma = "85";
			estabilidadArma = "60";
			velocidadArma = "7s";
			zoomArma = "0";
			costoArma = 7100;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(true);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==12)
		{
			nombreArma = "RUS K50";
			poderArma = "98";
			estabilidadArma = "50";
			velocidadArma = "5s";
			zoomArma = "0";
			costoArma = 7900;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(true);
		}
		if(armaNumero>=13)armaNumero=1;
		
		// While the notice is hidden, escalador keeps whatever value it had.
		if(mostrarCartel==true)
		{
			escalador+=Time.deltaTime;
			if(escalador>0.2f){escalador=0;}
		}
		
		
		if(estado=="MENUvisible")
		{
			// movedor slides in at 2000 units per second and is clamped at 750. At 60 frames per
			// second that is about 33 per frame, so it reaches 750 in about 0.375 seconds.
			if(movedor<750){movedor+=2000*Time.deltaTime;}
			if(movedor>750){movedor=750;}
		}
		
		// movedorSalida has no upper bound and keeps growing until the scene load started by the
		// exit takes effect.
		if(estado=="SALIENDO"){movedorSalida+=2000*Time.deltaTime;}
    }

	/// <summary>
	/// Only weapons 1-3 can be upgraded, at fixed prices of 670, 800 and 900. A level of 0, 1 or 2
	/// allows one more step, so three upgrades is the most. Each step adds 10 to that weapon's
	/// valorBala value, spawns the explosion, takes the price and raises the level. Example: with
	/// 1000 money and nivelArmaSniper at 2, a call on weapon 1 leaves 330 money, level 3 and
	/// valorBalaSniper up by 10.
	/// </summary>
	public virtual void mejoradorArma(){
		if(armaNumero==1)
		{
			// With too little money, the blocked sound plays whatever the level. With enough money
			// at level 3, nothing happens: no sound and no charge.
			if(PlayerPrefs.GetInt("dinero")>=670)
			{
				if(PlayerPrefs.GetInt("nivelArmaSniper")==0 || PlayerPrefs.GetInt("nivelArmaSniper")==1 || PlayerPrefs.GetInt("nivelArmaSniper")==2)
				{
					PlayerPrefs.SetInt("valorBalaSniper", PlayerPrefs.GetInt("valorBalaSniper") + 10) ;
					manejadorSonidosCamara.huboExplosion=true;
					// Spawned at this object's position and rotation and renamed "boom", like the
					// spawns in the other two branches.
					GameObject boom = (GameObject)Instantiate (explosion, transform.position, transform.rotation);
					boom.name = "boom";
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-670) ;
					PlayerPrefs.SetInt("nivelArmaSniper", PlayerPrefs.GetInt("nivelArmaSniper")+1) ;
				}
			}
			else{manejadorSonidosCamara.bloqueado=true;}
		}
		// Follows the same rules as weapon 1, using the carabina keys and a price of 800.
		if(armaNumero==2)
		{
			if(PlayerPrefs.GetInt("dinero")>=800)
			{
				if(PlayerPrefs.GetInt("nivelArmaCarabina")==0 || PlayerPrefs.GetInt("nivelArmaCarabina")==1 || PlayerPrefs.GetInt("nivelArmaCarabina")==2)
				{
					PlayerPrefs.SetInt("valorBalaCarabina", PlayerPrefs.GetInt("valorBalaCarabina") + 10) ;
					manejadorSonidosCamara.huboExplosion=true;
					GameObject boom1 = (GameObject)Instantiate (explosion, transform.position, transform.rotation);
					boom1.name = "boom";
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-800) ;
					PlayerPrefs.SetInt("nivelArmaCarabina", PlayerPrefs.GetInt("nivelArmaCarabina")+1) ;
				}
			}
			else{manejadorSonidosCamara.bloqueado=true;}
		}
		// Follows the same rules as weapon 1, using the rifle keys and a price of 900.
		if(armaNumero==3)
		{
			if(PlayerPrefs.GetInt("dinero")>=900)
			{
				if(PlayerPrefs.GetInt("nivelArmaRifle")==0 || PlayerPrefs.GetInt("nivelArmaRifle")==1 || PlayerPrefs.GetInt("nivelArmaRifle")==2)
				{
					PlayerPrefs.SetInt("valorBalaRifle", PlayerPrefs.GetInt("valorBalaRifle") + 10) ;
					manejadorSonidosCamara.huboExplosion=true;
					GameObject boom2 = (GameObject)Instantiate (explosion, transform.position, transform.rotation);
					boom2.name = "boom";
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-900) ;
					PlayerPrefs.SetInt("nivelArmaRifle", PlayerPrefs.GetInt("nivelArmaRifle")+1) ;
				}
			}
			else{manejadorSonidosCamara.bloqueado=true;}
		
		}
	}
	
	/// <summary>
	/// Loads the scene named in the playHacia field after 0.4 seconds.
	/// </summary>
	public virtual IEnumerator salirDeMenu(){
		yield return new WaitForSeconds (0.4f);
		Application.LoadLevel(playHacia);
	}
	/// <summary>
	/// The 0.4-second wait outlasts FadeIn, which needs about 0.2 seconds to go from 0 to 1, so the
	/// screen is covered before "muestraEscenario" loads.
	/// </summary>
	public virtual IEnumerator salirHaciaMenu(){
		yield return new WaitForSeconds (0.4f);
		Application.LoadLevel("muestraEscenario");
	}
	
	/// <summary>
	/// Raises alpha by 5 per second until it reaches 1. The last step can pass 1: from 0.95, a
	/// 0.02-second frame ends at 1.05.
	/// </summary>
	public virtual IEnumerator FadeIn() {
        float lerpFactor = 5;
        while (alpha < 1) {
            alpha += Time.deltaTime*lerpFactor;//mayor es mas rapido el fade
            yield return null;
        }
    }
	
		/// <summary>
		/// The mirror of FadeIn. It lowers alpha until it is no longer above 0, and the last step
		/// can end slightly below 0.
		/// </summary>
		public virtual IEnumerator FadeOut() {
        float lerpFactor = 5;
        while (alpha > 0) {
            alpha -= Time.deltaTime*lerpFactor;
            yield return null;
        }
    }
	
	 /// <summary>
	 /// Called by comprarArma when money is short. It only raises static flags on manejadorSTOREiap
	 /// and draws nothing itself.
	 /// </summary>
	 public virtual void siHayVideoRecompMostrarCartel(){
		Debug.Log ("TOCO BOTON ADD para agregar recursos si IxviRo.IsRewardedAdAvaibleToShow==true ENTONCES muestra cartel de recursos x video (linea1204 menuArmeria)");
		// The two conditions are exact complements, so exactly one branch runs. With no rewarded
		// video ready, or the "rewarded_ad_available" property at 0, the player goes straight to
		// the store. Otherwise the pop-up opens on its video offer. Either way Escape waits for it.
		mostrandoPopUpStore=true;
		if (AlbeTix.IxviRo.IxviRo.GetInstance().IsRewardedAdAvailableToShow () == false || AlbeTix.IxviRo.IxviRo.GetInstance().GetIntProperty ("rewarded_ad_available", 0) == 0)
		{
			manejadorSTOREiap.mostrarPopUpStore=true;
			manejadorSTOREiap.irDirectoAstore=true;
		}
		if (AlbeTix.IxviRo.IxviRo.GetInstance().IsRewardedAdAvailableToShow () == true && AlbeTix.IxviRo.IxviRo.GetInstance().GetIntProperty ("rewarded_ad_available", 0) != 0)
		{
			manejadorSTOREiap.mostrarPopUpStore=true;
		}
	
	}
	
	/// <summary>
	/// Charges costoArma, the price Update last published for armaNumero, so both must refer to the
	/// same index. With enough money, the purchase sound plays even for a weapon already owned. The
	/// money is taken, the key set to "SI" and the purchase reported only when the key was not "SI"
	/// yet. Example: with 5000 money on weapon 2, priced 2400, carabinaComprada becomes "SI" and
	/// 2600 money remains.
	/// </summary>
	public virtual void comprarArma()
	{
		if(PlayerPrefs.GetInt("dinero")>=costoArma)
		{
			manejadorSonidosCamara.compra=true;
			// Each case checks the same ownership key that botonBuyUse reads for that index, so a
			// purchase shows the Use button on the next frame.
			switch(armaNumero)
			{
				case 1:
				if(PlayerPrefs.GetString("sniper")!="SI"){
					PlayerPrefs.SetString("sniper", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma);
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "sniper1");
				}
				break;
				case 2:
				if(PlayerPrefs.GetString("carabinaComprada")!="SI"){
					PlayerPrefs.SetString("carabinaComprada", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma) ;
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "carabina");
				}
				break;
				case 3:
				if(PlayerPrefs.GetString("rifleComprado")!="SI"){
					PlayerPrefs.SetString("rifleComprado", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma) ;
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "rifle");
				}
				// In cases 3, 9, 11 and 12, the GPservicesManejador call sits outside the
				// ownership check. It runs on every call made with enough money, including for a
				// weapon already owned.
				GPservicesManejador.compreLittleJack();
				break;
				case 4:
				if(PlayerPrefs.GetString("sniper4")!="SI"){
					PlayerPrefs.SetString("sniper4", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma) ;
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "sniper4");
				}
				break;
				case 5:
				if(PlayerPrefs.GetString("ametralladoraConMira")!="SI"){
					PlayerPrefs.SetString("ametralladoraConMira", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma);
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "ametralladoraConMira");
				}
				break;
				case 6:
				if(PlayerPrefs.GetString("sniper2")!="SI"){
					PlayerPrefs.SetString("sniper2", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma);
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "sniper2");
				}
				break;
				case 7:
				if(PlayerPrefs.GetString("sniper3")!="SI"){
					PlayerPrefs.SetString("sniper3", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma) ;
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "sniper3");
				}
				break;
				case 8:
				if(PlayerPrefs.GetString("binocularComprado")!="SI"){
					PlayerPrefs.SetString("binocularComprado", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma) ;
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "binocular");
				}
				break;
				case 9:
				if(PlayerPrefs.GetString("sniper5")!="SI"){
					PlayerPrefs.SetString("sniper5", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma) ;
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "sniper5");
				}
				GPservicesManejador.compreSNIPERS775();
				break;
				case 10:
				if(PlayerPrefs.GetString("sniper6")!="SI"){
					PlayerPrefs.SetString("sniper6", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma);
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "sniper6");
				}
				break;
				case 11:
				if(PlayerPrefs.GetString("rifleCalsico1")!="SI"){
					PlayerPrefs.SetString("rifleCalsico1", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma) ;
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "rifleClasico1");
				}
				GPservicesManejador.compreClassicHyR();
				break;
				case 12:
				if(PlayerPrefs.GetString("rifleModerno1")!="SI"){
					PlayerPrefs.SetString("rifleModerno1", "SI");
					PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")-costoArma);
					Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada PURCHASED SaveEvent() de boxit");
					AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Purchased", "rifleModerno1");
				}
				GPservicesManejador.compreRusK50();
				break;
			}
		}
		else
		{
			// When money is short, the blocked sound plays, the notice text is set, and the store
			// or video-offer pop-up is requested.
			manejadorSonidosCamara.bloqueado=true;
			mensajeCartelRecursos="YOU NEEDS MORE MONEY";
			siHayVideoRecompMostrarCartel();
		}
	
	}

	/// <summary>
	/// Shows Buy when the weapon's ownership key is not "SI" (a missing key reads as empty) and Use
	/// once it is. For weapon 8, both buttons are hidden once it is owned. An index outside 1..12
	/// matches no case and leaves both buttons as they were.
	/// </summary>
	public virtual void botonBuyUse(){
		switch(armaNumero)
		{
			case 1:
			if(PlayerPrefs.GetString("sniper")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(true);
				botonBuy.SetActiveRecursively(false);
			}

			break;
			case 2:
			if(PlayerPrefs.GetString("carabinaComprada")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(true);
				botonBuy.SetActiveRecursively(false);
			}

			break;
			case 3:
			if(PlayerPrefs.GetString("rifleComprado")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(true);
				botonBuy.SetActiveRecursively(false);
			}

			break;
			case 4:
			if(PlayerPrefs.GetString("sniper4")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(true);
				botonBuy.SetActiveRecursively(false);
			}

			break;
			case 5:
			if(PlayerPrefs.GetString("ametralladoraConMira")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(true);
				botonBuy.SetActiveRecursively(false);
			}

			break;
			case 6:
			if(PlayerPrefs.GetString("sniper2")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(true);
				botonBuy.SetActiveRecursively(false);
			}

			break;
			case 7:
			if(PlayerPrefs.GetString("sniper3")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(true);
				botonBuy.SetActiveRecursively(false);
			}

			break;
			case 8:
			if(PlayerPrefs.GetString("binocularComprado")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(false);
			}

			break;
			case 9:
			if(PlayerPrefs.GetString("sniper5")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(true);
				botonBuy.SetActiveRecursively(false);
			}

			break;
			case 10:
			if(PlayerPrefs.GetString("sniper6")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(true);
				botonBuy.SetActiveRecursively(false);
			}

			break;
			case 11:
			if(PlayerPrefs.GetString("rifleCalsico1")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(true);
				botonBuy.SetActiveRecursively(false);
			}

			break;
			case 12:
			if(PlayerPrefs.GetString("rifleModerno1")!="SI"){
				botonUse.SetActiveRecursively(false);
				botonBuy.SetActiveRecursively(true);
			}else{
				botonUse.SetActiveRecursively(true);
				botonBuy.SetActiveRecursively(false);
			}

			break;
		}

	}

	/// <summary>
	/// Does not check ownership itself; it relies on botonBuyUse showing Use only for owned
	/// weapons. The stored value equals the ownership key for weapons 1, 4-7 and 9-12, but is
	/// "carabina", "rifle" and "binocular" for 2, 3 and 8. chequeoMuestraTilde compares against
	/// these same values.
	/// </summary>
	public virtual void apreto_boton_use(){
		switch(armaNumero)
		{
			//usar
			case 1:
			PlayerPrefs.SetString("armaSeleccionada", "sniper");
			break;
			case 2:
			PlayerPrefs.SetString("armaSeleccionada", "carabina");
			break;
			case 3:
			PlayerPrefs.SetString("armaSeleccionada", "rifle");
			break;
			case 4:
			PlayerPrefs.SetString("armaSeleccionada", "sniper4");
			break;
			case 5:
			PlayerPrefs.SetString("armaSeleccionada", "ametralladoraConMira");
			break;
			case 6:
			PlayerPrefs.SetString("armaSeleccionada", "sniper2");
			break;
			case 7:
			PlayerPrefs.SetString("armaSeleccionada", "sniper3");
			break;
			case 8:
			PlayerPrefs.SetString("armaSeleccionada", "binocular");
			break;
			case 9:
			PlayerPrefs.SetString("armaSeleccionada", "sniper5");
			break;
			case 10:
			PlayerPrefs.SetString("armaSeleccionada", "sniper6");
			break;
			case 11:
			PlayerPrefs.SetString("armaSeleccionada", "rifleCalsico1");
			break;
			case 12:
			PlayerPrefs.SetString("armaSeleccionada", "rifleModerno1");
			break;
		}
			// Reports the value just saved, then leaves for "muestraEscenario" after 0.4 seconds,
			// without the fade or state change that tocoBoton_X uses.
			Debug.Log("ARMERIA >> menuArmeria > armaSeleccionada SaveEvent() EQUIPPED de boxit");
			AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Weapon","Equipped", PlayerPrefs.GetString("armaSeleccionada"));
		StartCoroutine_Auto(salirHaciaMenu());
	}
	/// <summary>
	/// Shows the check mark when armaSeleccionada matches the value apreto_boton_use stores for the
	/// current index. For weapon 8, the mark instead follows binocularComprado being "SI", so it
	/// shows for owned binoculars whatever is selected.
	/// </summary>
	public virtual void chequeoMuestraTilde()
	{
		switch(armaNumero)
		{
			case 1:
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
				
			case 2:
			if(PlayerPrefs.GetString("armaSeleccionada")=="carabina")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
				
			case 3:
			if(PlayerPrefs.GetString("armaSeleccionada")=="rifle")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
				
			case 4:
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper4")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
				
			case 5:
			if(PlayerPrefs.GetString("armaSeleccionada")=="ametralladoraConMira")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
				
			case 6:
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper2")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
				
			case 7:
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper3")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
				
			case 8:
			if(PlayerPrefs.GetString("binocularComprado")=="SI")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
				
			case 9:
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper5")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
				
			case 10:
			if(PlayerPrefs.GetString("armaSeleccionada")=="sniper6")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
				
			case 11:
			if(PlayerPrefs.GetString("armaSeleccionada")=="rifleCalsico1")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
				
			case 12:
			if(PlayerPrefs.GetString("armaSeleccionada")=="rifleModerno1")
			{tildeCanvas.SetActiveRecursively(true);}
			else{tildeCanvas.SetActiveRecursively(false);}
			break;
		}

	}
	
	/// <summary>
	/// Unlike Escape, this path requires neither a selected weapon nor a closed store pop-up.
	/// </summary>
	public virtual void tocoBoton_X(){
		estado="SALIENDO";
		StartCoroutine_Auto(FadeIn());
		manejadorSonidosCamara.huboSwich=true;
		StartCoroutine_Auto(salirHaciaMenu());
	}
	
	/// <summary>
	/// No wrapping happens here; Update folds the index back on the next frame. For example, a
	/// press at 12 gives 13, which is shown as weapon 1.
	/// </summary>
	public virtual void flechaDerecha(){
		muevoBoton=0;
		manejadorSonidosCamara.huboSwich=true;
		armaNumero+=1;
	}
	/// <summary>
	/// For example, a press at 1 gives 0, which Update turns into 12 on the next frame.
	/// </summary>
	public virtual void flechaIzquierda(){
		muevoBoton=0;
		manejadorSonidosCamara.huboSwich=true;
		armaNumero-=1;
	}

	/// <summary>
	/// Applies the same weapon table as Update, called once from Start so the statics and models
	/// are set before the first frame. An index outside 1..12 matches no branch.
	/// </summary>
	public virtual void gunValue(){
		
		if(armaNumero==1)
		{
			nombreArma = "  PATRIOT  LX 40";
			poderArma = "35";
			estabilidadArma = "40";
			velocidadArma = "3 s";
			zoomArma = "30";
			costoArma = 1920;
			sniper.SetActiveRecursively(true);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==6)
		{
			nombreArma = " LS750  KILLER";
			poderArma = "72";
			estabilidadArma = "37";
			velocidadArma = "5 s";
			zoomArma = "52";
			costoArma = 4200;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(true);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==7)
		{
			nombreArma = "WESTIN AP45";
			poderArma = "60";
			estabilidadArma = "25";
			velocidadArma = "4 s";
			zoomArma = "60";
			costoArma = 6000;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(true);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==4)
		{
			nombreArma = "M-16";
			poderArma = "60";
			estabilidadArma = "25";
			velocidadArma = "1 s";
			zoomArma = "0";
			costoArma = 5700;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(true);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==5)
		{
			nombreArma = "LUXOR 2040";
			poderArma = "65";
			estabilidadArma = "70";
			velocidadArma = "0.5 s";
			zoomArma = "55";
			costoArma = 6300;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(true);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==2)
		{
			nombreArma = "1935 W  CARABINE";
			poderArma = "60";
			estabilidadArma = "15";
			velocidadArma = "4 s";
			zoomArma = "0";
			costoArma = 2400;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(true);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==3)
		{
			nombreArma = "LITLE JACK";
			poderArma = "60";
			estabilidadArma = "10";
			velocidadArma = "4s";
			zoomArma = "0";
			costoArma = 3600;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(true);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==8)
		{
			nombreArma = "ZMAX 500";
			poderArma = "0";
			estabilidadArma = "45";
			velocidadArma = "4s";
			zoomArma = "65";
			costoArma = 800;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(true);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==9)
		{
			nombreArma = "SNIPER S775";
			poderArma = "65";
			estabilidadArma = "95";
			velocidadArma = "2s";
			zoomArma = "87";
			costoArma = 9100;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(true);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==10)
		{
			nombreArma = "SNIPER SILVER";
			poderArma = "65";
			estabilidadArma = "90";
			velocidadArma = "2s";
			zoomArma = "85";
			costoArma = 6200;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(true);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==11)
		{
			nombreArma = "CLASSIC H&R";
			poderArma = "85";
			estabilidadArma = "60";
			velocidadArma = "7s";
			zoomArma = "0";
			costoArma = 7100;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(true);
			rifleModerno1.SetActiveRecursively(false);
		}
		if(armaNumero==12)
		{
			nombreArma = "RUS K50";
			poderArma = "98";
			estabilidadArma = "50";
			velocidadArma = "5s";
			zoomArma = "0";
			costoArma = 7900;
			sniper.SetActiveRecursively(false);
			sniper2.SetActiveRecursively(false);
			sniper3.SetActiveRecursively(false);
			sniper4.SetActiveRecursively(false);
			ametralladoraConMira.SetActiveRecursively(false);
			carabina.SetActiveRecursively(false);
			rifle.SetActiveRecursively(false);
			binoculares.SetActiveRecursively(false);
			sniper5.SetActiveRecursively(false);
			sniper6.SetActiveRecursively(false);
			rifleClasico1.SetActiveRecursively(false);
			rifleModerno1.SetActiveRecursively(true);
		}
		// Runs after the branches, so a value of 13 or more is reset here without publishing
		// weapon 1's data in this call.
		if(armaNumero>=13)armaNumero=1;
		
		
	
	}
}
