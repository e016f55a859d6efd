/*
 * Drives the briefing screen shown before a hunt. Start reads the level number from PlayerPrefs
 * and loads up to six dialogue strings through the IxviRo instance. It then activates one scene
 * object for that level (or one for a special mission) and fills the quota and reward fields,
 * writing the reward and bonus back into PlayerPrefs. Update advances timers that OnGUI reads to
 * draw a pulsing bonus panel and a full-screen black fade overlay. Dialogue panels are revealed
 * one at a time by avanzarEnElDialogo, called from the Q key, from a button or from a timed
 * coroutine. presionoGoHunt, Escape and irArmeria set estado to "SALIENDO", start the fade to
 * black and load another scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AlbeTix.IxviRo;
#pragma warning disable 618

[Serializable]
public class menuMuestraPresa :   MonoBehaviour {
	public GUISkin menuSkin;
	public GUISkin menuSkinLetraChica;
	public GUISkin menuSkinLetraGrande;

	/// <summary>
	/// Size of the outer GUILayout area, in the scaled 1279x800 GUI space that OnGUI sets up, not
	/// in screen pixels.
	/// </summary>
	public float areaWidth  ;
	public float areaHeight  ;

	[Header("=== Variables de funcionamiento =====")]

	public GameObject dialogo1;
	public GameObject dialogo2;
	public GameObject dialogo3;
	public GameObject dialogo4;
	public GameObject dialogo5;
	public GameObject dialogo6;
	public GameObject botonPlay;
	public GameObject botonAvanzar;
	
	/// <summary>
	/// Number of dialogue panels revealed so far. avanzarEnElDialogo raises it by one per call.
	/// Update watches for it to reach 3.
	/// </summary>
	public int estadoDialogo;
	/// <summary>
	/// Start replaces any Inspector value here through asignarTextoAdialogos, which sets it to the
	/// highest dialogue slot whose text is not "-".
	/// </summary>
	[Tooltip("va a recibir la cantidad de dialogos que tiene el presente nivel")] 
	public int cantidadDeDialogos;


	public GameObject escena1;
	public GameObject escena2;
	public GameObject escena3;
	public GameObject escena4;
	public GameObject escena5;
	public GameObject escena6;
	public GameObject escenaEspecial1;




	
	public GameObject cartelCarabina;
	public GameObject cartelSniper;
	
	public GameObject escena2_1;
	public GameObject escena2_2;
	public GameObject escena2_3;
	public GameObject escena2_7henry;
	public GameObject escena2_4;
	public GameObject escena2_8;
	public GameObject escena2_9;
	public GameObject escena2_10;
	
	public GameObject escena3_1;
	public GameObject escena3_2;
	public GameObject escena3_3;
	public GameObject escena3_4;
	public GameObject escena3_5;
	public GameObject escena3_6;
	public GameObject escena3_9;
	
	public GameObject escena4_1;
	public GameObject escena4_2;
	public GameObject escena4_3;
	public GameObject escena4_4;
	public GameObject escena4_5;





	/// <summary>
	/// Filled in Start from the keys "dialogoN_level" plus the level number; the text "-" marks a
	/// slot as unused.
	/// </summary>
	public string dialogo1_string;
	public string dialogo2_string;
	public string dialogo3_string;
	public string dialogo4_string;
	public string dialogo5_string;
	public string dialogo6_string;

	public string dialogo1_temp;
	public string dialogo2_temp;
	public string dialogo3_temp;
	public string dialogo4_temp;
	public string dialogo5_temp;
	public string dialogo6_temp;


	/// <summary>
	/// UI Text targets that asignarTextoAdialogos writes into, one per dialogue slot; a slot marked
	/// "-" keeps whatever text it already had.
	/// </summary>
	public Text texto_dialog1;
	public Text texto_dialog2;
	public Text texto_dialog3;
	public Text texto_dialog4;
	public Text texto_dialog5;
	public Text texto_dialog6;

	public Text textoDinero;

	/// <summary>
	/// Spawn transforms chosen by the posicion argument (1 to 3) of posicionarPresaEn.
	/// </summary>
	public Transform punto1Aparicion;
	public Transform punto2Aparicion;
	public Transform punto3Aparicion;
	public Transform posicionDeDino;	
	
	/// <summary>
	/// Prefabs chosen by the presa argument (1 to 8) of posicionarPresaEn; dinosaurio holds the
	/// current choice between calls.
	/// </summary>
	public GameObject parasaurolophusObject;
	public GameObject apatosaurusObject;
	public GameObject stegosaurusObject;
	public GameObject ankylosaurusObject;
	public GameObject triceratopsObject;
	public GameObject allosaurusObject;
	public GameObject dinosaurio;
	public GameObject tiranosaurObject;
	public GameObject cartelNivelPlata;
	public bool aleman;

	/// <summary>
	/// Localized words filled in Start; some are joined to build nombreArea and the level 33 prey
	/// name.
	/// </summary>
	public string	go_hunt;
	public string	kill;
	public string	littleDeer;
	public string	oldDeer;
	public string	dangerBear;
	public string	boar;
	public string	whiteDeer;
	public string	and;
	public string	_a;
	public string	buy;
	 
	/// <summary>
	/// True only when BonusPor is one of the three shot-bonus strings; it gates the whole bonus
	/// panel in OnGUI.
	/// </summary>
	public  bool 	hayBonusXdisparo;
	public  string	infrared;
	public  string  MuestroBonusPor;
	/// <summary>
	/// Reset to 0 in Start and set to 450 only on level 7 when the "yaCompro" preference is not 10.
	/// </summary>
	public  int 	vendoAumentoInfraX;

	public Texture 	boton ;
	public Texture 	fondoBlanco ;
	public Texture 	danger ;
	public Texture 	flecha ;
	public string 	nivel ;
	public float 	contador ;
	/// <summary>
	/// Mode string: Start sets "MENUvisible", every exit path sets "SALIENDO", and OnGUI draws the
	/// menu only in these two modes.
	/// </summary>
	public string 	estado ;
	/// <summary>
	/// Grows at 2000 units per second while estado is "MENUvisible" and stops once it reaches 750,
	/// about 0.375 s. The last frame's step can carry it slightly past 750.
	/// </summary>
	public float 	movedor ;
	public Texture 	negro ;
	public Texture 	fondoDatos ;
	public Texture 	candadito ;
	public Texture 	estrella ;
	public Texture 	iconBonusShot ;
	public bool 	unaVez88 ;
	public string 	numeroDeNiv_temp ;
	public Texture 	add ;
	public Texture 	plata ;
	public Texture 	trofeos ;
	
	public bool  	peligroso;
	public string  	playHacia;
	/// <summary>
	/// Grows at 2000 units per second with no limit once estado is "SALIENDO".
	/// </summary>
	public float  	movedorSalida;
	public  string 	nombrePresa;

	/// <summary>
	/// Per-level quota, speed, prize and shot bonus; bonusX is the value shown in the bonus panel
	/// and stored as "bonusDeNivel".
	/// </summary>
	public int 		cantidadPresas;

	public int 		velocidadPresa;
	public int 		premioPresa;
	public int 		bonusX;
	public  string 	idioma ;
	public int costoArma;



	/// <summary>
	/// Update moves this back and forth between 0 and 10 at 20 units per second. signo (+1 or -1)
	/// gives the direction and flips at each end, so a full sweep takes 0.5 s.
	/// </summary>
	public float escaladorDanger;
	public int signo;


	/// <summary>
	/// Set per level in Start; the value "OSO" makes Update set peligroso. Levels 3 to 10 and
	/// special missions leave it at its Inspector value.
	/// </summary>
	public string 	tipoPresa;
	public float 	movedor11;
	public int 		reward;
	/// <summary>
	/// Start sets this to "X" just before the bonus checks run, so within Start the "X" branch is
	/// the one taken. The string is also copied into indestructible.bonusSiDisparoAl.
	/// </summary>
	public  string 	BonusPor;
	public int 		armaNumero;
	/// <summary>
	/// Opacity of the black overlay that OnGUI draws last. Start sets it to 1 and FadeOut brings it
	/// down to 0; the exit paths raise it again with FadeIn.
	/// </summary>
	public float 	alpha;
	public  string 	nombreArea;
	public string heart;
	public string lung;
	public string brain;

	public string area;
	public string you_need_powerful_gun;

	/// <summary>
	/// Phase fed to Mathf.Sin for the glow on the bonus panel; it grows at 2 per second and wraps
	/// to 0 after passing 120, about 60 s.
	/// </summary>
	public float contadorLuz;
	public float alphaEfectoBoton;
	public Texture LuzEfectoBoton;
	public string aaa ;
	/// <summary>
	/// Per-level trophies and diamonds, stored into PlayerPrefs only when presionoGoHunt runs.
	/// </summary>
	public int trofeosAdar;
	public int diamantesAdar;



	/// <summary>
	/// Scales all IMGUI drawing from a 1279x800 reference to the real screen. For example, a
	/// 1920x1080 screen gives ratioX ≈ 1.501 and ratioY = 1.35, so every rectangle below is in
	/// reference units.
	/// </summary>
	public virtual void OnGUI() {
		float ratioX = (float)Screen.width / 1279;
		float ratioY = (float)Screen.height / 800;

		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratioX,ratioY, 1));
		GUI.skin = menuSkin;
		// Screen.width * 0 is 0, so the area starts at a small negative offset that grows with
		// scale; with ratioX = 1.5, x is -0.75.
		float x = Screen.width * (0) - ratioX * 0.5f;
		float y = Screen.height * (0) - ratioY * 0.05f;
		GUILayout.BeginArea(new Rect(x, y, areaWidth, areaHeight));

				/// DIBUJA EL MENU
				if(estado=="MENUvisible" || estado=="SALIENDO") {
					
					GUILayout.BeginArea(new Rect((   0)   ,(-550)  + movedor + movedorSalida    ,(  1280 ),(  900)));
					GUILayout.EndArea();
					
					
					GUILayout.BeginArea(new Rect((   0)   ,(0)   ,(  1280 ),(  900)));
					GUI.color = Color.white;
					GUILayout.EndArea();

					GUILayout.BeginArea(new Rect((   0)   ,(0)   ,(  1280 ),(  900)));
					GUI.skin = menuSkinLetraChica;
					GUI.skin = menuSkin;
					GUILayout.EndArea();

					// This area encloses the bonus panel and is closed at the EndArea after the
					// panel. Every GUILayout.BeginArea must be matched by an EndArea in the same
					// OnGUI pass, or Unity reports a layout error.
					GUILayout.BeginArea(new Rect((   0)   ,(0)   ,(  1280 ),(  900)));
					GUI.color = Color.white;
					GUI.skin = menuSkinLetraChica;
					
					if(hayBonusXdisparo ==true) { 
						/// BOTON ACTUAL
						GUILayout.BeginArea(new Rect(   0    ,  590               ,(600    ) ,(400    )));
												
						// alphaEfectoBoton is a sine from Update, so 1 minus it runs from 0 to 2.
						// The glow vanishes when the sine peaks at 1 and is strongest at the
						// trough. Drawing the texture twice stacks the blend for a brighter glow.
						GUI.color = new Color(1,1,1,1-alphaEfectoBoton);			
						GUI.DrawTexture(new Rect(      10  ,      4            ,(300) ,(90))  ,LuzEfectoBoton);	
						GUI.DrawTexture(new Rect(      10  ,      4            ,(300) ,(90))  ,LuzEfectoBoton);
						GUI.color = Color.white;
						
						// Label text is the localized body part (heart, lung or brain) chosen by
						// the BonusPor checks in Start, followed by the silver icon and the bonusX
						// amount.
						GUI.Label(      new Rect(120  ,   12   ,  350 ,60),   MuestroBonusPor);
						GUI.DrawTexture(new Rect(140,  45,(40),(40))  ,plata);	
						GUI.color = Color.yellow;
						GUI.Label(      new Rect(195,   45,   350,60),"" +bonusX);
					
						GUI.color = Color.white;	
						GUI.DrawTexture(new Rect(30,    5               ,(80),(80))  ,iconBonusShot);
						GUILayout.EndArea();
						
					}

					GUILayout.EndArea();
				}
				// Drawn every frame in every mode, after the menu, so it sits on top. Its
				// 2000x1000 reference rectangle covers past the 1279x800 reference screen, and an
				// alpha of 0 leaves it invisible.
				GUI.color = new Color(1, 1, 1,   alpha );
				GUI.DrawTexture(new Rect((0),        (0)  ,(2000),(1000)),negro);


		GUILayout.EndArea();
	}
	
	
	
	/// <summary>
	/// Order matters here. The localized strings must be loaded before the level blocks build
	/// nombreArea from area, and the dialogue strings before asignarTextoAdialogos counts them.
	/// BonusPor must be set before the bonus checks at the end read it.
	/// </summary>
	public virtual void Start () {




		// The carbine banner shows unless either the carbine or the rifle preference holds "SI".
		if(PlayerPrefs.GetString("carabinaComprada")!="SI" &&
		   PlayerPrefs.GetString("rifleComprado")!="SI") cartelCarabina.SetActive(true);else   cartelCarabina.SetActive(false);
		
		// The sniper banner shows only on level 7 while the selected weapon is not "sniper";
		// seleccionaSniper hides it and stores that choice.
		if(PlayerPrefs.GetString("armaSeleccionada")!="sniper" &&  PlayerPrefs.GetInt("nivel")==7)  cartelSniper.SetActive(true); else cartelSniper.SetActive(false);


			Debug.Log("SaveScreen() en start de menuMuestraPresa");
			AlbeTix.IxviRo.IxviRo.GetInstance().SaveScreen("Dialog Scene");


	// Arms the one-shot check in Update that fires when the third dialogue panel appears.
	unaVez88 = true;
	aaa = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("fgsgdsdgsfgsfgsdgfsdfsgs");

	// aleman is only ever set to true here, never back to false, so for other languages it keeps
	// its Inspector value.
	if( AlbeTix.IxviRo.IxviRo.GetInstance().GetApplicationLanguage() == "de" ) aleman 		=true; 


		vendoAumentoInfraX = 0;

		// Each word is looked up by key through the IxviRo instance and cached in a field for
		// later string building.
		buy  			=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("buy" );
		go_hunt			=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("go_hunt"  );
		kill			=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("kill"  );
		littleDeer		=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("littleDeer" );
		oldDeer			=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("oldDeer" );
		dangerBear		=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("dangerBear" );
		boar			=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("boar" );
		whiteDeer		=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("whiteDeer"   );
		and				=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("and"  );
		_a				=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_a"   );
		heart			=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("heart"  );
		lung			=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("lung"  );
		brain			=		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("brain"  ); 
		infrared 		= 		AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("infrared"  ); 
		you_need_powerful_gun = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("you_need_powerful_gun") ;
		// Prefix for nombreArea; each level block appends the area digit, for example area + "2"
		// for levels 11 to 20.
		area =  AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_area") ;



			// The level number as text, used to build lookup keys; level 12 gives
			// "dialogo1_level12" up to "dialogo6_level12".
			numeroDeNiv_temp= PlayerPrefs.GetInt("nivel").ToString();
		
			dialogo1_string 	= AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("dialogo1_level" + numeroDeNiv_temp);
			dialogo2_string 	= AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("dialogo2_level" + numeroDeNiv_temp);
			dialogo3_string 	= AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("dialogo3_level" + numeroDeNiv_temp);
			dialogo4_string 	= AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("dialogo4_level" + numeroDeNiv_temp);
			dialogo5_string 	= AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("dialogo5_level" + numeroDeNiv_temp);
			dialogo6_string 	= AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("dialogo6_level" + numeroDeNiv_temp);
		


		// The overlay starts fully black, and FadeOut lowers it at 5 per second, so the screen is
		// clear in about 0.2 s.
		alpha = 1;
		StartCoroutine(FadeOut());
		BonusPor		= "X";

		PlayerPrefs.SetString("estoyEnNivel", "NO");
		
		
		// Update's timers use Time.deltaTime and the coroutines use WaitForSeconds, both scaled by
		// timeScale. If an earlier scene left it at 0, every animation and delayed scene load here
		// would stall.
		Time.timeScale=1;
		
		signo = 1;
		
		estado = "MENUvisible";
       	asignarTextoAdialogos();


//MISIONES NORMALES CABEZAS

if( MANAGER_DATOS.Mision_selec_EsEspecial==false) {
			// NIVEL 1
		if(PlayerPrefs.GetInt("nivel")==1) {
		// The level blocks are separate ifs keyed on the same "nivel" value, so only the matching
		// one applies. A level outside 1 to 40 matches none, which activates no scene and leaves
		// every quota and reward field at its Inspector value.
		trofeosAdar 		= 2;
		diamantesAdar		= 0;
		escena1. 			SetActive(true);
		nombreArea 			=area + "1";
		tipoPresa 			=       "CIERVOorejon";
		// The prey text comes from MANAGER_DATOS rather than from the localized words, except on
		// level 33, which builds its own.
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       0;
		bonusX 				=       0;
		reward 				=       600;

		}
			//// 	NIVEL 2 CABEZA
		if(PlayerPrefs.GetInt("nivel")==2) {
		trofeosAdar 		= 3;
		diamantesAdar		= 2;
		escena2. 			SetActive(true);
		nombreArea 			=area + "1";
		tipoPresa 			=       "CIERVO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       140;
		reward 				=       600;
		}
			//// NIVEL 3
		if(PlayerPrefs.GetInt("nivel")==3) {
		// Levels 3 to 10 do not set tipoPresa, so it keeps its Inspector value there.
		trofeosAdar 		= 2;
		diamantesAdar		= 1;
		escena6. 			SetActive(true);
		nombreArea 			=area + "1";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       300;
		bonusX 				=       0;
		reward 				=       650;
		}
		//// NIVEL 4
		if(PlayerPrefs.GetInt("nivel")==4) {
		trofeosAdar 		= 5;
		diamantesAdar		= 1;
		escena3. 			SetActive(true);
		nombreArea 			=area + "1";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       350;
		bonusX 				=       0;
		reward 				=       850;
			}

		//// NIVEL 5
		if(PlayerPrefs.GetInt("nivel")==5) {
		trofeosAdar 		= 3;
		diamantesAdar		= 0;
		escena4. 			SetActive(true);
		nombreArea 			=area + "1";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       500;
		bonusX 				=       0;
		reward 				=       850;
			}
		//// NIVEL 6
		if(PlayerPrefs.GetInt("nivel")==6) {
		trofeosAdar 		= 4;
		diamantesAdar		= 1;
		escena5. 			SetActive(true);
		nombreArea 			=area + "1";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       350;
		bonusX 				=       0;
		reward 				=       410;
				}
		//// NIVEL 7
		if(PlayerPrefs.GetInt("nivel")==7) {
		trofeosAdar 		= 6;
		diamantesAdar		= 2;
		escena1. 			SetActive(true);
		nombreArea 			=area + "1";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       3;
		velocidadPresa 		=       35;
		premioPresa 		=       360;
		bonusX 				=       140;
		reward 				=       360;

			// Only level 7 offers the infrared upgrade, priced at 450, and only while the
			// "yaCompro" preference is not 10.
			if(PlayerPrefs.GetInt("yaCompro") !=10) vendoAumentoInfraX =450;

		}
		//// NIVEL 8
			

		
		if(PlayerPrefs.GetInt("nivel")==8) {
		trofeosAdar 		= 5;
		diamantesAdar		= 2;
		escena4. 			SetActive(true);
		nombreArea 			=area + "1";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       350;
		bonusX 				=       0;
		reward 				=       490;
							}

		//// NIVEL 9
			
		if(PlayerPrefs.GetInt("nivel")==9) {
		trofeosAdar 		= 7;
		diamantesAdar		= 0;
		escena2. 			SetActive(true);
		nombreArea 			=area + "1";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       380;
		bonusX 				=       0;
		reward 				=       520;

							}

		//// NIVEL 10
							
		if(PlayerPrefs.GetInt("nivel")==10) {
		trofeosAdar 		= 8;
		diamantesAdar		= 2;
		escena6. 			SetActive(true);
		nombreArea 			=area + "1";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       380;
		bonusX 				=       180;
		reward 				=       380;
							}

		//// NIVEL 11

		if(PlayerPrefs.GetInt("nivel")==11) {
		trofeosAdar 		= 4;
		diamantesAdar		= 0;
		escena2_1. 			SetActive(true);
		nombreArea 			=area + "2";
		tipoPresa 			=       "CIERVO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       150;
		reward 				=       450;
		
								}

		//// NIVEL 12
								
		if(PlayerPrefs.GetInt("nivel")==12) {
		trofeosAdar 		= 5;
		diamantesAdar		= 1;
		escena2_2. 			SetActive(true);
		nombreArea 			=area + "2";

	
		tipoPresa 			=       "CIERVO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       590;
				}

		//// NIVEL 13
		if(PlayerPrefs.GetInt("nivel")==13) {
		trofeosAdar 		= 6;
		diamantesAdar		= 0;
		escena1. 			SetActive(true);
		nombreArea 			=area + "2";

		tipoPresa 			=       "CIERVOorejonYciervo";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       560;
			}

		//// NIVEL 14
		if(PlayerPrefs.GetInt("nivel")==14) {
		trofeosAdar 		= 5;
		diamantesAdar		= 1;
		escena2_3. 			SetActive(true);
		nombreArea 			=area + "2";

		tipoPresa 			=       "JABALI";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       100;
		reward 				=       400;
				}

		//// NIVEL 15
		if(PlayerPrefs.GetInt("nivel")==15) {
		trofeosAdar 		= 6;
		diamantesAdar		= 0;
		escena2. 			SetActive(true);
		nombreArea 			=area + "2";

		tipoPresa 			=       "CIERVOorejonYciervo";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       620;
		
		}

		//// NIVEL 16
		if(PlayerPrefs.GetInt("nivel")==16) {
		trofeosAdar 		= 6;
		diamantesAdar		= 1;
		escena2_4. 			SetActive(true);
		nombreArea 			=area + "2";

		tipoPresa 			=       "OSO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       510;

			}

		//// NIVEL 17
		if(PlayerPrefs.GetInt("nivel")==17) {
		trofeosAdar 		= 7;
		diamantesAdar		= 0;
		escena2_7henry.		SetActive(true);
		                                   // Level 17 reveals the next dialogue panel by itself
		                                   // after 6 s of scaled time, as if the player had
		                                   // pressed advance.
		                                   StartCoroutine(avanzaDialogoYA(6));
		nombreArea 			=area + "2";

		tipoPresa 			=       "CIERVOorejon";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       500;

					}

		//// NIVEL 18
		if(PlayerPrefs.GetInt("nivel")==18) {
		trofeosAdar 		= 4;
		diamantesAdar		= 1;
		escena2_8. 			SetActive(true);
		nombreArea 			=area + "2";

		tipoPresa 			=       "JABALI";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       200;
		reward 				=       400;

					}

		//// NIVEL 19
		if(PlayerPrefs.GetInt("nivel")==19) {
		trofeosAdar 		= 5;
		diamantesAdar		= 0;
		escena2_9. 			SetActive(true);
		nombreArea 			=area + "2";

		tipoPresa 			=       "CIERVOorejonYciervo";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       500;

							}

		//// NIVEL 20
		if(PlayerPrefs.GetInt("nivel")==20) {
		trofeosAdar 		= 3;
		diamantesAdar		= 1;
		escena2_10. 		SetActive(true);
		nombreArea 			=area + "2";

		tipoPresa 			=       "OSO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       480;

							}


//// NIVEL 21
		if(PlayerPrefs.GetInt("nivel")==21) {
		trofeosAdar 		= 5;
		diamantesAdar		= 0;
		escena3_1. 			SetActive(true);
		nombreArea 			=area + "3";
		
		tipoPresa 			=       "CIERVO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       140;
		reward 				=       350;

							}

//// NIVEL 22
		if(PlayerPrefs.GetInt("nivel")==22) {
		trofeosAdar 		= 6;
		diamantesAdar		= 1;
		escena3_2. 			SetActive(true);
		nombreArea 			=area + "3";
		
		tipoPresa 			=       "JABALI";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				= 		120;
		reward 				=       250;

							}

//// NIVEL 23
		if(PlayerPrefs.GetInt("nivel")==23) {
		trofeosAdar 		= 6;
		diamantesAdar		= 0;
		escena3_3. 			SetActive(true);
		nombreArea 			=area + "3";
		
		tipoPresa 			=       "CIERVOorejonYciervo";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       450;

							}

//// NIVEL 24
		if(PlayerPrefs.GetInt("nivel")==24) {
		trofeosAdar 		= 3;
		diamantesAdar		= 1;
		escena3_4. 			SetActive(true);
		nombreArea 			=area + "3";
		
		tipoPresa 			=       "CIERVOorejonYciervo";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       470;

							}

//// NIVEL 25
		if(PlayerPrefs.GetInt("nivel")==25) {
		trofeosAdar 		= 4;
		diamantesAdar		= 0;
		escena3_5. 			SetActive(true);
		nombreArea 			=area + "3";
		
		tipoPresa 			=       "CIERVOorejonYciervo";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       3;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       550;

							}

//// NIVEL 26
		if(PlayerPrefs.GetInt("nivel")==26) {
		trofeosAdar 		= 5;
		diamantesAdar		= 1;
		escena3_6. 			SetActive(true);
		nombreArea 			=area + "3";
		
		tipoPresa 			=       "OSO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       500;

							}

//// NIVEL 27
		if(PlayerPrefs.GetInt("nivel")==27) {
		trofeosAdar 		= 6;
		diamantesAdar		= 1;
		escena3_1. 			SetActive(true);
		nombreArea 			=area + "3";
		
		tipoPresa 			=       "CIERVO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       140;
		reward 				=       350;

							}

//// NIVEL 28
		if(PlayerPrefs.GetInt("nivel")==28) {
		trofeosAdar 		= 2;
		diamantesAdar		= 0;
		escena3_3. 			SetActive(true);
		nombreArea 			=area + "3";
		
		tipoPresa 			=       "CIERVO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       140;
		reward 				=       600;

							}

//// NIVEL 29
		if(PlayerPrefs.GetInt("nivel")==29) {
		trofeosAdar 		= 5;
		diamantesAdar		= 1;
		escena3_9. 			SetActive(true);
		nombreArea 			=area + "3";
		
		tipoPresa 			=       "CIERVO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       640;

							}

//// NIVEL 30
		if(PlayerPrefs.GetInt("nivel")==30) {
		trofeosAdar 		= 5;
		diamantesAdar		= 0;
		escena4_1. 			SetActive(true);
		nombreArea 			=area + "3";
		
		tipoPresa 			=       "OSO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       3;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       1000;

							}

//// NIVEL 31
		if(PlayerPrefs.GetInt("nivel")==31) {
		trofeosAdar 		= 4;
		diamantesAdar		= 0;
		escena4_2. 			SetActive(true);
		nombreArea 			=area + "4";
		
		tipoPresa 			=       "JABALI";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       860;

							}

//// NIVEL 32
		if(PlayerPrefs.GetInt("nivel")==32) {
		trofeosAdar 		= 5;
		diamantesAdar		= 1;
		escena4_3. 			SetActive(true);
		nombreArea 			=area + "4";
		
		tipoPresa 			=       "CIERVO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       170;
		reward 				=       800;

							}

//// NIVEL 33
		if(PlayerPrefs.GetInt("nivel")==33) {
		trofeosAdar 		= 6;
		diamantesAdar		= 0;
		escena4_4. 			SetActive(true);
		nombreArea 			=area + "4";
		
		tipoPresa 			=       "JABALI";
		// The name is built from localized words, giving for example "1x " + boar + " " + and + "
		// 1x " + oldDeer, instead of using the mission text.
		nombrePresa 		=       "1x "+boar+" "+and+" 1x "+oldDeer;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       1190;

							}
		// A second copy of level 33: the block above takes the level, so this one no longer
		// shows its scene too or overwrites the trophies.
		else if(PlayerPrefs.GetInt("nivel")==33) {
		trofeosAdar 		= 3;
		diamantesAdar		= 1;
		escena4_5. 			SetActive(true);
		nombreArea 			=area + "4";
		
		tipoPresa 			=       "JABALI";
		nombrePresa 		=       "1x "+boar+" "+and+" 1x "+oldDeer;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       1190;

}

//// NIVEL 34
		if(PlayerPrefs.GetInt("nivel")==34) {
		trofeosAdar 		= 3;
		diamantesAdar		= 0;
		escena4_1. 			SetActive(true);
		nombreArea 			=area + "4";
		
		tipoPresa 			=       "CIERVO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       1000;
		reward 				=       2500;

}




//// NIVEL 35
		if(PlayerPrefs.GetInt("nivel")==35) {
		trofeosAdar 		= 2;
		diamantesAdar		= 1;
		escena4_2. 			SetActive(true);
		nombreArea 			=area + "4";
		
		tipoPresa 			=       "OSO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       1000;
		reward 				=       2500;

}

//// NIVEL 36
		if(PlayerPrefs.GetInt("nivel")==36) {
		trofeosAdar 		= 4;
		diamantesAdar		= 0;
		escena4_3. 			SetActive(true);
		nombreArea 			=area + "4";
		
		tipoPresa 			=       "CIERVO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       3;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       3500;

}


//// NIVEL 37
		if(PlayerPrefs.GetInt("nivel")==37) {
		trofeosAdar 		= 5;
		diamantesAdar		= 1;
		escena4_4. 			SetActive(true);
		nombreArea 			=area + "4";
		
		tipoPresa 			=       "CIERVOorejonYciervo";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       2000;
		reward 				=       1000;

}



//// NIVEL 38
		if(PlayerPrefs.GetInt("nivel")==38) {
		trofeosAdar 		= 4;
		diamantesAdar		= 0;
		escena4_5. 			SetActive(true);
		nombreArea 			=area + "4";
		
		tipoPresa 			=       "JABALI";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       3;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       3400;

}



//// NIVEL 39
		if(PlayerPrefs.GetInt("nivel")==39) {
		trofeosAdar 		= 4;
		diamantesAdar		= 1;
		escena4_1. 			SetActive(true);
		nombreArea 			=area + "4";
		
		tipoPresa 			=       "CIERVO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       3;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       3000;

}



//// NIVEL 40
		if(PlayerPrefs.GetInt("nivel")==40) {
		trofeosAdar 		= 5;
		diamantesAdar		= 5;
		escena4_2. 			SetActive(true);
		nombreArea 			=area + "4";
		
		tipoPresa 			=       "OSO";
		nombrePresa 		=       MANAGER_DATOS.misionJugador_texto;
		cantidadPresas 		=       4;
		velocidadPresa 		=       35;
		premioPresa 		=       250;
		bonusX 				=       0;
		reward 				=       5000;

}



			//*********************************************************************************
}
	else {
					//MISIONES ESPECIALES
		if(MANAGER_DATOS.nivEspArea<=10) {
		// Special missions pick their tier from nivEspArea in steps of 10. For example, 25 falls
		// in the third range: area + "3", 3 prey and a reward of 250. Values of 10 or less,
		// including 0 and negatives, take the first tier, and values above 40 match no tier.
		nombreArea 			= area + "1";
		escenaEspecial1.	SetActive(true);
		
		cantidadPresas 		=       1;
		velocidadPresa 		=       35;
		premioPresa 		=       0;
		bonusX 				=       0;
		reward 				=       50;

		}
		if(MANAGER_DATOS.nivEspArea>10 && MANAGER_DATOS.nivEspArea<=20) {
		nombreArea 			= area + "2";
		escenaEspecial1.	SetActive(true);
		cantidadPresas 		=       2;
		velocidadPresa 		=       35;
		premioPresa 		=       0;
		bonusX 				=       0;
		reward 				=       150;

		}
		if(MANAGER_DATOS.nivEspArea>20 && MANAGER_DATOS.nivEspArea<=30) {
		nombreArea 			= area + "3";
		escenaEspecial1.	SetActive(true);
		cantidadPresas 		=       3;
		velocidadPresa 		=       35;
		premioPresa 		=       0;
		bonusX 				=       0;
		reward 				=       250;

		}
		if(MANAGER_DATOS.nivEspArea>30 && MANAGER_DATOS.nivEspArea<=40) {
		nombreArea 			= area + "4";
		escenaEspecial1.	SetActive(true);
		
		cantidadPresas 		=       4;
		velocidadPresa 		=       35;
		premioPresa 		=       0;
		bonusX 				=       0;
		reward 				=       450;

		}
		// textoDinero is only written on the special-mission path; for normal levels the label
		// keeps whatever text it had.
		textoDinero.text =	reward.ToString();


}

		//********************************************************************************
		//****** SETEO RECOMPENSA SEGUN EL BONUS POR EL CUAL LO CONSIGUIO
		if(BonusPor 	== "disparoCorazon") { MuestroBonusPor 	= heart;  hayBonusXdisparo = true;PlayerPrefs.SetInt("bonusDeNivel",bonusX);
				PlayerPrefs.SetInt("recompensaDeNivel",reward); } 
		// Each shot bonus stores both bonusX and reward in PlayerPrefs and turns on the bonus
		// panel through hayBonusXdisparo.
		if(BonusPor 	== "disparoPulmon") 	{  MuestroBonusPor 	= lung; hayBonusXdisparo = true;  PlayerPrefs.SetInt("bonusDeNivel",bonusX);
				PlayerPrefs.SetInt("recompensaDeNivel",reward);} 
		if(BonusPor 	== "disparoCerebro") 	{  MuestroBonusPor 	= brain; hayBonusXdisparo = true;  PlayerPrefs.SetInt("bonusDeNivel",bonusX);
				PlayerPrefs.SetInt("recompensaDeNivel",reward);} 
		// With no shot bonus, the reward is still stored but "bonusDeNivel" is forced to 0, so a
		// value left by an earlier level is cleared.
		if(BonusPor 	== "X") {  hayBonusXdisparo = false;PlayerPrefs.SetInt("recompensaDeNivel",reward);PlayerPrefs.SetInt("bonusDeNivel",0);}
		// A static handoff, so the chosen bonus string is readable from outside this object.
		indestructible.bonusSiDisparoAl = BonusPor;
		//********************************************************************************
		
	}




	/// <summary>
	/// Advances every frame-driven effect: the dialogue shortcut, the glow phase, the slide-in and
	/// slide-out offsets and the danger scaler. It also handles the Escape exit.
	/// </summary>
	public virtual void Update () {

// Pressing Q advances the dialogue exactly like the on-screen button does.
if(Input.GetKeyDown(KeyCode.Q)) avanzarEnElDialogo();

// Fires once, when the third panel is shown. Clearing unaVez88 stops it from setting the static
// flag again on later frames while estadoDialogo stays at 3.
if(estadoDialogo ==3 && unaVez88) {
	unaVez88 = false;
	animacionEscenaEspecial.matarMensajero = true;
}


// For example, after about 0.785 s contadorLuz is about 1.57, the sine is about 1 and the glow is
// fully transparent.
contadorLuz 	+= (2 	)	 * Time.deltaTime;																	if(contadorLuz > 120) contadorLuz 		= 0 ;
alphaEfectoBoton 		= Mathf.Sin(contadorLuz) ;

// Sawtooth from 0 to 1 that restarts every 0.5 s.
movedor11 			+= (2 		) * Time.deltaTime;																	if(movedor11 					> 1 		) movedor11 				= 0 ;
// Escape starts the fade to black, switches to "SALIENDO" so the panel slides away, and calls the
// IxviRo banner and exit methods. It then loads "MuestraEscenario" after 0.3 s, which leaves time
// for the roughly 0.2 s fade to finish.
if( Input.GetKeyDown(KeyCode.Escape) ) {  

	StartCoroutine(FadeIn());estado = "SALIENDO"; manejadorSonidosCamara.ganoNivel=true;
	Debug.Log("mande banner para abajo, vuelvo de muestraPresa a menu1 (linea302 menuMuestraPresa)");
	IxviRo.GetInstance().SetBannerPosition(1);
	IxviRo.GetInstance().ExitGame();
	StartCoroutine(salirHaciaMenu()); }


		// Trace: starting at 0 with signo = 1, the value reaches 10 after 0.5 s, is clamped to 10,
		// and signo becomes -1. It then returns to 0 in another 0.5 s, where the direction flips
		// again.
		escaladorDanger += Time.deltaTime * 20 * signo;
		if (escaladorDanger > 10) {
			signo *= -1;
			escaladorDanger = 10;
		}
		if (escaladorDanger < 0) {
			signo *= -1;
			escaladorDanger = 0;
		}




				// peligroso is only ever set to true, never cleared here, so it stays on once the
				// prey type is "OSO".
				if(tipoPresa == "OSO")  	{peligroso=true;																																		}
				if( estado 	== "MENUvisible" && !(movedor                      >= 750)                      )    {   movedor 				+= 2000 * Time.deltaTime;}
				if( estado 	== "SALIENDO")    {   movedorSalida 		+= 2000 * Time.deltaTime;}



	}	
 

 
 
 
	
	public virtual IEnumerator salirHaciaArmeria () {
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("armeria");
	}
	
	
	
	/// <summary>
	/// The 0.3 s wait lets the roughly 0.2 s FadeIn cover the screen first. Normal missions load
	/// "LEVEL" plus the level number (for example "LEVEL12") and log an initialization event.
	/// Special missions pick one of four area scenes by the same ranges as Start, so a value above
	/// 40 loads nothing.
	/// </summary>
	public virtual IEnumerator salirDeMenu () {
		yield return new WaitForSeconds(0.3f);
		if(MANAGER_DATOS.Mision_selec_EsEspecial==false) {
			Application.LoadLevel("LEVEL"+PlayerPrefs.GetInt("nivel"));
			Debug.Log("en menuMuestraPrese   INITIALIZED >> SaveEvent() de boxit");
			IxviRo.GetInstance().SaveEvent("Levels","Initialized",PlayerPrefs.GetInt("nivel").ToString(),1);
		} else {
			if(MANAGER_DATOS.nivEspArea <=10 )  Application.LoadLevel("NIVELsniperVSsniperAREA1");
			if(MANAGER_DATOS.nivEspArea >10 && MANAGER_DATOS.nivEspArea<=20 )  Application.LoadLevel("NIVELsniperVSsniperAREA2");
			if(MANAGER_DATOS.nivEspArea >20 && MANAGER_DATOS.nivEspArea<=30 )  Application.LoadLevel("NIVELsniperVSsniperAREA3");
			if(MANAGER_DATOS.nivEspArea >30 && MANAGER_DATOS.nivEspArea<=40 )  Application.LoadLevel("NIVELsniperVSsniperAREA4");
			}
		}
		
		
		
	public virtual IEnumerator salirHaciaMenu () {
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel("MuestraEscenario");
	}
	
	
		/// <summary>
		/// With lerpFactor = 5, alpha goes from 0 to 1 in about 0.2 s. The loop stops on the first frame at
		/// or above 1, so alpha may end slightly above 1.
		/// </summary>
		public virtual IEnumerator FadeIn() {
		float lerpFactor = 5f;
			while (alpha <1){
				 alpha 		+= Time.deltaTime * lerpFactor; 
				yield return null;
				}
		}
	 
		/// <summary>
		/// The mirror of FadeIn: alpha drops at 5 per second until it reaches 0 or below, so it may
		/// end slightly negative.
		/// </summary>
		public virtual IEnumerator FadeOut() {
		float lerpFactor = 5f;
			while (alpha >0){
				 alpha 		-= Time.deltaTime * lerpFactor; 
				yield return null;
				}
		}
	





	/// <summary>
	/// Chooses a spawn point from posicion (1 to 3) and an object from presa (1 to 8), then
	/// instantiates a copy there. Any other value keeps the previous posicionDeDino or dinosaurio.
	/// For example, (3, 2) places the stegosaurus object at punto2Aparicion.
	/// </summary>
	public virtual void posicionarPresaEn(int presa, int posicion) {
		{
			  int switchValue = posicion;
			if(switchValue == 1) posicionDeDino = punto1Aparicion.transform; else if(switchValue == 2) posicionDeDino = punto2Aparicion.transform; else if(switchValue == 3) posicionDeDino = punto3Aparicion.transform; 
		}



		
		{
			  int switchValue = presa;
			if(switchValue == 1) dinosaurio     = parasaurolophusObject; else if(switchValue == 2) dinosaurio = apatosaurusObject; else if(switchValue == 3) dinosaurio = stegosaurusObject; else if(switchValue == 4) dinosaurio = ankylosaurusObject; else if(switchValue == 5) dinosaurio = triceratopsObject; else if(switchValue == 6) dinosaurio = allosaurusObject; else if(switchValue == 7) dinosaurio = tiranosaurObject; else if(switchValue == 8) dinosaurio = cartelNivelPlata; 
		}
	
	
		

		GameObject dinoTemp	=(GameObject) Instantiate(dinosaurio,posicionDeDino.position,posicionDeDino.rotation);
		// Renaming drops the "(Clone)" suffix that Unity adds to instantiated copies.
		dinoTemp.name="dinosaurio";
		
	}
	
	
	
	/// <summary>
	/// Delays one dialogue step; the wait is in scaled time, so it depends on Start having set
	/// timeScale to 1.
	/// </summary>
	public virtual IEnumerator avanzaDialogoYA(float tiempo) {
	    yield return new WaitForSeconds(tiempo);
		avanzarEnElDialogo();
	}
	
	/// <summary>
	/// Stores the level's trophies and diamonds for the next scene, starts the fade and the
	/// slide-out, and then loads the level after salirDeMenu's 0.3 s wait.
	/// </summary>
	public virtual void presionoGoHunt() {
		StartCoroutine(FadeIn());estado = "SALIENDO"; manejadorSonidosCamara.ganoNivel=true;
		PlayerPrefs.SetInt("trofeosAdar", trofeosAdar);
		PlayerPrefs.SetInt("diamantesAdar", diamantesAdar) ;

		Debug.Log("METO enterGame() "+ "ESTOY ENTRANDO A NIVEL (linea 166 menuMuestraPresa)");
		StartCoroutine(salirDeMenu());
	}

	
	/// <summary>
	/// Example with cantidadDeDialogos = 3: the first three calls reveal panels 1, 2 and 3, and the
	/// third also swaps the advance button for Play. Later calls take the else branch and keep the
	/// swap, while estadoDialogo keeps counting past the number of panels.
	/// </summary>
	public virtual void avanzarEnElDialogo() {
		manejadorSonidosCamara.ganoNivel 			= true;
		estadoDialogo 					= estadoDialogo+1;
		if(estadoDialogo <= cantidadDeDialogos) {
														if(estadoDialogo 	== 1) dialogo1.SetActive	(true);
														if(estadoDialogo 	== 2) dialogo2.SetActive	(true);
														if(estadoDialogo 	== 3) dialogo3.SetActive	(true);
														if(estadoDialogo 	== 4) dialogo4.SetActive	(true);
														if(estadoDialogo 	== 5) dialogo5.SetActive	(true);
														if(estadoDialogo 	== 6) dialogo6.SetActive	(true);

														if(estadoDialogo	== cantidadDeDialogos) {	botonAvanzar.SetActive(false);
																										botonPlay.SetActive	 (true);					};	}
		else {
														botonAvanzar.SetActive(false);
														botonPlay.SetActive	 (true);


		}



	}
	
	/// <summary>
	/// Reveals every used panel at once without changing estadoDialogo, so the one-shot check in
	/// Update at estadoDialogo 3 is not triggered by this path.
	/// </summary>
	public virtual void mostrarTodoElDialogo() {
		manejadorSonidosCamara.ganoNivel 			= true;
		if(cantidadDeDialogos >= 1) dialogo1.SetActive(true);
		if(cantidadDeDialogos >= 2) dialogo2.SetActive(true);
		if(cantidadDeDialogos >= 3) dialogo3.SetActive(true);
		if(cantidadDeDialogos >= 4) dialogo4.SetActive(true);
		if(cantidadDeDialogos >= 5) dialogo5.SetActive(true);
		if(cantidadDeDialogos >= 6) dialogo6.SetActive(true);

						botonAvanzar.SetActive(false);
						botonPlay.SetActive	 (true);
	}
		
	/// <summary>
	/// The count ends at the highest slot whose text is not "-", with 1 as the floor even when
	/// every slot is "-". For example, text in slots 1 to 3 and "-" in slots 4 to 6 gives 3. A "-"
	/// in slot 2 followed by text in slot 3 still gives 3.
	/// </summary>
	public  virtual void asignarTextoAdialogos() {
		cantidadDeDialogos =1;
		
	
			if(dialogo1_string !="-") 	{ texto_dialog1.text = dialogo1_string; cantidadDeDialogos = 1;}
			if(dialogo2_string !="-") 	{ texto_dialog2.text = dialogo2_string; cantidadDeDialogos = 2;}
			if(dialogo3_string !="-") 	{ texto_dialog3.text = dialogo3_string; cantidadDeDialogos = 3;}
			if(dialogo4_string !="-") 	{ texto_dialog4.text = dialogo4_string; cantidadDeDialogos = 4;}
			if(dialogo5_string !="-") 	{ texto_dialog5.text = dialogo5_string; cantidadDeDialogos = 5;}
			if(dialogo6_string !="-") 	{ texto_dialog6.text = dialogo6_string; cantidadDeDialogos = 6;}

	}
	
	
	/// <summary>
	/// Unlike salirHaciaArmeria, this loads "armeria" at once, without a delay.
	/// </summary>
	public virtual void irArmeria() {
		StartCoroutine(FadeIn());estado = "SALIENDO"; manejadorSonidosCamara.ganoNivel=true;
		Debug.Log("mande banner para abajo, vuelvo de muestraPresa a menu1 (linea302 menuMuestraPresa)");
		IxviRo.GetInstance().SetBannerPosition(1);
		IxviRo.GetInstance().ExitGame();
		Application.LoadLevel("armeria");
	}
	
	
	/// <summary>
	/// Stores the sniper choice, so the banner check in Start stays off for this weapon on later
	/// visits.
	/// </summary>
	public virtual void seleccionaSniper() {
		PlayerPrefs.SetString("armaSeleccionada", "sniper");
		manejadorSonidosCamara.ganoNivel = true;
		cartelSniper.SetActive(false);
	}
	
}
