/*
 * Runs one level: it counts down tiempoHastaPerder, compares cantPresasAtrapadas with
 * presasParaGanarNivel, decides win or loss, credits rewards once, and animates the pause, win and
 * lose panels. Start resets the static flags that other scripts share, reads localized strings and
 * rewards, and fades in from black. Update then polls those statics every frame, so other scripts
 * act by setting a flag that takes effect on the next frame. The button handlers restore
 * Time.timeScale and hand off to pritezoAdListener flags, which Update turns into salir,
 * escapePorExit or a level reload.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;


[Serializable]
public class vidasYpuntos : MonoBehaviour
{
	public virtual void Main()
	{
	}
	public GUISkin menuSkin = null;
	public float areaWidth = 0f;
	public float areaHeight = 0f;
	public bool soyNivelEspecial = false;
	public string modoDeNivel = null;
	/// <summary>
	/// Static, so every script reads the same value, and it outlives a scene load until Start
	/// resets it.
	/// </summary>
	[NonSerialized]
	public static bool habCartelInocente;
	public int testigoCanPresaAtrapadas = 0;
	public bool simuloPerdio = false;
	public bool SLOWMOTIONactivado = false;
	[NonSerialized]
	public static bool SLOWMO;
	/// <summary>
	/// Raised by OnApplicationPause and consumed once in Update, which freezes time and opens the
	/// exit panel.
	/// </summary>
	[NonSerialized]
	public static bool estaPausado;
	[NonSerialized]
	public static bool matoUnInocente;
	public string yes = null;
	public string no = null;
	public string exit = null;
	public string retry = null;
	public string next = null;
	public string exit_level = null;
	public string lose_hunt = null;
	public string hunt_summary = null;
	public string reward = null;
	public string trophies = null;
	public string _bonus = null;
	public string diamonds = null;
	public string total = null;
	public string pulmon = null;
	public string cerebro = null;
	public string corazon = null;
	[NonSerialized]
	public static bool fuerzoPausa;
	public float contadorAlpha = 0f;
	public float efectoAlpha = 0f;
	public Texture estrella = null;
	public bool habBotonDesdFxAds = false;
	public bool soyNivelFantasy = false;
	public bool soyNivelPorDinero = false;
	public string testigoNivelHabilitado = null;
	/// <summary>
	/// Copy of the "trofeosAdar" pref taken in Start; this is the amount reported on a win, not the
	/// live pref.
	/// </summary>
	public int trofeosAdarGanaMenu1 = 0;
	public bool entregarDiamanteGana = false;
	public int diamantes = 0;
	public bool resetearNiveles = false;
	[NonSerialized]
	public static bool cartelSalir;
	[NonSerialized]
	public static bool avisoSoyNivelPlata;
	/// <summary>
	/// Countdown in seconds. It starts at tiempoDeNivel, drops by scaled deltaTime until the level
	/// is won, and is clamped at 0.
	/// </summary>
	[NonSerialized]
	public static float tiempoHastaPerder;
	public int recompensa = 0;
	public int bonus = 0;
	public int regalo = 0;
	public int presasParaGanarNivel = 0;
	public int nivel = 0;
	public int deRegion = 0;
	public int vari = 0;
	/// <summary>
	/// Drawn full screen with opacity alpha, so alpha 1 is solid black and 0 is invisible.
	/// </summary>
	public Texture negro = null;
	public float alpha = 0f;
	/// <summary>
	/// Set by presiono_salir_si so a later lose-exit flag goes to escapePorExit instead of salir;
	/// Update clears it after use.
	/// </summary>
	public bool escapeConEsc = false;
	public float tiempoDeNivel = 0f;
	[NonSerialized]
	public static int cantPresasAtrapadas;
	[NonSerialized]
	public static int tiempoRestante;
	[NonSerialized]
	public static bool perdioNivel;
	/// <summary>
	/// One-shot request: Update clears it and calls fadeINfadeOut.
	/// </summary>
	[NonSerialized]
	public static bool hacerFadeInFadeOut;
	[NonSerialized]
	public static bool ganoNivel;
	public Texture fondoNegro = null;
	public Texture fondo = null;
	public Texture fail = null;
	/// <summary>
	/// Slide position of the result panel. It grows at 2000 per second to 935, which takes about
	/// 0.47 s, and the reward count-up waits until it reaches 935.
	/// </summary>
	public float movimiento = 0f;
	public float movimientoSalida = 0f;
	public bool habilitoSalida = false;
	/// <summary>
	/// One guard shared by the win and lose setup blocks, so only the first outcome runs its setup.
	/// </summary>
	public bool unaVez = false;
	/// <summary>
	/// Reward amount shown on the result panel, counted up toward recompensa or recompensa + bonus.
	/// </summary>
	public float sumaFinal = 0f;
	public Texture lineaFuego = null;
	public float movimientoFuego = 0f;
	public Texture cronometro = null;
	public Texture trofeo = null;
	/// <summary>
	/// Set with habBotonDesdFxAds by pausarTodoEn; both must be true before Escape acts as Next or
	/// Exit.
	/// </summary>
	public bool habilitoNext = false;
	public Texture corona = null;
	public Texture fondoBoton = null;
	public bool unaVez44 = false;
	[NonSerialized]
	public static string bonusXTiroAl;
	public string estado = null;
	/// <summary>
	/// A win sets anuloPerdio as soon as the target is reached, and a loss sets anuloGano, so the
	/// other outcome's panel and setup stay off.
	/// </summary>
	public bool anuloGano = false;
	public bool anuloPerdio = false;
	/// <summary>
	/// Typed object, so OnGUI coerces it to Texture before drawing.
	/// </summary>
	public object fondoEnrejado = null;
	public Texture marcoCronometro = null;
	public GameObject cartel_preg_salir = null;
	public GameObject cartel_perdioNivel = null;
	public GameObject cartel_ganoMision = null;
	[NonSerialized]
	public static bool ocultarCronometro;
	public bool noMostrarTiempo = false;
	/// <summary>
	/// Guards the one-time crediting of trophies, diamonds and money on a win.
	/// </summary>
	public bool unicaVez77 = false;
	public bool habilitoCronometro = false;
	/// <summary>
	/// Set by the Exit paths to hide the lose panel while the exit slide plays.
	/// </summary>
	public bool yaNoMostrar = false;
	public virtual void OnGUI()
	{
		// GUI is laid out for a 1279 x 800 reference; on a 2558 x 1600 screen the ratios are about
		// 2, so x = 430 draws near 860.
		float resWidthRatio = Screen.width / 1279f;
		float resHeightRatio = Screen.height / 800f;
		// Screen.width * 0 is 0, so the area starts slightly left and up of the origin, e.g. x =
		// -1 at ratio 2.
		float desiredX = (Screen.width * 0) - (resWidthRatio * 0.5f);
		float desiredY = (Screen.height * 0) - (resHeightRatio * 0.05f);
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(resWidthRatio, resHeightRatio, 1f));
		GUI.skin = menuSkin;
		GUILayout.BeginArea(new Rect(desiredX, desiredY, areaWidth, areaHeight));
		// The timer shows only while the level is undecided, habilitoCronometro is set, and
		// neither hide flag is on; 12.34 s shows as "12.3".
		if (!ganoNivel && (!perdioNivel && (habilitoCronometro && (!ocultarCronometro && !noMostrarTiempo))))
		{
			Rect rectEnrejado = new Rect(350, 0, 300, 250);
			object enrejado = fondoEnrejado;
			if (!(enrejado is Texture))
				enrejado = RuntimeServices.Coerce(enrejado, typeof(Texture));
			GUI.DrawTexture(rectEnrejado, (Texture)enrejado);
			GUI.DrawTexture(new Rect(430, 28, 150, 70), marcoCronometro);
			GUI.Label(new Rect(460, 30, 1280, 800), tiempoHastaPerder.ToString("f1"));
		}
		if (ganoNivel && !anuloGano)
		{
		}
		if (perdioNivel && !anuloPerdio)
		{
		}
		if (cartelSalir)
		{
		}
		// The black overlay is drawn last so it covers everything; its 2000 x 1000 rect exceeds
		// the reference screen.
		GUI.color = new Color(1f, 1f, 1f, alpha);
		GUI.DrawTexture(new Rect(0, 0, 2000, 1000), negro);
		GUILayout.EndArea();
	}
	/// <summary>
	/// Resets time scale and the shared statics, because statics and Time.timeScale carry over from
	/// the previous scene and pausarTodoEn leaves timeScale at 0.
	/// </summary>
	public virtual void Start()
	{
		bala.congelarPersonas = false;
		Debug.Log("SaveScreen() en start de vidasYpuntos");
		AlbeTix.IxviRo.IxviRo.GetInstance().SaveScreen("In-Game Levels");
		// Special levels report the screen and an Initialized event under modoDeNivel; others use
		// "Normal". Both are keyed by the stored "nivel".
		if (soyNivelEspecial)
		{
			AlbeTix.IxviRo.IxviRo.GetInstance().SaveScreen(RuntimeServices.op_Addition("In-Game Mode", modoDeNivel));
			AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent(modoDeNivel, "Initialized", PlayerPrefs.GetInt("nivel").ToString(), 1);
		}
		else
		{
			AlbeTix.IxviRo.IxviRo.GetInstance().SaveScreen("In-Game Mode Normal");
			AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Normal", "Initialized", PlayerPrefs.GetInt("nivel").ToString(), 1);
		}
		unicaVez77 = true;
		vidasYpuntos.ocultarCronometro = false;
		trofeosAdarGanaMenu1 = PlayerPrefs.GetInt("trofeosAdar");
		diamantes = PlayerPrefs.GetInt("diamantesAdar");
		marcoCronometro = indestructible.marcoCronometroGlob;
		fondoEnrejado = indestructible.fondoEnrejadoGlob;
		habCartelInocente = false;
		anuloPerdio = false;
		anuloGano = false;
		estado = "andando";
		SLOWMO = false;
		SLOWMO = SLOWMOTIONactivado;
		estrella = indestructible.estrella;
		bonusXTiroAl = String.Empty;
		yes = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_yes");
		no = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("_no");
		exit = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("exit");
		retry = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("retry");
		next = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("next");
		exit_level = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("exit_level");
		lose_hunt = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("lose_hunt");
		hunt_summary = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("hunt_summary");
		reward = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("reward");
		trophies = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("trophies");
		_bonus = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("bonus");
		diamonds = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("diamonds");
		total = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("total");
		pulmon = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("lung");
		cerebro = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("brain");
		corazon = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue("heart");
		// Fantasy and money levels keep recompensa and bonus from their own fields; a money level
		// pays "recompensaDeNivel" directly on a win.
		if (!(soyNivelFantasy || soyNivelPorDinero))
		{
			recompensa = PlayerPrefs.GetInt("recompensaDeNivel");
			bonus = PlayerPrefs.GetInt("bonusDeNivel");
		}
		cartelSalir = false;
		// Starts fully black; FadeOut lowers alpha by 3 per second, clearing in about 0.33 s.
		alpha = 1f;
		StartCoroutine(FadeOut());
		PlayerPrefs.SetString("estoyEnNivel", "SI");
		if (soyNivelPorDinero)
			avisoSoyNivelPlata = true;
		PlayerPrefs.SetInt("valorBalaSniper", 10);
		PlayerPrefs.SetInt("valorBalaCarabina", 20);
		PlayerPrefs.SetInt("valorBalaRifle", 20);
		if (soyNivelFantasy)
			regalo = 1;
		// Writes level 1 and area "CALIFORNIA" to prefs each time such a level starts.
		if (resetearNiveles)
		{
			PlayerPrefs.SetInt("nivel", 1);
			PlayerPrefs.SetString("area", "CALIFORNIA");
		}
		tiempoHastaPerder = tiempoDeNivel;
		Time.timeScale = 1f;
		ganoNivel = false;
		perdioNivel = false;
		unaVez = true;
		cantPresasAtrapadas = 0;
		unaVez44 = true;
	}
	public virtual void Update()
	{
		bool verdad = true;
		// Each panel's active state is set every frame from the flags, so setting a flag elsewhere
		// is enough to show or hide it.
		if (cartelSalir)
			cartel_preg_salir.SetActiveRecursively(true);
		else
			cartel_preg_salir.SetActiveRecursively(false);
		if (perdioNivel && !anuloPerdio)
			if (yaNoMostrar)
				cartel_perdioNivel.SetActiveRecursively(false);
			else
				cartel_perdioNivel.SetActiveRecursively(true);
		else
			cartel_perdioNivel.SetActiveRecursively(false);
		if (ganoNivel && !anuloGano)
		{
			if (unicaVez77)
			{
				Debug.Log("en vidasYpuntos> ganoNivel && anuloGano==false>   COMPLETED >> SaveEvent() de boxit");
				AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Levels", "Completed", PlayerPrefs.GetInt("nivel").ToString(), 1);
				AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent(modoDeNivel, "Completed", PlayerPrefs.GetInt("nivel").ToString(), 1);
				Debug.Log("SaveScreen() en start de manejadorEscenarioNiveles");
				AlbeTix.IxviRo.IxviRo.GetInstance().SaveScreen("Win");
				Debug.Log("AlbeTix.IxviRo.IxviRo.GetInstance().SaveCustomDimesion(2,playerprefsNivel) en vidasYpuntos ganoNivel");
				AlbeTix.IxviRo.IxviRo.GetInstance().SaveCustomDimension(2, PlayerPrefs.GetInt("nivel").ToString());
				unicaVez77 = false;
				if (PlayerPrefs.GetInt("trofeosAdar") > 0)
				{
					// Trophies are added from the stored "trofeosAdar" value but reported using
					// the copy read in Start. The two match unless the pref changes during the
					// level. A fantasy level reports them in salir instead.
					PlayerPrefs.SetInt("trofeos", (PlayerPrefs.GetInt("trofeos") + PlayerPrefs.GetInt("trofeosAdar")));
					if (!soyNivelFantasy)
						GPservicesManejador.sumoTrofeos(trofeosAdarGanaMenu1);
					PlayerPrefs.SetInt("mostrarTrofeo", 1);
				}
				// Diamonds come straight from the pref, not the Start copy: 5 stored plus 2 to
				// give makes 7.
				if (PlayerPrefs.GetInt("diamantesAdar") > 0)
				{
					PlayerPrefs.SetInt("mostrarDiamante", 1);
					PlayerPrefs.SetInt("diamantes", (PlayerPrefs.GetInt("diamantes") + PlayerPrefs.GetInt("diamantesAdar")));
					GPservicesManejador.sumoUnDiamante(PlayerPrefs.GetInt("diamantesAdar"));
					if (entregarDiamanteGana)
						PlayerPrefs.SetString("ganoDiamantes", "SI");
				}
				// Money levels add only "recompensaDeNivel" with no bonus: dinero 100 plus 50
				// becomes 150.
				if (soyNivelPorDinero)
					PlayerPrefs.SetInt("dinero", (PlayerPrefs.GetInt("dinero") + PlayerPrefs.GetInt("recompensaDeNivel")));
				else if (!soyNivelFantasy)
				{
					// Normal levels pay recompensa + bonus and advance "nivel" here, before any
					// scene change. A reload after a win therefore opens the next level's scene.
					// A fantasy level advances "nivelFantasy" instead, in salir.
					PlayerPrefs.SetInt("dinero", ((PlayerPrefs.GetInt("dinero") + recompensa) + bonus));
					PlayerPrefs.SetInt("nivel", (PlayerPrefs.GetInt("nivel") + 1));
					PlayerPrefs.SetInt("mostrarDinero", 1);
				}
			}
			cartel_ganoMision.SetActiveRecursively(true);
		}
		else
			cartel_ganoMision.SetActiveRecursively(false);
		testigoCanPresaAtrapadas = cantPresasAtrapadas;
		// Setting simuloPerdio forces one loss on the next frame and then clears itself.
		if (simuloPerdio == verdad)
		{
			perdioNivel = true;
			simuloPerdio = false;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
			this.apretoEscape();
		// Consumed once: time is frozen and the exit panel shown until a button or Escape resumes.
		if (estaPausado)
		{
			estaPausado = false;
			Time.timeScale = 0f;
			cartelSalir = true;
		}
		// Fires once when one or fewer remain: a target of 5 with 4 caught gives 1, which sets
		// disparadorJugador.ultimaPresa.
		if (((presasParaGanarNivel - cantPresasAtrapadas) <= 1) && unaVez44)
		{
			unaVez44 = false;
			disparadorJugador.ultimaPresa = true;
		}
		// Time.timeScale is restored first because WaitForSeconds in recargarNivel uses scaled
		// time and would never finish at 0.
		if (pritezoAdListener.habilitoRecarga)
		{
			pritezoAdListener.habilitoRecarga = false;
			Time.timeScale = 1f;
			StartCoroutine(recargarNivel());
		}
		if (pritezoAdListener.habSalidaNivelWin == verdad)
		{
			Debug.Log("estoy en vidasYpuntos y pritezoAdListener.habSalidaNivelWin==true     267 >> salir()");
			pritezoAdListener.habSalidaNivelWin = false;
			this.salir();
		}
		// escapeConEsc tells a pause-panel exit from a lose-panel exit. Both load the same scene
		// here, but escapePorExit skips salir's win crediting.
		if (pritezoAdListener.habSalidaNivelLose == verdad)
		{
			if (escapeConEsc)
			{
				pritezoAdListener.habSalidaNivelLose = false;
				this.escapePorExit();
			}
			else
			{
				Debug.Log("estoy en vidasYpuntos y pritezoAdListener.habSalidaNivelLose==true     linea 72 >> salir()");
				pritezoAdListener.habSalidaNivelLose = false;
				this.salir();
			}
			escapeConEsc = false;
		}
		if (hacerFadeInFadeOut)
		{
			hacerFadeInFadeOut = false;
			this.fadeINfadeOut();
		}
		// Stays true on every later frame, so ganoElNivel is started each frame; the first to
		// finish sets ganoNivel after 2 s. anuloPerdio is set at once so a timeout during that
		// delay shows no loss.
		if ((presasParaGanarNivel <= cantPresasAtrapadas) && !perdioNivel)
		{
			anuloPerdio = true;
			StartCoroutine(ganoElNivel());
		}
		// Also runs at exactly 0, going slightly negative before the clamp below.
		if (!(tiempoHastaPerder < 0) && !ganoNivel)
			tiempoHastaPerder = tiempoHastaPerder - Time.deltaTime;
		// Reaching zero does not set perdioNivel here; it sets the escape flags on manejadorCiervo
		// and manejadorCiervoOrejon every frame while the timer is at zero.
		if (tiempoHastaPerder <= 0)
		{
			manejadorCiervo.ordenoEscapar = true;
			manejadorCiervoOrejon.ordenoEscapar1 = true;
			tiempoHastaPerder = 0;
		}
		// One-time win setup: time is set to 1 so pausarTodoEn's one-second wait runs, then time
		// freezes with the panel already slid in, since 0.47 s is less than 1 s.
		if (ganoNivel && !anuloGano)
		{
			if (unaVez)
			{
				anuloPerdio = true;
				Debug.Log((">>>>> ganó nivel  <<<<<" + "  llamo a exitgame()"));
				AlbeTix.IxviRo.IxviRo.GetInstance().ExitGame();
				GPservicesManejador.aumenteCantPresasA(presasParaGanarNivel);
				manejadorLuzInfrarrojo.desactivar = true;
				efectoRayosXTextura.hacerComun = true;
				Time.timeScale = 1f;
				bala.destruirBalaYa = true;
				StartCoroutine(pausarTodoEn(1f));
				unaVez = false;
				manejadorSonidosCamara.ganoNivel = verdad;
			}
			if (movimiento < 935)
				movimiento = movimiento + (2000 * Time.deltaTime);
			else
				movimiento = 935;
			if (!(movimiento <= 934))
			{
				// With recompensa 1000 and bonus 500, the count goes to 1500 if bonusXTiroAl
				// matches and to 1000 otherwise.
				if (bonus > 0)
				{
					if (bonusXTiroAl == indestructible.bonusSiDisparoAl)
					{
						// Counts up at 1000 per second and is clamped to the target. A reward of
						// 1500 takes 1.5 s. It counts in unscaled time, which goes on after time is
						// frozen one second after the result.
						if (!(sumaFinal >= (recompensa + bonus)))
							sumaFinal = sumaFinal + (1000 * Time.unscaledDeltaTime);
						if (!(sumaFinal <= (recompensa + bonus)))
							sumaFinal = (recompensa + bonus);
					}
					else
					{
						if (!(sumaFinal >= recompensa))
							sumaFinal = sumaFinal + (1000 * Time.unscaledDeltaTime);
						if (!(sumaFinal <= recompensa))
							sumaFinal = recompensa;
					}
				}
				else
				{
					if (!(sumaFinal >= recompensa))
						sumaFinal = sumaFinal + (1000 * Time.unscaledDeltaTime);
					if (!(sumaFinal <= recompensa))
						sumaFinal = recompensa;
				}
				// Uses scaled time; the buttons that set habilitoSalida also restore timeScale to
				// 1, so the exit slide reaches 1400 in about 0.7 s.
				if (habilitoSalida && !(movimientoSalida >= 1400))
					movimientoSalida = movimientoSalida + (2000 * Time.deltaTime);
			}
		}
		// The loss branch mirrors the win branch but counts to recompensa + bonus without checking
		// bonusXTiroAl, and it sets anuloGano.
		if (perdioNivel && !anuloPerdio)
		{
			if (unaVez)
			{
				Debug.Log("en vidasYpuntos> perdioNivel && anuloPerdio==false >   LOST >> SaveEvent() de boxit");
				AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Levels", "Lost", PlayerPrefs.GetInt("nivel").ToString(), 1);
				AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent(modoDeNivel, "Lost", PlayerPrefs.GetInt("nivel").ToString(), 1);
				Debug.Log("SaveScreen() en start de vidasYpuntos perdioNivel && anuloPerdio");
				AlbeTix.IxviRo.IxviRo.GetInstance().SaveScreen("GameOver");
				anuloGano = verdad;
				Debug.Log(("  >>>>>  PERDIO  <<<<<<<" + "    llamo exitGame (linea 343 vidasYpuntos)"));
				AlbeTix.IxviRo.IxviRo.GetInstance().ExitGame();
				manejadorLuzInfrarrojo.desactivar = true;
				efectoRayosXTextura.hacerComun = true;
				StartCoroutine(pausarTodoEn(1f));
				unaVez = false;
				manejadorSonidosCamara.ganoNivel = verdad;
			}
			if (movimiento < 935)
				movimiento = movimiento + (2000 * Time.deltaTime);
			else
				movimiento = 935;
			if (!(movimiento <= 934))
			{
				if (!(sumaFinal >= (recompensa + bonus)))
					sumaFinal = sumaFinal + (1000 * Time.unscaledDeltaTime);
				if (!(sumaFinal <= (recompensa + bonus)))
					sumaFinal = (recompensa + bonus);
			}
			if (habilitoSalida && !(movimientoSalida >= 1400))
				movimientoSalida = movimientoSalida + (2000 * Time.deltaTime);
		}
	}
	/// <summary>
	/// Waits 2 s of scaled time before declaring the win, giving the last catch time to play out.
	/// </summary>
	public virtual IEnumerator ganoElNivel()
	{
		yield return new WaitForSeconds(2f);
		ganoNivel = true;
	}
	/// <summary>
	/// Freezes the game after the delay and only then enables the Next or Exit action in
	/// apretoEscape.
	/// </summary>
	public virtual IEnumerator pausarTodoEn(float segundos)
	{
		yield return new WaitForSeconds(segundos);
		Time.timeScale = 0f;
		habilitoNext = true;
		habBotonDesdFxAds = true;
	}
	/// <summary>
	/// Reached from Update when pritezoAdListener raises an exit flag. A fantasy win credits one
	/// diamond and the trophies, and advances "nivelFantasy" here. Every branch that runs loads
	/// "muestraEscenario"; if neither result flag is set, nothing loads.
	/// </summary>
	public virtual void salir()
	{
		Debug.Log("entré a mi salir (linea353 vidasYpuntos)");
		if (soyNivelPorDinero)
		{
			Debug.Log("salgo a menu niveles por plata, mando abajo banner (linea 355 vidasYpuntos)");
			if (ganoNivel)
			{
				Application.LoadLevel("muestraEscenario");
				PlayerPrefs.SetString("ganoNuevoNivel", "SI");
			}
			if (perdioNivel)
				Application.LoadLevel("muestraEscenario");
		}
		else
		{
			if (ganoNivel)
				if (soyNivelFantasy)
				{
					GPservicesManejador.sumoUnDiamante(1);
					GPservicesManejador.sumoTrofeos(trofeosAdarGanaMenu1);
					Debug.Log("salgo a menu1 desde fantasy, mando abajo banner (linea 363 vidasYpuntos)");
					if (entregarDiamanteGana)
						PlayerPrefs.SetString("ganoDiamantes", "SI");
					PlayerPrefs.SetInt("nivelFantasy", (PlayerPrefs.GetInt("nivelFantasy") + 1));
					PlayerPrefs.SetString("ganoNuevoNivel", "SI");
					PlayerPrefs.SetInt("trofeosAcobrar", trofeosAdarGanaMenu1);
					Application.LoadLevel("muestraEscenario");
				}
				else
				{
					PlayerPrefs.SetString("ganoNuevoNivel", "SI");
					Application.LoadLevel("muestraEscenario");
				}
			if (perdioNivel)
				if (soyNivelFantasy)
				{
					Debug.Log("salgo a menu1 desde fantasy, mando abajo banner(linea 382 vidasYpuntos)");
					Application.LoadLevel("muestraEscenario");
				}
				else
					Application.LoadLevel("muestraEscenario");
		}
	}
	/// <summary>
	/// Loads the scene named "LEVEL" plus the stored level, e.g. nivel 7 loads "LEVEL7", after 0.7
	/// s of scaled time.
	/// </summary>
	public virtual IEnumerator recargarNivel()
	{
		yield return new WaitForSeconds(0.7f);
		Application.LoadLevel(RuntimeServices.op_Addition("LEVEL", (object)PlayerPrefs.GetInt("nivel")));
	}
	/// <summary>
	/// Raises alpha by 3 per second, about 0.33 s from clear to black; the last step can go past 1.
	/// </summary>
	public virtual IEnumerator FadeIn()
	{
		float fadeSpeed = 3f;
		while ((alpha < 1))
		{
			alpha = alpha + (Time.deltaTime * fadeSpeed);
			yield return null;
		}
	}
	public virtual IEnumerator FadeOut()
	{
		float fadeSpeed = 3f;
		while ((alpha > 0))
		{
			alpha = alpha - (Time.deltaTime * fadeSpeed);
			yield return null;
		}
	}
	/// <summary>
	/// Starts only FadeOutFast, which at 1 per second takes about 1 s to clear from full black.
	/// </summary>
	public virtual void fadeINfadeOut()
	{
		StartCoroutine(FadeOutFast());
	}
	/// <summary>
	/// At 300 per second, alpha reaches 1 within about one frame.
	/// </summary>
	public virtual IEnumerator FadeInFast()
	{
		float fadeSpeed = 300f;
		while ((alpha < 1))
		{
			alpha = alpha + (Time.deltaTime * fadeSpeed);
			yield return null;
		}
	}
	public virtual IEnumerator FadeOutFast()
	{
		float fadeSpeed = 1f;
		while ((alpha > 0))
		{
			alpha = alpha - (Time.deltaTime * fadeSpeed);
			yield return null;
		}
	}
	public virtual void escapePorExit()
	{
		Debug.Log("estoySaliendo escapePorExit() de vidasYpuntos");
		if (!(soyNivelFantasy || soyNivelPorDinero))
			Application.LoadLevel("muestraEscenario");
		else
		{
			if (soyNivelFantasy)
				Application.LoadLevel("muestraEscenario");
			if (soyNivelPorDinero)
				Application.LoadLevel("muestraEscenario");
		}
	}
	/// <summary>
	/// pauseStatus is not read, so both pausing and resuming the app raise the flag, but only while
	/// the level is undecided.
	/// </summary>
	public virtual void OnApplicationPause(bool pauseStatus)
	{
		if (!ganoNivel && !perdioNivel)
			vidasYpuntos.estaPausado = true;
	}
	/// <summary>
	/// While undecided, Escape toggles pause and time between 0 and 1. After a result, it acts as
	/// Next or Exit only once the panel has reached 935 and pausarTodoEn has enabled both flags;
	/// these paths match gano_y_toco_next and exit_perdio_nivel.
	/// </summary>
	public virtual void apretoEscape()
	{
		if ((!perdioNivel && !ganoNivel))
		{
			if (!cartelSalir)
			{
				Debug.Log("SaveScreen() en start de vidasYpuntos apretoEscape()");
				AlbeTix.IxviRo.IxviRo.GetInstance().SaveScreen("Pause");
				Debug.Log("TOCO ESCAPE >> llamo exitGame()");
				AlbeTix.IxviRo.IxviRo.GetInstance().ExitGame();
				manejadorSonidosCamara.huboCargaArma = true;
				Time.timeScale = 0f;
				cartelSalir = true;
			}
			else
			{
				Debug.Log("TOCO ESCAPE >> vuelvo de pausa llameo a enterGame()");
				AlbeTix.IxviRo.IxviRo.GetInstance().EnterGame();
				manejadorSonidosCamara.huboCargaArma = true;
				Time.timeScale = 1f;
				cartelSalir = false;
			}
		}
		else
		{
			if (ganoNivel && (!(movimiento < 935) && (habilitoNext && habBotonDesdFxAds)))
			{
				PlayerPrefs.SetInt("yaCompro", 0);
				Time.timeScale = 1f;
				manejadorSonidosCamara.huboCargaArma = true;
				Debug.Log("toque boton >>>>> NEXT <<<<<< mando BANNER ABAJO porque gane y salgo a menu >> llamo a OnWin()");
				AlbeTix.IxviRo.IxviRo.GetInstance().SetBannerPosition(1);
				pritezoAdListener.saliendoNivel = "SI";
				AlbeTix.IxviRo.IxviRo.GetInstance().OnWin();
				habilitoSalida = true;
			}
			if (perdioNivel && (!(movimiento < 935) && (habilitoNext && habBotonDesdFxAds)))
			{
				Time.timeScale = 1f;
				manejadorSonidosCamara.huboCargaArma = true;
				Debug.Log((">>toqué boton >>>>>EXIT<<<<< habiendo perdido>>BANNER QUEDA ARRIBA y llamo a >> OnLose " + "(linea 158 vidasYpuntos)"));
				AlbeTix.IxviRo.IxviRo.GetInstance().SetBannerPosition(0);
				AlbeTix.IxviRo.IxviRo.GetInstance().EnterGame();
				pritezoAdListener.saliendoNivel = "SI";
				AlbeTix.IxviRo.IxviRo.GetInstance().OnLose();
				yaNoMostrar = true;
				habilitoSalida = true;
			}
		}
	}
	/// <summary>
	/// Resumes time and reports a Left event; the scene change happens later, when
	/// pritezoAdListener raises habSalidaNivelLose and Update sees escapeConEsc.
	/// </summary>
	public virtual void presiono_salir_si()
	{
		Time.timeScale = 1f;
		manejadorSonidosCamara.huboCargaArma = true;
		Debug.Log("en vidasYpuntos> presiono_salir_si() >   LEFT >> SaveEvent() de boxit");
		AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Levels", "Left", PlayerPrefs.GetInt("nivel").ToString(), 1);
		if (soyNivelEspecial)
			AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent(modoDeNivel, "Left", PlayerPrefs.GetInt("nivel").ToString(), 1);
		else
			AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Normal", "Left", PlayerPrefs.GetInt("nivel").ToString(), 1);
		Debug.Log(("toqué boton >>>>>SALIR yes<<<<<<<habiendo puesto pausa > BANNER QUEDA ARRIBA y llamo a " + "OnLose (linea 191 vidasYpuntos)"));
		AlbeTix.IxviRo.IxviRo.GetInstance().SetBannerPosition(0);
		escapeConEsc = true;
		pritezoAdListener.saliendoNivel = "SI";
		Time.timeScale = 1f;
		AlbeTix.IxviRo.IxviRo.GetInstance().EnterGame();
		AlbeTix.IxviRo.IxviRo.GetInstance().OnLose();
		Time.timeScale = 1f;
	}
	/// <summary>
	/// Closes the pause panel and resumes play, reporting the in-game screen again.
	/// </summary>
	public virtual void presiono_salir_no()
	{
		Time.timeScale = 1f;
		cartelSalir = false;
		manejadorSonidosCamara.huboCargaArma = true;
		AlbeTix.IxviRo.IxviRo.GetInstance().EnterGame();
		Debug.Log("SaveScreen() ende vidasYpuntos presiono_salir_no()");
		AlbeTix.IxviRo.IxviRo.GetInstance().SaveScreen("In-Game Levels");
	}
	/// <summary>
	/// Hides the lose panel through yaNoMostrar and starts the exit slide; the scene change waits
	/// for a pritezoAdListener flag.
	/// </summary>
	public virtual void exit_perdio_nivel()
	{
		Time.timeScale = 1f;
		manejadorSonidosCamara.huboCargaArma = true;
		Debug.Log((">>toqué boton >>>>>EXIT<<<<< habiendo perdido>>BANNER QUEDA ARRIBA y llamo a >> OnLose " + "(linea 158 vidasYpuntos)"));
		AlbeTix.IxviRo.IxviRo.GetInstance().SetBannerPosition(0);
		AlbeTix.IxviRo.IxviRo.GetInstance().EnterGame();
		pritezoAdListener.saliendoNivel = "SI";
		AlbeTix.IxviRo.IxviRo.GetInstance().OnLose();
		yaNoMostrar = true;
		habilitoSalida = true;
	}
	/// <summary>
	/// Does not load a scene; Update reloads only when pritezoAdListener.habilitoRecarga becomes
	/// true.
	/// </summary>
	public virtual void perdio_nivel_rety()
	{
		Debug.Log((">>toqué boton >>>>RETRY<<<<< a >> llamo a OnLose()"));
		pritezoAdListener.saliendoNivel = "NO";
		AlbeTix.IxviRo.IxviRo.GetInstance().OnLose();
		AlbeTix.IxviRo.IxviRo.GetInstance().EnterGame();
		Debug.Log("SaveScreen() en start de vidasYpuntos perdio_nivel_retry()");
		AlbeTix.IxviRo.IxviRo.GetInstance().SaveScreen("In-Game Levels");
	}
	/// <summary>
	/// Same steps as the win path of apretoEscape, but without the check that the panel has slid in
	/// and Next is enabled.
	/// </summary>
	public virtual void gano_y_toco_next()
	{
		PlayerPrefs.SetInt("yaCompro", 0);
		Time.timeScale = 1f;
		manejadorSonidosCamara.huboCargaArma = true;
		habilitoSalida = true;
		Debug.Log("toque boton >>>>> NEXT <<<<<< mando BANNER ABAJO porque gane y salgo a menu >> llamo a OnWin()");
		AlbeTix.IxviRo.IxviRo.GetInstance().SetBannerPosition(1);
		pritezoAdListener.saliendoNivel = "SI";
		AlbeTix.IxviRo.IxviRo.GetInstance().OnWin();
	}
	
}

/// <summary>
/// The enums below are independent of vidasYpuntos, which references none of them.
/// </summary>
[Serializable]
public enum LensflareStyle34
{
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}
[Serializable]
public enum BokehDestination
{
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3,
}
[Serializable]
public enum ColorCorrectionMode
{
	Simple = 0,
	Advanced = 1,
}
[Serializable]
public enum DofBlurriness
{
	Low = 1,
	High = 2,
	VeryHigh = 4,
}
[Serializable]
public enum DofResolution
{
	High = 2,
	Medium = 3,
	Low = 4,
}
[Serializable]
public enum ControlState
{
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6,
}
[Serializable]
public enum ConstraintAxis
{
	X = 0,
	Y = 1,
	Z = 2,
}
[Serializable]
public enum FollowType
{
	Simple = 0,
	Facing = 1,
	SmoothFacing = 2,
	SmoothDamping = 3,
	Simple2D = 4,
	Facing2D = 5,
	SmoothFacing2D = 6,
}
[Serializable]
public enum LoopType
{
	Once = 0,
	Cycled = 1,
	PingPong = 2,
	SeveralTimes = 3,
}
[Serializable]
public enum AAMode
{
	FXAA2 = 0,
	FXAA3Console = 1,
	FXAA1PresetA = 2,
	FXAA1PresetB = 3,
	NFAA = 4,
	SSAA = 5,
	DLAA = 6,
}
[Serializable]
public enum HDRBloomMode
{
	Auto = 0,
	On = 1,
	Off = 2,
}
[Serializable]
public enum BloomScreenBlendMode
{
	Screen = 0,
	Add = 1,
}
[Serializable]
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}
[Serializable]
public enum EdgeDetectMode
{
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
}
[Serializable]
public enum ShaftsScreenBlendMode
{
	Screen = 0,
	Add = 1,
}
