/*
 * Draws the fantasy level-select screen with immediate-mode GUI on a 1280x800 design canvas scaled
 * to the real screen. The PlayerPrefs value nivelFantasy picks which one of six level buttons is
 * live; the others are tinted grey with empty handlers, and padlocks cover those to its right.
 * Clicking the live button stores its number in opcion and starts FadeIn and
 * salirHaciaNivelFantasy, which loads that scene after 0.4 seconds. Back and Escape follow the
 * same pattern toward menu1. alpha is shared: FadeIn raises it and OnGUI draws a black overlay
 * with it last.
 */
using UnityEngine;
using System.Collections;

public class ONGUImenuNivelesFantasy : MonoBehaviour {
	
	public GUISkin menuSkin, menuSkinLetraChica;
	public float areaWidth, areaHeight;
	
	public string fantastic_levels,back;
	
	public Texture fondoOscuro, fondoDatos;
	
	public string estado;
	public float movedor, movedorSalida;
	
	public Texture cristal,plata,trofeos,candadito,negro;
	public Texture botonFantasy;
	
	public bool hacerFadeIn;
	public float alpha=0;
	
	public int opcion;
	
	void OnGUI () {
		
		// Scale factors from the 1280x800 design size: on a 1920x1200 screen both are 1.5, so
		// every Rect below is written in design units and the matrix stretches it.
		float rx = Screen.width / 1280f;
		float ry = Screen.height / 800f;

		// send the scaled matrix to GUI.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
	
		GUI.skin = menuSkin;
		
		// Screen.width*0 is zero, so the area starts at (-0.5*rx, -0.05*ry) in design units, for
		// example (-0.75, -0.075) when rx and ry are 1.5.
		float posicionX = (((float)Screen.width *0) -rx* 0.5f) ;
		float posicionY = (((float)Screen.height *0) -(ry* 0.05f));
		
		// Closed by the last EndArea in OnGUI; the inner area opened further down is closed first,
		// and the two must stay paired.
		GUILayout.BeginArea (new Rect (posicionX,posicionY,areaWidth,areaHeight));
		
		GUI.DrawTexture(new Rect(0,0,1280,800),fondoOscuro);
		GUI.DrawTexture(new Rect(0,0,1280,800),fondoOscuro);
		GUI.DrawTexture(new Rect(0,0,1280,800),fondoOscuro);
		GUI.DrawTexture(new Rect(0,150,1280,60),fondoDatos);
		
		
		GUI.DrawTexture(new Rect(0,5,1280,60),fondoDatos);
		GUI.Label(new Rect(170,155,1280,60),"                   "+fantastic_levels);
		GUI.skin = menuSkinLetraChica;

		GUI.color = Color.white;
		
		GUI.color = Color.white;
		
		GUI.DrawTexture(new Rect(0,5,1280,60),fondoDatos);
		GUI.DrawTexture(new Rect(880, 12,50,45),trofeos);
		// Trophies, diamonds and money are read from PlayerPrefs on every OnGUI call, so a change
		// shows on the next repaint; a missing key shows 0.
		GUI.Label(new Rect(830, 15,50,60),""+PlayerPrefs.GetInt("trofeos"));
		
		
		GUI.DrawTexture(new Rect(1000,11,50,40),cristal);
		GUI.Label(new Rect(950, 15,50,40),""+PlayerPrefs.GetInt("diamantes"));
		GUI.DrawTexture(new Rect(1153,14,50,40),plata);
		GUI.Label(new Rect(1060, 15,90,40),""+PlayerPrefs.GetInt("dinero"));
		
		GUI.skin = menuSkin;
		
		//BACK
		if(GUI.Button(new Rect (0, 5, 200, 60),"| "+back+" |")){

			// At fadeSpeed 5, FadeIn reaches full black in about 0.2 seconds, shorter than the
			// 0.4-second wait before the load, so the scene change happens behind the overlay.
			StartCoroutine(FadeIn());
			manejadorSonidosCamara.huboCargaArma = true;
			estado = "SALIENDO";
			StartCoroutine(salirHaciaMenuNiveles());
		}

		GUILayout.BeginArea (new Rect (-15,20,1280,800));

		// The live button is the one at index nivelFantasy, counting from 0 with buttons 200 apart
		// from x 30; only it has a handler, and opcion is that index plus 1.
		if(PlayerPrefs.GetInt("nivelFantasy") == 0){
			if(GUI.Button(new Rect(30, 300, 250, 250), botonFantasy)){
				StartCoroutine(FadeIn());
				opcion=1;
				manejadorSonidosCamara.huboCargaArma = true;
				StartCoroutine(salirHaciaNivelFantasy());
			}
			// GUI.color tints every control drawn after it until it is changed, which is why the
			// code switches to white before the live button and before the padlocks.
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(230, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(430, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(630, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(830, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(1030, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.white;
			GUI.DrawTexture(new Rect(220, 330, 250, 200), candadito);
			GUI.DrawTexture(new Rect(420, 330, 250, 200), candadito);
			GUI.DrawTexture(new Rect(620, 330, 250, 200), candadito);
			GUI.DrawTexture(new Rect(820, 330, 250, 200), candadito);
			GUI.DrawTexture(new Rect(1020, 330, 250, 200), candadito);
		}
		
		if(PlayerPrefs.GetInt("nivelFantasy") == 1){
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(30, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.white;
			if(GUI.Button(new Rect(230, 300, 250, 250), botonFantasy)){
				StartCoroutine(FadeIn());
				opcion=2;
				manejadorSonidosCamara.huboCargaArma = true;
				StartCoroutine(salirHaciaNivelFantasy());
			}
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(430, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(630, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(830, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(1030, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.white;
			GUI.DrawTexture(new Rect(420, 330, 250, 200), candadito);
			GUI.DrawTexture(new Rect(620, 330, 250, 200), candadito);
			GUI.DrawTexture(new Rect(820, 330, 250, 200), candadito);
			GUI.DrawTexture(new Rect(1020, 330, 250, 200), candadito);
		}
		
		// Example: nivelFantasy 2 leaves the third button, at x 430, live with opcion 3, and puts
		// padlocks at 620, 820 and 1020.
		if(PlayerPrefs.GetInt("nivelFantasy") == 2){
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(30, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(230, 300, 250, 250), botonFantasy)){
			}
			
			GUI.color = Color.white;
			if(GUI.Button(new Rect(430, 300, 250, 250), botonFantasy)){
				StartCoroutine(FadeIn());
				opcion=3;
				manejadorSonidosCamara.huboCargaArma = true;
				StartCoroutine(salirHaciaNivelFantasy());
			}
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(630, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(830, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(1030, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.white;
			GUI.DrawTexture(new Rect(620, 330, 250, 200), candadito);
			GUI.DrawTexture(new Rect(820, 330, 250, 200), candadito);
			GUI.DrawTexture(new Rect(1020, 330, 250, 200), candadito);
		}
		
		if(PlayerPrefs.GetInt("nivelFantasy") == 3){
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(30, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(230, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(430, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.white;
			if(GUI.Button(new Rect(630, 300, 250, 250), botonFantasy)){
				StartCoroutine(FadeIn());
				opcion=4;
				manejadorSonidosCamara.huboCargaArma = true;
				StartCoroutine(salirHaciaNivelFantasy());
			}
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(830, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(1030, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.white;
			GUI.DrawTexture(new Rect(820, 330, 250, 200), candadito);
			GUI.DrawTexture(new Rect(1020, 330, 250, 200), candadito);
		}
		
		if(PlayerPrefs.GetInt("nivelFantasy") == 4){
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(30, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(230, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(430, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(630, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.white;
			if(GUI.Button(new Rect(830, 300, 250, 250), botonFantasy)){
				StartCoroutine(FadeIn());
				opcion=5;
				manejadorSonidosCamara.huboCargaArma = true;
				StartCoroutine(salirHaciaNivelFantasy());
			}
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(1030, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.white;
			GUI.DrawTexture(new Rect(1020, 330, 250, 200), candadito);
		}
		
		if(PlayerPrefs.GetInt("nivelFantasy") == 5){
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(30, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(230, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(430, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(630, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(830, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.grey;
			GUI.color = Color.white;
			if(GUI.Button(new Rect(1030, 300, 250, 250), botonFantasy)){
				StartCoroutine(FadeIn());
				opcion=6;
				manejadorSonidosCamara.huboCargaArma = true;
				StartCoroutine(salirHaciaNivelFantasy());
			}
		}
		// At 6 all six buttons are grey with empty handlers, so nothing loads from here; a value
		// below 0 or above 6 draws no level buttons at all.
		if(PlayerPrefs.GetInt("nivelFantasy") == 6){
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(30, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(230, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(430, 300, 250, 250), botonFantasy)){
			}
			if(GUI.Button(new Rect(630, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(830, 300, 250, 250), botonFantasy)){
			}
			GUI.color = Color.grey;
			GUI.color = Color.grey;
			if(GUI.Button(new Rect(1030, 300, 250, 250), botonFantasy)){								
			}
		}
		
		GUILayout.EndArea();


		// The overlay is drawn after everything else so it covers the menu; alpha 0 leaves it
		// invisible, and the 2000x1000 rect exceeds the design canvas so the offset areas are
		// covered too.
		GUI.color = new Color(1,1,1,alpha);
		GUI.DrawTexture(new Rect(0,0,2000,1000),negro);

        GUILayout.EndArea();
	}//onGUI	
	
	
	void Start(){
		// The localized labels are fetched once when the component starts; OnGUI only reads the
		// stored strings.
		fantastic_levels= AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("fantastic_levels");
		back = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("back");
	}
	
	void Update(){
		
		// Escape repeats the Back button's steps; Unity reports the Android back key as Escape.
		if(Input.GetKeyDown(KeyCode.Escape)){
			StartCoroutine(FadeIn());
			manejadorSonidosCamara.huboCargaArma = true;
			estado = "SALIENDO";
			StartCoroutine(salirHaciaMenuNiveles());
		}
		
	}
	
	/// <summary>
	/// alpha grows by 5 times the frame time each frame until it reaches 1: at 60 frames per second
	/// that is about 0.083 per frame, so roughly 12 frames; the last step can leave alpha slightly
	/// above 1.
	/// </summary>
	public IEnumerator FadeIn()
    {
        float fadeSpeed = 5f;
        while (alpha < 1)
        {
			alpha += Time.deltaTime * fadeSpeed;
			yield return null;
        }
    }
	
	public IEnumerator FadeOut()
    {
        float fadeSpeed = 5f;
        while (alpha > 0)
        {
			alpha -= Time.deltaTime * fadeSpeed;
			yield return null;
        }
    }
	
	public IEnumerator salirHaciaMenuNiveles(){
		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel("menu1");	
	}
	
	public IEnumerator salirHaciaNivelFantasy(){
		
		Debug.Log ("ENTRO AL NIVEL >> mando banner para arriba Y >>> entergame() <<<< estoy entrando a nivel");
		// These two calls run at once on click, before the 0.4-second wait; only the scene load is
		// delayed.
		AlbeTix.IxviRo.IxviRo.GetInstance().SetBannerPosition(0);
		AlbeTix.IxviRo.IxviRo.GetInstance().EnterGame();
		
		yield return new WaitForSeconds(0.4f);
		// An opcion outside 1 to 6 loads nothing.
		if(opcion==1){
			Application.LoadLevel("NIVELFANTASY1");	
		}
		if(opcion==2){
			Application.LoadLevel("NIVELFANTASY2");	
		}
		if(opcion==3){
			Application.LoadLevel("NIVELFANTASY3");	
		}
		if(opcion==4){
			Application.LoadLevel("NIVELFANTASY4");	
		}
		if(opcion==5){
			Application.LoadLevel("NIVELFANTASY5");	
		}
		if(opcion==6){
			Application.LoadLevel("NIVELFANTASY6");	
		}
	}
	
}
