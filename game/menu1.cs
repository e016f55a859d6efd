using System;

[Serializable]
public class menu1 : global::UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Gates only the "DEB" button. Once that button has set debug, the panel stays open until its
	/// own VOLVER button clears debug, whatever this flag holds by then.
	/// </summary>
	public bool modoDebugActivado;
	
	/// <summary>
	/// Read only by the locked fantasy button. The "+" button in the top bar opens the resource
	/// popup without consulting this switch.
	/// </summary>
	public bool habCartelFaltaRec;
	
	public global::UnityEngine.GUISkin menuSkin;
	
	public global::UnityEngine.GUISkin menuSkinLetraChica;
	
	public global::UnityEngine.GUISkin skinGANONIVEL;
	
	/// <summary>
	/// Width and height of the outermost GUILayout area that wraps every panel. They are in the
	/// 1279x800 virtual units set up by GUI.matrix, not in screen pixels.
	/// </summary>
	public float areaWidth;
	
	public float areaHeight;
	
	/// <summary>
	/// Horizontal shift for the group of four social buttons. It is added to the x of their
	/// enclosing area, which starts at 100.
	/// </summary>
	public float moverBotonesGoogle;
	
	/// <summary>
	/// Horizontal shift for the trophy, diamond, silver star and level texts in the top bar. It
	/// moves them together so their spacing is kept.
	/// </summary>
	public float movNivTrofDiam;
	
	public float separacBotonesGserv;
	
	/// <summary>
	/// Horizontal shift shared by the money icon, the money label and the "+" button, so the three
	/// stay aligned when it changes.
	/// </summary>
	public float movDinerAddBut;
	
	/// <summary>
	/// When false, the settings screen leaves out the graphics-quality row entirely, including its
	/// toggle button.
	/// </summary>
	public bool mostrarSetResolucion;
	
	public global::UnityEngine.GameObject popUpSTORE;
	
	/// <summary>
	/// This and the following string fields are localized texts. Update overwrites them from
	/// GetLanguageValue whenever cambioIdioma is set, and Start sets that flag, so any text typed
	/// into the inspector is replaced on the first frame.
	/// </summary>
	public string armory;
	
	public string money_hunt;
	
	public string fantasy_hunt;
	
	public string _area;
	
	public string falta_Diamante;
	
	public string rewarded_videos;
	
	public string videoXdinero;
	
	public string videoXdiamante;
	
	public string needs_go_armory;
	
	public string _level;
	
	public string _sound;
	
	public string _settings;
	
	public string _music;
	
	public string _languague;
	
	public string back;
	
	public string yes;
	
	public string no;
	
	public string ok;
	
	public string hunt;
	
	public string msj_rateUs_market;
	
	public string msj_OnShare;
	
	public string how_rate_us;
	
	public string rate_huntIt;
	
	public string send_feedback;
	
	public string how_can_we_improve;
	
	public string tanks_feedback;
	
	public string send;
	
	public string rate_now;
	
	public string remind_me_later;
	
	public string if_you_like_rate_googleplay;
	
	public string tap_number_of_stars;
	
	public string accept;
	
	public string subj_OnShare;
	
	public string reward_titulo;
	
	public string claim_now;
	
	public string diamond_To_fantasy;
	
	public string new_level;
	
	public string new_area;
	
	public string exit_game;
	
	public string enjoy_reward;
	
	public string graphic_quality;
	
	public string low;
	
	public string higth;
	
	/// <summary>
	/// Holds 0 while no star has been tapped and 1 to 5 after a tap. Nothing in this class sets it
	/// back to 0, so a rating picked in one reward sequence is still selected the next time the
	/// rating step appears.
	/// </summary>
	public int valoracionEstrellas;
	
	public global::UnityEngine.Texture shareButton;
	
	public global::UnityEngine.Texture rateButton;
	
	public global::UnityEngine.Texture leaderBoardsButton;
	
	public global::UnityEngine.Texture achievementsButton;
	
	public global::UnityEngine.Texture ciervoCartel;
	
	/// <summary>
	/// The same store address is passed to Rate both from the top-bar rate button and from the
	/// "rate now" button of the reward sequence.
	/// </summary>
	public string URLmarket;
	
	/// <summary>
	/// A language code such as "en", as returned by the ad library. Start maps it to the "lenguaje"
	/// index, Update maps it to a flag texture, and the settings screen prints it as is.
	/// </summary>
	public string idiomaActual;
	
	public int lenguaje;
	
	/// <summary>
	/// Written only in Start and only on a launch after a win. Step 6 of the reward sequence shows
	/// the rating flow when it is 1 and moves on by itself when it is 0.
	/// </summary>
	public int invitarAvotar;
	
	/// <summary>
	/// A one-shot request. Update reloads the flag texture and all localized strings on the next
	/// frame, then clears it.
	/// </summary>
	public bool cambioIdioma;
	
	/// <summary>
	/// When set on the component, Start empties "armaSeleccionada" after the sniper grant. Every
	/// area button then shows the go-to-armory notice until a weapon is picked again.
	/// </summary>
	public bool noArmasSeleccionadas;
	
	public bool resetearNiveles;
	
	/// <summary>
	/// While true, the main menu and the top bar are not drawn and the settings screen takes their
	/// place. The OK button, the Escape key and the settings icon move it between states.
	/// </summary>
	public bool menuSettings;
	
	public global::UnityEngine.Texture fondoBlanco;
	
	public global::UnityEngine.Texture botonZona1;
	
	public global::UnityEngine.Texture botonZonaCanada;
	
	public global::UnityEngine.Texture movie;
	
	public global::UnityEngine.Texture botonZonaAlasca;
	
	public global::UnityEngine.Texture botonZonaTerranova;
	
	public global::UnityEngine.Texture botonFantasy;
	
	public global::UnityEngine.Texture botonCaceriaDinero;
	
	public global::UnityEngine.Texture botonArmory;
	
	/// <summary>
	/// Seconds left for the go-to-armory notice. Update counts it down and copies "greater than
	/// zero" into mostrarCartel each frame.
	/// </summary>
	public float tiempoCartel;
	
	public global::UnityEngine.Texture marcoPopUp;
	
	public global::UnityEngine.Texture tilde;
	
	public global::UnityEngine.Texture diamanteGrande;
	
	public global::UnityEngine.Texture settings;
	
	public string nivel;
	
	public global::UnityEngine.Texture barraVerde;
	
	/// <summary>
	/// Accumulates time only while estado is "CARGANDO". Once it passes 7 seconds, Update raises
	/// ganoNivel and switches estado to "INICIAR".
	/// </summary>
	public float contador;
	
	/// <summary>
	/// A string state compared by exact spelling. Start sets "MENUvisible", the hunt and money
	/// buttons set "SALIENDO", and Update reacts to "CARGANDO", so a typo in any of these silently
	/// disables the branch.
	/// </summary>
	public string estado;
	
	/// <summary>
	/// Update raises this to 750 at 1700 units per second while estado is "MENUvisible", which
	/// takes about 0.44 s, and then holds it at 750.
	/// </summary>
	public float movedor;
	
	public global::UnityEngine.Texture negro;
	
	public global::UnityEngine.Texture fondoDatos;
	
	public global::UnityEngine.Texture candadito;
	
	public global::UnityEngine.Texture flechita;
	
	public global::UnityEngine.Texture plata;
	
	public global::UnityEngine.Texture trofeos;
	
	public global::UnityEngine.Texture estrella;
	
	public global::UnityEngine.Texture luz;
	
	public global::UnityEngine.Texture addButton;
	
	public global::UnityEngine.Texture cristal;
	
	public global::UnityEngine.Texture botonMetal;
	
	public global::UnityEngine.Texture flecha;
	
	public global::UnityEngine.Texture xButton;
	
	public global::UnityEngine.GameObject explosion;
	
	public string playHacia;
	
	/// <summary>
	/// Grows at 1700 units per second for as long as estado is "SALIENDO", with no upper bound.
	/// Start resets it to 0.
	/// </summary>
	public float movedorSalida;
	
	/// <summary>
	/// Recomputed every frame by Update from tiempoCartel. Writes made elsewhere last at most until
	/// the next Update.
	/// </summary>
	public bool mostrarCartel;
	
	/// <summary>
	/// Cycles from 0 to 0.2 s and back to 0 while the go-to-armory notice is shown.
	/// </summary>
	public float escalador;
	
	/// <summary>
	/// Sweeps 0 to 150 at 1000 units per second, so one cycle of the reward light lasts about 0.15
	/// s.
	/// </summary>
	public float efectoLuz;
	
	/// <summary>
	/// True while the post-win reward sequence owns the screen. Start sets it after paying the
	/// winnings; reaching step 7 or pressing Escape at step 6 or later clears it.
	/// </summary>
	public bool cartelNuevoNivel;
	
	/// <summary>
	/// Grows to 500 at 500 units per second, about one second, only while the reward sequence is
	/// open. Each step's icon or button is scaled from it.
	/// </summary>
	public float efectoAgrandador;
	
	/// <summary>
	/// Step counter of the reward sequence. Start sets it to 1, each claim moves it up by one, and
	/// OnGUI resets it to 1 when it reaches 7.
	/// </summary>
	public int instanciaCartel;
	
	/// <summary>
	/// While true, the exit question is drawn and every menu button checks this flag and ignores
	/// clicks.
	/// </summary>
	public bool cartelPreguntaSalir;
	
	public global::UnityEngine.Texture flechitaIzq;
	
	/// <summary>
	/// Drawn width and height of the area button. Zeroing both makes Update grow them back to
	/// 1100x260, which gives the button its pop-in effect.
	/// </summary>
	public float anchoBoton;
	
	public float altoBoton;
	
	/// <summary>
	/// Set in Start when Terranova is at level 11. It replaces the Terranova hunt button with the
	/// two end-of-content labels.
	/// </summary>
	public bool ganoElJuego;
	
	/// <summary>
	/// Index of the area on screen, from 1 (California) to 4 (Terranova). Start points it at the
	/// saved area and the arrows move it, and it is independent of which area is playable.
	/// </summary>
	public int area;
	
	public global::UnityEngine.Texture fondoBoton;
	
	/// <summary>
	/// Opens the full-screen rewarded-video popup. Most menu buttons test this flag before and
	/// after their Button call.
	/// </summary>
	public bool cartelFaltaRecurso;
	
	/// <summary>
	/// Opacity of the black overlay drawn last in OnGUI, where 1 is fully black and 0 is invisible.
	/// FadeIn raises it and FadeOut lowers it.
	/// </summary>
	public float alpha;
	
	/// <summary>
	/// While true, the debug panel is drawn and the main menu is hidden. It is set by the "DEB"
	/// button and cleared by VOLVER.
	/// </summary>
	public bool debug;
	
	/// <summary>
	/// Headline of the resource popup. It is set just before the popup opens, either to the
	/// missing-diamond text or to the rewarded-videos text.
	/// </summary>
	public string mensajeCartelRecursos;
	
	public global::UnityEngine.Texture estrellaPlata;
	
	public global::UnityEngine.Texture LuzEfectoBoton;
	
	/// <summary>
	/// The flag texture shown in settings. Update copies one of the per-language textures below
	/// into it when the language changes.
	/// </summary>
	public global::UnityEngine.Texture banderin;
	
	public global::UnityEngine.Texture banderin_en;
	
	public global::UnityEngine.Texture banderin_es;
	
	public global::UnityEngine.Texture banderin_it;
	
	public global::UnityEngine.Texture banderin_pt;
	
	public global::UnityEngine.Texture banderin_de;
	
	public global::UnityEngine.Texture banderin_fr;
	
	public global::UnityEngine.Texture banderin_ru;
	
	/// <summary>
	/// After a video payout, Update sets exactly one of these two flags. The confirmation popup
	/// uses them to pick the diamond or the money artwork.
	/// </summary>
	public bool cobroDiamante;
	
	public bool cobroDinero;
	
	/// <summary>
	/// Shared by every menu1 instance and kept across scene loads because it is static. Its default
	/// of 0 already counts as showing, but the first Update pushes it below zero.
	/// </summary>
	[System.NonSerialized]
	public static float tiempoCartelRecompensa;
	
	/// <summary>
	/// Flags for the three sub-popups of the rating step. Each one replaces the star picker while
	/// it is set.
	/// </summary>
	public bool cartel_rate_us_google;
	
	public bool cartel_mandar_feedback;
	
	public bool cartel_mandar_agradece_feedback;
	
	/// <summary>
	/// Sine of contadorLuz, so it ranges from -1 to 1. The area glow uses it directly as alpha, and
	/// the fantasy and money glows use 1 minus it.
	/// </summary>
	public float alphaEfectoBoton;
	
	/// <summary>
	/// Phase in radians for the button glow. It advances by 2 per second, so one sine period lasts
	/// about 3.1 s.
	/// </summary>
	public float contadorLuz;
	
	/// <summary>
	/// Unity may call OnGUI more than once per frame, once for each layout or input event. Every
	/// click test and every state change below therefore happens inside these passes, and the draw
	/// order sets the layering.
	/// </summary>
	public virtual void  OnGUI()
	{
		// A constant true, used so that bool results from other classes can be compared with ==.
		bool verdadero = true;
		
		// The GUI is laid out on a fixed 1279x800 virtual canvas and scaled to the screen by this
		// matrix; every Rect below is in those virtual units. Example: on a 1920x1080 screen
		// factorx is about 1.5 and factory is 1.35.
		float factorx = ((float) UnityEngine.Screen.width) / 1279f;
		
		float factory = ((float) UnityEngine.Screen.height) / 800f;
		
		// The same matrix also maps mouse positions, so buttons react where they are drawn on the
		// scaled screen. The scale is not uniform when the screen's aspect ratio differs from
		// 1279:800.
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(factorx, factory, 1f));
		
		// The default skin for the menu. Some panels switch to the small-font skin and back, and
		// later panels rely on the skin being restored.
		UnityEngine.GUI.skin = this.menuSkin;
		
		// The screen-size term is multiplied by zero, so this reduces to -0.5 * factorx; the area
		// starts half a scaled unit left of the edge.
		float posicionX = (((float) UnityEngine.Screen.width) * 0) - (factorx * 0.5f);
		
		float posicionY = (((float) UnityEngine.Screen.height) * 0) - (factory * 0.05f);
		
		// Closed by the final EndArea of OnGUI. Every nested BeginArea below has its own matching
		// EndArea, and an unbalanced pair would break GUILayout for the whole pass.
		UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(posicionX, posicionY, this.areaWidth, this.areaHeight));
		
		// The debug panel is reachable only when modoDebugActivado is set on the component; the
		// button is drawn before any other panel so it stays clickable over the menu.
		if (this.modoDebugActivado && UnityEngine.GUI.Button(new UnityEngine.Rect(0, 100, 80, 80), "DEB"))
		{
			this.debug = true;
			// This static flag on manejadorSonidosCamara is raised on almost every click in this
			// menu. Nothing in this class sets it back to false.
			manejadorSonidosCamara.huboCargaArma = true;
		}
		
		if (this.debug)
		{
			// The same background is drawn three times so that a semi-transparent texture builds
			// up into a more opaque cover over the menu.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 5, 1280, 800), this.fondoDatos);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 5, 1280, 800), this.fondoDatos);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 5, 1280, 800), this.fondoDatos);
			UnityEngine.GUI.color = UnityEngine.Color.green;
			// Adds 500 to the saved "dinero" balance. The top bar reads the key again on the next
			// pass, so the new amount appears at once.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(400, 100, 300, 80), " +plata"))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				// Debug buttons write straight to PlayerPrefs, the same keys the real game reads,
				// so their effects persist across sessions.
				UnityEngine.PlayerPrefs.SetInt("dinero", UnityEngine.PlayerPrefs.GetInt("dinero") + 500);
			}
			// Resets level, area, trophies, fantasy level and the money-hunt unlock. Money,
			// diamonds and weapons are left untouched.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(400, 310, 300, 80), "Volver nivel 1"))
			{
				UnityEngine.PlayerPrefs.SetInt("nivelFantasy", 0);
				UnityEngine.PlayerPrefs.SetInt("trofeos", 0);
				manejadorSonidosCamara.huboCargaArma = true;
				UnityEngine.PlayerPrefs.SetInt("nivel", 1);
				UnityEngine.PlayerPrefs.SetString("area", "CALIFORNIA");
				UnityEngine.PlayerPrefs.SetString("habilitoBotonNivXMoney", "NO");
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(400, 170, 300, 80), " 0 plata"))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				UnityEngine.PlayerPrefs.SetInt("dinero", 0);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(400, 240, 300, 80), " +diamantes"))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				UnityEngine.PlayerPrefs.SetInt("diamantes", UnityEngine.PlayerPrefs.GetInt("diamantes") + 1);
			}
			// Marks every weapon as not owned and empties the selection. Because "sniperComprado"
			// becomes "no", the next Start grants and selects the sniper again.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(400, 380, 300, 80), " 0 armas"))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				UnityEngine.PlayerPrefs.SetString("armaSeleccionada", string.Empty);
				UnityEngine.PlayerPrefs.SetString("rifleModerno1", "NO");
				UnityEngine.PlayerPrefs.SetString("rifleCalsico1", "NO");
				UnityEngine.PlayerPrefs.SetString("sniper2", "NO");
				UnityEngine.PlayerPrefs.SetString("sniper6", "NO");
				UnityEngine.PlayerPrefs.SetString("sniper3", "NO");
				UnityEngine.PlayerPrefs.SetString("sniper4", "NO");
				UnityEngine.PlayerPrefs.SetString("sniper5", "NO");
				UnityEngine.PlayerPrefs.SetString("ametralladoraConMira", "NO");
				UnityEngine.PlayerPrefs.SetString("binocularComprado", "NO");
				UnityEngine.PlayerPrefs.SetString("primeraVezJuega", "lala");
				UnityEngine.PlayerPrefs.SetInt("nivelArmaSniper", 0);
				UnityEngine.PlayerPrefs.SetInt("nivelArmaCarabina", 0);
				UnityEngine.PlayerPrefs.SetInt("nivelArmaRifle", 0);
				UnityEngine.PlayerPrefs.SetString("carabinaComprada", "no");
				UnityEngine.PlayerPrefs.SetString("rifleComprado", "no");
				UnityEngine.PlayerPrefs.SetString("sniperComprado", "no");
			}
			// Writes the same key that Start writes at California level 4, so the money-hunt
			// button unlocks without playing.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(150, 450, 400, 80), "activo caceria por dinero"))
			{
				UnityEngine.PlayerPrefs.SetString("habilitoBotonNivXMoney", "SI");
				manejadorSonidosCamara.huboCargaArma = true;
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(550, 520, 300, 80), "aumentoNivel"))
			{
				// There is no clamp here; pressing "bajo nivel" at level 1 stores 0, which Start
				// later resets to 1 on the next load.
				UnityEngine.PlayerPrefs.SetInt("nivel", UnityEngine.PlayerPrefs.GetInt("nivel") + 1);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 520, 300, 80), "bajo nivel"))
			{
				UnityEngine.PlayerPrefs.SetInt("nivel", UnityEngine.PlayerPrefs.GetInt("nivel") - 1);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 590, 100, 60), "mas trofeos"))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				UnityEngine.PlayerPrefs.SetInt("trofeos", UnityEngine.PlayerPrefs.GetInt("trofeos") + 5);
			}
			// Restores the skin and white tint before VOLVER so the return button keeps the normal
			// look rather than the green debug tint.
			UnityEngine.GUI.skin = this.menuSkin;
			UnityEngine.GUI.color = UnityEngine.Color.white;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(500, 600, 200, 80), "VOLVER"))
			{
				this.debug = false;
				manejadorSonidosCamara.huboCargaArma = true;
			}
		}
		
		// The area selector and main buttons are drawn only when no reward sequence, settings
		// screen or debug panel is covering them.
		if ((!this.cartelNuevoNivel && !this.menuSettings) && !this.debug)
		{
			// The full background for the menu, drawn before any area art so that everything else
			// lies on top of it.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1280, 800), this.fondoBlanco);
			// The arrows are shown only in the states listed here. In "CARGANDO" or "INICIAR" the
			// area can't be changed.
			if (this.estado == "MENUvisible" || this.estado == "SALIENDO")
			{
				UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(0, 0, 1280, 900));
				// Area indices run from 1 to 4; the arrows are hidden at each end so the index
				// never leaves that range.
				if (this.area > 1)
				{
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(5, 550, 80, 80), this.flechitaIzq))
					{
						manejadorSonidosCamara.huboCargaArma = true;
						this.area--;
						// Zeroing the button size restarts the grow-in animation that Update
						// drives back up to 1100x260.
						this.anchoBoton = 0;
						this.altoBoton = 0;
					}
				}
				if (this.area < 4)
				{
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(1200, 550, 80, 80), this.flechita))
					{
						manejadorSonidosCamara.huboCargaArma = true;
						this.area++;
						this.anchoBoton = 0;
						this.altoBoton = 0;
					}
				}
				UnityEngine.GUILayout.EndArea();
			}
			// Shifts the area art, the buttons and the top-of-menu entries up by 50 units. A y of
			// 500 below therefore lands at 450 on the virtual canvas.
			UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(0, -50, 1280, 900));
			if (this.area == 1)
			{
				// An area is playable only when it matches the saved "area" key, which always
				// holds the single furthest area reached; earlier areas are shown greyed with a
				// tick.
				if (UnityEngine.PlayerPrefs.GetString("area") == "CALIFORNIA")
				{
					// The area art, the glow and the click target share one rect whose size
					// follows anchoBoton and altoBoton, so the button grows in together with its
					// picture.
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.botonZona1);
					UnityEngine.GUI.color = new UnityEngine.Color(1, 1, 1, this.alphaEfectoBoton);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.LuzEfectoBoton);
					UnityEngine.GUI.color = UnityEngine.Color.white;
					UnityEngine.GUI.Label(new UnityEngine.Rect(100, 700, 1000, 250), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.hunt, "  I : CALIFORNIA"));
					// The popup checks are repeated after the Button call, so a click is ignored
					// when an exit question or resource popup is open, either before or during the
					// call.
					if (((!this.cartelPreguntaSalir && !this.cartelFaltaRecurso) && UnityEngine.GUI.Button(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), string.Empty)) && (!this.cartelPreguntaSalir && !this.cartelFaltaRecurso))
					{
						// A hunt needs a selected weapon; with an empty selection, tiempoCartel =
						// 1 shows the "go to armory" notice for about one second instead of
						// leaving.
						if (UnityEngine.PlayerPrefs.GetString("armaSeleccionada") != string.Empty)
						{
							// The order matters: the fade starts first, estado changes, the banner
							// and EnterGame calls run, and salirDeMenu loads the next scene after
							// its 0.4 s wait.
							this.StartCoroutine(this.FadeIn());
							manejadorSonidosCamara.huboCargaArma = true;
							// Switching to SALIENDO keeps the area arrows visible but stops the
							// entry animation in Update while the fade and scene load run.
							this.estado = "SALIENDO";
							UnityEngine.Debug.Log("mande banner para arriba, salgo de menu1 hacia MuestraPresa (linea148-184-222-260-menu1)");
							global::AlbeTix.IxviRo.IxviRo.GetInstance().SetBannerPosition(global::AlbeTix.IxviRo.IxviRo.eBxBannerAdPosition.Top);
							global::AlbeTix.IxviRo.IxviRo.GetInstance().EnterGame();
							this.StartCoroutine(this.salirDeMenu());
						}
						else
						{
							this.tiempoCartel = 1;
							// A static flag on manejadorSonidosCamara raised when a click is
							// refused. This class sets it but never clears it.
							manejadorSonidosCamara.bloqueado = true;
						}
					}
					// The light texture sits behind the level counter. Both are drawn after the
					// button so they show above the area art.
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(980, 460, 300, 150), this.luz);
					// The level counter is always shown out of 10, since Start moves on to the
					// next area once "nivel" reaches 11.
					UnityEngine.GUI.Label(new UnityEngine.Rect(1090, 505, 90, 80), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.PlayerPrefs.GetInt("nivel"), "/10"));
				}
				else
				{
					// The grey tint makes the art of a locked or finished area look dimmed. The
					// tint is reset to white before the tick or padlock is drawn.
					UnityEngine.GUI.color = UnityEngine.Color.grey;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.botonZona1);
					// Any later area being saved means this one is finished, so it gets a tick;
					// otherwise it is still locked.
					if (UnityEngine.PlayerPrefs.GetString("area") == "TERRANOVA" || UnityEngine.PlayerPrefs.GetString("area") == "ALASKA" || UnityEngine.PlayerPrefs.GetString("area") == "CANADA")
					{
						UnityEngine.GUI.color = UnityEngine.Color.white;
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(520, 540, 250, 200), this.tilde);
					}
					else
					{
						UnityEngine.GUI.color = UnityEngine.Color.white;
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(520, 540, 250, 200), this.candadito);
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(520, 540, 250, 200), this.candadito);
					}
					UnityEngine.GUI.color = UnityEngine.Color.grey;
					UnityEngine.GUI.color = UnityEngine.Color.white;
				}
			}
			// Unlike area 1, areas 2 to 4 draw their title label after both branches, so the title
			// also shows while the area is locked or finished.
			if (this.area == 2)
			{
				if (UnityEngine.PlayerPrefs.GetString("area") == "CANADA")
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.botonZonaCanada);
					UnityEngine.GUI.color = new UnityEngine.Color(1, 1, 1, this.alphaEfectoBoton);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.LuzEfectoBoton);
					UnityEngine.GUI.color = UnityEngine.Color.white;
					if (((!this.cartelPreguntaSalir && !this.cartelFaltaRecurso) && UnityEngine.GUI.Button(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), string.Empty)) && (!this.cartelPreguntaSalir && !this.cartelFaltaRecurso))
					{
						if (UnityEngine.PlayerPrefs.GetString("armaSeleccionada") != string.Empty)
						{
							this.StartCoroutine(this.FadeIn());
							manejadorSonidosCamara.huboCargaArma = true;
							this.estado = "SALIENDO";
							global::AlbeTix.IxviRo.IxviRo.GetInstance().SetBannerPosition(global::AlbeTix.IxviRo.IxviRo.eBxBannerAdPosition.Top);
							global::AlbeTix.IxviRo.IxviRo.GetInstance().EnterGame();
							this.StartCoroutine(this.salirDeMenu());
						}
						else
						{
							this.tiempoCartel = 1;
							manejadorSonidosCamara.bloqueado = true;
						}
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(980, 460, 300, 150), this.luz);
					UnityEngine.GUI.Label(new UnityEngine.Rect(1090, 505, 90, 80), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.PlayerPrefs.GetInt("nivel"), "/10"));
				}
				else
				{
					UnityEngine.GUI.color = UnityEngine.Color.grey;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.botonZonaCanada);
					// Inside this else branch "CANADA" can't match, so only "ALASKA" or
					// "TERRANOVA" give a tick. A saved "CALIFORNIA" falls through to the padlock.
					if (UnityEngine.PlayerPrefs.GetString("area") == "TERRANOVA" || UnityEngine.PlayerPrefs.GetString("area") == "ALASKA" || UnityEngine.PlayerPrefs.GetString("area") == "CANADA")
					{
						UnityEngine.GUI.color = UnityEngine.Color.white;
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(520, 540, 250, 200), this.tilde);
					}
					else
					{
						UnityEngine.GUI.color = UnityEngine.Color.white;
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(520, 540, 250, 200), this.candadito);
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(520, 540, 250, 200), this.candadito);
					}
					UnityEngine.GUI.color = UnityEngine.Color.grey;
					UnityEngine.GUI.color = UnityEngine.Color.white;
				}
				UnityEngine.GUI.Label(new UnityEngine.Rect(100, 700, 1000, 250), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.hunt, "  II : CANADA"));
			}
			if (this.area == 3)
			{
				if (UnityEngine.PlayerPrefs.GetString("area") == "ALASKA")
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.botonZonaAlasca);
					UnityEngine.GUI.color = new UnityEngine.Color(1, 1, 1, this.alphaEfectoBoton);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.LuzEfectoBoton);
					UnityEngine.GUI.color = UnityEngine.Color.white;
					if (((!this.cartelPreguntaSalir && !this.cartelFaltaRecurso) && UnityEngine.GUI.Button(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), string.Empty)) && (!this.cartelPreguntaSalir && !this.cartelFaltaRecurso))
					{
						if (UnityEngine.PlayerPrefs.GetString("armaSeleccionada") != string.Empty)
						{
							this.StartCoroutine(this.FadeIn());
							manejadorSonidosCamara.huboCargaArma = true;
							this.estado = "SALIENDO";
							global::AlbeTix.IxviRo.IxviRo.GetInstance().SetBannerPosition(global::AlbeTix.IxviRo.IxviRo.eBxBannerAdPosition.Top);
							global::AlbeTix.IxviRo.IxviRo.GetInstance().EnterGame();
							this.StartCoroutine(this.salirDeMenu());
						}
						else
						{
							this.tiempoCartel = 1;
							manejadorSonidosCamara.bloqueado = true;
						}
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(980, 460, 300, 150), this.luz);
					UnityEngine.GUI.Label(new UnityEngine.Rect(1090, 505, 90, 80), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.PlayerPrefs.GetInt("nivel"), "/10"));
				}
				else
				{
					UnityEngine.GUI.color = UnityEngine.Color.grey;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.botonZonaAlasca);
					// Alaska counts as finished only when Terranova has been reached, since
					// Terranova is the only area after it.
					if (UnityEngine.PlayerPrefs.GetString("area") == "TERRANOVA")
					{
						UnityEngine.GUI.color = UnityEngine.Color.white;
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(520, 540, 250, 200), this.tilde);
					}
					else
					{
						UnityEngine.GUI.color = UnityEngine.Color.white;
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(520, 540, 250, 200), this.candadito);
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(520, 540, 250, 200), this.candadito);
					}
					UnityEngine.GUI.color = UnityEngine.Color.grey;
					UnityEngine.GUI.color = UnityEngine.Color.white;
				}
				UnityEngine.GUI.Label(new UnityEngine.Rect(100, 700, 1000, 250), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.hunt, "  III : ALASKA"));
			}
			if (this.area == 4)
			{
				if (UnityEngine.PlayerPrefs.GetString("area") == "TERRANOVA")
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.botonZonaTerranova);
					UnityEngine.GUI.color = new UnityEngine.Color(1, 1, 1, this.alphaEfectoBoton);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.LuzEfectoBoton);
					UnityEngine.GUI.color = UnityEngine.Color.white;
					// While a popup is open, neither the Terranova button nor the end labels are
					// drawn, but the art and the level counter still are.
					if ((!this.cartelPreguntaSalir && !this.cartelFaltaRecurso))
					{
						// Terranova is the last area; once ganoElJuego is set, the hunt button is
						// replaced by the end-of-content labels.
						if (!this.ganoElJuego)
						{
							// Here the popup flags are checked after the Button call. The Button
							// is still drawn only when no popup was open at the outer check.
							if (((UnityEngine.GUI.Button(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), string.Empty) && !this.cartelPreguntaSalir) && !this.cartelFaltaRecurso))
							{
								if (UnityEngine.PlayerPrefs.GetString("armaSeleccionada") != string.Empty)
								{
									this.StartCoroutine(this.FadeIn());
									UnityEngine.Debug.Log("mande banner para ARRIBA, paso de menu1 a muestraPresas");
									global::AlbeTix.IxviRo.IxviRo.GetInstance().SetBannerPosition(global::AlbeTix.IxviRo.IxviRo.eBxBannerAdPosition.Top);
									global::AlbeTix.IxviRo.IxviRo.GetInstance().EnterGame();
									manejadorSonidosCamara.huboCargaArma = true;
									this.estado = "SALIENDO";
									this.StartCoroutine(this.salirDeMenu());
								}
								else
								{
									this.tiempoCartel = 1;
									manejadorSonidosCamara.bloqueado = true;
								}
							}
						}
						else
						{
							// These two labels are fixed English text, not localized strings.
							UnityEngine.GUI.Label(new UnityEngine.Rect(600, 660, 1000, 250), "BEST HUNT LEVEL OBTAINED!");
							UnityEngine.GUI.Label(new UnityEngine.Rect(600, 710, 1000, 250), "COMING SOON NEW AREAS!!");
						}
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(980, 460, 300, 150), this.luz);
					UnityEngine.GUI.Label(new UnityEngine.Rect(1090, 505, 90, 80), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(UnityEngine.PlayerPrefs.GetInt("nivel"), "/10"));
				}
				else
				{
					UnityEngine.GUI.color = UnityEngine.Color.grey;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 500, this.anchoBoton, this.altoBoton), this.botonZonaTerranova);
					// This check always holds inside the else branch, so a locked Terranova always
					// shows the padlock and never a tick.
					if (UnityEngine.PlayerPrefs.GetString("area") != "TERRANOVA")
					{
						UnityEngine.GUI.color = UnityEngine.Color.white;
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(520, 540, 250, 200), this.candadito);
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(520, 540, 250, 200), this.candadito);
					}
					UnityEngine.GUI.color = UnityEngine.Color.grey;
					UnityEngine.GUI.color = UnityEngine.Color.white;
				}
				UnityEngine.GUI.Label(new UnityEngine.Rect(100, 700, 1000, 250), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.hunt, "  IV : TERRANOVA"));
			}
			// Clears any tint left over from the area branches so the fantasy button starts from
			// white.
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.color = UnityEngine.Color.white;
			// Fantasy hunt costs one diamond and is closed at fantasy level 6. A diamond is
			// removed on click, before the scene change, so it is spent even if loading is
			// interrupted.
			if (UnityEngine.PlayerPrefs.GetInt("diamantes") > 0 && UnityEngine.PlayerPrefs.GetInt("nivelFantasy") != 6)
			{
				// Drawn only while diamonds are available and fantasy level 6 has not been
				// reached. The glow over it uses the opposite phase of the area glow.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 285, 540, 200), this.botonFantasy);
				// The fantasy and money glows use 1 - alpha, so they pulse in opposite phase to
				// the area button's glow.
				UnityEngine.GUI.color = new UnityEngine.Color(1, 1, 1, (1 - this.alphaEfectoBoton));
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 285, 540, 200), this.LuzEfectoBoton);
				if (((!this.cartelPreguntaSalir && !this.cartelFaltaRecurso) && UnityEngine.GUI.Button(new UnityEngine.Rect(90, 285, 540, 200), string.Empty)) && (!this.cartelPreguntaSalir && !this.cartelFaltaRecurso))
				{
					// Example: with 1 diamond, the click leaves 0. On the next pass the condition
					// above fails and the locked version is drawn while the fade runs.
					UnityEngine.PlayerPrefs.SetInt("diamantes", UnityEngine.PlayerPrefs.GetInt("diamantes") - 1);
					manejadorSonidosCamara.huboCargaArma = true;
					this.StartCoroutine(this.FadeIn());
					// Unlike the area buttons, this path does not change estado and does not move
					// the banner. It only fades and loads "menuFantasy".
					this.StartCoroutine(this.salirHaciaFantasy());
				}
			}
			else
			{
				// The grey tint applies to the invisible button and then to the art drawn after
				// it.
				UnityEngine.GUI.color = UnityEngine.Color.grey;
				// A locked fantasy button still takes clicks; when a rewarded video is available
				// it opens the resource popup with the missing-diamond message.
				if (((!this.cartelPreguntaSalir && !this.cartelFaltaRecurso) && UnityEngine.GUI.Button(new UnityEngine.Rect(90, 285, 540, 200), string.Empty)) && (!this.cartelPreguntaSalir && !this.cartelFaltaRecurso))
				{
					UnityEngine.Debug.Log("SI IxviRo.IsRewardedAdAvailableToShow()==true ENTONCES muestro cartel para recursos por video (linea314 menu1)");
					// The popup opens only when the ad library reports a rewarded video ready.
					// Otherwise the click just raises bloqueado.
					if (verdadero == global::AlbeTix.IxviRo.IxviRo.GetInstance().IsRewardedAdAvailableToShow())
					{
						this.mensajeCartelRecursos = this.falta_Diamante;
						// habCartelFaltaRec is an inspector switch; when it is off, the click only
						// sets the message and the sound block.
						if (this.habCartelFaltaRec)
						{
							this.cartelFaltaRecurso = true;
						}
						// Started for its 2 s wait only, with no effect on the menu.
						this.StartCoroutine(this.apagarFlechita());
					}
					manejadorSonidosCamara.bloqueado = true;
				}
				// Drawn after the Button so the picture covers the button's own skin.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 285, 540, 200), this.botonFantasy);
				UnityEngine.GUI.color = UnityEngine.Color.white;
				// Tells the two locked cases apart. With fantasy level 6 the button shows a tick
				// as finished; otherwise it shows a padlock for a lack of diamonds. Example: 3
				// diamonds with "nivelFantasy" at 6 shows the tick.
				if (UnityEngine.PlayerPrefs.GetInt("nivelFantasy") != 6)
				{
					UnityEngine.GUI.color = UnityEngine.Color.white;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(95, 300, 120, 80), this.candadito);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(95, 300, 120, 80), this.candadito);
					UnityEngine.GUI.color = UnityEngine.Color.grey;
				}
				else
				{
					UnityEngine.GUI.color = UnityEngine.Color.white;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(95, 300, 120, 80), this.tilde);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(95, 300, 120, 80), this.tilde);
					UnityEngine.GUI.color = UnityEngine.Color.grey;
				}
			}
			UnityEngine.GUI.color = UnityEngine.Color.white;
			// The label is drawn outside both branches, so it shows whether or not the fantasy
			// hunt is available.
			UnityEngine.GUI.Label(new UnityEngine.Rect(100, 430, 540, 200), this.fantasy_hunt);
			// Money hunt unlocks through the "habilitoBotonNivXMoney" key, which Start sets at
			// California level 4.
			if (UnityEngine.PlayerPrefs.GetString("habilitoBotonNivXMoney") == "SI")
			{
				UnityEngine.GUI.color = UnityEngine.Color.white;
				// The money-hunt art and glow are drawn before the click target so the empty-text
				// button lies over them.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(650, 285, 540, 200), this.botonCaceriaDinero);
				UnityEngine.GUI.color = new UnityEngine.Color(1, 1, 1, (1 - this.alphaEfectoBoton));
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(650, 285, 540, 200), this.LuzEfectoBoton);
				UnityEngine.GUI.color = UnityEngine.Color.white;
				if (((!this.cartelPreguntaSalir && !this.cartelFaltaRecurso) && UnityEngine.GUI.Button(new UnityEngine.Rect(650, 285, 540, 200), string.Empty)) && (!this.cartelPreguntaSalir && !this.cartelFaltaRecurso))
				{
					manejadorSonidosCamara.huboCargaArma = true;
					this.StartCoroutine(this.FadeIn());
					this.StartCoroutine(this.salirHaciaMenuNiveles());
					// estado is set after both coroutines have started, all in the same pass, so
					// the arrows keep showing during the fade as "SALIENDO".
					this.estado = "SALIENDO";
				}
			}
			else
			{
				UnityEngine.GUI.color = UnityEngine.Color.grey;
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(650, 285, 540, 200), this.botonCaceriaDinero);
				UnityEngine.GUI.color = UnityEngine.Color.white;
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(655, 300, 120, 80), this.candadito);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(655, 300, 120, 80), this.candadito);
			}
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.Label(new UnityEngine.Rect(660, 430, 540, 200), this.money_hunt);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 183, 1100, 90), this.botonArmory);
			// The armory button spans the full width at y 183. It leaves estado as it is and only
			// fades and loads "armeria".
			if (((!this.cartelPreguntaSalir && !this.cartelFaltaRecurso) && UnityEngine.GUI.Button(new UnityEngine.Rect(90, 183, 1100, 90), string.Empty)) && (!this.cartelPreguntaSalir && !this.cartelFaltaRecurso))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				this.StartCoroutine(this.FadeIn());
				this.StartCoroutine(this.salirHaciaArmeria());
			}
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.Label(new UnityEngine.Rect(100, 225, 500, 150), this.armory);
			UnityEngine.GUI.color = UnityEngine.Color.grey;
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUILayout.EndArea();
		}
		
		// The settings screen draws above the menu but stays hidden while the exit question is
		// open.
		if (this.menuSettings && !this.cartelPreguntaSalir)
		{
			// Shifts the whole settings screen up by 80 units, so a row placed at y 355 appears at
			// 275 on the canvas.
			UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(0, -80, 1280, 900));
			// The cover is oversized at 2000x1000 and stacked three times so the menu behind does
			// not show through.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 2000, 1000), this.fondoBlanco);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 2000, 1000), this.fondoBlanco);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 2000, 1000), this.fondoBlanco);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 150, 1280, 60), this.fondoDatos);
			// The "-." and ".-" markers are decoration added around the localized title.
			UnityEngine.GUI.Label(new UnityEngine.Rect(470, 155, 600, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("-.", this._settings), ".-"));
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 350, 1280, 60), this.fondoDatos);
			UnityEngine.GUI.Label(new UnityEngine.Rect(200, 355, 600, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this._music, ":"));
			// Each setting draws one of two buttons at the same spot. Since the second test runs
			// after the first may have flipped the key, a click can change the label within the
			// same pass.
			if (UnityEngine.PlayerPrefs.GetString("musica") == "SI" && UnityEngine.GUI.Button(new UnityEngine.Rect(700, 355, 600, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("|   ", this.yes), "  |")))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				UnityEngine.PlayerPrefs.SetString("musica", "NO");
			}
			if (UnityEngine.PlayerPrefs.GetString("musica") != "SI" && UnityEngine.GUI.Button(new UnityEngine.Rect(700, 355, 600, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("|   ", this.no), "   |")))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				UnityEngine.PlayerPrefs.SetString("musica", "SI");
			}
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 450, 1280, 60), this.fondoDatos);
			UnityEngine.GUI.Label(new UnityEngine.Rect(200, 455, 600, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this._sound, ":"));
			if (UnityEngine.PlayerPrefs.GetString("fxSound") == "SI" && UnityEngine.GUI.Button(new UnityEngine.Rect(700, 455, 600, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("|  ", this.yes), "   |")))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				UnityEngine.PlayerPrefs.SetString("fxSound", "NO");
			}
			if (UnityEngine.PlayerPrefs.GetString("fxSound") != "SI" && UnityEngine.GUI.Button(new UnityEngine.Rect(700, 455, 600, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("|   ", this.no), "   |")))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				UnityEngine.PlayerPrefs.SetString("fxSound", "SI");
			}
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 550, 1280, 60), this.fondoDatos);
			UnityEngine.GUI.Label(new UnityEngine.Rect(200, 555, 600, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this._languague, ":"));
			// Prints the raw language code from the ad library, such as "en", next to the flag.
			UnityEngine.GUI.Label(new UnityEngine.Rect(600, 555, 600, 60), this.idiomaActual);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(970, 550, 60, 60), this.banderin);
			// A 70x70 invisible button slightly larger than the 60x60 flag, so taps just outside
			// the flag still count.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(970, 545, 70, 70), string.Empty))
			{
				this.cambioIdioma = true;
				manejadorSonidosCamara.huboCargaArma = true;
				// The language index cycles through 1 to 7 and wraps back to 1. Example: 7 + 1 =
				// 8, which is >= 8, so it becomes 1 (en).
				UnityEngine.PlayerPrefs.SetInt("lenguaje", UnityEngine.PlayerPrefs.GetInt("lenguaje") + 1);
				// After the increment this is 0 only if the stored value was -1, in which case it
				// is set to 1 (en).
				if (UnityEngine.PlayerPrefs.GetInt("lenguaje") == 0)
				{
					UnityEngine.PlayerPrefs.SetInt("lenguaje", 1);
				}
				if (UnityEngine.PlayerPrefs.GetInt("lenguaje") >= 8)
				{
					UnityEngine.PlayerPrefs.SetInt("lenguaje", 1);
				}
				// Each index maps to a language code given to the ad library, which supplies the
				// localized strings; the flag and texts refresh in Update because cambioIdioma is
				// set.
				if (UnityEngine.PlayerPrefs.GetInt("lenguaje") == 1)
				{
					global::AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("en");
				}
				if (UnityEngine.PlayerPrefs.GetInt("lenguaje") == 2)
				{
					global::AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("es");
				}
				if (UnityEngine.PlayerPrefs.GetInt("lenguaje") == 3)
				{
					global::AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("pt");
				}
				if (UnityEngine.PlayerPrefs.GetInt("lenguaje") == 4)
				{
					global::AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("it");
				}
				if (UnityEngine.PlayerPrefs.GetInt("lenguaje") == 5)
				{
					global::AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("fr");
				}
				if (UnityEngine.PlayerPrefs.GetInt("lenguaje") == 6)
				{
					global::AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("de");
				}
				if (UnityEngine.PlayerPrefs.GetInt("lenguaje") == 7)
				{
					global::AlbeTix.IxviRo.IxviRo.GetInstance().SetApplicationLanguage("ru");
				}
			}
			if (this.mostrarSetResolucion)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 650, 1280, 60), this.fondoDatos);
				UnityEngine.GUI.Label(new UnityEngine.Rect(200, 655, 600, 60), this.graphic_quality);
				// Graphics quality is stored as errorDePixel, either 100 (shown with the "low"
				// label) or 1 (shown with the "high" label). Any other value shows no button.
				if (redimAutoResolTerreno.errorDePixel == 100 && UnityEngine.GUI.Button(new UnityEngine.Rect(700, 655, 600, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("|  ", this.low), "   |")))
				{
					manejadorSonidosCamara.huboCargaArma = true;
					// errorDePixel is a static on redimAutoResolTerreno. redimensionarTerreno is
					// called right after each change, so the new quality applies without leaving
					// settings.
					redimAutoResolTerreno.errorDePixel = 1;
					redimAutoResolTerreno.redimensionarTerreno();
				}
				if (redimAutoResolTerreno.errorDePixel == 1 && UnityEngine.GUI.Button(new UnityEngine.Rect(700, 655, 600, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("|   ", this.higth), "   |")))
				{
					manejadorSonidosCamara.huboCargaArma = true;
					redimAutoResolTerreno.errorDePixel = 100;
					redimAutoResolTerreno.redimensionarTerreno();
				}
			}
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 750, 1280, 60), this.fondoDatos);
			// OK only closes settings. Every change above was already saved to PlayerPrefs when
			// its button was pressed.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 750, 1280, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("|   ", this.ok), "  |")))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				this.menuSettings = false;
			}
			UnityEngine.GUILayout.EndArea();
		}
		
		// The post-win reward sequence is a step counter, instanciaCartel. Steps are: 1 star/new
		// level, 2 money, 3 trophies, 4 diamond (if won), 5 new area (if reached), 6 rate prompt
		// (if offered), then 7 or more ends it.
		if (this.cartelNuevoNivel)
		{
			// The reward sequence uses its own skin. The rating popups switch back to menuSkin on
			// their own.
			UnityEngine.GUI.skin = this.skinGANONIVEL;
			UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(0, 0, 1280, 900));
			// At step 6 the whole screen is covered; earlier steps cover only the top and bottom
			// bands so the light effect shows in between.
			if (this.instanciaCartel == 6)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1982, 810), this.fondoBlanco);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1982, 810), this.fondoBlanco);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1982, 810), this.fondoBlanco);
			}
			else
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1280, 150), this.fondoBlanco);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 615, 1280, 400), this.fondoBlanco);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1280, 150), this.fondoBlanco);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 615, 1280, 400), this.fondoBlanco);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1280, 150), this.fondoBlanco);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 615, 1280, 400), this.fondoBlanco);
				// The light grows and re-centres as efectoLuz cycles from 0 to 150. Example: at
				// 150 the rect is (60, -150, 1150, 1150).
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(150 - this.efectoLuz * 0.6f, 10 - this.efectoLuz * 0.4f - 100, 1000 + this.efectoLuz, 1000 + this.efectoLuz), this.luz);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 150, 1280, 60), this.fondoDatos);
				// The title band and the reward title are drawn in every step except 6, on top of
				// the light effect.
				UnityEngine.GUI.Label(new UnityEngine.Rect(360, 141, 600, 80), this.reward_titulo);
			}
			if (this.instanciaCartel == 1)
			{
				// The star button's size follows efectoAgrandador, which Update grows to 500, so
				// the button is 0 wide right after a step change and can't be tapped until it
				// grows.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(480, 210, this.efectoAgrandador * 0.7f, this.efectoAgrandador * 0.7f), this.estrella))
				{
					// Each claim spawns an explosion object at this object's position, named
					// "boom". Nothing in this class removes them.
					UnityEngine.GameObject boom = ((UnityEngine.GameObject) (UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation)));
					boom.name = "boom";
					this.efectoAgrandador = 0;
					manejadorSonidosCamara.ganoNivel = true;
					// The step moves up after the effect is reset. The next step's checks further
					// down already see the new value in the same pass.
					this.instanciaCartel++;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 555, 1280, 60), this.fondoDatos);
				UnityEngine.GUI.Label(new UnityEngine.Rect(250, 435, 800, 300), this.new_level);
			}
			if (this.instanciaCartel == 2)
			{
				// Steps 2 to 4 use a fixed 500x500 invisible button over the icon, so they can be
				// tapped at once, unlike steps 1 and 5.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(400, 150, 500, 500), string.Empty))
				{
					UnityEngine.GameObject boom = ((UnityEngine.GameObject) (UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation)));
					boom.name = "boom";
					this.instanciaCartel++;
					this.efectoAgrandador = 0;
					manejadorSonidosCamara.ganoNivel = true;
				}
				// The icon grows from 10 to 260 units as efectoAgrandador goes from 0 to 500.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 270, 10 + (this.efectoAgrandador * 0.5f), 10 + (this.efectoAgrandador * 0.5f)), this.plata);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 555, 1280, 60), this.fondoDatos);
				// The amounts shown are the ones Start has already added to the balances; these
				// screens only display them.
				UnityEngine.GUI.Label(new UnityEngine.Rect(20, 435, 1200, 300), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("     $ ", UnityEngine.PlayerPrefs.GetInt("dineroAcobrar").ToString()), " "), this.claim_now), " ! "));
			}
			if (this.instanciaCartel == 3)
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(400, 150, 500, 500), string.Empty))
				{
					UnityEngine.GameObject boom = ((UnityEngine.GameObject) (UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation)));
					boom.name = "boom";
					this.instanciaCartel++;
					manejadorSonidosCamara.ganoNivel = true;
					this.efectoAgrandador = 0;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 270, 10 + (this.efectoAgrandador * 0.6f), 10 + (this.efectoAgrandador * 0.5f)), this.trofeos);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 555, 1280, 60), this.fondoDatos);
				UnityEngine.GUI.Label(new UnityEngine.Rect(150, 435, 1000, 300), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("x ", UnityEngine.PlayerPrefs.GetInt("trofeosAcobrar").ToString()), " "), this.claim_now));
			}
			if ((this.instanciaCartel == 4 && UnityEngine.PlayerPrefs.GetString("ganoDiamantes") == "SI"))
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(400, 150, 500, 500), string.Empty))
				{
					// The step moves up before the flag is cleared. Because the skip check below
					// also needs step 4, the cleared flag doesn't cause step 5 to be skipped in
					// this pass.
					this.instanciaCartel++;
					// The flag is cleared when the diamond is claimed so the diamond step is not
					// shown again on later wins.
					UnityEngine.PlayerPrefs.SetString("ganoDiamantes", "NO");
					UnityEngine.GameObject boom = ((UnityEngine.GameObject) (UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation)));
					boom.name = "boom";
					manejadorSonidosCamara.ganoNivel = true;
					this.efectoAgrandador = 0;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 270, 10 + (this.efectoAgrandador * 0.6f), 10 + (this.efectoAgrandador * 0.5f)), this.diamanteGrande);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 555, 1280, 60), this.fondoDatos);
				UnityEngine.GUI.Label(new UnityEngine.Rect(110, 435, 1200, 300), this.diamond_To_fantasy);
			}
			// Optional steps are skipped within the same OnGUI pass when their flag is not set,
			// which is why these checks follow the step they skip.
			if ((this.instanciaCartel == 4 && UnityEngine.PlayerPrefs.GetString("ganoDiamantes") != "SI"))
			{
				this.instanciaCartel++;
				this.efectoAgrandador = 0;
			}
			// Start sets "pasoDeZona" when a new area is reached, and claiming the star here
			// clears it, so the new-area notice is shown once.
			if ((this.instanciaCartel == 5 && UnityEngine.PlayerPrefs.GetString("pasoDeZona") == "SI"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 555, 1280, 60), this.fondoDatos);
				UnityEngine.GUI.color = UnityEngine.Color.green;
				UnityEngine.GUI.Label(new UnityEngine.Rect(100, 435, 1100, 300), this.new_area);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(480, 220, this.efectoAgrandador * 0.7f, this.efectoAgrandador * 0.7f), this.estrella))
				{
					UnityEngine.GameObject boom = ((UnityEngine.GameObject) (UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation)));
					boom.name = "boom";
					UnityEngine.PlayerPrefs.SetString("pasoDeZona", "NO");
					this.instanciaCartel++;
					manejadorSonidosCamara.ganoNivel = true;
					this.efectoAgrandador = 0;
				}
				UnityEngine.GUI.color = UnityEngine.Color.white;
			}
			// With no area change pending, step 5 is skipped in the same pass, as step 4 is above.
			if ((this.instanciaCartel == 5 && UnityEngine.PlayerPrefs.GetString("pasoDeZona") != "SI"))
			{
				this.instanciaCartel++;
			}
			// invitarAvotar comes from the ad library's IsRateAvailable, read in Start; 1 shows
			// the rating flow and 0 skips it below.
			if ((this.instanciaCartel == 6 && this.invitarAvotar == 1))
			{
				// The star picker shows only while none of the three follow-up popups is open.
				// Once one opens, the picker stays hidden for the rest of step 6.
				if (((!this.cartel_rate_us_google && !this.cartel_mandar_feedback) && !this.cartel_mandar_agradece_feedback))
				{
					UnityEngine.GUI.skin = this.menuSkin;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(300, 150, 700, 500), this.marcoPopUp);
					UnityEngine.GUI.color = UnityEngine.Color.yellow;
					UnityEngine.GUI.Label(new UnityEngine.Rect(390, 210, 550, 300), this.how_rate_us);
					// The star buttons are drawn grey. The chosen ones are drawn again in white
					// further down.
					UnityEngine.GUI.color = UnityEngine.Color.grey;
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(390, 320, 100, 100), this.estrella))
					{
						manejadorSonidosCamara.huboCargaArma = true;
						this.valoracionEstrellas = 1;
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(490, 320, 100, 100), this.estrella))
					{
						manejadorSonidosCamara.huboCargaArma = true;
						this.valoracionEstrellas = 2;
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(590, 320, 100, 100), this.estrella))
					{
						manejadorSonidosCamara.huboCargaArma = true;
						this.valoracionEstrellas = 3;
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(690, 320, 100, 100), this.estrella))
					{
						manejadorSonidosCamara.huboCargaArma = true;
						this.valoracionEstrellas = 4;
					}
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(790, 320, 100, 100), this.estrella))
					{
						manejadorSonidosCamara.huboCargaArma = true;
						this.valoracionEstrellas = 5;
					}
					UnityEngine.GUI.skin = this.menuSkinLetraChica;
					UnityEngine.GUI.color = UnityEngine.Color.white;
					UnityEngine.GUI.Label(new UnityEngine.Rect(370, 440, 550, 300), this.tap_number_of_stars);
					UnityEngine.GUI.skin = this.menuSkin;
					UnityEngine.GUI.color = UnityEngine.Color.black;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(448, 518, 154, 74), this.botonMetal);
					UnityEngine.GUI.color = UnityEngine.Color.white;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(450, 520, 400, 70), this.botonMetal);
					UnityEngine.GUI.color = UnityEngine.Color.black;
					// Accept only opens a follow-up popup. The step counter does not move, so step
					// 6 stays on screen with the new popup.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(450, 520, 400, 70), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition(" ", this.accept), " ")))
					{
						manejadorSonidosCamara.huboCargaArma = true;
						// Four or five stars lead to the store rating prompt, one to three lead to
						// feedback, and with no stars chosen Accept does nothing.
						if (this.valoracionEstrellas >= 4)
						{
							this.cartel_rate_us_google = true;
						}
						else if (this.valoracionEstrellas != 0)
						{
							this.cartel_mandar_feedback = true;
						}
					}
					UnityEngine.GUI.color = UnityEngine.Color.white;
					// The selected stars are redrawn in full colour on top of the grey buttons to
					// show the chosen rating.
					if (this.valoracionEstrellas >= 1)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(390, 320, 100, 100), this.estrella);
					}
					if (this.valoracionEstrellas >= 2)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(490, 320, 100, 100), this.estrella);
					}
					if (this.valoracionEstrellas >= 3)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(590, 320, 100, 100), this.estrella);
					}
					if (this.valoracionEstrellas >= 4)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(690, 320, 100, 100), this.estrella);
					}
					if (this.valoracionEstrellas >= 5)
					{
						UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(790, 320, 100, 100), this.estrella);
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1000, 100, 100, 100), this.xButton);
					// The X moves the step to 7, so the check near the end of this block ends the
					// sequence in the same pass.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(1000, 100, 100, 100), string.Empty))
					{
						this.instanciaCartel++;
						manejadorSonidosCamara.huboCargaArma = true;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(-10, 290, 500, 500), this.luz);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(50, 270, 700, 700), this.luz);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(85, 350, 400, 450), this.ciervoCartel);
				}
				if (this.cartel_rate_us_google)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(300, 120, 700, 600), this.marcoPopUp);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1000, 100, 100, 100), this.xButton);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(1000, 100, 100, 100), string.Empty))
					{
						this.instanciaCartel++;
						manejadorSonidosCamara.huboCargaArma = true;
					}
					UnityEngine.GUI.color = UnityEngine.Color.yellow;
					UnityEngine.GUI.Label(new UnityEngine.Rect(390, 85, 550, 300), this.rate_huntIt);
					UnityEngine.GUI.color = UnityEngine.Color.white;
					UnityEngine.GUI.skin = this.menuSkinLetraChica;
					UnityEngine.GUI.Label(new UnityEngine.Rect(370, 300, 550, 300), this.if_you_like_rate_googleplay);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(450, 460, 400, 70), this.botonMetal);
					UnityEngine.GUI.skin = this.menuSkin;
					UnityEngine.GUI.color = UnityEngine.Color.black;
					// HasRated is called first, then the step moves on, and only after that does
					// Rate open the store with URLmarket.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(450, 460, 400, 70), this.rate_now))
					{
						// The rating is recorded before the store opens so the library can stop
						// offering the prompt.
						global::AlbeTix.IxviRo.IxviRo.GetInstance().HasRated();
						this.instanciaCartel++;
						manejadorSonidosCamara.huboCargaArma = true;
						global::AlbeTix.IxviRo.IxviRo.GetInstance().Rate(this.URLmarket);
					}
					UnityEngine.GUI.color = UnityEngine.Color.white;
					// "Remind me later" only moves on to the next step. It makes no call to the ad
					// library.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(450, 560, 400, 70), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition(" | ", this.remind_me_later), " | ")))
					{
						this.instanciaCartel++;
						manejadorSonidosCamara.huboCargaArma = true;
					}
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(-10, 290, 500, 500), this.luz);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(50, 270, 700, 700), this.luz);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(85, 350, 400, 450), this.ciervoCartel);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(85, 350, 400, 450), this.ciervoCartel);
				}
				if (this.cartel_mandar_feedback)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(300, 120, 700, 450), this.marcoPopUp);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1000, 100, 100, 100), this.xButton);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(1000, 100, 100, 100), string.Empty))
					{
						this.instanciaCartel++;
						manejadorSonidosCamara.huboCargaArma = true;
					}
					UnityEngine.GUI.color = UnityEngine.Color.yellow;
					UnityEngine.GUI.Label(new UnityEngine.Rect(380, 85, 550, 300), this.send_feedback);
					UnityEngine.GUI.color = UnityEngine.Color.white;
					UnityEngine.GUI.skin = this.menuSkinLetraChica;
					UnityEngine.GUI.Label(new UnityEngine.Rect(370, 300, 550, 300), this.how_can_we_improve);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(450, 400, 400, 70), this.botonMetal);
					UnityEngine.GUI.skin = this.menuSkin;
					UnityEngine.GUI.color = UnityEngine.Color.black;
					// The popups are swapped within the same pass. The thank-you block below sees
					// its flag already set and draws at once.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(450, 400, 400, 70), this.send))
					{
						global::AlbeTix.IxviRo.IxviRo.GetInstance().SendFeedback();
						this.cartel_mandar_feedback = false;
						this.cartel_mandar_agradece_feedback = true;
						manejadorSonidosCamara.huboCargaArma = true;
					}
					UnityEngine.GUI.color = UnityEngine.Color.white;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(-10, 290, 500, 500), this.luz);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(50, 270, 700, 700), this.luz);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(85, 350, 400, 450), this.ciervoCartel);
				}
				if (this.cartel_mandar_agradece_feedback)
				{
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(300, 120, 700, 450), this.marcoPopUp);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1000, 100, 100, 100), this.xButton);
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(1000, 100, 100, 100), string.Empty))
					{
						this.instanciaCartel++;
						manejadorSonidosCamara.huboCargaArma = true;
					}
					UnityEngine.GUI.color = UnityEngine.Color.yellow;
					UnityEngine.GUI.Label(new UnityEngine.Rect(380, 120, 550, 300), this.tanks_feedback);
					UnityEngine.GUI.color = UnityEngine.Color.white;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(450, 410, 400, 70), this.botonMetal);
					UnityEngine.GUI.skin = this.menuSkin;
					UnityEngine.GUI.color = UnityEngine.Color.black;
					// OK and X both only move the step on. SendFeedback has already been called by
					// the send button.
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(450, 410, 400, 70), this.ok))
					{
						this.instanciaCartel++;
						manejadorSonidosCamara.huboCargaArma = true;
					}
					UnityEngine.GUI.color = UnityEngine.Color.white;
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(-10, 290, 500, 500), this.luz);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(50, 270, 700, 700), this.luz);
					UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(85, 350, 400, 450), this.ciervoCartel);
				}
			}
			UnityEngine.GUI.color = UnityEngine.Color.white;
			// With invitarAvotar at 0, step 6 is passed at once. The check below then ends the
			// sequence in the same pass.
			if ((this.instanciaCartel == 6 && this.invitarAvotar == 0))
			{
				this.instanciaCartel++;
			}
			// Finishing the sequence resets the counter to 1 for the next win and shows the social
			// button again that Start held back.
			if (this.instanciaCartel >= 7)
			{
				// Reset to 1 here, so a later win can start the sequence again without Start being
				// run.
				this.instanciaCartel = 1;
				this.cartelNuevoNivel = false;
				global::AlbeTix.IxviRo.IxviRo.GetInstance().ShowGooglePlus();
				UnityEngine.Debug.Log("AlbeTix.IxviRo.IxviRo.GetInstance().ShowGooglePlus() >>muestro boton google plus");
			}
			UnityEngine.GUILayout.EndArea();
		}
		
		// The go-to-armory notice is drawn above the menu and the reward sequence but below the
		// resource popup, the exit question and the top bar.
		if (this.mostrarCartel)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(420, 300, 510, 200), this.marcoPopUp);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(420, 300, 510, 200), this.marcoPopUp);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(420, 300, 510, 200), this.marcoPopUp);
			UnityEngine.GUI.Label(new UnityEngine.Rect(520, 330, 350, 150), this.needs_go_armory);
			UnityEngine.GUI.color = UnityEngine.Color.white;
		}
		
		// This resource popup offers two rewarded videos: the left one pays a diamond
		// (tipoDeReward 0), the right one pays money (tipoDeReward 1). The payout arrives later
		// through pritezoAdListener flags read in Update.
		if (this.cartelFaltaRecurso && !this.cartelPreguntaSalir)
		{
			// A 3000-unit-wide cover stacked three times, so nothing of the menu shows around the
			// two offers.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 3000, 800), this.fondoBlanco);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 3000, 800), this.fondoBlanco);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 3000, 800), this.fondoBlanco);
			UnityEngine.GUI.Label(new UnityEngine.Rect(300, 120, 700, 200), this.mensajeCartelRecursos);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(200, 160, 400, 550), this.marcoPopUp);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(70, 10, 700, 700), this.luz);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(40, 45, 700, 700), this.luz);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(280, 280, 250, 250), this.diamanteGrande);
			// The invisible button covers the whole left panel, from its frame to the film icon,
			// so a tap anywhere on it starts the diamond video.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(200, 160, 400, 550), string.Empty))
			{
				// The ad listener pays the diamond and counts it for the achievement once the
				// video is watched to the end.
				manejadorSonidosCamara.huboCargaArma = true;
				UnityEngine.Debug.Log("toque VIDEO X DIAMANTE IxviRo.GetInstance().ShowRewardedAd() (linea555 menu1) ");
				// The reward type is stored in PlayerPrefs before ShowRewardedAd is called. It is
				// written first, before the video is requested.
				UnityEngine.PlayerPrefs.SetInt("tipoDeReward", 0);
				global::AlbeTix.IxviRo.IxviRo.GetInstance().ShowRewardedAd();
				// The popup closes as soon as the video is requested, whether or not it plays. The
				// payout confirmation comes later through Update.
				this.cartelFaltaRecurso = false;
			}
			UnityEngine.GUI.skin = this.menuSkinLetraChica;
			UnityEngine.GUI.Label(new UnityEngine.Rect(180, 200, 440, 200), this.videoXdiamante);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(350, 555, 85, 80), this.movie);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(630, 160, 400, 550), this.marcoPopUp);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 10, 700, 700), this.luz);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 50, 700, 700), this.luz);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(695, 300, 150, 150), this.plata);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(805, 310, 150, 150), this.plata);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(745, 400, 150, 150), this.plata);
			UnityEngine.GUI.Label(new UnityEngine.Rect(610, 200, 440, 200), this.videoXdinero);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(780, 555, 85, 80), this.movie);
			UnityEngine.GUI.skin = this.menuSkin;
			// Same as the left panel but stores reward type 1, the money reward.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(630, 160, 400, 550), string.Empty))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				UnityEngine.Debug.Log("toque VIDEO X PLATA IxviRo.GetInstance().ShowRewardedAd() (linea555 menu1) ");
				UnityEngine.PlayerPrefs.SetInt("tipoDeReward", 1);
				global::AlbeTix.IxviRo.IxviRo.GetInstance().ShowRewardedAd();
				this.cartelFaltaRecurso = false;
			}
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1080, 80, 100, 100), this.xButton);
			// The X only closes the popup. No video is requested.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1080, 80, 100, 100), string.Empty))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				this.cartelFaltaRecurso = false;
			}
			UnityEngine.GUI.color = UnityEngine.Color.white;
		}
		
		// Drawn after the other popups, so the exit question covers them. Its buttons need no
		// popup checks because it is the topmost dialog.
		if (this.cartelPreguntaSalir)
		{
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1280, 800), this.fondoBlanco);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1280, 800), this.fondoBlanco);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400, 300, 480, 300), this.marcoPopUp);
			UnityEngine.GUI.Label(new UnityEngine.Rect(470, 350, 440, 200), this.exit_game);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(430, 460, 150, 100), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("|  ", this.yes), "  |")))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				// The flag is cleared before OnApplicationExit, so the dialog is no longer drawn
				// while the ad library handles the exit.
				this.cartelPreguntaSalir = false;
				UnityEngine.Debug.Log("tocó para salir del juego mando OnExitGame(), (linea 567 menu1) pritezoAdListener espera el resultado y sale");
				// Exit goes through the ad library, which per the log waits for its listener
				// before quitting.
				global::AlbeTix.IxviRo.IxviRo.GetInstance().OnApplicationExit();
			}
			UnityEngine.GUI.color = UnityEngine.Color.black;
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(678, 478, 154, 64), this.botonMetal);
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(680, 480, 150, 60), this.botonMetal);
			UnityEngine.GUI.color = UnityEngine.Color.black;
			// The "no" button is 100 units tall over a 60-unit metal plate, so its clickable area
			// is taller than the plate.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(680, 460, 150, 100), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("   ", this.no), "   ")))
			{
				manejadorSonidosCamara.huboCargaArma = true;
				this.cartelPreguntaSalir = false;
			}
		}
		
		// The top bar with trophies, diamonds, money, settings and social buttons is shared by
		// every state except the reward sequence and settings.
		if (!this.cartelNuevoNivel && !this.menuSettings)
		{
			// The top bar is drawn after the dialogs, so its counters stay visible over the
			// resource popup and the exit question.
			UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(0, 0, 1280, 900));
			UnityEngine.GUI.skin = this.menuSkinLetraChica;
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 5, 1280, 60), this.fondoDatos);
			// Shifts the counters 150 units left. Each counter's x is then moved by movNivTrofDiam
			// or movDinerAddBut.
			UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect(-150, 0, 1280, 900));
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((880 + this.movNivTrofDiam), 12, 50, 45), this.trofeos);
			// Adding an int to the empty string through the Boo runtime turns the counter into a
			// label string.
			UnityEngine.GUI.Label(new UnityEngine.Rect((830 + this.movNivTrofDiam), 15, 50, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, UnityEngine.PlayerPrefs.GetInt("trofeos")));
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((1000 + this.movNivTrofDiam), 11, 50, 40), this.cristal);
			UnityEngine.GUI.Label(new UnityEngine.Rect((950 + this.movNivTrofDiam), 15, 50, 40), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, UnityEngine.PlayerPrefs.GetInt("diamantes")));
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((1198 + this.movDinerAddBut), 14, 50, 40), this.plata);
			UnityEngine.GUI.Label(new UnityEngine.Rect((1105 + this.movDinerAddBut), 15, 90, 40), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, UnityEngine.PlayerPrefs.GetInt("dinero")));
			UnityEngine.GUILayout.EndArea();
			// The settings icon, the "+" button and the social buttons are hidden while the exit
			// question is open. The counters stay visible.
			if (!this.cartelPreguntaSalir)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1200, 3, 70, 60), this.settings);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1200, 0, 70, 60), string.Empty))
				{
					manejadorSonidosCamara.huboCargaArma = true;
					this.menuSettings = true;
				}
			}
			if (!this.cartelPreguntaSalir)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((1100 + this.movDinerAddBut), 10, 55, 50), this.addButton);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect((1100 + this.movDinerAddBut), 10, 55, 50), string.Empty))
				{
					// The leading spaces shift the localized text to the right inside the popup
					// label.
					this.mensajeCartelRecursos = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("             ", this.rewarded_videos);
					manejadorSonidosCamara.huboCargaArma = true;
					UnityEngine.Debug.Log("TOCO BOTON ADD para agregar recursos si IxviRo.IsRewardedAdAvaibleToShow==true ENTONCES muestra cartel de recursos x video (linea 634 menu1)");
					// Unlike the locked fantasy button, this path ignores habCartelFaltaRec and
					// sets no bloqueado. Without a ready video the click changes only the message
					// text.
					if (verdadero == global::AlbeTix.IxviRo.IxviRo.GetInstance().IsRewardedAdAvailableToShow())
					{
						this.cartelFaltaRecurso = true;
					}
				}
				UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect((100 + this.moverBotonesGoogle), 0, 1280, 900));
				UnityEngine.GUI.skin = this.menuSkin;
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(90, 6, 55, 55), this.leaderBoardsButton);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(170, 6, 55, 55), this.achievementsButton);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(250, 6, 55, 55), this.rateButton);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(330, 6, 55, 55), this.shareButton);
				// Each social button forwards to the ad library: leaderboards, achievements,
				// rating with URLmarket, and sharing with the localized subject and message.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(90, 6, 55, 55), string.Empty))
				{
					manejadorSonidosCamara.huboCargaArma = true;
					global::AlbeTix.IxviRo.IxviRo.GetInstance().GPGShowLeaderboards();
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(170, 6, 55, 55), string.Empty))
				{
					manejadorSonidosCamara.huboCargaArma = true;
					global::AlbeTix.IxviRo.IxviRo.GetInstance().GPShowAchievements();
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(250, 6, 55, 55), string.Empty))
				{
					manejadorSonidosCamara.huboCargaArma = true;
					global::AlbeTix.IxviRo.IxviRo.GetInstance().Rate(this.URLmarket);
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(330, 6, 55, 55), string.Empty))
				{
					manejadorSonidosCamara.huboCargaArma = true;
					global::AlbeTix.IxviRo.IxviRo.GetInstance().Share(this.subj_OnShare, this.msj_OnShare);
				}
				UnityEngine.GUI.skin = this.menuSkinLetraChica;
				UnityEngine.GUILayout.EndArea();
			}
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((530 + this.movNivTrofDiam), 12, 40, 40), this.estrellaPlata);
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.Label(new UnityEngine.Rect((310 + this.movNivTrofDiam), 6, 600, 60), global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("  ", this._level), " "));
			UnityEngine.GUI.color = UnityEngine.Color.yellow;
			// The hunter rank that Start saved as a string, drawn in yellow under the localized
			// "level" text.
			UnityEngine.GUI.Label(new UnityEngine.Rect((310 + this.movNivTrofDiam), 27, 600, 60), UnityEngine.PlayerPrefs.GetString("nivelHunter"));
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.skin = this.menuSkin;
			UnityEngine.GUILayout.EndArea();
		}
		
		// The reward confirmation shows while tiempoCartelRecompensa is not negative, about one
		// second after Update sets it to 1. It is static, so it is shared by all instances.
		if (!(tiempoCartelRecompensa < 0))
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400, 150, 500, 500), this.marcoPopUp);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400, 150, 500, 500), this.marcoPopUp);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(400, 150, 500, 500), this.marcoPopUp);
			// Update sets only one of the two flags per payout. If both payouts arrive in the same
			// frame, the money branch's flags win because they are written second.
			if (this.cobroDiamante)
			{
				UnityEngine.GUI.Label(new UnityEngine.Rect(500, 200, 400, 200), this.enjoy_reward);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(100, -80, 1000, 1000), this.luz);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(500, 270, 300, 300), this.diamanteGrande);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(650, 380, 200, 200), this.tilde);
			}
			if (this.cobroDinero)
			{
				UnityEngine.GUI.Label(new UnityEngine.Rect(500, 200, 400, 200), this.enjoy_reward);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(100, -80, 1000, 1000), this.luz);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(630, 320, 200, 200), this.plata);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(490, 300, 200, 200), this.plata);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(530, 380, 200, 200), this.plata);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(650, 380, 200, 200), this.tilde);
			}
		}
		// The black overlay is drawn last so it covers everything; alpha is driven by FadeIn and
		// FadeOut.
		UnityEngine.GUI.color = new UnityEngine.Color(1, 1, 1, this.alpha);
		// Drawn on every pass, even at alpha 0, after everything else, so a fade covers every
		// panel and popup.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 2000, 1000), this.negro);
		UnityEngine.GUILayout.EndArea();
	}
	
	/// <summary>
	/// Start runs once when the scene loads, and the order of its steps matters. The language is
	/// synced, first-run defaults are written, the hunter rank is computed, areas are advanced, the
	/// level is fixed and pending winnings are paid before estado becomes "MENUvisible".
	/// </summary>
	public virtual void  Start()
	{
		// After a win the social button stays hidden until the reward sequence ends.
		if ((UnityEngine.PlayerPrefs.GetString("ganoNuevoNivel") != "SI"))
		{
			global::AlbeTix.IxviRo.IxviRo.GetInstance().ShowGooglePlus();
			UnityEngine.Debug.Log("AlbeTix.IxviRo.IxviRo.GetInstance().ShowGooglePlus() >>muestro boton google plus");
		}
		// The sniper is granted and selected on every launch where it is not yet owned, so a new
		// player always has a weapon.
		if (UnityEngine.PlayerPrefs.GetString("sniperComprado") != "SI")
		{
			UnityEngine.PlayerPrefs.SetString("sniperComprado", "SI");
			UnityEngine.PlayerPrefs.SetString("armaSeleccionada", "sniper");
		}
		// A stored 0, which includes an unset key, becomes English (1) before the ad library's
		// language overrides it below.
		if (UnityEngine.PlayerPrefs.GetInt("lenguaje") == 0)
		{
			UnityEngine.PlayerPrefs.SetInt("lenguaje", 1);
		}
		// The language saved by the ad library overrides the stored index, keeping the two in
		// step.
		this.idiomaActual = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetApplicationLanguage();
		if (this.idiomaActual == "en")
		{
			UnityEngine.PlayerPrefs.SetInt("lenguaje", 1);
		}
		if (this.idiomaActual == "es")
		{
			UnityEngine.PlayerPrefs.SetInt("lenguaje", 2);
		}
		if (this.idiomaActual == "pt")
		{
			UnityEngine.PlayerPrefs.SetInt("lenguaje", 3);
		}
		if (this.idiomaActual == "it")
		{
			UnityEngine.PlayerPrefs.SetInt("lenguaje", 4);
		}
		if (this.idiomaActual == "fr")
		{
			UnityEngine.PlayerPrefs.SetInt("lenguaje", 5);
		}
		if (this.idiomaActual == "de")
		{
			UnityEngine.PlayerPrefs.SetInt("lenguaje", 6);
		}
		if (this.idiomaActual == "ru")
		{
			UnityEngine.PlayerPrefs.SetInt("lenguaje", 7);
		}
		// The scene starts fully black and fades in.
		this.alpha = 1;
		// At speed 5, FadeOut takes alpha from 1 to 0 in about 0.2 s.
		this.StartCoroutine(this.FadeOut());
		// Requests the first load of localized strings and the flag texture in the next Update.
		this.cambioIdioma = true;
		// The area button starts at full size on load, so there is no grow-in when the scene
		// opens.
		this.anchoBoton = 1100;
		this.altoBoton = 260;
		UnityEngine.PlayerPrefs.SetString("estoyEnNivel", "NO");
		// This is an equality test, so the unlock happens only on a launch where California is at
		// level 4. It runs before the area checks below.
		if (UnityEngine.PlayerPrefs.GetString("area") == "CALIFORNIA" && UnityEngine.PlayerPrefs.GetInt("nivel") == 4)
		{
			UnityEngine.PlayerPrefs.SetString("habilitoBotonNivXMoney", "SI");
		}
		// Resets the animation counters and the reward step for this scene visit. mostrarCartel is
		// cleared here, but Update recomputes it every frame.
		this.movedor = 0;
		this.movedorSalida = 0;
		this.instanciaCartel = 1;
		this.mostrarCartel = false;
		// An empty "area" marks a first run. Note that "lenguaje" is written here as a string,
		// while everywhere else it is read as an int.
		if (UnityEngine.PlayerPrefs.GetString("area") == string.Empty)
		{
			UnityEngine.PlayerPrefs.SetString("area", "CALIFORNIA");
			UnityEngine.PlayerPrefs.SetString("lenguaje", "ingles");
			UnityEngine.PlayerPrefs.SetString("fxSound", "SI");
			UnityEngine.PlayerPrefs.SetString("musica", "SI");
		}
		// The hunter rank comes from the trophy count. Each higher rank is reported to game
		// services once, guarded by its yaMandeInfoNivel flag. Example: 20 trophies gives rank 5.
		// Above 150 trophies no range matches and the saved rank is kept.
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") <= 4)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "1");
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 4 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 8)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "2");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel2") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel2", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(2);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 8 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 13)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "3");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel3") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel3", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(3);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 13 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 18)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "4");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel4") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel4", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(4);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 18 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 30)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "5");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel5") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel5", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(5);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 30 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 40)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "6");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel6") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel6", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(6);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 40 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 50)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "7");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel7") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel7", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(7);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 50 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 60)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "8");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel8") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel8", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(8);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 60 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 65)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "9");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel9") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel9", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(9);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 65 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 70)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "10");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel10") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel10", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(10);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 70 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 85)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "12");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel12") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel12", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(12);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 85 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 100)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "15");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel15") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel15", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(15);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 100 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 120)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "17");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel17") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel17", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(17);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("trofeos") > 120 && UnityEngine.PlayerPrefs.GetInt("trofeos") <= 150)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "20");
			if (UnityEngine.PlayerPrefs.GetString("yaMandeInfoNivel20") != "SI")
			{
				UnityEngine.PlayerPrefs.SetString("yaMandeInfoNivel20", "SI");
				global::GPservicesManejador.aumenteHunterLevelA(20);
			}
		}
		// These checks run in order so that one launch can advance at most one area per check.
		// Reaching level 11 moves the player to level 1 of the next area and flags pasoDeZona for
		// the reward sequence.
		if (UnityEngine.PlayerPrefs.GetString("area") == "CALIFORNIA")
		{
			// The screen's area index follows the saved area, so the menu opens on the area the
			// player can play.
			this.area = 1;
			if (UnityEngine.PlayerPrefs.GetInt("nivel") == 11)
			{
				UnityEngine.PlayerPrefs.SetString("pasoDeZona", "SI");
				UnityEngine.PlayerPrefs.SetInt("nivel", 1);
				UnityEngine.PlayerPrefs.SetString("area", "CANADA");
			}
		}
		if (UnityEngine.PlayerPrefs.GetString("area") == "CANADA")
		{
			this.area = 2;
			// Example: "CALIFORNIA" at level 11 becomes "CANADA" at level 1 in the block above.
			// This block then sees level 1, so it sets area to 2 and does not advance again.
			if (UnityEngine.PlayerPrefs.GetInt("nivel") == 11)
			{
				UnityEngine.PlayerPrefs.SetString("pasoDeZona", "SI");
				UnityEngine.PlayerPrefs.SetInt("nivel", 1);
				UnityEngine.PlayerPrefs.SetString("area", "ALASKA");
			}
		}
		if (UnityEngine.PlayerPrefs.GetString("area") == "ALASKA")
		{
			this.area = 3;
			if (UnityEngine.PlayerPrefs.GetInt("nivel") == 11)
			{
				UnityEngine.PlayerPrefs.SetString("pasoDeZona", "SI");
				UnityEngine.PlayerPrefs.SetInt("nivel", 1);
				UnityEngine.PlayerPrefs.SetString("area", "TERRANOVA");
			}
		}
		if (UnityEngine.PlayerPrefs.GetString("area") == "TERRANOVA")
		{
			this.area = 4;
			// The last area has no next area, so level stays 11 and the game counts as won.
			if (UnityEngine.PlayerPrefs.GetInt("nivel") == 11)
			{
				UnityEngine.PlayerPrefs.SetString("pasoDeZona", "SI");
				UnityEngine.PlayerPrefs.SetInt("nivel", 11);
				this.ganoElJuego = true;
			}
		}
		// An unset "nivel" key reads as 0 and becomes level 1.
		if (UnityEngine.PlayerPrefs.GetInt("nivel") == 0)
		{
			UnityEngine.PlayerPrefs.SetInt("nivel", 1);
		}
		// Runs after the sniper grant at the top of Start, so this inspector switch leaves the
		// player with no selected weapon even on a first run.
		if (this.noArmasSeleccionadas)
		{
			UnityEngine.PlayerPrefs.SetString("armaSeleccionada", string.Empty);
		}
		// Winnings are added to the balances here, once, and the flag is cleared so a reload does
		// not pay again.
		if (UnityEngine.PlayerPrefs.GetString("ganoNuevoNivel") == "SI")
		{
			// The rating offer is read only on launches after a win. On other launches
			// invitarAvotar keeps its previous value.
			this.invitarAvotar = global::AlbeTix.IxviRo.IxviRo.GetInstance().IsRateAvailable();
			// Example: 10 trophies with 3 waiting gives 13. The "Acobrar" keys are not cleared
			// here; steps 2 and 3 of the reward sequence display them.
			UnityEngine.PlayerPrefs.SetInt("trofeos", UnityEngine.PlayerPrefs.GetInt("trofeos") + UnityEngine.PlayerPrefs.GetInt("trofeosAcobrar"));
			UnityEngine.PlayerPrefs.SetInt("dinero", UnityEngine.PlayerPrefs.GetInt("dinero") + UnityEngine.PlayerPrefs.GetInt("dineroAcobrar"));
			// A win pays one diamond on top only when the ganoDiamantes flag is set, as the reward
			// steps show it only then.
			if (UnityEngine.PlayerPrefs.GetString("ganoDiamantes") == "SI")
				UnityEngine.PlayerPrefs.SetInt("diamantes", UnityEngine.PlayerPrefs.GetInt("diamantes") + 1);
			UnityEngine.GameObject boom = ((UnityEngine.GameObject) (UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation)));
			boom.name = "boom";
			this.cartelNuevoNivel = true;
			manejadorSonidosCamara.ganoNivel = true;
			// Clearing the flag last means everything above runs once for each win reported by the
			// hunt.
			UnityEngine.PlayerPrefs.SetString("ganoNuevoNivel", "NO");
		}
		// timeScale is reset in case the previous scene paused time; the fades and timers depend
		// on deltaTime.
		UnityEngine.Time.timeScale = 1;
		if (UnityEngine.PlayerPrefs.GetString("nivelHunter") == string.Empty)
		{
			UnityEngine.PlayerPrefs.SetString("nivelHunter", "Beginner");
		}
		// Set last, so the entry animation in Update starts only after all progress updates are
		// done.
		this.estado = "MENUvisible";
	}
	
	/// <summary>
	/// Update runs once per frame before OnGUI. It consumes the ad reward flags, counts down
	/// timers, reloads localized strings on request, grows animations and turns the Escape key into
	/// popup and sequence changes.
	/// </summary>
	public virtual void  Update()
	{
		bool verdadero = true;
		// Wrapping at 120 keeps the sine argument small; the jump in phase causes one visible
		// glitch about every 60 seconds.
		this.contadorLuz += 2 * UnityEngine.Time.deltaTime;
		if (this.contadorLuz > 120)
		{
			this.contadorLuz = 0;
		}
		this.alphaEfectoBoton = UnityEngine.Mathf.Sin(this.contadorLuz);
		// The ad listener sets these static flags when a video reward is paid. They are consumed
		// and cleared here so each reward shows only once.
		if (verdadero == pritezoAdListener.pagoDiamante)
		{
			manejadorSonidosCamara.compra = true;
			this.cobroDiamante = true;
			this.cobroDinero = false;
			// Example: at 60 frames per second, a value of 1 keeps the confirmation on screen for
			// about 60 frames before it drops below zero.
			menu1.tiempoCartelRecompensa = 1;
			pritezoAdListener.pagoDiamante = false;
		}
		if (verdadero == pritezoAdListener.pagoPlata)
		{
			manejadorSonidosCamara.compra = true;
			this.cobroDiamante = false;
			this.cobroDinero = true;
			menu1.tiempoCartelRecompensa = 1;
			pritezoAdListener.pagoPlata = false;
		}
		// The countdown stops once the value drops below zero, so it keeps that small negative
		// value until the next payout.
		if (!(menu1.tiempoCartelRecompensa < 0))
		{
			menu1.tiempoCartelRecompensa -= UnityEngine.Time.deltaTime;
		}
		// Localized strings are reloaded only when the language changes or on start, not every
		// frame.
		if (this.cambioIdioma)
		{
			// The code is read again here instead of relying on Start, so language changes made
			// from settings are picked up.
			this.idiomaActual = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetApplicationLanguage();
			// An unknown code matches none of the branches, so the flag texture stays as it was.
			if (this.idiomaActual == "en")
			{
				this.banderin = this.banderin_en;
			}
			if (this.idiomaActual == "es")
			{
				this.banderin = this.banderin_es;
			}
			if (this.idiomaActual == "fr")
			{
				this.banderin = this.banderin_fr;
			}
			if (this.idiomaActual == "pt")
			{
				this.banderin = this.banderin_pt;
			}
			if (this.idiomaActual == "it")
			{
				this.banderin = this.banderin_it;
			}
			if (this.idiomaActual == "de")
			{
				this.banderin = this.banderin_de;
			}
			if (this.idiomaActual == "ru")
			{
				this.banderin = this.banderin_ru;
			}
			this.cambioIdioma = false;
			// Each string is fetched by its key from the ad library. A key it doesn't know leaves
			// the field with whatever GetLanguageValue returns for it.
			this.armory = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_armory");
			this.money_hunt = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_money_hunt");
			this.fantasy_hunt = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_fantasy_hunt");
			this._area = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_area");
			this.hunt = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("hunt");
			this.falta_Diamante = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_needs_diamond");
			this.rewarded_videos = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_rewarded_videos");
			this.videoXdinero = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_videosXmoney");
			this.videoXdiamante = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_videosXdiamond");
			this.needs_go_armory = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_needs_go_armory");
			this._level = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_level");
			this._sound = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_sound");
			this._settings = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_settings");
			this._music = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_music");
			this._languague = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_languague");
			this.back = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_back");
			this.yes = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_yes");
			this.no = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_no");
			this.ok = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_ok");
			this.reward_titulo = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_titulo_reward");
			this.claim_now = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("claim_now");
			this.diamond_To_fantasy = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("diamond_to_fantasy");
			this.new_level = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("new_level");
			this.new_area = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("new_area");
			this.exit_game = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("exit_game");
			this.msj_rateUs_market = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("msj_rateUs_market");
			this.msj_OnShare = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("msj_OnShare");
			this.subj_OnShare = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("subj_OnShare");
			this.enjoy_reward = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("enjoy_reward");
			this.graphic_quality = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("graphic_quality");
			this.low = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("low");
			this.higth = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("higth");
			this.how_rate_us = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("how_would_you_rate_our_game");
			this.rate_huntIt = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("rate_huntit");
			this.send_feedback = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("send_feedback");
			this.how_can_we_improve = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("how_can_we_improve");
			this.tanks_feedback = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("tanks_feedback");
			this.send = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("send");
			this.rate_now = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("rate_now");
			this.remind_me_later = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("remind_me_later");
			this.if_you_like_rate_googleplay = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("if_you_like_rate_it_googleplay");
			this.tap_number_of_stars = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("tap_number_of_stars");
			this.accept = global::AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("accept");
		}
		// Example: a click that sets tiempoCartel to 1 keeps mostrarCartel true for about one
		// second, then false on the first frame the value is 0 or less.
		if (!(this.tiempoCartel <= 0))
		{
			this.tiempoCartel -= UnityEngine.Time.deltaTime;
			this.mostrarCartel = true;
		}
		else
		{
			this.mostrarCartel = false;
		}
		// The button grows at 3000 and 1500 units per second and is clamped to 1100x260, so the
		// grow-in takes under 0.2 seconds.
		if (!(this.anchoBoton >= 1100))
		{
			this.anchoBoton += 3000 * UnityEngine.Time.deltaTime;
		}
		if (!(this.anchoBoton <= 1100))
		{
			this.anchoBoton = 1100;
		}
		if (!(this.altoBoton >= 260))
		{
			this.altoBoton += 1500 * UnityEngine.Time.deltaTime;
		}
		if (!(this.altoBoton <= 260))
		{
			this.altoBoton = 260;
		}
		// With nothing open, Escape asks to quit; when an overlay is open it closes the popups
		// instead. The later checks close settings and the resource popup on the same key press.
		if (!this.cartelPreguntaSalir && !this.cartelNuevoNivel && !this.menuSettings && !this.cartelFaltaRecurso && !this.cartelNuevoNivel)
		{
			// From the plain menu, Escape opens the exit question. Clearing cartelFaltaRecurso
			// here has no effect because this branch runs only when it is already false.
			if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
			{
				this.cartelFaltaRecurso = false;
				manejadorSonidosCamara.huboCargaArma = true;
				this.cartelPreguntaSalir = true;
			}
		}
		else
		{
			// With any dialog open, Escape closes the exit question and the resource popup.
			// Settings and the reward sequence are handled by the checks that follow.
			if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
			{
				this.cartelFaltaRecurso = false;
				manejadorSonidosCamara.huboCargaArma = true;
				this.cartelPreguntaSalir = false;
			}
		}
		// The same Escape press already handled above also closes settings, because GetKeyDown
		// stays true for the whole frame.
		if (this.menuSettings == verdadero && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			this.menuSettings = false;
		}
		if (this.cartelFaltaRecurso == verdadero && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			this.cartelFaltaRecurso = false;
		}
		// Escape skips to the rate step from any earlier step; pressed again at step 6 or later,
		// it ends the sequence.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && this.cartelNuevoNivel)
		{
			if (this.instanciaCartel < 6)
			{
				// Jumping to 6 lands on the rating step. If invitarAvotar is 0, OnGUI passes it at
				// once and the sequence ends.
				this.instanciaCartel = 6;
			}
			else
			{
				// Ending the sequence here shows the social button again but leaves the step at 7.
				// OnGUI's reset to 1 is skipped because cartelNuevoNivel is already false.
				this.instanciaCartel = 7;
				global::AlbeTix.IxviRo.IxviRo.GetInstance().ShowGooglePlus();
				this.cartelNuevoNivel = false;
			}
			// The pending new-area notice is cleared so a skipped sequence doesn't show it on the
			// next win.
			if (UnityEngine.PlayerPrefs.GetString("pasoDeZona") == "SI")
			{
				UnityEngine.PlayerPrefs.SetString("pasoDeZona", "NO");
			}
		}
		// At 1000 units per second the light passes 150 in about 0.15 s and wraps to 0.
		this.efectoLuz += 1000 * UnityEngine.Time.deltaTime;
		if (!(this.efectoLuz <= 150))
		{
			this.efectoLuz = 0;
		}
		// The grow effect runs only during the reward sequence and stops at 500. Each claim resets
		// it to 0.
		if (this.cartelNuevoNivel && !(this.efectoAgrandador >= 500))
		{
			this.efectoAgrandador += 500 * UnityEngine.Time.deltaTime;
		}
		// The load counter and the entry and exit animations are frozen while the reward sequence
		// is open.
		if (!this.cartelNuevoNivel)
		{
			if (this.estado == "CARGANDO")
			{
				this.contador += UnityEngine.Time.deltaTime;
				// Example: with 60 frames per second, about 420 frames after entering "CARGANDO"
				// the state moves to "INICIAR".
				if (!(this.contador <= 7))
				{
					manejadorSonidosCamara.ganoNivel = true;
					this.estado = "INICIAR";
				}
			}
			if (this.estado == "MENUvisible" && !(this.movedor >= 750))
			{
				this.movedor += 1700 * UnityEngine.Time.deltaTime;
			}
			if (this.estado == "MENUvisible" && !(this.movedor <= 750))
			{
				this.movedor = 750;
			}
			if (this.estado == "SALIENDO")
			{
				this.movedorSalida += 1700 * UnityEngine.Time.deltaTime;
			}
		}
		// escalador advances only while the notice is visible and keeps its last value when the
		// notice hides.
		if (this.mostrarCartel)
		{
			this.escalador += UnityEngine.Time.deltaTime;
			if (!(this.escalador <= 0.2f))
			{
				this.escalador = 0;
			}
		}
	}
	
	/// <summary>
	/// This only waits; it changes no state.
	/// </summary>
	public virtual global::System.Collections.IEnumerator apagarFlechita()
	{
		// Callers start this without yielding on it, so the 2 s wait holds back nothing in the
		// menu.
		yield return new UnityEngine.WaitForSeconds(2);
	}
	
	/// <summary>
	/// Each scene exit hides the social button first and waits 0.4 s, long enough for FadeIn (speed
	/// 5) to reach black before loading.
	/// </summary>
	public virtual global::System.Collections.IEnumerator salirDeMenu()
	{
		global::AlbeTix.IxviRo.IxviRo.GetInstance().HideGooglePlus();
		UnityEngine.Debug.Log("AlbeTix.IxviRo.IxviRo.GetInstance().HideGooglePlus() >>oculto boton google plus");
		yield return new UnityEngine.WaitForSeconds(0.4f);
		// Loads the scene by name. The scene must be in the build's scene list for LoadLevel to
		// find it.
		UnityEngine.Application.LoadLevel("menuMuestraPresa");
	}
	
	/// <summary>
	/// Same pattern as salirDeMenu, but it loads the armory scene.
	/// </summary>
	public virtual global::System.Collections.IEnumerator salirHaciaArmeria()
	{
		global::AlbeTix.IxviRo.IxviRo.GetInstance().HideGooglePlus();
		UnityEngine.Debug.Log("AlbeTix.IxviRo.IxviRo.GetInstance().HideGooglePlus() >>oculto boton google plus");
		yield return new UnityEngine.WaitForSeconds(0.4f);
		UnityEngine.Application.LoadLevel("armeria");
	}
	
	/// <summary>
	/// Same pattern as salirDeMenu, but it loads "menuNivelesPlata", the target of the money-hunt
	/// button.
	/// </summary>
	public virtual global::System.Collections.IEnumerator salirHaciaMenuNiveles()
	{
		global::AlbeTix.IxviRo.IxviRo.GetInstance().HideGooglePlus();
		UnityEngine.Debug.Log("AlbeTix.IxviRo.IxviRo.GetInstance().HideGooglePlus() >>oculto boton google plus");
		yield return new UnityEngine.WaitForSeconds(0.4f);
		UnityEngine.Application.LoadLevel("menuNivelesPlata");
	}
	
	/// <summary>
	/// Unlike the other exits, it does not hide the social button. It writes "volviendoDeMenu" as
	/// "SI" after the wait, just before "menu0" loads.
	/// </summary>
	public virtual global::System.Collections.IEnumerator volverAmenuPrincipal()
	{
		yield return new UnityEngine.WaitForSeconds(0.4f);
		UnityEngine.PlayerPrefs.SetString("volviendoDeMenu", "SI");
		UnityEngine.Application.LoadLevel("menu0");
	}
	
	/// <summary>
	/// At speed 5, alpha climbs from 0 to at least 1 in about 0.2 s, one step per frame. The last
	/// step can leave it slightly above 1.
	/// </summary>
	public virtual global::System.Collections.IEnumerator FadeIn()
	{
		float _fadeSpeed = 5f;
		while (this.alpha < 1)
		{
			this.alpha += UnityEngine.Time.deltaTime * _fadeSpeed;
			yield return null;
		}
	}
	
	/// <summary>
	/// Mirrors FadeIn and stops on the first frame alpha is 0 or less, so it can end slightly
	/// negative.
	/// </summary>
	public virtual global::System.Collections.IEnumerator FadeOut()
	{
		float _fadeSpeed = 5f;
		while (this.alpha > 0)
		{
			this.alpha -= UnityEngine.Time.deltaTime * _fadeSpeed;
			yield return null;
		}
	}
	
	/// <summary>
	/// Same pattern as salirDeMenu, but it loads "menuFantasy" after the diamond has already been
	/// spent in OnGUI.
	/// </summary>
	public virtual global::System.Collections.IEnumerator salirHaciaFantasy()
	{
		global::AlbeTix.IxviRo.IxviRo.GetInstance().HideGooglePlus();
		UnityEngine.Debug.Log("AlbeTix.IxviRo.IxviRo.GetInstance().HideGooglePlus() >>oculto boton google plus");
		yield return new UnityEngine.WaitForSeconds(0.4f);
		UnityEngine.Application.LoadLevel("menuFantasy");
	}
	
	/// <summary>
	/// aParam is compared with a boxed true through the Boo runtime's equality, so a bool true
	/// closes the popup and any other value leaves it as it is.
	/// </summary>
	public virtual void  appRewardCallback(object aParam)
	{
		UnityEngine.Debug.Log("video recompensado");
		// A reward callback with true closes the resource popup; any other value leaves it open.
		if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(aParam, true))
		{
			this.cartelFaltaRecurso = false;
		}
	}
	
	public virtual void  Main()
	{
	}
}
