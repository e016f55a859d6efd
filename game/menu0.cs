/*
 * Runs the start-up screen. Start applies first-run defaults and picks the app language. Update
 * then counts a static timer up to 12 and waits for termineLoad, which is set either by
 * pritezoAdListener.habPlay or by sacarIXVIRO. Once it is set, the screen fades to black and loads
 * the level named in PlayerPrefs "nivelACargar". OnGUI draws everything in a 1279 by 800 reference
 * space scaled to the screen, topped by a black overlay whose opacity alpha is driven by the fade
 * coroutines.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menu0 : MonoBehaviour {
	public bool unaVez11;
	public GUISkin menuSkin;
	public GUISkin menuSkinLetraChica;
	public float areaWidth;
	public float areaHeight;
	public float tiempoHastaCargar;
	public bool habDeteccionLenguaje;
	public string play;
	public string loading;
	public float alpha;
	public float alphaTitulo;
	public Texture fondoBlanco;
	public Texture botonZona1;
	public string nivel;
	public Texture barraVerde;
	public static float contador;
	public string estado;
	public float movedor;
	public Texture negro;
	public Texture fondoDatos;
	public Texture plata;
	public Texture trofeos;
	public Texture fondoBoton;
	public string playHacia;
	public float movedorSalida=0;
	public bool cartelPreguntaSalir=false;
	public Texture tituloPresentacion;
	public static bool termineLoad=false;
	
	public bool pepe;
	public string lenguaje;
	public bool sacarIXVIRO=false;
	
	
	public void OnGUI()
	{
		// With this scaling, GUI point (640, 400) lands near the middle of any screen, for example
		// about (960, 540) on 1920 by 1080.
		float ScaleW = Screen.width / 1279f;
		float ScaleH = Screen.height / 800f;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (ScaleW, ScaleH, 1f));
		
		
		GUI.skin=menuSkin;
		var Xinicio=(Screen.width*0)-(ScaleW/2);
		var Yinicio=(Screen.height*0)-(ScaleH/20);
		GUILayout.BeginArea( new Rect (Xinicio,Yinicio,areaWidth,areaHeight));
		
		
		GUI.DrawTexture( new Rect(0,0, 1280, 800), fondoBlanco );
		
		
		if (estado=="CARGANDO")
		{	
			GUI.color = new Color(1,1,1,(alphaTitulo));

			
			GUI.color = Color.white;
			// The label is drawn white, then black 5 pixels up and to the left, so the white copy
			// shows as an offset shadow.
			GUI.Label( new Rect(400,710, 300, 100), play, menuSkin.customStyles[1] );
			GUI.color = Color.black;
			GUI.Label( new Rect(395,705, 300, 100), play, menuSkin.customStyles[1] );

			GUI.color =Color.white;
			
		}





		if (cartelPreguntaSalir)
		{	GUI.DrawTexture( new Rect(0,640, 1400, 50), fondoDatos );
			GUI.Label( new Rect(550,590, 450, 60), "QUIT GAME?" );
			if(GUI.Button( new Rect(400,635, 300, 60), "| Y E S |")){
				StartCoroutine(FadeIn());
				manejadorSonidosCamara.ganoNivel=true;
				cartelPreguntaSalir=false;
				Application.Quit();
			}
			if(GUI.Button( new Rect(650,635, 300, 60), "| N O |")){
				manejadorSonidosCamara.ganoNivel=true;
				cartelPreguntaSalir=false;
			}
		}
		
		// This layer is drawn last so the fade covers all other GUI; at alpha 1 the whole screen
		// is black.
		GUI.color = new Color(1,1,1,alpha);
		GUI.DrawTexture( new Rect(0,0, 2000, 1000 ), negro );

		GUILayout.EndArea();	
	}
	
	
	// Use this for initialization
	public void Start () {
        print("SaveScreen() en start de menu0");
       AlbeTix.IxviRo.IxviRo.GetInstance ().SaveScreen ("Loading");

		unaVez11=true;
		termineLoad=false;
		
		Time.timeScale=1.0f;
		
		StartCoroutine(FadeInTitulo());
	    if (habDeteccionLenguaje){
		    // The stored flag flips on each start. A value other than "NO" triggers detection and
		    // stores "NO", and the next start only stores "SI", so detection runs on every other
		    // start. System languages not listed here set no language.
		    if (PlayerPrefs.GetString("volvAConfigurar")!="NO"){
				PlayerPrefs.SetString("volvAConfigurar","NO");
				lenguaje = Application.systemLanguage.ToString();
		        if (lenguaje == "Spanish")
					AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("es");
	            if (lenguaje == "English")
					AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("en");
	            if (lenguaje == "German")
					AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("de");
	            if (lenguaje == "French")
					AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("fr");
	            if (lenguaje == "Italian")
					AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("it");
	            if (lenguaje == "Portuguese")
					AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("pt");
	            if (lenguaje == "Russian")
					AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("ru");
			}else
				PlayerPrefs.SetString("volvAConfigurar","SI");
	}

		// With sacarIXVIRO set, the loading wait ends without pritezoAdListener and the localized
		// labels are not fetched.
		if(sacarIXVIRO)
			termineLoad=true;
		else{
			play=AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_Play");
			loading=AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_Loading");
		}
		alpha=1;
		StartCoroutine(FadeOut());
		PlayerPrefs.SetString("estoyEnNivel","NO");
			
		// An empty "area" marks a first run, which seeds the area, language, sound and first-level
		// settings.
		if (PlayerPrefs.GetString ("area") == string.Empty)
		{		PlayerPrefs.SetString ("area", "CALIFORNIA");
				PlayerPrefs.SetString ("lenguaje", "ingles");
				PlayerPrefs.SetString ("fxSound", "SI");
				PlayerPrefs.SetString ("musica", "SI");
				PlayerPrefs.SetString ("nivelACargar", "menu1");
		}

		estado="CARGANDO";

		if (PlayerPrefs.GetString("nivelHunter")==string.Empty)
			PlayerPrefs.SetString("nivelHunter","Beginner");

				
		// Returning from a level skips the load path. estado becomes "MENUvisible", so the
		// CARGANDO block in Update never runs.
		if (PlayerPrefs.GetString("volviendoDeMenu")=="SI")
			{	Application.ExternalCall( "vueltaDeMenuNivel", nivel );
				PlayerPrefs.SetString("volviendoDeMenu","NO");
				contador=8;
				estado="MENUvisible";
			}	
}
	
	
	// Update is called once per frame
	public void Update () {
        if (pritezoAdListener.habPlay == true)
        {
            pritezoAdListener.habPlay = false;
            termineLoad = true;
            print(">>>> estoy en menu0 >> pritezoAdListener habPlay en true entoncces termineLoad=true SALGO ESCENA INICIAL");
        }

		// contador rises by 4 per second, so starting from 0 it reaches 12 after 3 seconds. It is
		// static and set only on the return path, so a value left from an earlier visit carries
		// over and can shorten or skip the wait.
		if (estado=="CARGANDO")
			{	if (contador <=12)		
				contador+=4*Time.deltaTime;
			
				if (contador >=12)
				{
					// OnLoaded is called a single time, even though this block repeats every frame
					// until termineLoad arrives.
					if (unaVez11)
					{
						unaVez11=false;
						print("Llamo a onloaded() de ixviRo");
                        AlbeTix.IxviRo.IxviRo.GetInstance().OnLoaded();
                    }
				
					if (termineLoad)
						{
							estado="INICIAR";
							StartCoroutine(FadeIn());
							cartelPreguntaSalir=false;
							manejadorSonidosCamara.ganoNivel=true;
							playHacia=PlayerPrefs.GetString("nivelACargar");
							
							StartCoroutine(salirDeMenu());
						}
					}
			}
	
			if (estado=="MENUvisible")
				if (movedor<750)
				movedor+=100*1000*Time.deltaTime;
			
			if (estado=="SALIENDO")
				movedorSalida+=2*1000*Time.deltaTime; 
}


    public IEnumerator salirDeMenu ()
	{	
		// The load waits 0.1 seconds, and the fade to black started beside it keeps raising alpha
		// during that time.
		yield return new WaitForSeconds(.1f);
		Application.LoadLevel(playHacia);
	}
	

		public IEnumerator FadeIn() {
		var speed = 5.0f;
		// At speed 5, a full fade from 0 to 1 takes about 0.2 seconds; FadeOut mirrors it from 1
		// down to 0.
		while (alpha<1) {
			alpha += Time.deltaTime*speed;
			yield return null;
		}
	}


	public IEnumerator FadeOut() {
		var speed = 5.0f;
		while (alpha>0) {
			alpha -= Time.deltaTime*speed;
			yield return null;
		}
	}
	
	
	public IEnumerator FadeInTitulo() {
		var speed = 3.0f;
		while (alphaTitulo<1) {
			alphaTitulo += Time.deltaTime*speed;
			yield return null;
		}
	}
}
