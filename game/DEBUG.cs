/*
 * Draws an on-screen debug panel with Unity's immediate-mode GUI, scaled from a 1279x800 layout to
 * the current screen. When modoDebugActivado is set, a DEB button opens the panel. While debug is
 * true, its buttons write PlayerPrefs keys directly (money, diamonds, trophies, level, owned
 * weapons, starter-pack and ad keys), so other scenes read the changed values. Most buttons also
 * raise manejadorSonidosCamara.huboCargaArma, and VOLVER clears debug to hide the panel again.
 */
using UnityEngine;

public class DEBUG : MonoBehaviour {
	//para debugear
	public bool modoDebugActivado;
	public bool habCartelFaltaRec;
	
	public GUISkin menuSkin;
	public GUISkin menuSkinLetraChica;
	public GUISkin skinGANONIVEL;
	
	/// <summary>
	/// Size of the GUILayout area in unscaled layout units. The area clips its content, and buttons
	/// here reach out to x 1150 and y 680, so smaller values cut some of them off.
	/// </summary>
	public float areaWidth;
	public float areaHeight;
	/// <summary>
	/// Panel visibility flag: DEB sets it and VOLVER clears it. Being a public field, it can also
	/// start true from the serialized scene.
	/// </summary>
	public bool debug;
	public Texture fondoDatos;

	public virtual void OnGUI (){
		// Scale factors from the 1279x800 reference layout. On a 2558x1600 screen both are 2, so
		// the button at (400,100,300,80) covers (800,200,600,160) pixels.
		float ajustex=Screen.width/1279f;
		float ajustey=Screen.height/800f;
		
		//esto es lo que me ajusta el tamaño
		GUI.matrix=Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(ajustex,ajustey,1)); 
		GUI.skin=menuSkin;
		
		
		
		// Screen.width*0 is zero, so the area starts at -ajustex*0.5 by -ajustey*0.05 layout
		// units, e.g. (-1, -0.1) at scale 2. The matrix then scales this offset too.
		float posicionX= Screen.width *0  -ajustex*0.5f;
		float posicionY=Screen.height *0 -ajustey*0.05f;
		
		GUILayout.BeginArea(new Rect(posicionX,posicionY,areaWidth,areaHeight));//(abscisa,ordenada)
		
		if(modoDebugActivado){
			// Rects inside the area are measured from the area's corner, not from the screen's.
			if (GUI.Button(new Rect(0, 100 , 80,80), "DEB")) {//(abscisa,ordenada)	
				debug=true;
				manejadorSonidosCamara.huboCargaArma=true;
			}
		}
		
