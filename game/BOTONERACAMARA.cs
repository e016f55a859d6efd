/*
 * Draws and handles the in-level touch HUD for the player's weapon: movement buttons, aim toggle,
 * fire button with reload bar, scope reticle and zoom slider, infrared toggle, binoculars and prey
 * distance. Start reads the selected weapon and options from PlayerPrefs, maps them to armaNumero,
 * the active model and a shot cooldown, and resets the static state that OnGUI and Update share.
 * OnGUI, laid out in a 1279x800 reference space, changes state only by writing the string estado
 * and by raising flags on other components. Update turns that state into camera field of view,
 * footstep sounds, recoil, infrared drain and the reload bar, and it can also fire from a second
 * touch. Coroutines add the short delays for entering the scope, recoil, cooldown and the death
 * sequence after an enemy bullet hits.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class BOTONERACAMARA: MonoBehaviour{
	
	
	/// <summary>
	/// Skin set as GUI.skin at the start of every OnGUI pass, and restored after the infrared label
	/// briefly switches to menuLetraChica.
	/// </summary>
	public GUISkin menuSkin;
	
	/// <summary>
	/// Size of the outer GUILayout area holding every control, in 1279x800 reference units because
	/// GUI.matrix scales everything drawn inside it.
	/// </summary>
	public float areaWidth ;
	public float areaHeight ;
	
	/// <summary>
	/// Static switch read by OnGUI: when true the reticle, zoom label and slider, infrared panel,
	/// binocular overlay and distance label are skipped while the buttons still work. Start sets it
	/// back to false.
	/// </summary>
	public static bool hayCanvasReemplazo;
	
	/// <summary>
	/// Inspector flag that must be true, together with a non-negative infrared budget, for the
	/// infrared panel to appear while aiming with a scoped weapon.
	/// </summary>
	public bool mostrarInfrarrojo;
	
	/// <summary>
	/// Smaller-text skin used only for the infrared label; Start replaces the inspector value with
	/// the one held by indestructible.
	/// </summary>
	public GUISkin menuLetraChica;
	
	/// <summary>
	/// Static counter lowered by 10 on every shot, from either the fire button or the touch path;
	/// nothing in this class raises it.
	/// </summary>
	public static int ruidoHastaEscapar ;
	/// <summary>
	/// Mirror of estado == "apuntando", refreshed at the top of each Update so other code can read
	/// the aiming state without comparing strings.
	/// </summary>
	public static bool estoyApuntando;
	public bool mostrarDistanciaPresa;
	public static bool infrarrojoPuesto;
	public bool unaVez88;
	/// <summary>
	/// Amount subtracted from vidasYpuntos.tiempoHastaPerder for every shot, whether fired by
	/// button or by touch.
	/// </summary>
	public int tiempoQpierdeJugadorDisparo;
	/// <summary>
	/// Button textures from the inspector; Start overwrites most of them, this one included, with
	/// indestructible.imagenTransparente.
	/// </summary>
	public Texture botonDerecho;
	public Texture marcoBlanco;
	public Texture botonIzqierdo ;
	public Texture botonMira;
	public Texture botonDisparo;
	public Texture botDeshab;
	public Texture barraDeCarga;
	public Texture miraLejos;
	public Texture binocularText;
	public Texture botBinoculares;
	/// <summary>
	/// Static state string that drives the whole HUD: "normal", "apuntando" or "usandoBinoculares".
	/// Only these three values are written here, and Update reads it to set the camera field of
	/// view.
	/// </summary>
	public static string estado;
	/// <summary>
	/// Full-screen reticles for scoped weapons: mira for weapon 1, mira2 for 5 and 9, mira3 for 6
	/// and 8 (tinted green for 8), mira5 for 7.
	/// </summary>
	public Texture mira;
	public Texture mira2;
	public Texture mira3;
	public Texture mira4;
	public Texture mira5;
	/// <summary>
	/// Static field of view used while aiming; Start sets it to 40, the zoom slider edits it and
	/// Update copies it to the camera every frame. A smaller value gives a narrower, more magnified
	/// view.
	/// </summary>
	public static float scrollZoom;
	/// <summary>
	/// Static weapon index 1 to 11 chosen in Start from the armaSeleccionada preference; OnGUI has
	/// one branch per value.
	/// </summary>
	public static int armaNumero;
	/// <summary>
	/// Camera whose fieldOfView this script sets: 20 for binoculars, 60 in normal state and
	/// scrollZoom while aiming.
	/// </summary>
	public GameObject camara;
	public float distancia;
	public float pape;
	/// <summary>
	/// Static gate on firing: cleared by each shot, set again by habilitoDisparo after
	/// tiempoEntreDisparos, and checked by both the fire button and the touch path so the two share
	/// one cooldown.
	/// </summary>
	public static bool botonDispHabilitado;
	/// <summary>
	/// Seconds elapsed in the current cooldown, grown in Update and drawn as a bar barraFloat*80
	/// units wide in place of the fire button.
	/// </summary>
	public float barraFloat;
	/// <summary>
	/// Cooldown in seconds between shots, set per weapon in Start (0.5 to 2); used both by
	/// habilitoDisparo and to wrap barraFloat.
	/// </summary>
	public float tiempoEntreDisparos ;
	/// <summary>
	/// Object switched on while a scoped weapon is zoomed in and off again when leaving the scope.
	/// </summary>
	public GameObject destelladorParaMiras;
	/// <summary>
	/// The weapon model in use, picked in Start from the fields below; it is hidden while aiming or
	/// using binoculars and shown again on return.
	/// </summary>
	public GameObject arma;
	public GameObject sniper;
	public GameObject carabina;
	public GameObject ametralladoraM16;
	/// <summary>
	/// Separate aiming models shown instead of arma by the non-scoped weapons: carabinaApuntando
	/// for 2, ametralladraApuntando for 4, rifleClasicoApuntando for 10, rifleModerno1Apuntando for
	/// 11 and rifleApuntando for 3.
	/// </summary>
	public GameObject carabinaApuntando;
	public GameObject ametralladraApuntando;
	public GameObject ametralladoraConMira;
	public GameObject rifleClasicoApuntando;
	public GameObject sniper2;
	public GameObject sniper3;
	public GameObject sniper4;
	public GameObject sniper5;
	public GameObject sniper6;
	public GameObject rifleClasico;
	public GameObject rifleModerno1;
	public GameObject rifleModerno1Apuntando;
	public GameObject rifle;
	/// <summary>
	/// Set true by the movement buttons of weapons 2, 3, 4, 10 and 11; this class never sets it
	/// back to false.
	/// </summary>
	public bool deformar;
	public float deformaMira;
	public bool presaDetectada;
	public GameObject rifleApuntando;
	Rect rectBotonDerech;
	Vector2 mouse;
	public float distanciaPresa;
	public bool carabinaEstaApuntando;
	public bool rifleEstaApuntando;
	public bool binocularesComprados;
	/// <summary>
	/// One-shot flag set by efectoDisparoPatea 0.1 s after a shot; Update consumes it and sets
	/// aPatea.fuerzaPatada to 5.
	/// </summary>
	public bool  patear;


	/// <summary>
	/// Static accumulator of time spent holding a move control; Update plays a footstep and resets
	/// it once it reaches 0.5 s. Start seeds it with 0.4, so the first step sounds after 0.1 s of
	/// movement.
	/// </summary>
	public static float tiempoHastRuidoPaso;
	public float comienzoZonaBotonX;
	public float comienzoZonaBotonY;
	/// <summary>
	/// True while the player has switched infrared on. desactivarInfrarrojo requests the switch
	/// sound only when this is still true, so callers choose whether a sound plays by clearing it
	/// before or after the call.
	/// </summary>
	public bool infrarrojoActivado;
	public float anchoPantalla;


	public Texture botonInfrarrojo;

	/// <summary>
	/// Static remaining infrared time in seconds; starts at tiempoInfrarrojoPermi, drains only
	/// while achicarBarraInfra is set, and in this class is refilled only by Start, so it acts as
	/// one budget for the whole scene. Once below 0 the infrared panel is no longer drawn.
	/// </summary>
	public static float barraInfrarrojo;

	/// <summary>
	/// Static flag telling Update to drain barraInfrarrojo; set by activarInfrarrojo, cleared by
	/// desactivarInfrarrojo and when the budget runs out.
	/// </summary>
	public static bool achicarBarraInfra;

	/// <summary>
	/// Infrared budget in seconds read from the tiempoDeInfrarrojo preference (5 when unset); also
	/// the full-scale value of the infrared bar.
	/// </summary>
	public float tiempoInfrarrojoPermi;

	public  Texture fondoBarraZoom;

	/// <summary>
	/// Localized infrared label text, fetched once in Start.
	/// </summary>
	public string infrared;

	public   Texture fondoEnrejado;

	/// <summary>
	/// Static flag that hides every control in OnGUI; set when an enemy bullet hits and cleared in
	/// Start.
	/// </summary>
	public static bool ocultarBotonera;



	/// <summary>
	/// Runs for every GUI event, so all input here comes from GUI.Button and RepeatButton results.
	/// Controls are drawn only when the HUD is not hidden and the level is neither won, lost nor
	/// showing the exit sign; inside that, the binocular block runs first, then the one weapon
	/// branch selected by armaNumero, then the prey distance label.
	/// </summary>
	public virtual void  OnGUI (){
		
		// Scale factors from the reference layout to the real screen. Example: 1920x1080 gives
		// ratioX of about 1.501 and ratioY 1.35, so the fire button at (1050,600) lands near
		// (1576,810) pixels. The axes scale independently, so other aspect ratios stretch the HUD.
		float ratioX = Screen.width / 1279.0f;
		float ratioY = Screen.height / 800.0f;
		
		// From here on every Rect is in reference units; without this matrix the controls would
		// sit at their raw pixel positions on every screen size.
		GUI.matrix= Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(ratioX, ratioY, 1));
		GUI.skin = menuSkin;
		
		
		// Screen.width*0f is always 0, so the area starts at a small negative offset: with ratioX
		// 1.5, x is -0.75, which the matrix then scales again.
		float x = Screen.width*0f-ratioX*0.5f;
		float y = Screen.height*0f-ratioY*0.05f;
		
		// Every control below lives inside this area. It is closed by the EndArea at the end of
		// the method, which sits outside the visibility check so the begin and end calls always
		// pair up.
		GUILayout.BeginArea(new Rect(x, y, areaWidth , areaHeight));//inicia área donde van los botones



		if(!ocultarBotonera && !vidasYpuntos.ganoNivel && !vidasYpuntos.perdioNivel && ! vidasYpuntos.cartelSalir){

		// Binocular button, offered only in normal state and only if bought. It hides the weapon
		// and sets field of view 20; Update does not touch the field of view in the
		// "usandoBinoculares" state, so 20 holds until the player leaves.
		if(estado=="normal" && binocularesComprados==true)
			
			if(GUI.Button(new Rect (1100,40,250,250),botBinoculares,GUIStyle.none))
		{	
			
			arma.SetActiveRecursively(false);
			// Raises the same sound flag used for weapon changes, for the binocular switch.
			manejadorSonidosCamara.huboCargaArma=true;
			estado="usandoBinoculares";
			
			camara.GetComponent<Camera>().fieldOfView = 20;
			
		}
		// While in binoculars the overlay is drawn first, and a button at the same spot switches
		// back.
		if(estado=="usandoBinoculares" && !vidasYpuntos.perdioNivel && !vidasYpuntos.ganoNivel)
		{
			if(!hayCanvasReemplazo)
				GUI.DrawTexture(new Rect(0,0,1282,800),binocularText);

			if(GUI.Button(new Rect (1100,40,250,250),botBinoculares,GUIStyle.none))
			{
			
				arma.SetActiveRecursively(true);
				// The 0 written here lasts only until the next Update, which sees "normal" and
				// sets the field of view to 60.
				camara.GetComponent<Camera>().fieldOfView = 0;
				 
				manejadorSonidosCamara.huboCargaArma=true;
				estado="normal";
			
			}

		}

		//---------------------------------------------------izquierda -----------------derecha-----------apuntar------

		//------------------------------------------------------------------------------------------------------------------------$//--------SNIPER---------
		if(armaNumero==1)
		{
			
			
			// Weapon 1 (sniper). Unlike the other branches, its left button is 500x250 and its
			// right 250x250, and its movement also feeds the footstep timer.
			if(estado=="normal")
			{
				// RepeatButton reports true for as long as it is held, so every GUI pass in which
				// it reports held adds 0.2 to efectoCamaraCamina.x and Time.deltaTime to the
				// footstep timer.
				if(GUI.RepeatButton(new Rect (30,350,500,250),botonIzqierdo,GUIStyle.none))
			
			
			{
				
				
				efectoArmaAlCaminar.rotarArma=true;
				movedorLadosJugador.moverIzquierda=true;
				efectoCamaraCamina.x+=0.2f;
				tiempoHastRuidoPaso+=Time.deltaTime;
				
			}
				
				if(GUI.RepeatButton(new Rect (1150,350,250,250),botonDerecho,GUIStyle.none))
			
			{
					
					
					efectoArmaAlCaminar.rotarArma=true;
					movedorLadosJugador.moverDerecha=true;
					efectoCamaraCamina.x+=0.2f;
					tiempoHastRuidoPaso+=Time.deltaTime;
					
				}
				
				
				
				// Entering the scope is delayed: cambioAmira hides the model and sets estado to
				// "apuntando" 0.1 s later, while the scope flash object and the aim effect start
				// at once.
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					StartCoroutine(cambioAmira());
					destelladorParaMiras.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					efectoArmaaMira.cambiaron=true;
					
				}//cierra if sniper
				
			}//cierra normal
			
			
			
			//---------------apuntando-------------------------
			
			if(estado=="apuntando")
			{
				// Reticle and zoom readout; the label shows the raw field-of-view value, so
				// scrollZoom 40 reads "40.0x".
				if(!hayCanvasReemplazo)
				{
					
					GUI.DrawTexture(new Rect (0,0,1282,800),mira);
					GUI.Label(new Rect(900,330,1280,800),scrollZoom.ToString("F1")+"x");
					
				}

				
				// Leaving the scope. infrarrojoActivado is cleared before desactivarInfrarrojo, so
				// no switch sound plays, and the drain stops, which keeps what is left of the
				// budget for later.
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					infrarrojoActivado=false;
					desactivarInfrarrojo();
					destelladorParaMiras.SetActiveRecursively(false);
					arma.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					estado="normal";
				}//cierra normal
				
				// During the cooldown the fire button is replaced by a load bar; with
				// tiempoEntreDisparos 2 the bar grows from 0 to about 160 units wide.
				if(botonDispHabilitado)
				{
					
					// One shot: recoil is scheduled, then the scope flash, the timer and noise
					// penalties, and the shot flags for every animal type. Firing is then locked
					// before the fire and sound flags are raised and the cooldown coroutine
					// starts. This branch uses the scope variants destellarSniper and
					// dispararSniper.
					if(GUI.Button(new Rect (1050,600,150,150),botonDisparo,GUIStyle.none))
						
						
					{
						
						StartCoroutine(efectoDisparoPatea());
						destellador.destellarSniper=true;
						vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
								ruidoHastaEscapar-=10;
								manejadorJabali.huboDisparo2=true;
								manejadorCiervo.huboDisparo=true;
								manejadorCiervoOrejon.huboDisparo1=true;
								apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
								
								// Cleared before the cooldown coroutine starts, so neither this
								// button nor a touch in Update can fire again until
								// habilitoDisparo sets it back.
								botonDispHabilitado=false;
								disparadorJugador.dispararSniper=true;
								manejadorSonidosCamara.huboDisparo=true;
								
								StartCoroutine(habilitoDisparo());
								
					}//cierra sniper
				}
				else
					GUI.DrawTexture(new Rect (950,750,barraFloat*80,10),barraDeCarga);
				
				
				// Zoom slider: a vertical scrollbar with thumb size 10 on a 25 to 60 track, whose
				// value is written straight back into scrollZoom; Update then applies it as the
				// field of view.
				if(!hayCanvasReemplazo)
				{
					GUI.DrawTexture(new Rect(1122,77,210,600),fondoBarraZoom);
					scrollZoom=GUI.VerticalScrollbar(new Rect(1200,100,40,500),scrollZoom,10,25,60);
				}


//     INFRARROJO 

					if(!hayCanvasReemplazo)
					if(mostrarInfrarrojo)
					if( barraInfrarrojo>=0)
				{
					// Infrared panel, drawn only with no canvas replacement, mostrarInfrarrojo on
					// and a budget of 0 or more; once the budget goes negative the panel, and with
					// it the toggle, disappears.
					GUI.color=Color.white;
							// Nested area: the background, bar, label and button below are placed
							// relative to (50,50) inside the outer area, and the matching EndArea
							// must run before the outer area closes.
							GUILayout.BeginArea(new Rect(50, 50, 300 , 160));//inicia área del infrarrojo
							GUI.DrawTexture(new Rect(-10 , -100 , 200,200),fondoEnrejado);
					GUI.color=Color.white;
							// Bar width scales the remaining budget to 127 units: with
							// tiempoInfrarrojoPermi 5 and 2.5 s left, the width is (127/5)*2.5 =
							// 63.5.
							GUI.DrawTexture(new Rect(20 , 4 , (127/tiempoInfrarrojoPermi)*barraInfrarrojo,10),barraDeCarga);
							GUI.color=Color.white;
								GUI.color=Color.white;
							// Skin switched only for the label and restored to menuSkin right
							// after, so the toggle below keeps the normal skin.
							GUI.skin = menuLetraChica;
							
							GUI.Label(new Rect(5,60,150,75),infrared);
							GUI.skin=menuSkin;
					GUI.color=Color.white;
							// The toggle sits at x 70 when on and x 27 when off. Here
							// desactivarInfrarrojo runs while infrarrojoActivado is still true, so
							// the switch sound plays, unlike when leaving the scope.
							if(infrarrojoActivado)
							{
								if(GUI.Button(new Rect (70,10,80,50),botonInfrarrojo,GUIStyle.none))
								{
										desactivarInfrarrojo();
										infrarrojoActivado=false;
									
								}
							}//cierra si el infrarrojo está activado
							else
								if(GUI.Button(new Rect (27,10,80,50),botonInfrarrojo,GUIStyle.none))
							{
								// activarInfrarrojo starts the drain and the visual and light
								// effects; the flag set next moves the button to its on position
								// on the next GUI pass.
								activarInfrarrojo();
								infrarrojoActivado=true;
								
							}//cierra boton infrarrojo
							
							GUILayout.EndArea();//fin área infrarrojo
				}//cierra si se pone infarrayos x
				
				
				
			}//cierra  esta apuntando
			
		}//cierra sniper
		
		//-------------------------------------------------------------------------------------------------$//-------CARABINA---------
		if(armaNumero==2)
		{
			
			
			// Weapon 2 (carabina). This and the other non-scoped branches (3, 4, 10, 11) enter
			// aiming at once: they hide arma, show a separate aiming model, ask
			// manejadorCamaraConTouch to turn off the general camera and trigger a fade. They draw
			// no reticle, zoom slider or infrared panel, and their movement also sets deformar.
			if(estado=="normal")
			{
				if(GUI.RepeatButton(new Rect (30,350,100,100),botonIzqierdo,GUIStyle.none))
					{
				
						deformar=true;
						efectoArmaAlCaminar.rotarArma=true;
						movedorLadosJugador.moverIzquierda=true;
						efectoCamaraCamina.x+=0.2f;
				
					}//cierra if
				if(GUI.RepeatButton(new Rect (1150,350,100,100),botonDerecho,GUIStyle.none))
					
					{
						deformar=true;
						
						efectoArmaAlCaminar.rotarArma=true;
				movedorLadosJugador.moverDerecha=true;
				efectoCamaraCamina.x+=0.2f;
				
				}


				
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
				{
					// Camera switch, fade and state change all happen in this same pass, with no
					// coroutine delay as in the scoped weapons.
					manejadorCamaraConTouch.apagarCamaraGeneral=true;
					vidasYpuntos.hacerFadeInFadeOut=true;
					
					estado="apuntando";
					
					arma.SetActiveRecursively(false);
					carabinaApuntando.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					
				}//cierra apuntar
				
			}//cierra normal
			
			//---------------apuntando-------------------------
			
			if(estado=="apuntando")
			{
				// Leaving aim reverses each step of entering it; infrarrojoActivado is cleared
				// before the call for the same silent switch-off as in the scoped branches.
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
				{
					
					manejadorCamaraConTouch.prenderCamaraGeneral=true;
					infrarrojoActivado=false;
					desactivarInfrarrojo();
					vidasYpuntos.hacerFadeInFadeOut=true;
					
					estado="normal";
					manejadorSonidosCamara.huboCargaArma=true;
					
					arma.SetActiveRecursively(true);
					carabinaApuntando.SetActiveRecursively(false);
					
				}//cierra apuntar
				
				// Same shot sequence as weapon 1, but with destellar and disparar instead of the
				// scope variants.
				if(botonDispHabilitado)
				{
					if(GUI.Button(new Rect (1050,600,150,150),botonDisparo,GUIStyle.none))
						
						
					{
						
						StartCoroutine(efectoDisparoPatea());
						destellador.destellar=true;
						vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
								ruidoHastaEscapar-=10;
						manejadorJabali.huboDisparo2=true;
						manejadorCiervo.huboDisparo=true;
								manejadorCiervoOrejon.huboDisparo1=true;
								apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
						
						botonDispHabilitado=false;
								disparadorJugador.disparar=true;
								manejadorSonidosCamara.huboDisparo=true;
						
						StartCoroutine(habilitoDisparo());
						
					}//cierra sniper
				}
				else
					GUI.DrawTexture(new Rect (950,750,barraFloat*80,10),barraDeCarga);
			}//cierra  esta apuntando
			
		}//cierra carabina
		
		//--------------------------------------------------------------------------------------------$//------------RIFLE--------
		if(armaNumero==3)
		{
			
			
			// Weapon 3 (rifle): same flow as weapon 2, with rifleApuntando as the aiming model.
			if(estado=="normal")
			{
				
				if(GUI.RepeatButton(new Rect (30,350,100,100),botonIzqierdo,GUIStyle.none))
					{
					deformar=true;
					efectoArmaAlCaminar.rotarArma=true;
					movedorLadosJugador.moverIzquierda=true;
					efectoCamaraCamina.x+=0.2f;
				}
				if(GUI.RepeatButton(new Rect (1150,350,100,100),botonDerecho,GUIStyle.none))
					
					{
					deformar=true;
					
						efectoArmaAlCaminar.rotarArma=true;
				movedorLadosJugador.moverDerecha=true;
				efectoCamaraCamina.x+=0.2f;
				
			}


				
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
				{
					manejadorCamaraConTouch.apagarCamaraGeneral=true;
					vidasYpuntos.hacerFadeInFadeOut=true;
					
					estado="apuntando";
					arma.SetActiveRecursively(false);
					rifleApuntando.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					
				}//cierra apuntar
				
			}//cierra normal
			
			//---------------apuntando-------------------------
			
			if(estado=="apuntando")
			{
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
				{
					manejadorCamaraConTouch.prenderCamaraGeneral=true;
					infrarrojoActivado=false;
					desactivarInfrarrojo();
					vidasYpuntos.hacerFadeInFadeOut=true;
					
					estado="normal";
					manejadorSonidosCamara.huboCargaArma=true;
					
					arma.SetActiveRecursively(true);
					rifleApuntando.SetActiveRecursively(false);
					
				}//cierra apuntar
				
				if(botonDispHabilitado)
				{
					if(GUI.Button(new Rect (1050,600,150,150),botonDisparo,GUIStyle.none))
						
						
					{
						
						StartCoroutine(efectoDisparoPatea());
						destellador.destellar=true;
						vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
								manejadorJabali.huboDisparo2=true;
						ruidoHastaEscapar-=10;
						manejadorCiervo.huboDisparo=true;
								manejadorCiervoOrejon.huboDisparo1=true;
								apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
						botonDispHabilitado=false;
								disparadorJugador.disparar=true;
								manejadorSonidosCamara.huboDisparo=true;
								StartCoroutine(habilitoDisparo());
						
					}//cierra sniper
				}
				else
					GUI.DrawTexture(new Rect (950,750,barraFloat*80,10),barraDeCarga);
			}//cierra  esta apuntando
			
		}//cierra rifle
		
		//------------------------------------------------$//---------------------AMETRALLADORA M16------------
		
		if(armaNumero==4)
		{
			
			
			// Weapon 4 (ametralladoraM16, preference key sniper4): same flow as weapon 2, with
			// ametralladraApuntando as the aiming model.
			if(estado=="normal")
			{
				
				if(GUI.RepeatButton(new Rect (30,350,100,100),botonIzqierdo,GUIStyle.none))
					{
					
					
					deformar=true;
					efectoArmaAlCaminar.rotarArma=true;
					movedorLadosJugador.moverIzquierda=true;
					efectoCamaraCamina.x+=0.2f;
				}
				if(GUI.RepeatButton(new Rect (1150,350,100,100),botonDerecho,GUIStyle.none))
					
					{
					
					deformar=true;
					
						efectoArmaAlCaminar.rotarArma=true;
				movedorLadosJugador.moverDerecha=true;
				efectoCamaraCamina.x+=0.2f;
				
			}
				
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
				{
					manejadorCamaraConTouch.apagarCamaraGeneral=true;
					vidasYpuntos.hacerFadeInFadeOut=true;
					
					estado="apuntando";
					
					arma.SetActiveRecursively(false);
					ametralladraApuntando.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					
				}//cierra apuntar
				
			}//cierra normal
			
			//---------------apuntando-------------------------
			
			if(estado=="apuntando")
			{
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
				{
					manejadorCamaraConTouch.prenderCamaraGeneral=true;
					infrarrojoActivado=false;
					desactivarInfrarrojo();
					vidasYpuntos.hacerFadeInFadeOut=true;
					
					estado="normal";
					manejadorSonidosCamara.huboCargaArma=true;
					
					arma.SetActiveRecursively(true);
					ametralladraApuntando.SetActiveRecursively(false);
					
				}//cierra apuntar
				
				if(botonDispHabilitado)
				{
					if(GUI.Button(new Rect (1050,600,150,150),botonDisparo,GUIStyle.none))
						
						
					{
						
						StartCoroutine(efectoDisparoPatea());
						destellador.destellar=true;
						vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
								manejadorJabali.huboDisparo2=true;
						ruidoHastaEscapar-=10;
						manejadorCiervo.huboDisparo=true;
								manejadorCiervoOrejon.huboDisparo1=true;
								apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
						botonDispHabilitado=false;
								disparadorJugador.disparar=true;
								manejadorSonidosCamara.huboDisparo=true;
								StartCoroutine(habilitoDisparo());
						
					}//cierra sniper
				}
				else
					GUI.DrawTexture(new Rect (950,750,barraFloat*80,10),barraDeCarga);
			}//cierra  esta apuntando
			
		}//cierra ametralladora m16
		
		//---------------------------------------------AMETRALLADARA CON MIRA-------------------------------------------------------$//---------
		
		if(armaNumero==5)
		{
			
			
			// Weapon 5 (ametralladoraConMira): scoped flow as in weapon 1, with reticle mira2 and
			// 100x100 move buttons that do not feed the footstep timer.
			if(estado=="normal")
			{
				
				if(GUI.RepeatButton(new Rect (30,350,100,100),botonIzqierdo,GUIStyle.none))
					{
					
					efectoArmaAlCaminar.rotarArma=true;
					movedorLadosJugador.moverIzquierda=true;
					efectoCamaraCamina.x+=0.2f;
				}
				if(GUI.RepeatButton(new Rect (1150,350,100,100),botonDerecho,GUIStyle.none))
					
					{
					
						efectoArmaAlCaminar.rotarArma=true;
				movedorLadosJugador.moverDerecha=true;
				efectoCamaraCamina.x+=0.2f;
				
			}
				
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					StartCoroutine(cambioAmira());
					destelladorParaMiras.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					efectoArmaaMira.cambiaron=true;
					
				}//cierra apuntar
				
			}//cierra normal
			
			//---------------apuntando-------------------------
			
			if(estado=="apuntando")
			{
				if(!hayCanvasReemplazo)
				{
					GUI.DrawTexture(new Rect (0,0,1282,800),mira2);
					GUI.Label(new Rect(950,120,1280,800),scrollZoom.ToString("F1")+"x");

					
				}
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					infrarrojoActivado=false;
					desactivarInfrarrojo();
					destelladorParaMiras.SetActiveRecursively(false);
					arma.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					estado="normal";
				}//cierra normal
				
				if(botonDispHabilitado)
				{
					if(GUI.Button(new Rect (1050,600,150,150),botonDisparo,GUIStyle.none))
						
						
					{
						
						StartCoroutine(efectoDisparoPatea());
						destellador.destellarSniper=true;
						vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
								ruidoHastaEscapar-=10;
								manejadorJabali.huboDisparo2=true;
								manejadorCiervo.huboDisparo=true;
								manejadorCiervoOrejon.huboDisparo1=true;
								apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
								
								botonDispHabilitado=false;
								disparadorJugador.dispararSniper=true;
								manejadorSonidosCamara.huboDisparo=true;
								
								StartCoroutine(habilitoDisparo());
								
					}//cierra sniper
				}
				else
					GUI.DrawTexture(new Rect (950,750,barraFloat*80,10),barraDeCarga);
				
				
				if(!hayCanvasReemplazo)
				{
					GUI.DrawTexture(new Rect(1122,77,210,600),fondoBarraZoom);
					scrollZoom=GUI.VerticalScrollbar(new Rect(1200,100,40,500),scrollZoom,10,25,60);
				}


				//     INFRARROJO 
				
				if(mostrarInfrarrojo && !hayCanvasReemplazo)
				if( barraInfrarrojo>=0)
				{
					GUI.color=Color.white;
					GUILayout.BeginArea(new Rect(50, 50, 300 , 160));//inicia área del infrarrojo
					GUI.DrawTexture(new Rect(-10 , -100 , 200,200),fondoEnrejado);
					GUI.color=Color.white;
					GUI.DrawTexture(new Rect(20 , 4 , (127/tiempoInfrarrojoPermi)*barraInfrarrojo,10),barraDeCarga);
					GUI.color=Color.white;
					GUI.color=Color.white;
					GUI.skin = menuLetraChica;
					
					GUI.Label(new Rect(5,60,150,75),infrared);
					GUI.skin=menuSkin;
					GUI.color=Color.white;
					if(infrarrojoActivado)
					{
						if(GUI.Button(new Rect (70,10,80,50),botonInfrarrojo,GUIStyle.none))
						{
							desactivarInfrarrojo();
							infrarrojoActivado=false;
							
						}
					}//cierra si el infrarrojo está activado
					else
						if(GUI.Button(new Rect (27,10,80,50),botonInfrarrojo,GUIStyle.none))
					{
						activarInfrarrojo();
						infrarrojoActivado=true;
						
					}//cierra boton infrarrojo
					
					GUILayout.EndArea();//fin área infrarrojo
				}//cierra si se pone infarrayos x

			}//cierra  esta apuntando
			
		}//cierra ametralladora con mira
		
		
		//-------------------------------------------------------------------------------------------------------$//----------SNIPER VIEJO----------
		if(armaNumero==6)
		{
			
			
			// Weapon 6 (sniper2): scoped flow with reticle mira3.
			if(estado=="normal")
			{
				
				if(GUI.RepeatButton(new Rect (30,350,100,100),botonIzqierdo,GUIStyle.none))
					{
					
						efectoArmaAlCaminar.rotarArma=true;
					movedorLadosJugador.moverIzquierda=true;
					efectoCamaraCamina.x+=0.2f;
				}
				if(GUI.RepeatButton(new Rect (1150,350,100,100),botonDerecho,GUIStyle.none))
					
					{
					
					
						efectoArmaAlCaminar.rotarArma=true;
				movedorLadosJugador.moverDerecha=true;
				efectoCamaraCamina.x+=0.2f;
				
			}
				
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					StartCoroutine(cambioAmira());
					destelladorParaMiras.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					efectoArmaaMira.cambiaron=true;
					
				}//cierra if sniper
				
			}//cierra normal
			
			//---------------apuntando-------------------------
			
			if(estado=="apuntando")
			{
				if(!hayCanvasReemplazo)
				{
					
					GUI.DrawTexture(new Rect (0,0,1282,800),mira3);
					GUI.Label(new Rect(950,120,1280,800),scrollZoom.ToString("F1")+"x");

					
				}
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					infrarrojoActivado=false;
					desactivarInfrarrojo();
					destelladorParaMiras.SetActiveRecursively(false);
					arma.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					estado="normal";
				}//cierra normal
				
				if(botonDispHabilitado)
				{
					if(GUI.Button(new Rect (1050,600,150,150),botonDisparo,GUIStyle.none))
						
						
					{
						
						StartCoroutine(efectoDisparoPatea());
						destellador.destellarSniper=true;
						vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
								ruidoHastaEscapar-=10;
								manejadorJabali.huboDisparo2=true;
								manejadorCiervo.huboDisparo=true;
								manejadorCiervoOrejon.huboDisparo1=true;
								apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
								
								botonDispHabilitado=false;
								disparadorJugador.dispararSniper=true;
								manejadorSonidosCamara.huboDisparo=true;
								
								StartCoroutine(habilitoDisparo());
								
					}//cierra sniper
				}
				else
					GUI.DrawTexture(new Rect (950,750,barraFloat*80,10),barraDeCarga);
				
				
				if(!hayCanvasReemplazo)
				{
					GUI.DrawTexture(new Rect(1122,77,210,600),fondoBarraZoom);
					scrollZoom=GUI.VerticalScrollbar(new Rect(1200,100,40,500),scrollZoom,10,25,60);
				}


				//     INFRARROJO 
				
				if(mostrarInfrarrojo && !hayCanvasReemplazo)
				if( barraInfrarrojo>=0)
				{
					GUI.color=Color.white;
					GUILayout.BeginArea(new Rect(50, 50, 300 , 160));//inicia área del infrarrojo
					GUI.DrawTexture(new Rect(-10 , -100 , 200,200),fondoEnrejado);
					GUI.color=Color.white;
					GUI.DrawTexture(new Rect(20 , 4 , (127/tiempoInfrarrojoPermi)*barraInfrarrojo,10),barraDeCarga);
					GUI.color=Color.white;
					GUI.color=Color.white;
					GUI.skin = menuLetraChica;
					
					GUI.Label(new Rect(5,60,150,75),infrared);
					GUI.skin=menuSkin;
					GUI.color=Color.white;
					if(infrarrojoActivado)
					{
						if(GUI.Button(new Rect (70,10,80,50),botonInfrarrojo,GUIStyle.none))
						{
							desactivarInfrarrojo();
							infrarrojoActivado=false;
							
						}
					}//cierra si el infrarrojo está activado
					else
						if(GUI.Button(new Rect (27,10,80,50),botonInfrarrojo,GUIStyle.none))
					{
						activarInfrarrojo();
						infrarrojoActivado=true;
						
					}//cierra boton infrarrojo
					
					GUILayout.EndArea();//fin área infrarrojo
				}//cierra si se pone infarrayos x

				
			}//cierra  esta apuntando
			
		}//cierra saniper
		
		//-------------------------------------------------------------------------------------$//-------------SNIPER NUEVO-----
		if(armaNumero==7)
		{
			
			
			// Weapon 7 (sniper3): scoped flow with reticle mira5.
			if(estado=="normal")
			{
				
				if(GUI.RepeatButton(new Rect (30,350,100,100),botonIzqierdo,GUIStyle.none))
					{
					
					efectoArmaAlCaminar.rotarArma=true;
					movedorLadosJugador.moverIzquierda=true;
					efectoCamaraCamina.x+=0.2f;
				}
				if(GUI.RepeatButton(new Rect (1150,350,100,100),botonDerecho,GUIStyle.none))
					
					{
					
						efectoArmaAlCaminar.rotarArma=true;
				movedorLadosJugador.moverDerecha=true;
				efectoCamaraCamina.x+=0.2f;
				
			}
				
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					StartCoroutine(cambioAmira());
					destelladorParaMiras.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					efectoArmaaMira.cambiaron=true;
					
				}//cierra if sniper
				
			}//cierra normal
			
			//---------------apuntando-------------------------
			
			if(estado=="apuntando")
			{
				if(!hayCanvasReemplazo)
				{
					
					GUI.DrawTexture(new Rect (0,0,1282,800),mira5);
					GUI.Label(new Rect(950,120,1280,800),scrollZoom.ToString("F1")+"x");

					
				}
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					infrarrojoActivado=false;
					desactivarInfrarrojo();
					destelladorParaMiras.SetActiveRecursively(false);
					arma.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					estado="normal";
				}//cierra normal
				
				if(botonDispHabilitado)
				{
					if(GUI.Button(new Rect (1050,600,150,150),botonDisparo,GUIStyle.none))
						
						
					{
						
						StartCoroutine(efectoDisparoPatea());
						destellador.destellarSniper=true;
						vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
								ruidoHastaEscapar-=10;
								manejadorJabali.huboDisparo2=true;
								manejadorCiervo.huboDisparo=true;
								manejadorCiervoOrejon.huboDisparo1=true;
								apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
								
								botonDispHabilitado=false;
								disparadorJugador.dispararSniper=true;
								manejadorSonidosCamara.huboDisparo=true;
								
								StartCoroutine(habilitoDisparo());
								
					}//cierra sniper
				}
				else
					GUI.DrawTexture(new Rect (950,750,barraFloat*80,10),barraDeCarga);
				
				
				if(!hayCanvasReemplazo)
				{
					GUI.DrawTexture(new Rect(1122,77,210,600),fondoBarraZoom);
					scrollZoom=GUI.VerticalScrollbar(new Rect(1200,100,40,500),scrollZoom,10,25,60);
				}


				//     INFRARROJO 
				
				if(mostrarInfrarrojo && !hayCanvasReemplazo)

				if( barraInfrarrojo>=0)
				{
					GUI.color=Color.white;
					GUILayout.BeginArea(new Rect(50, 50, 300 , 160));//inicia área del infrarrojo
					GUI.DrawTexture(new Rect(-10 , -100 , 200,200),fondoEnrejado);
					GUI.color=Color.white;
					GUI.DrawTexture(new Rect(20 , 4 , (127/tiempoInfrarrojoPermi)*barraInfrarrojo,10),barraDeCarga);
					GUI.color=Color.white;
					GUI.color=Color.white;
					GUI.skin = menuLetraChica;
					
					GUI.Label(new Rect(5,60,150,75),infrared);
					GUI.skin=menuSkin;
					GUI.color=Color.white;
					if(infrarrojoActivado)
					{
						if(GUI.Button(new Rect (70,10,80,50),botonInfrarrojo,GUIStyle.none))
						{
							desactivarInfrarrojo();
							infrarrojoActivado=false;
							
						}
					}//cierra si el infrarrojo está activado
					else
						if(GUI.Button(new Rect (27,10,80,50),botonInfrarrojo,GUIStyle.none))
					{
						activarInfrarrojo();
						infrarrojoActivado=true;
						
					}//cierra boton infrarrojo
					
					GUILayout.EndArea();//fin área infrarrojo
				}//cierra si se pone infarrayos x

			}//cierra  esta apuntando
			
		}//cierra sniper nuevo
		
		//---------------------------------------------SNIPER RARITO--------------------------------------------------------$//---------
		
		if(armaNumero==8)
		{
			
			
			// Weapon 8 (sniper5): scoped flow with reticle mira3 drawn in green.
			if(estado=="normal")
			{
				
				if(GUI.RepeatButton(new Rect (30,350,100,100),botonIzqierdo,GUIStyle.none))
					{
					
						efectoArmaAlCaminar.rotarArma=true;
					movedorLadosJugador.moverIzquierda=true;
					efectoCamaraCamina.x+=0.2f;
				}
				if(GUI.RepeatButton(new Rect (1150,350,100,100),botonDerecho,GUIStyle.none))
					
					{
					
						efectoArmaAlCaminar.rotarArma=true;
				movedorLadosJugador.moverDerecha=true;
				efectoCamaraCamina.x+=0.2f;
				
			}
				
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					StartCoroutine(cambioAmira());
					destelladorParaMiras.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					efectoArmaaMira.cambiaron=true;
					
				}//cierra if sniper
				
			}//cierra normal
			
			//---------------apuntando-------------------------
			
			if(estado=="apuntando")
			{
				if(!hayCanvasReemplazo)
				{
					// GUI.color tints every later draw, so it is set back to white right after the
					// reticle; otherwise the label, buttons and bars would turn green as well.
					GUI.color=Color.green;
					GUI.DrawTexture(new Rect (0,0,1282,800),mira3);
					GUI.color=Color.white;
					GUI.Label(new Rect(950,120,1280,800),scrollZoom.ToString("F1")+"x");

					
				}
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					infrarrojoActivado=false;
					desactivarInfrarrojo();
					destelladorParaMiras.SetActiveRecursively(false);
					arma.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					estado="normal";
				}//cierra normal
				
				if(botonDispHabilitado)
				{
					if(GUI.Button(new Rect (1050,600,150,150),botonDisparo,GUIStyle.none))
						
						
					{
						
						StartCoroutine(efectoDisparoPatea());
						destellador.destellarSniper=true;
						vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
								ruidoHastaEscapar-=10;
								manejadorJabali.huboDisparo2=true;
								manejadorCiervo.huboDisparo=true;
								manejadorCiervoOrejon.huboDisparo1=true;
								apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
								
								botonDispHabilitado=false;
								disparadorJugador.dispararSniper=true;
								manejadorSonidosCamara.huboDisparo=true;
								
								StartCoroutine(habilitoDisparo());
								
					}//cierra sniper
				}
				else
					GUI.DrawTexture(new Rect (950,750,barraFloat*80,10),barraDeCarga);
				
				
				if(!hayCanvasReemplazo)
				{
					GUI.DrawTexture(new Rect(1122,77,210,600),fondoBarraZoom);
					scrollZoom=GUI.VerticalScrollbar(new Rect(1200,100,40,500),scrollZoom,10,25,60);
				}


				//     INFRARROJO 
				
				if(mostrarInfrarrojo && !hayCanvasReemplazo)

				if( barraInfrarrojo>=0)
				{
					GUI.color=Color.white;
					GUILayout.BeginArea(new Rect(50, 50, 300 , 160));//inicia área del infrarrojo
					GUI.DrawTexture(new Rect(-10 , -100 , 200,200),fondoEnrejado);
					GUI.color=Color.white;
					GUI.DrawTexture(new Rect(20 , 4 , (127/tiempoInfrarrojoPermi)*barraInfrarrojo,10),barraDeCarga);
					GUI.color=Color.white;
					GUI.color=Color.white;
					GUI.skin = menuLetraChica;
					
					GUI.Label(new Rect(5,60,150,75),infrared);
					GUI.skin=menuSkin;
					GUI.color=Color.white;
					if(infrarrojoActivado)
					{
						if(GUI.Button(new Rect (70,10,80,50),botonInfrarrojo,GUIStyle.none))
						{
							desactivarInfrarrojo();
							infrarrojoActivado=false;
							
						}
					}//cierra si el infrarrojo está activado
					else
						if(GUI.Button(new Rect (27,10,80,50),botonInfrarrojo,GUIStyle.none))
					{
						activarInfrarrojo();
						infrarrojoActivado=true;
						
					}//cierra boton infrarrojo
					
					GUILayout.EndArea();//fin área infrarrojo
				}//cierra si se pone infarrayos x

			}//cierra  esta apuntando
			
		}//cierra sniper rarito
		
		
		//--------------------------------------------------------------------------------------$//-----------SNIPER ULTRA
		
		if(armaNumero==9)
		{
			
			
			// Weapon 9 (sniper6): scoped flow with reticle mira2, like weapon 5.
			if(estado=="normal")
			{
				
				if(GUI.RepeatButton(new Rect (30,350,100,100),botonIzqierdo,GUIStyle.none))
					{
					
						efectoArmaAlCaminar.rotarArma=true;
					movedorLadosJugador.moverIzquierda=true;
					efectoCamaraCamina.x+=0.2f;
				}
				if(GUI.RepeatButton(new Rect (1150,350,100,100),botonDerecho,GUIStyle.none))
					
					{
					efectoArmaAlCaminar.rotarArma=true;
						
				movedorLadosJugador.moverDerecha=true;
				efectoCamaraCamina.x+=0.2f;
				
			}
				
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					StartCoroutine(cambioAmira());
					destelladorParaMiras.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					efectoArmaaMira.cambiaron=true;
					
				}//cierra if sniper
				
			}//cierra normal
			
			//---------------apuntando-------------------------
			
			if(estado=="apuntando")
			{
				if(!hayCanvasReemplazo)
				{
					
					GUI.DrawTexture(new Rect (0,0,1282,800),mira2);
					GUI.Label(new Rect(950,120,1280,800),scrollZoom.ToString("F1")+"x");

					
				}
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
					
					
				{
					infrarrojoActivado=false;
					desactivarInfrarrojo();
					destelladorParaMiras.SetActiveRecursively(false);
					arma.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					estado="normal";
				}//cierra normal
				
				if(botonDispHabilitado)
				{
					if(GUI.Button(new Rect (1050,600,150,150),botonDisparo,GUIStyle.none))
						
						
					{
						
						StartCoroutine(efectoDisparoPatea());
						destellador.destellarSniper=true;
						vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
								ruidoHastaEscapar-=10;
								manejadorJabali.huboDisparo2=true;
								manejadorCiervo.huboDisparo=true;
								manejadorCiervoOrejon.huboDisparo1=true;
								apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
								
								botonDispHabilitado=false;
								disparadorJugador.dispararSniper=true;
								manejadorSonidosCamara.huboDisparo=true;
								
								StartCoroutine(habilitoDisparo());
								
					}//cierra sniper
				}
				else
					GUI.DrawTexture(new Rect (950,750,barraFloat*80,10),barraDeCarga);
				
				
				if(!hayCanvasReemplazo)
				{
					GUI.DrawTexture(new Rect(1122,77,210,600),fondoBarraZoom);
					scrollZoom=GUI.VerticalScrollbar(new Rect(1200,100,40,500),scrollZoom,10,25,60);
				}


				//     INFRARROJO 
				
				if(mostrarInfrarrojo && !hayCanvasReemplazo)

				if( barraInfrarrojo>=0)
				{
					GUI.color=Color.white;
					GUILayout.BeginArea(new Rect(50, 50, 300 , 160));//inicia área del infrarrojo
					GUI.DrawTexture(new Rect(-10 , -100 , 200,200),fondoEnrejado);
					GUI.color=Color.white;
					GUI.DrawTexture(new Rect(20 , 4 , (127/tiempoInfrarrojoPermi)*barraInfrarrojo,10),barraDeCarga);
					GUI.color=Color.white;
					GUI.color=Color.white;
					GUI.skin = menuLetraChica;
					GUI.Label(new Rect(5,60,150,75),infrared);
					GUI.skin=menuSkin;
					GUI.color=Color.white;
					if(infrarrojoActivado)
					{
						if(GUI.Button(new Rect (70,10,80,50),botonInfrarrojo,GUIStyle.none))
						{
							desactivarInfrarrojo();
							infrarrojoActivado=false;
							
						}
					}//cierra si el infrarrojo está activado
					else
						if(GUI.Button(new Rect (27,10,80,50),botonInfrarrojo,GUIStyle.none))
					{
						activarInfrarrojo();
						infrarrojoActivado=true;
						
					}//cierra boton infrarrojo
					
					GUILayout.EndArea();//fin área infrarrojo
				}//cierra si se pone infarrayos x
			}//cierra  esta apuntando
			
		}//cierra sniper ultra
		
		//-------------------------------------------------RIFLE GUAPO------------------------------------$//-------------rifle clasico------
		if(armaNumero==10)
		{
			
			
			// Weapon 10 (preference key rifleCalsico1): non-scoped flow with rifleClasicoApuntando
			// as the aiming model.
			if(estado=="normal")
			{
				
				if(GUI.RepeatButton(new Rect (30,350,100,100),botonIzqierdo,GUIStyle.none))
					{
						deformar=true;
					efectoArmaAlCaminar.rotarArma=true;
					movedorLadosJugador.moverIzquierda=true;
					efectoCamaraCamina.x+=0.2f;
				}
				if(GUI.RepeatButton(new Rect (1150,350,100,100),botonDerecho,GUIStyle.none))
					
					{
					deformar=true;
					
						efectoArmaAlCaminar.rotarArma=true;
				movedorLadosJugador.moverDerecha=true;
				efectoCamaraCamina.x+=0.2f;
				
			}


				
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
				{
					manejadorCamaraConTouch.apagarCamaraGeneral=true;
					vidasYpuntos.hacerFadeInFadeOut=true;
					
					estado="apuntando";
					
					arma.SetActiveRecursively(false);
					rifleClasicoApuntando.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					
				}//cierra apuntar
				
			}//cierra normal
			
			//------------------apuntando-------------------------
			
			if(estado=="apuntando")
			{
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
				{
					manejadorCamaraConTouch.prenderCamaraGeneral=true;
					infrarrojoActivado=false;
					desactivarInfrarrojo();
					vidasYpuntos.hacerFadeInFadeOut=true;
					
					estado="normal";
					manejadorSonidosCamara.huboCargaArma=true;
					
					arma.SetActiveRecursively(true);
					rifleClasicoApuntando.SetActiveRecursively(false);
					
				}//cierra apuntar
				
				if(botonDispHabilitado)
				{
					if(GUI.Button(new Rect (1050,600,150,150),botonDisparo,GUIStyle.none))
						
						
					{
						
						StartCoroutine(efectoDisparoPatea());
						destellador.destellar=true;
						vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
								ruidoHastaEscapar-=10;
						manejadorJabali.huboDisparo2=true;
						manejadorCiervo.huboDisparo=true;
								manejadorCiervoOrejon.huboDisparo1=true;
								apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
						botonDispHabilitado=false;
								disparadorJugador.disparar=true;
								manejadorSonidosCamara.huboDisparo=true;
								StartCoroutine(habilitoDisparo());
						
					}//cierra sniper
				}
				else
					GUI.DrawTexture(new Rect (950,750,barraFloat*80,10),barraDeCarga);
			}//cierra  esta apuntando
			
		}//cierra rifle
		
		//-----------------------------------------------------------------------------------------------------$//---------------rifle moderno
		if(armaNumero==11)
		{
			
			
			// Weapon 11 (rifleModerno1): non-scoped flow with rifleModerno1Apuntando; its load bar
			// is drawn at x 850 instead of 950.
			if(estado=="normal")
			{
				
				if(GUI.RepeatButton(new Rect (30,350,100,100),botonIzqierdo,GUIStyle.none))
					{
					deformar=true;
					efectoArmaAlCaminar.rotarArma=true;
					movedorLadosJugador.moverIzquierda=true;
					efectoCamaraCamina.x+=0.2f;
				}
				if(GUI.RepeatButton(new Rect (1150,350,100,100),botonDerecho,GUIStyle.none))
					
					{
					deformar=true;
					
						efectoArmaAlCaminar.rotarArma=true;
				movedorLadosJugador.moverDerecha=true;
				efectoCamaraCamina.x+=0.2f;
				
			}


				
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
				{
					manejadorCamaraConTouch.apagarCamaraGeneral=true;
					vidasYpuntos.hacerFadeInFadeOut=true;
					
					estado="apuntando";
					
					arma.SetActiveRecursively(false);
					rifleModerno1Apuntando.SetActiveRecursively(true);
					manejadorSonidosCamara.huboCargaArma=true;
					
				}//cierra apuntar
				
			}//cierra normal
			
			//-------------------------apuntando-------------------------
			
			if(estado=="apuntando")
			{
				if(GUI.Button(new Rect (75,600,150,150),botonMira,GUIStyle.none))
				{
					manejadorCamaraConTouch.prenderCamaraGeneral=true;
					infrarrojoActivado=false;
					desactivarInfrarrojo();
					vidasYpuntos.hacerFadeInFadeOut=true;
					
					estado="normal";
					manejadorSonidosCamara.huboCargaArma=true;
					
					arma.SetActiveRecursively(true);
					rifleModerno1Apuntando.SetActiveRecursively(false);
					
				}//cierra apuntar
				
				if(botonDispHabilitado)
				{
					if(GUI.Button(new Rect (1050,600,150,150),botonDisparo,GUIStyle.none))
						
						
					{
						
						StartCoroutine(efectoDisparoPatea());
						destellador.destellar=true;
						vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
								ruidoHastaEscapar-=10;
						manejadorJabali.huboDisparo2=true;
						manejadorCiervo.huboDisparo=true;
								manejadorCiervoOrejon.huboDisparo1=true;
								apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
						botonDispHabilitado=false;
								disparadorJugador.disparar=true;
								manejadorSonidosCamara.huboDisparo=true;
								StartCoroutine(habilitoDisparo());
						
					}//cierra sniper
				}
				else
					GUI.DrawTexture(new Rect (850,750,barraFloat*80,10),barraDeCarga);
			}//cierra  esta apuntando
			
		}//cierra rifle


		// Distance to the detected prey, taken from disparadorJugador.presaDetectada and
		// distanciaPresa and shown only while aiming; for example 123.46 becomes "123.5 m".
		if(disparadorJugador.presaDetectada && !hayCanvasReemplazo)
			if(estado=="apuntando")  {
				GUI.color=Color.white;
				GUI.Label(new Rect(270,110,300,100),disparadorJugador.distanciaPresa.ToString("f1")+" m" );
			}

		}//cierra si no está detenido nada



		GUILayout.EndArea();//fin área botones

	}//cierra ongui



	/// <summary>
	/// Resets static state left over from a previous scene and configures the weapon, in order:
	/// textures and skins from indestructible, the infrared budget, the binocular purchase, then
	/// the weapon, whose model is switched on at the end.
	/// </summary>
	void  Start (){

		// These button textures and the first reticle are replaced by
		// indestructible.imagenTransparente, so the inspector values are not what OnGUI draws;
		// mira2 to mira5 keep their inspector values.
		botonDerecho=indestructible.imagenTransparente;
		botonIzqierdo=indestructible.imagenTransparente;
		botonMira=indestructible.imagenTransparente;
		botonDisparo=indestructible.imagenTransparente;
		botDeshab=indestructible.imagenTransparente;
		botBinoculares=indestructible.imagenTransparente;
		mira=indestructible.imagenTransparente;
		// Statics keep their values across scene loads, so hayCanvasReemplazo and ocultarBotonera
		// are cleared here; otherwise a HUD hidden in a lost level would stay hidden.
		hayCanvasReemplazo=false;

		barraDeCarga=indestructible.barraCargaGlobal;

		fondoEnrejado=indestructible.fondoEnrejadoGlob;

		ocultarBotonera=false;

		fondoBarraZoom=indestructible.FondoZoom;

		menuLetraChica=indestructible.guiSkinLetChica;

		marcoBlanco=indestructible.marcoBlancoG;

		// Localized text looked up once, so the label keeps this value for the rest of the level.
		infrared=AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("infrared");

		// GetInt returns 0 for a missing key, so an unset or zero value becomes a stored 5, giving
		// a 5 s infrared budget; any other saved value is kept.
		if(PlayerPrefs.GetInt("tiempoDeInfrarrojo")==0)
			PlayerPrefs.SetInt("tiempoDeInfrarrojo",5);

		tiempoInfrarrojoPermi=PlayerPrefs.GetInt("tiempoDeInfrarrojo");
		// The budget starts full, so the bar begins at its full 127-unit width.
		barraInfrarrojo=tiempoInfrarrojoPermi;



		tiempoHastRuidoPaso=0.4f;
		estado="normal";
		anchoPantalla=Screen.width;
		
		comienzoZonaBotonX=2300;
		comienzoZonaBotonY=400;
		
		botonInfrarrojo=indestructible.botonInfrarrojo;
		
		// Binoculars are available only when the binocularComprado preference is exactly "SI".
		if(PlayerPrefs.GetString("binocularComprado")=="SI")
			binocularesComprados=true;
		
		
		
		// Each preference string maps to a weapon index, model and cooldown. The checks are
		// independent, and if none matches, armaNumero keeps its static value and arma keeps its
		// inspector reference.
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper")
		{
			armaNumero=1;
			arma=sniper;
			tiempoEntreDisparos=2;
		}

		if(PlayerPrefs.GetString("armaSeleccionada")== "carabina")
		{
			armaNumero=2;
			arma=carabina;
			tiempoEntreDisparos=2;
		}

		if(PlayerPrefs.GetString("armaSeleccionada")== "rifle")
		{
			armaNumero=3;
			arma=rifle;
			tiempoEntreDisparos=2;
		}
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper4")
		{
			armaNumero=4;
			arma=ametralladoraM16;
			// Cooldowns by index: 2 s for 1, 2, 3 and 10; 1 s for 4, 6, 7 and 11; 1.5 s for 8; 0.5
			// s for 5 and 9.
			tiempoEntreDisparos=1f;
		}
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "ametralladoraConMira")
		{
			armaNumero=5;
			arma=ametralladoraConMira;
			tiempoEntreDisparos=0.5f;
		}
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper2")
		{
			armaNumero=6;
			arma=sniper2;
			tiempoEntreDisparos=1;
		}
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper3")
		{
			armaNumero=7;
			arma=sniper3;
			tiempoEntreDisparos=1f;
		}
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper5")
		{
			armaNumero=8;
			arma=sniper5;
			tiempoEntreDisparos=1.5f;
		}
		
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper6")
		{
			armaNumero=9;
			arma=sniper6;
			tiempoEntreDisparos=0.5f;
		}
		
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "rifleCalsico1")
		{
			armaNumero=10;
			arma=rifleClasico;
			tiempoEntreDisparos=2f;
		}
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "rifleModerno1")
		{
			armaNumero=11;
			arma=rifleModerno1;
			tiempoEntreDisparos=1f;
		}
		
		// arma must be set by this point; the model is shown, the scope flash hidden, zoom starts
		// at field of view 40 and firing is enabled.
		arma.SetActiveRecursively(true);
		destelladorParaMiras.SetActiveRecursively(false);
		scrollZoom=40;
		estado="normal";
		botonDispHabilitado=true;
		
	}//cierra el start


	void  Awake (){
	}//cierra void awake





	/// <summary>
	/// Per-frame work that OnGUI triggers through flags: the aiming mirror, infrared drain,
	/// footsteps, second-touch firing, recoil, field of view and the reload bar.
	/// </summary>
	void  Update (){
		if(estado=="apuntando")
			estoyApuntando = true;
		else 
			estoyApuntando= false;
		
		
		// Infrared drain: while active, the budget loses Time.deltaTime per frame until it is
		// below 0, then the effect is switched off. The else belongs to the inner check.
		// infrarrojoActivado is still true at that point, so the switch sound plays.
		if(achicarBarraInfra)
			if(barraInfrarrojo>=0)
				barraInfrarrojo-=Time.deltaTime;
			else
		{
			desactivarInfrarrojo();
			achicarBarraInfra=false;
		}
		
		// Footstep: once held movement has added up to 0.5 s, the timer resets to 0 and one step
		// sound is requested.
		if(tiempoHastRuidoPaso>=0.5f)
		{
			tiempoHastRuidoPaso=0;
			manejadorSonidosCamara.huboPaso=true;
		}
		// Touch firing needs at least two touches and reacts to the second one on the frame it
		// begins, so one touch can stay down while another fires.
		if (Input.touchCount > 1)
		{
			
			Vector2 deltaPosition;
			
			if (Input.GetTouch(1).phase==TouchPhase.Began)
			{
				deltaPosition = Input.GetTouch(1).deltaPosition;
				Vector2 posDedit= Input.GetTouch(1).position;
				// The fire zone is the lower-right corner in screen coordinates, whose y runs up
				// from the bottom: x beyond 75% of the width and y below 26% of the height. On
				// 1280x800 that is x > 960 and y < 208. Only the aiming state and the shared
				// cooldown are checked.
				if(estado=="apuntando" && botonDispHabilitado && !(posDedit.x<=Screen.width*0.75f) && !(posDedit.y>=0.26f*Screen.height) ){
					StartCoroutine(efectoDisparoPatea());
					vidasYpuntos.tiempoHastaPerder-=tiempoQpierdeJugadorDisparo;
					ruidoHastaEscapar-=10;
					manejadorCiervo.huboDisparo=true;
					manejadorCiervoOrejon.huboDisparo1=true;
					manejadorJabali.huboDisparo2=apatosaurus.huboDisparo4=parasaurolophus.huboDisparo5=triceratops.huboDisparo5=allosaurio.huboDisparo7=true;
					botonDispHabilitado=false;
					// This list must match the weapons whose OnGUI branch fires with
					// dispararSniper and the scope flash (1, 5, 6, 7, 8, 9). The rest fire with
					// disparar and the plain flash.
					if(armaNumero==1 || armaNumero==5 || armaNumero==6 || armaNumero==7 || armaNumero==8 || armaNumero==9)
					{
						destellador.destellarSniper=true;
						disparadorJugador.dispararSniper=true;
					}
					else
					{
						destellador.destellar=true;
						disparadorJugador.disparar=true;
					}
					manejadorSonidosCamara.huboDisparo=true;
					StartCoroutine(habilitoDisparo());
				}
			}//cierra if began
			
		}//cierra if touch
		
		
		if(patear)
		{
			// Consumed at once so the recoil force is applied a single time per shot.
			patear=false;
			aPatea.fuerzaPatada=5;

		}
		
		// These run every frame, so any field of view set elsewhere in normal or aiming state is
		// replaced; in the binocular state neither applies and the value 20 stays.
		if(estado=="normal")
			camara.GetComponent<Camera>().fieldOfView=60;
		
		if(estado=="apuntando")
			camara.GetComponent<Camera>().fieldOfView =scrollZoom;
		
		
		// Reload bar timer: grows only while firing is locked and wraps to 0 once above the
		// cooldown. It is not reset when a shot is fired, so a value left near the limit wraps on
		// the first frame of the next cooldown.
		if(!botonDispHabilitado)
		{
			barraFloat+=Time.deltaTime;
			
			if(barraFloat>tiempoEntreDisparos)
				barraFloat=0;
			
		}
		
	}//cierra void update
	
	
	
	
	/// <summary>
	/// Re-enables firing after the weapon's cooldown; started once per shot, right after
	/// botonDispHabilitado is cleared.
	/// </summary>
	public virtual IEnumerator  habilitoDisparo (){
		yield return new WaitForSeconds (tiempoEntreDisparos);
		botonDispHabilitado=true;
	}//cierra ienumerator
	
	
	
	/// <summary>
	/// Completes entering the scope 0.1 s after the button press. The model is hidden only for the
	/// listed preference keys, which include every scoped weapon, then estado becomes "apuntando";
	/// until then OnGUI still shows the normal controls.
	/// </summary>
	public virtual IEnumerator  cambioAmira (){
		yield return new WaitForSeconds (0.1f);
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper")
			arma.SetActiveRecursively(false);
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "ametralladoraConMira")
			arma.SetActiveRecursively(false);
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper2")
			arma.SetActiveRecursively(false);
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper3")
			arma.SetActiveRecursively(false);
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper4")
			arma.SetActiveRecursively(false);
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper5")
			arma.SetActiveRecursively(false);
		
		if(PlayerPrefs.GetString("armaSeleccionada")== "sniper6")
			arma.SetActiveRecursively(false);

		
		estado="apuntando";
	}//cierra ienumerator
	
	
	/// <summary>
	/// Sets rifleEstaApuntando after 0.3 s; the paired coroutine below clears it after the same
	/// delay.
	/// </summary>
	public virtual IEnumerator  activarRifleApuntando (){
		
		yield return new WaitForSeconds (0.3f);
		rifleEstaApuntando=true;
	}//cierra ienumerator
	
	
	public virtual IEnumerator  desactivarRifleApuntando (){
		
		yield return new WaitForSeconds (0.3f);
		rifleEstaApuntando=false;
	}//cierra ienumerator
	
	/// <summary>
	/// Same 0.3 s delayed-flag pattern, for carabinaEstaApuntando.
	/// </summary>
	public virtual IEnumerator  activarCarabinaApuntando (){
		
		yield return new WaitForSeconds (0.3f);
		carabinaEstaApuntando=true;
	}//cierra ienumerator
	
	
	public virtual IEnumerator  desactivarCarabinaApuntando (){
		
		yield return new WaitForSeconds (0.3f);
		carabinaEstaApuntando=false;
	}//cierra ienumerator
	
	/// <summary>
	/// Delays the recoil by 0.1 s after the shot by setting patear, which Update turns into
	/// aPatea.fuerzaPatada = 5.
	/// </summary>
	public virtual IEnumerator  efectoDisparoPatea (){
		
		yield return new WaitForSeconds (0.1f);
		patear=true;
	}//cierra efectodispara
	

	
	/// <summary>
	/// Switches infrared on: starts the budget drain in Update and raises the switch sound, the
	/// see-through texture effect and the infrared light on their components. It leaves
	/// infrarrojoActivado to the caller.
	/// </summary>
	public virtual  void  activarInfrarrojo (){



		achicarBarraInfra=true;
		manejadorSonidosCamara.huboSwichInfra=true;
		efectoRayosXTextura.hacerTransparente=true;
		manejadorLuzInfrarrojo.activar=true;

	}//cierra void infra
	
	/// <summary>
	/// Stops the drain and turns the texture effect and light off. It is also called on every exit
	/// from aiming, when infrared may already be off; the switch sound is requested only if
	/// infrarrojoActivado is still true at the call.
	/// </summary>
	public virtual  void  desactivarInfrarrojo (){

		achicarBarraInfra=false;

		if(infrarrojoActivado)
			manejadorSonidosCamara.huboSwichInfra=true;
		efectoRayosXTextura.hacerComun=true;

		manejadorLuzInfrarrojo.desactivar=true;


	}//cierra void infra


	/// <summary>
	/// A trigger contact with an object tagged balaEnemigo turns the infrared light off and starts
	/// the death sequence; each such contact starts another one.
	/// </summary>
	public virtual  void  OnTriggerEnter ( Collider collisionInfo   ){
		if(collisionInfo.gameObject.tag=="balaEnemigo")

		{
			manejadorLuzInfrarrojo.desactivar=true;
			StartCoroutine (morirPorDisparo());
		}//cierra if
	}//cierra trigger


	/// <summary>
	/// Hides the HUD and shows the hit message at once, then declares the level lost 3 s later;
	/// during those 3 s OnGUI draws no controls.
	/// </summary>
	public virtual IEnumerator  morirPorDisparo (){

		ocultarBotonera=true;
		canvasCartelesJugador.meDieron=true;
		yield return new WaitForSeconds (3);
		vidasYpuntos.perdioNivel=true;

	}//cierra ienum


	/// <summary>
	/// Same effects as holding weapon 1's left button in OnGUI, footstep timer included, for
	/// callers outside OnGUI; each call adds one step of movement.
	/// </summary>
	public virtual  void  botonMoverIzq (){
		
		efectoArmaAlCaminar.rotarArma=true;
		movedorLadosJugador.moverIzquierda=true;
		efectoCamaraCamina.x+=0.2f;
		tiempoHastRuidoPaso+=Time.deltaTime;
		
	}//cierra void botonmoverizq


	/// <summary>
	/// Mirror of botonMoverIzq for the right direction.
	/// </summary>
	public virtual  void  botonMoverDer (){
		efectoArmaAlCaminar.rotarArma=true;
		movedorLadosJugador.moverDerecha=true;
		efectoCamaraCamina.x+=0.2f;
		tiempoHastRuidoPaso+=Time.deltaTime;
		
	}//cierra void botonmoveder
	


}//cierra clase
