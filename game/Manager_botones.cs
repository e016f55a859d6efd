/*
 * Handles menu button presses. Most handlers raise manejadorSonidosCamara.huboCargaArma, then
 * write PlayerPrefs, toggle static flags on popUps, manejadorEscenarioNiveles, manejadorSTOREiap,
 * onClicSniper or menuArmeria, or call the IxviRo instance for leaderboards, sharing, ads,
 * language and exit. Scene changes go through coroutines that wait the given delay (0.2 s from the
 * callers here) before Application.LoadLevel. Mission entry reads the level chosen by
 * ZonaMisionMANEJADOR clicks and copies it into MANAGER_DATOS statics, which survive the load.
 * Special missions also spend one diamond.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AlbeTix.IxviRo;


	
public partial class Manager_botones : MonoBehaviour{
  
    /// <summary>
    /// Not assigned in this class, so Rate receives whatever value the scene serializes.
    /// </summary>
    public     string URLmarket;
    public     string url_privacy_policy;    
    public     string subj_OnShare;
    public     string msj_OnShare;
    
    public virtual void Start () {
		
        // Read once here, so sharing keeps the texts returned at Start.
        msj_OnShare = IxviRo.GetInstance().GetLanguageValue("msj_OnShare");
        subj_OnShare = IxviRo.GetInstance().GetLanguageValue("subj_OnShare");
	}

	// Update is called once per frame
	public virtual void Update(){
     

    }

    /// <summary>
    /// Dispatches on an exact, case-sensitive key: leaderboard, rate, achievement or share. Any
    /// other string does nothing. Each branch performs the action first and then records a screen
    /// name through SaveScreen.
    /// </summary>
    public virtual void botonGooglePresionado(string esBoton)
    {
        if (esBoton=="leaderboard"){
            manejadorSonidosCamara.huboCargaArma = true;



            IxviRo.GetInstance().GPGShowLeaderboards();

            Debug.Log("SaveScreen() leaderboard manager_botones ");
            IxviRo.GetInstance().SaveScreen("Leaderboard");
        }

        if (esBoton == "rate"){
            manejadorSonidosCamara.huboCargaArma = true;


            IxviRo.GetInstance().Rate(URLmarket);

            Debug.Log("SaveScreen() rate manager_botones ");
            IxviRo.GetInstance().SaveScreen("Rate");
        }

        if (esBoton=="achievement"){
            manejadorSonidosCamara.huboCargaArma = true;

            IxviRo.GetInstance().GPShowAchievements();

            Debug.Log("SaveScreen() leaderboard manager_botones ");
            IxviRo.GetInstance().SaveScreen("Achievements");
        }

        if (esBoton == "share"){
            manejadorSonidosCamara.huboCargaArma = true;

            IxviRo.GetInstance().Share(subj_OnShare, msj_OnShare);

            Debug.Log("SaveScreen() share manager_botones ");
            IxviRo.GetInstance().SaveScreen("Sare");
        }
       



		

    }
	public virtual void salirHaciaMuestraPresa () {
		
		
		//SI ES ESPECIAL
		if (MANAGER_DATOS.Mision_selec_EsEspecial == true){
			
			// A special mission is allowed for any level up to the player's current one, but only
			// with at least one diamond. Example: current level 5, selected 3, 2 diamonds: it
			// enters and leaves 1 diamond. With 0 diamonds it takes the else branch.
			if(manejadorEscenarioNiveles.nivel_selec<=manejadorEscenarioNiveles.nivelActualJugador && PlayerPrefs.GetInt("diamantes")>0){
				Debug.Log("entro en escena dialogos >ixviro EnterGame()");
				IxviRo.GetInstance().EnterGame();
                // The diamond is taken at the press, before the delayed scene load starts.
                PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") - 1);

                IxviRo.GetInstance().HideGooglePlus();


				manejadorSonidosCamara.huboCargaArma=true;
				
				MANAGER_DATOS.Mision_Selec_Jugador=manejadorEscenarioNiveles.nivel_selec;
				
				
				// Only area_selec 1 to 4 map to a stored area. Any other value leaves the previous
				// area key unchanged.
				if (manejadorEscenarioNiveles.area_selec==1) PlayerPrefs.SetString("area","AREA1");
				if (manejadorEscenarioNiveles.area_selec==2) PlayerPrefs.SetString("area","AREA2");
				
				if (manejadorEscenarioNiveles.area_selec==3) PlayerPrefs.SetString("area","AREA3");
				
				if (manejadorEscenarioNiveles.area_selec==4) PlayerPrefs.SetString("area","AREA4");
				
				//le asigno el nombre de la muision
				MANAGER_DATOS.misionJugador_texto=manejadorEscenarioNiveles.texto_nivel_selec;
				
				// The scene switch waits 0.2 s in the coroutine. The MANAGER_DATOS values set
				// above are static, so they are still there in the next scene.
				StartCoroutine_Auto(salirHacia(0.2f,"menuMuestraPresa"));
				
			}else {
				// The same refusal covers both a level above the current one and a missing
				// diamond: bloqueado is raised and tiempoFaltaDiamante starts at 1.5.
				manejadorSonidosCamara.bloqueado=true;
				
				manejadorEscenarioNiveles.tiempoFaltaDiamante=1.5f;//inicio el contador
				
				
				
			}
			 
		}else{
			Debug.Log("ENTRE EN SALIR HACIA MUESTRA PRESA");
            // Unlike in the special branch, HideGooglePlus runs before the level check, so it also
            // runs when entry is refused.
            IxviRo.GetInstance().HideGooglePlus();


            //SI NO ES ESPECIAL
            if(manejadorEscenarioNiveles.nivel_selec==manejadorEscenarioNiveles.nivelActualJugador){
				manejadorSonidosCamara.huboCargaArma=true;
				
				Debug.Log("entro en escena dialogos >ixviro EnterGame()");
				IxviRo.GetInstance().EnterGame();
				
				MANAGER_DATOS.Mision_Selec_Jugador=manejadorEscenarioNiveles.nivel_selec;
				
				if (manejadorEscenarioNiveles.area_selec==1) PlayerPrefs.SetString("area","AREA1");
				if (manejadorEscenarioNiveles.area_selec==2) PlayerPrefs.SetString("area","AREA2");
				
				if (manejadorEscenarioNiveles.area_selec==3) PlayerPrefs.SetString("area","AREA3");
				
				if (manejadorEscenarioNiveles.area_selec==4) PlayerPrefs.SetString("area","AREA4");
				
				//le asigno el nombre de la muision
				MANAGER_DATOS.misionJugador_texto=manejadorEscenarioNiveles.texto_nivel_selec;
				
				StartCoroutine_Auto(salirHacia(0.2f,"menuMuestraPresa"));
			}else
				manejadorSonidosCamara.bloqueado=true;
		}
		
	}


    public virtual void clickEnBotonPlay () {

        IxviRo.GetInstance().HideGooglePlus();

        manejadorSonidosCamara.huboCargaArma=true;
		StartCoroutine_Auto(salirHaciaMenuNiveles(0.2f));
	}
	public virtual void clickEnBotonArmeria (){

        IxviRo.GetInstance().HideGooglePlus();

        manejadorSonidosCamara.huboCargaArma=true;
		StartCoroutine_Auto(salirHaciaArmeria(0.2f));
		
	}
	
	public virtual System.Collections.IEnumerator  salirHaciaMenuNiveles ( object enSegundos)  {
		// The delay arrives boxed as object and is unboxed as a float. The callers here pass a
		// float literal such as 0.2f.
		yield return new WaitForSeconds (Boo.Lang.Runtime.RuntimeServices.UnboxSingle(enSegundos));
        Application.LoadLevel("muestraEscenario");
	}
	
	public virtual System.Collections.IEnumerator  salirHacia ( object enSegundos,  string hacia)  {
		yield return new WaitForSeconds (Boo.Lang.Runtime.RuntimeServices.UnboxSingle(enSegundos));
        // hacia must name a scene included in the build.
        Application.LoadLevel(hacia);
	}
	
	
	public virtual void salirJuego_yes (){
		
		
		manejadorSonidosCamara.huboCargaArma=true;
		
		//esto es lo que mando para cerrar la app
		Debug.Log("tocó para salir del juego mando OnExitGame(), (linea 567 menu1) pritezoAdListener espera el resultado y sale");
        // The exit is handed to IxviRo; this method does not call Application.Quit itself.
        IxviRo.GetInstance().OnApplicationExit();
    }
	
	public virtual void privacy_policy () {

		
		Application.OpenURL(url_privacy_policy);
		
		
	}
	
	
	public virtual void salirJuego_no (){
		
		manejadorSonidosCamara.huboCargaArma=true;
		
		// Closing the exit pop-up only clears the popUps flag.
		popUps.popUpSalirHabilitado=false;
	}
	
	
	public virtual void salirSetting_OK (){
		
		manejadorSonidosCamara.huboCargaArma=true;

		popUps.popUpSettingHab=false;
	
		Debug.Log("SaveScreen()  salirSetting_OK");
        IxviRo.GetInstance().SaveScreen("Main Menu");
		
	}

    public virtual void botonSetting (){

		Debug.Log("SaveScreen()  botonSetting");
		IxviRo.GetInstance().SaveScreen("Configuration");

		manejadorSonidosCamara.huboCargaArma=true;

		popUps.popUpSettingHab=true;
    }

    public virtual void botonBack () {
		
		manejadorSonidosCamara.huboCargaArma=true;
		
		Application.LoadLevel("menu1");
	}
	
	public virtual System.Collections.IEnumerator  salirHaciaArmeria ( object enSegundos)  {
		yield return new WaitForSeconds (Boo.Lang.Runtime.RuntimeServices.UnboxSingle(enSegundos));
        Application.LoadLevel("armeria");
	}
	
	public virtual void botonMusic (string valor){
		
		manejadorSonidosCamara.huboCargaArma=true;
		
		// Only the exact values si and no change the stored setting. Any other value leaves it as
		// it was.
		if (valor=="si")
            PlayerPrefs.SetString("musica","SI");
		
		if (valor=="no")
			PlayerPrefs.SetString("musica","NO");

	}

    public virtual void botonSound (string valor) {
		
		manejadorSonidosCamara.huboCargaArma=true;
		
		if (valor=="si")
			PlayerPrefs.SetString("fxSound","SI");
		
		if (valor=="no")
			PlayerPrefs.SetString("fxSound","NO");

	}

    public virtual void botonLenguaje (string valor) {

		manejadorSonidosCamara.huboCargaArma=true;

	
		Debug.Log("cambio a:"+valor);
		
		// Each accepted code maps to a stored number from 1 to 7.
		if (valor=="en") {
			PlayerPrefs.SetInt("lenguaje",1);
		}
		
		if (valor=="es") {
			PlayerPrefs.SetInt("lenguaje",2);
		}
		
		if (valor=="pt") {
			PlayerPrefs.SetInt("lenguaje",3);
		}
				
		if (valor=="it") {
			PlayerPrefs.SetInt("lenguaje",4);
		}
		
		if (valor=="fr") {
			PlayerPrefs.SetInt("lenguaje",5);
		}
		
		if (valor=="de") {
			PlayerPrefs.SetInt("lenguaje",6);
		}
		
		if (valor=="ru") {
			PlayerPrefs.SetInt("lenguaje",7);
		}

        // The language applied is the one read back from PlayerPrefs. An unknown code such as xx
        // therefore re-applies the previously stored language. If none was ever stored, GetInt
        // returns 0 and no language is set.
        if (PlayerPrefs.GetInt("lenguaje") == 1)
        {
            Debug.Log("SETEO DE INGLES");
            IxviRo.GetInstance().SetApplicationLanguage("en");
        }


        if (PlayerPrefs.GetInt("lenguaje") == 2)
            IxviRo.GetInstance().SetApplicationLanguage("es");

        if (PlayerPrefs.GetInt("lenguaje") == 3)
            IxviRo.GetInstance().SetApplicationLanguage("pt");

        if (PlayerPrefs.GetInt("lenguaje") == 4)
            IxviRo.GetInstance().SetApplicationLanguage("it");

        if (PlayerPrefs.GetInt("lenguaje") == 5)
            IxviRo.GetInstance().SetApplicationLanguage("fr");

        if (PlayerPrefs.GetInt("lenguaje") == 6)
            IxviRo.GetInstance().SetApplicationLanguage("de");

        if (PlayerPrefs.GetInt("lenguaje") == 7)
            IxviRo.GetInstance().SetApplicationLanguage("ru");



     
    }
	public virtual void botonOKcaceriaEspecial()
    { 
		manejadorSonidosCamara.huboCargaArma=true;
		manejadorEscenarioNiveles.hayUnPopUp=false;
		manejadorEscenarioNiveles.tiempCacerEspe=15;//el tiempo cambia de 25 a 15 desde aca
		
		// Find sees only active objects, so a missing or already hidden PopUpCaceriaEspecial makes
		// this line throw. The flags above are already set by then.
		GameObject.Find("PopUpCaceriaEspecial").SetActive(false);
		
		
	}




	
	public  virtual void compra_customize (int vestimenta)
	{

		manejadorSonidosCamara.huboCargaArma = true; 
		
		

	}

	public virtual void presiona_boton_ADD()
    {
        // The store path is chosen when either the IxviRo check or the rewarded_ad_available
        // property (default 0) reports that no ad is ready.
        if (!IxviRo.GetInstance().IsRewardedAdAvailableToShow() || IxviRo.GetInstance().GetIntProperty("rewarded_ad_available", 0) == 0)
        {
            manejadorSTOREiap.irDirectoAstore = true;
        }

		//le agregue esto para que cuando aprete comprar en el starter pack no se superponga con armeria
		onClicSniper.popUpPrendido=true;
		// These flags are set whether or not an ad is available.
		manejadorSTOREiap.mostrarPopUpStore=true;
		menuArmeria.mostrandoPopUpStore=true;



	}


	
	
	
}