		if(debug){
			
			GUI.DrawTexture(new Rect(0,5,1280,800),fondoDatos);
			GUI.DrawTexture(new Rect(0,5,1280,800),fondoDatos);
			GUI.DrawTexture(new Rect(0,5,1280,800),fondoDatos);
			
			// The green tint applies to every control drawn until it is reset to white before
			// VOLVER.
			GUI.color=Color.green;
			// Shows the stored nivel. GetInt gives 0 when the key was never saved.
			GUI.Label(new Rect(320,10,500,300),"DEBUG, Nivel: "+PlayerPrefs.GetInt("nivel"));
			if (GUI.Button(new Rect(600, 100 , 300,80),"IR A MENU NUEVO")) {//(abscisa,ordenada)	
				Application.LoadLevel ("ARMERIAnuevo");
			}
			if (GUI.Button(new Rect(400, 100 , 300,80)," +plata")) {//(abscisa,ordenada)		
				manejadorSonidosCamara.huboCargaArma=true;
				// Read, add, write: a stored 500 becomes 1000 after one press.
				PlayerPrefs.SetInt("dinero",PlayerPrefs.GetInt("dinero")+500);
			}
			
			if (GUI.Button(new Rect(400, 310 , 300,80),"Volver nivel 1")) {//(abscisa,ordenada)	
				// Restores a fresh-progress state. It zeroes habCaceriaEspe1 to 9, primerVezCap1
				// to 4, nivelFantasy and trofeos, then sets nivel 1, area CALIFORNIA and
				// habilitoBotonNivXMoney NO. Money, diamonds and weapons are left untouched.
				PlayerPrefs.SetInt("habCaceriaEspe4",0);
				PlayerPrefs.SetInt("habCaceriaEspe5",0);
				PlayerPrefs.SetInt("habCaceriaEspe6",0);
				PlayerPrefs.SetInt("habCaceriaEspe7",0);
				PlayerPrefs.SetInt("habCaceriaEspe8",0);
				PlayerPrefs.SetInt("habCaceriaEspe9",0);
				PlayerPrefs.SetInt("habCaceriaEspe1",0);
				PlayerPrefs.SetInt("habCaceriaEspe2",0);
				PlayerPrefs.SetInt("habCaceriaEspe3",0);
				PlayerPrefs.SetInt("primerVezCap1",0);
				PlayerPrefs.SetInt("primerVezCap2",0);
				PlayerPrefs.SetInt("primerVezCap3",0);
				PlayerPrefs.SetInt("primerVezCap4",0);
				PlayerPrefs.SetInt("nivelFantasy",0);
				PlayerPrefs.SetInt("trofeos",0);
				manejadorSonidosCamara.huboCargaArma=true;
				PlayerPrefs.SetInt("nivel",1);
				PlayerPrefs.SetString("area","CALIFORNIA");
				PlayerPrefs.SetString("habilitoBotonNivXMoney","NO");
				
			}
			
			
			if (GUI.Button(new Rect(400, 170 , 300,80)," 0 plata")) {//(abscisa,ordenada)	
				manejadorSonidosCamara.huboCargaArma=true;
				PlayerPrefs.SetInt("dinero",0);
			}
			
			
			if (GUI.Button(new Rect(400, 240 , 300,80)," +diamantes")) {//(abscisa,ordenada)	
				manejadorSonidosCamara.huboCargaArma=true;
				PlayerPrefs.SetInt("diamantes",PlayerPrefs.GetInt("diamantes")+1);
			}
			
			if (GUI.Button(new Rect(400, 380 , 300,80)," 0 armas")) {//(abscisa,ordenada)	
				//para que no tenga ninguna arma seleccionada
				manejadorSonidosCamara.huboCargaArma=true;
				PlayerPrefs.SetString("armaSeleccionada",string.Empty);
				
				
				// Exact strings are stored: upper-case NO for these keys and lower-case no for the
				// three Comprado/Comprada keys below. Code reading them has to compare with the
				// same case.
				PlayerPrefs.SetString("rifleModerno1","NO");
				PlayerPrefs.SetString("rifleCalsico1","NO");
				PlayerPrefs.SetString("sniper2","NO");
				PlayerPrefs.SetString("sniper6","NO");
				PlayerPrefs.SetString("sniper3","NO");
				PlayerPrefs.SetString("sniper4","NO");
				PlayerPrefs.SetString("sniper5","NO");
				PlayerPrefs.SetString("ametralladoraConMira","NO");
				PlayerPrefs.SetString("binocularComprado","NO");
				
				PlayerPrefs.SetString("primeraVezJuega","lala");
				
				
				// Weapon upgrade levels go back to 0.
				PlayerPrefs.SetInt("nivelArmaSniper",0);
				PlayerPrefs.SetInt("nivelArmaCarabina",0);
				PlayerPrefs.SetInt("nivelArmaRifle",0);
				
				PlayerPrefs.SetString("carabinaComprada","no");
				PlayerPrefs.SetString("rifleComprado","no");
				PlayerPrefs.SetString("sniperComprado","no");
			}
			
			if (GUI.Button(new Rect(400, 450 , 350,80),"activo caceria por dinero")) {//(abscisa,ordenada)	
				PlayerPrefs.SetString("habilitoBotonNivXMoney","SI");
				manejadorSonidosCamara.huboCargaArma=true;
			}
			
			if (GUI.Button(new Rect(750, 310 , 400,80),"aumentoNivel")) {//(abscisa,ordenada)	
				// There is no upper bound; each press adds one to the stored level.
				PlayerPrefs.SetInt("nivel",PlayerPrefs.GetInt("nivel")+1);
			}
			
			
			if (GUI.Button(new Rect(0, 310 , 100,80),"bajo nivel")) {//(abscisa,ordenada)	
				// There is no lower bound: at nivel 1 one press stores 0, and further presses go
				// negative.
				PlayerPrefs.SetInt("nivel",PlayerPrefs.GetInt("nivel")-1);
			}
			
			if (GUI.Button(new Rect(0, 590 , 100,60),"mas trofeos")) {//(abscisa,ordenada)	
				manejadorSonidosCamara.huboCargaArma=true;
				// Adds 5 per press: 0, 5, 10 and so on.
				PlayerPrefs.SetInt("trofeos",PlayerPrefs.GetInt("trofeos")+5);
				
				
			}
			
			if (GUI.Button(new Rect(0, 0 , 300,60),"diamantes a 0")) {//(abscisa,ordenada)	
				PlayerPrefs.SetInt("diamantes",0);
				
				
			}
			
			//reseteo el tiempo del starterPack para volver a probarlo
			if (GUI.Button(new Rect(0, 100 , 300,80),"Reseteo Tiempo StarterPack")) {//(abscisa,ordenada)	
				PlayerPrefs.SetString("FechaPrimerAcceso",string.Empty);
				
				
			}
			
			if (GUI.Button(new Rect(0, 200 , 300,80),"TerminarTiempo StarterPack")) {//(abscisa,ordenada)	
				PlayerPrefs.SetString("FechaPrimerAcceso",string.Empty);
				
				
			}
			
			
			
			
			if (GUI.Button(new Rect(0, 450 , 300,80),"StarterPackNoComprado")) {//(abscisa,ordenada)	
				PlayerPrefs.SetString("compre_starterPack",string.Empty);
				
				
			}
			
			if (GUI.Button(new Rect(400, 600 , 300,80),"No_Compro_NO ADS")) {//(abscisa,ordenada)	
				PlayerPrefs.SetString("no_mas_ads",string.Empty);
				
				
			}
			
			// Restores the skin and plain color so VOLVER is drawn untinted.
			GUI.skin=menuSkin;
			GUI.color=Color.white;
			
			if (GUI.Button(new Rect(900, 0 , 200,80),"VOLVER")) {//(abscisa,ordenada)	
				// Hides the panel. DEB stays reachable only while modoDebugActivado is true.
				debug=false;
				manejadorSonidosCamara.huboCargaArma=true;
			}
			
		}//fin de si dpeguin
		
		// Must pair with BeginArea on every OnGUI pass, including passes where debug is false;
		// otherwise Unity's layout stack is left unbalanced.
		GUILayout.EndArea ();
	}


	public virtual void Start (){
		
	}


	public virtual void Update (){
		
	}
	
	
	public virtual void awake (){
			
		
	}
}
