/*
 * Drives the uGUI main menu, its settings, exit, store, rate, reward and daily-gift pop-ups, the
 * translated texts, the panel switcher and the fade through the test engine's frame loop. It
 * checks PlayerPrefs, active states and the plugin calls recorded by Plugin.Calls. Most tests call
 * Arrancar, which registers MenuPrincipal as the builder of "menu1". Every load of menu1,
 * including reloads from botonBack, builds fresh menu, button, pop-up and store objects and
 * rebinds the static fields to them, so assertions on those statics hold only after the frames
 * that finish a reload.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Plugin = com.bridadex.IxviRo;

// The uGUI main menu (menu1DinoHunter, Manager_botones, popUps, the store pop-up), its pop-ups and texts.
public class MenuUGUITests
{
	// An object, under a parent when one is given.
	public static GameObject Obj(string nombre, GameObject padre = null, bool activo = true)
	{
		GameObject go = new GameObject(nombre);
		// SetParent with worldPositionStays false keeps the new object's local position, rotation
		// and scale as created, instead of recalculating them against the parent.
		if (padre != null) go.transform.SetParent(padre.transform, false);
		// Deactivation comes last, so an object requested with activo false is already named and
		// parented when it goes inactive.
		go.SetActive(activo);
		return go;
	}

	// A component whose GameObject fields are filled with children named after the fields, as the scene wires them.
	public static T ConHijos<T>(string nombre) where T : MonoBehaviour
	{
		// Arranque.Objeto creates the component on its own object. The loop then gives each public
		// instance GameObject field that is still null a child named after the field, and leaves
		// fields the component set itself untouched. This lets tests read pops.popUpSettings or
		// rate.estrella2 without building them.
		T c = Arranque.Objeto<T>(nombre);
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.FieldType == typeof(GameObject) && f.GetValue(c) == null) f.SetValue(c, Obj(f.Name, c.gameObject));
		return c;
	}

	/// <summary>
	/// Each recorded call becomes one string of its arguments joined by commas, kept in call order.
	/// For example, a SaveEvent with Segment ID, Identified, B and 1 becomes "Segment
	/// ID,Identified,B,1".
	/// </summary>
	public static string[] Llamadas(string metodo) { return Plugin.Calls(metodo).Select(c => string.Join(",", c.args)).ToArray(); }

	/// <summary>
	/// MenuPrincipal reassigns these four on every load of menu1, so after a reload they name the
	/// new instances. A test that needs the old instance must keep its own reference, as the first
	/// test does.
	/// </summary>
	static menu1DinoHunter menu;
	static Manager_botones botones;
	static popUps pops;
	static manejadorSTOREiap store;

	// menu1 as the uGUI main menu: the menu, its buttons, the pop-ups and the store pop-up.
	static void MenuPrincipal()
	{
		menu = Arranque.Objeto<menu1DinoHunter>("menu1DinoHunter");
		botones = Arranque.Objeto<Manager_botones>("Manager_botones");
		// The rate button opens URLmarket and the privacy button opens url_privacy_policy; the
		// Google Play test expects exactly these two strings in Application.openedUrls.
		botones.URLmarket = "market://details?id=sniper";
		botones.url_privacy_policy = "https://example.com/privacy";
		pops = ConHijos<popUps>("popUps");
		// The gift object starts inactive, so the daily-gift test can tell when the menu switches
		// it on.
		pops.regaladorDiario.SetActive(false);
		// GPDRbutton is placed inside popUpSettings; its own activeSelf then follows consent,
		// which the settings test checks before and after Plugin.consentAccepted is raised.
		pops.GPDRbutton.transform.SetParent(pops.popUpSettings.transform, false);
		store = ConHijos<manejadorSTOREiap>("manejadorSTOREiap");
		// The store pop-up starts hidden, so tests can tell which call opened it and which panel
		// it opened on.
		store.popUpStore.SetActive(false);
	}

	/// <summary>
	/// Shared start for the menu tests: a fresh scene, the IxviRo object, then menu1 registered and
	/// loaded through MenuPrincipal. Callers run at least one frame before asserting on what the
	/// menu does at start.
	/// </summary>
	static void Arrancar()
	{
		Escena.Nueva();
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		Engine.RegisterScene("menu1", MenuPrincipal);
		Engine.LoadFirstScene("menu1");
	}

	/// <summary>
	/// Pressing the key and running exactly one frame lets the menu react to a single Escape; two
	/// calls in a row open and then close the exit pop-up.
	/// </summary>
	static void Escape() { Input.PressKey(KeyCode.Escape); Engine.RunFrame(); }

	/// <summary>
	/// Builds the scene by hand instead of calling Arrancar, because experiment_id must be set
	/// before the menu loads: it is the segment value in both the custom dimension "1,B" and the
	/// Segment ID event.
	/// </summary>
	[Fact]
	public void AlArrancarReportaLaPantallaYElSegmentoYEscribeLosValoresDeLaPrimeraVez()
	{
		Escena.Nueva();
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		Plugin.properties["experiment_id"] = "B";
		Engine.RegisterScene("menu1", MenuPrincipal);
		Engine.LoadFirstScene("menu1");
		// timeScale is changed after the load, and the test expects it back at 1 after one frame,
		// so the menu resets the time scale when it starts.
		Time.timeScale = 0.5f;
		Engine.RunFrame();

		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("Main Menu", Llamadas("SaveScreen"));
		Assert.Contains("1,B", Llamadas("SaveCustomDimension"));
		Assert.Contains("Segment ID,Identified,B,1", Llamadas("SaveEvent"));
		// On an empty PlayerPrefs the first start writes these defaults: sniper bought and
		// selected, level 1, area CALIFORNIA, music and effects on.
		Assert.Equal("SI", PlayerPrefs.GetString("sniperComprado"));
		Assert.Equal("sniper", PlayerPrefs.GetString("armaSeleccionada"));
		Assert.Equal(1, PlayerPrefs.GetInt("nivel"));
		Assert.Equal("CALIFORNIA", PlayerPrefs.GetString("area"));
		Assert.Equal("SI", PlayerPrefs.GetString("musica"));
		Assert.Equal("SI", PlayerPrefs.GetString("fxSound"));

		// Back to the menu: the segment again, the menu event once a run; the player's choices stay.
		PlayerPrefs.SetString("musica", "NO");
		PlayerPrefs.SetString("armaSeleccionada", "rifle");
		// botonBack reloads menu1 and MenuPrincipal rebinds menu, so NotSame against this saved
		// reference proves the scene was rebuilt.
		menu1DinoHunter primero = menu;
		botones.botonBack();
		Engine.RunFrames(2);
		Assert.NotSame(primero, menu);
		// There are two Segment ID events, one per load, against a single "menu principal" event
		// over both loads.
		Assert.Equal(2, Llamadas("SaveEvent").Count(e => e == "Segment ID,Identified,B,1"));
		Assert.Single(Llamadas("SaveEvent"), e => e == "Segment ID,Identified,menu principal,1");
		// The values changed between loads survive the second start, so the first-run defaults do
		// not overwrite what the player chose.
		Assert.Equal("NO", PlayerPrefs.GetString("musica"));
		Assert.Equal("rifle", PlayerPrefs.GetString("armaSeleccionada"));
		Assert.Empty(Engine.errors);
	}

	/// <summary>
	/// The play button waits before loading: at 0.15 s the level is still menu1, and within 0.1 s
	/// more it is muestraEscenario.
	/// </summary>
	[Fact]
	public void JugarArmeriaYAtrasCarganSusEscenas()
	{
		Arrancar();
		Engine.RunFrame();
		botones.clickEnBotonPlay();
		Engine.RunSeconds(0.15f);
		Assert.Equal("menu1", Application.loadedLevelName);
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "muestraEscenario", 0.1f));

		// No builder is registered for the map scene, so a Manager_botones is created there by
		// hand to press back with.
		Manager_botones enMapa = Arranque.Objeto<Manager_botones>("Manager_botones");
		Engine.RunFrame();
		// Back from the map returns to menu1 within two frames, without the play button's delay.
		// That reload also rebinds the botones used next.
		enMapa.botonBack();
		Engine.RunFrames(2);
		Assert.Equal("menu1", Application.loadedLevelName);
		botones.clickEnBotonArmeria();
		// The armory load is also delayed, so the test allows up to 0.3 s.
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "armeria", 0.3f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AjustesGuardanMusicaSonidoEIdiomaYLasMarcasLosMuestran()
	{
		Arrancar();
		// Each transparenciaSeleccion gets its marco children from ConHijos. The bool set on it
		// picks which setting its marcos reflect: the language flags, music or sound.
		transparenciaSeleccion banderas = ConHijos<transparenciaSeleccion>("banderas");
		banderas.soyBanderas = true;
		transparenciaSeleccion musica = ConHijos<transparenciaSeleccion>("musica");
		musica.soyBotMusica = true;
		transparenciaSeleccion sonido = ConHijos<transparenciaSeleccion>("sonido");
		sonido.soyBotSound = true;
		Engine.RunFrame();
		Assert.False(pops.popUpSettings.activeSelf);

		botones.botonSetting();
		Engine.RunFrame();
		Assert.True(pops.popUpSettings.activeSelf);
		// The GDPR button stays hidden until consent; once Plugin.consentAccepted is true it shows
		// on the next frame with no further call.
		Assert.False(pops.GPDRbutton.activeSelf);
		Assert.Contains("Configuration", Llamadas("SaveScreen"));
		Plugin.consentAccepted = true;
		Engine.RunFrame();
		Assert.True(pops.GPDRbutton.activeSelf);

		botones.botonMusic("no");
		botones.botonSound("no");
		botones.botonLenguaje("de");
		Engine.RunFrame();
		Assert.Equal("NO", PlayerPrefs.GetString("musica"));
		Assert.Equal("NO", PlayerPrefs.GetString("fxSound"));
		// "de" is stored as lenguaje 6 and "ru" as 7, and the code is also handed to the plugin as
		// its language.
		Assert.Equal(6, PlayerPrefs.GetInt("lenguaje"));
		Assert.Equal("de", Plugin.language);
		Assert.True(banderas.marcoDe.activeSelf);
		// Only the chosen language's frame is lit; every other flag's frame is off.
		Assert.False(banderas.marcoEn.activeSelf || banderas.marcoEs.activeSelf || banderas.marcoPt.activeSelf || banderas.marcoIt.activeSelf || banderas.marcoFr.activeSelf || banderas.marcoRu.activeSelf);
		// For the music and sound toggles, marcoEn lit means off ("no") and marcoEs lit means on
		// ("si"), as the switch back to "si" below shows.
		Assert.True(musica.marcoEn.activeSelf && !musica.marcoEs.activeSelf);
		Assert.True(sonido.marcoEn.activeSelf && !sonido.marcoEs.activeSelf);

		botones.botonMusic("si");
		botones.botonLenguaje("ru");
		// An unknown code "xx" leaves lenguaje at ru's 7 and the ru flag lit, yet still produces a
		// Setapplicationlanguage call with "ru", hence the three calls de, ru, ru.
		botones.botonLenguaje("xx");
		Engine.RunFrame();
		Assert.True(musica.marcoEs.activeSelf && !musica.marcoEn.activeSelf);
		Assert.Equal(7, PlayerPrefs.GetInt("lenguaje"));
		Assert.Equal(new[] { "de", "ru", "ru" }, Llamadas("Setapplicationlanguage"));
		Assert.True(banderas.marcoRu.activeSelf && !banderas.marcoDe.activeSelf);

		// The OK button hides the settings pop-up within a frame.
		botones.salirSetting_OK();
		Engine.RunFrame();
		Assert.False(pops.popUpSettings.activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosBotonesDeGooglePlaySalidaYPrivacidadVanAIxviRo()
	{
		Arrancar();
		Engine.RunFrame();
		// Leaderboard and achievement each record one plugin call, rate opens URLmarket, and share
		// sends the subj_OnShare and msj_OnShare keys.
		botones.botonGooglePresionado("leaderboard");
		botones.botonGooglePresionado("achievement");
		botones.botonGooglePresionado("rate");
		botones.botonGooglePresionado("share");
		botones.privacy_policy();
		Assert.Single(Llamadas("ShowLeaderboards"));
		Assert.Single(Llamadas("ShowAchievements"));
		Assert.Equal(new[] { "subj_OnShare,msj_OnShare" }, Llamadas("Share"));
		// The rate URL is opened before the privacy page, and nothing else is opened.
		Assert.Equal(new[] { "market://details?id=sniper", "https://example.com/privacy" }, Application.openedUrls);

		Escape();
		Assert.True(pops.popUpSalir.activeSelf);
		// No closes the exit pop-up and leaves the game running.
		botones.salirJuego_no();
		Engine.RunFrame();
		Assert.False(pops.popUpSalir.activeSelf);

		// Yes hands the exit to IxviRo, whose exit ad closes on the next frame and quits.
		botones.salirJuego_yes();
		// The exit goes through one OnApplicationExit call, and quitRequested is still false right
		// after it.
		Assert.Single(Llamadas("OnApplicationExit"));
		Assert.False(Application.quitRequested);
		Engine.RunFrame();
		Assert.True(Application.quitRequested);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EscapeAbreYCierraLaSalidaYLaTiendaLoBloqueaHastaCerrarse()
	{
		Arrancar();
		Engine.RunFrame();
		// With nothing else open, Escape toggles the exit pop-up on and off.
		Escape();
		Assert.True(pops.popUpSalir.activeSelf);
		Escape();
		Assert.False(pops.popUpSalir.activeSelf);
		// With settings open, Escape closes settings instead, and the exit pop-up stays shut.
		botones.botonSetting();
		Escape();
		Assert.False(pops.popUpSettings.activeSelf || pops.popUpSalir.activeSelf);

		// "+" with a rewarded video to offer opens the store on the offer; Escape waits until it closes.
		Plugin.properties["rewarded_ad_available"] = 1;
		// The "+" call reads rewarded_ad_available when it opens the store, choosing panelVideo
		// for 1 and panelStore for 0.
		menu.prenderPopUpRewardVideo();
		Engine.RunFrame();
		Assert.True(store.popUpStore.activeSelf && store.panelVideo.activeSelf && !store.panelStore.activeSelf);
		// While the store is up, Escape leaves the exit pop-up closed.
		Escape();
		Assert.False(pops.popUpSalir.activeSelf);
		store.cerrarPopUpStore();
		Engine.RunFrame();
		Assert.False(store.popUpStore.activeSelf);
		// Closing the store also leaves the static onClicSniper.popUpPrendido false.
		Assert.False(onClicSniper.popUpPrendido);
		// Once the store is closed Escape works again; the second press closes the exit pop-up, so
		// the next steps start with nothing open.
		Escape();
		Assert.True(pops.popUpSalir.activeSelf);
		Escape();

		// With none, straight on the store; the armory's "+" too, and closing lowers its flag.
		Plugin.properties["rewarded_ad_available"] = 0;
		menu.prenderPopUpRewardVideo();
		Engine.RunFrame();
		Assert.True(store.panelStore.activeSelf && !store.panelVideo.activeSelf);
		store.cerrarPopUpStore();
		// The armory's "+" opens the same store on panelStore and raises the static
		// menuArmeria.mostrandoPopUpStore.
		botones.presiona_boton_ADD();
		Engine.RunFrame();
		Assert.True(store.popUpStore.activeSelf && store.panelStore.activeSelf);
		Assert.True(menuArmeria.mostrandoPopUpStore);
		store.cerrarPopUpStore();
		// Closing must lower all three static pop-up flags, whichever button opened the store.
		Assert.False(menuArmeria.mostrandoPopUpStore || onClicSniper.popUpPrendido || popUps.popUpStroeHab);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElRegaloDiarioSeMuestraUnaVezPorEjecucionSiLoPideElAjusteRemoto()
	{
		Arrancar();
		Engine.RunFrame();
		// daily_gift is not set on the first load, so the gift stays hidden.
		Assert.False(pops.regaladorDiario.activeSelf);

		// Set before the reload that botonBack triggers; pops then points at the new popUps, which
		// shows the gift and raises the static popUpRegaloDiario.
		Plugin.properties["daily_gift"] = 1;
		botones.botonBack();
		Engine.RunFrames(2);
		Assert.True(pops.regaladorDiario.activeSelf);
		Assert.True(popUps.popUpRegaloDiario);

		// A third load in the same run, with daily_gift still 1, leaves the gift hidden.
		botones.botonBack();
		Engine.RunFrames(2);
		Assert.False(pops.regaladorDiario.activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LasEstrellasLlevanALaTiendaOAlComentarioYCerrarBajaLaMarcaDelMapa()
	{
		Escena.Nueva();
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		// popUpRate needs no menu: after its first frame it raises the static
		// manejadorEscenarioNiveles.hayUnPopUp and shows the star panel with no star lit.
		popUpRate rate = ConHijos<popUpRate>("popUpRate");
		Engine.RunFrame();
		Assert.True(manejadorEscenarioNiveles.hayUnPopUp);
		Assert.True(rate.popNumEstrellas.activeSelf && !rate.estrella1.activeSelf);

		// Accepting with no star chosen keeps the star panel open.
		rate.botonAcceptEstrellas();
		rate.botonEstrella(2);
		Engine.RunFrame();
		Assert.True(rate.popNumEstrellas.activeSelf);
		Assert.True(rate.estrella2.activeSelf && !rate.estrella3.activeSelf);
		// With two stars, accept moves to the feedback panel.
		rate.botonAcceptEstrellas();
		Engine.RunFrame();
		Assert.True(rate.popSendFeedback.activeSelf && !rate.popNumEstrellas.activeSelf);
		// Sending records one SendFeedback call and shows the thanks panel; its OK hides the whole
		// pop-up and lowers hayUnPopUp.
		rate.botonSendFeed();
		Engine.RunFrame();
		Assert.Single(Llamadas("SendFeedback"));
		Assert.True(rate.popTanks.activeSelf);
		rate.botonOK_tanks();
		Assert.False(rate.gameObject.activeSelf || manejadorEscenarioNiveles.hayUnPopUp);

		// Four stars: the rate-us panel; later closes it and lowers the flag too.
		popUpRate otro = ConHijos<popUpRate>("popUpRate");
		Engine.RunFrame();
		// Four stars lead to the rate-us panel instead of feedback.
		otro.botonEstrella(4);
		otro.botonAcceptEstrellas();
		Engine.RunFrame();
		Assert.True(otro.rateUS.activeSelf && !otro.popSendFeedback.activeSelf);
		otro.botonRateLater();
		Assert.False(otro.gameObject.activeSelf || manejadorEscenarioNiveles.hayUnPopUp);

		// Without stars: it opens on feedback; five stars and rate now go to the store page.
		popUpRate2sniEstrellas sin = ConHijos<popUpRate2sniEstrellas>("popUpRate2");
		// This variant opens its own URLmarket. It starts on the feedback panel but still takes
		// stars.
		sin.URLmarket = "market://details?id=sniper";
		Engine.RunFrame();
		Assert.True(sin.popSendFeedback.activeSelf && manejadorEscenarioNiveles.hayUnPopUp);
		sin.botonEstrella(5);
		sin.botonAcceptEstrellas();
		Engine.RunFrame();
		Assert.True(sin.rateUS.activeSelf);
		// Rate now records HasRated once, opens URLmarket and closes, lowering hayUnPopUp.
		sin.botonRateNow();
		Assert.Single(Llamadas("HasRated"));
		Assert.Equal(new[] { "market://details?id=sniper" }, Application.openedUrls);
		Assert.False(sin.gameObject.activeSelf || manejadorEscenarioNiveles.hayUnPopUp);

		// A fresh instance closed with later also lowers the flag.
		popUpRate2sniEstrellas luego = ConHijos<popUpRate2sniEstrellas>("popUpRate2");
		Engine.RunFrame();
		luego.botonRateLater();
		Assert.False(manejadorEscenarioNiveles.hayUnPopUp);
		// The cross on a fresh popUpRate hides it and lowers the flag as well.
		popUpRate cruz = ConHijos<popUpRate>("popUpRate");
		Engine.RunFrame();
		cruz.botonX();
		Assert.False(cruz.gameObject.activeSelf || manejadorEscenarioNiveles.hayUnPopUp);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaOfertaDeVideoPagaMonedasODiamanteYSeCierra()
	{
		Escena.Nueva();
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		// popUpReward raises hayUnPopUp after its first frame, like the rate pop-ups.
		popUpReward oferta = Arranque.Objeto<popUpReward>("popUpReward");
		Engine.RunFrame();
		Assert.True(manejadorEscenarioNiveles.hayUnPopUp);

		// The coin video stores tipoDeReward 1 and hides the offer at once. Payment waits for the
		// next frame, which adds 50 to dinero and deletes the key.
		oferta.apretoVideoXplata();
		Assert.Equal(1, PlayerPrefs.GetInt("tipoDeReward"));
		Assert.False(oferta.gameObject.activeSelf || manejadorEscenarioNiveles.hayUnPopUp);
		Engine.RunFrame();
		Assert.Equal(50, PlayerPrefs.GetInt("dinero"));
		Assert.False(PlayerPrefs.HasKey("tipoDeReward"));

		oferta.gameObject.SetActive(true);
		oferta.apretoVideoXdiamante();
		// The default of -1 tells a stored 0, the diamond reward, apart from a missing key.
		Assert.Equal(0, PlayerPrefs.GetInt("tipoDeReward", -1));
		Engine.RunFrame();
		// The diamond video pays one diamond, leaves coins at 50 and unlocks one incremental
		// achievement step; ShowRewardedAd has now been called for both offers.
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal(50, PlayerPrefs.GetInt("dinero"));
		Assert.Single(Llamadas("UnlockIncrementalAchievement"));
		Assert.Equal(2, Llamadas("ShowRewardedAd").Length);

		// A skipped video pays no diamond and counts none for the achievement.
		com.bridadex.IxviRo.rewardedWatchedToEnd = false;
		// The offer hides itself on each press, so it is shown again before every call.
		oferta.gameObject.SetActive(true);
		oferta.apretoVideoXdiamante();
		Engine.RunFrame();
		// With the video skipped, the counts stay at one diamond and one achievement call.
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.Single(Llamadas("UnlockIncrementalAchievement"));

		oferta.gameObject.SetActive(true);
		// The cross only hides the offer.
		oferta.apretaronXbutton();
		Assert.False(oferta.gameObject.activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void UnClicEnElFrancotiradorLlevaLaCamaraALaRopaYVuelve()
	{
		Escena.Nueva();
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		menu1DinoHunter menuDino = Arranque.Objeto<menu1DinoHunter>("menu1DinoHunter");
		onClicSniper sniper = ConHijos<onClicSniper>("sniper");
		// The camera gets an Animator so the test can read the triggers the sniper sets on it.
		Animator camara = sniper.camara.AddComponent<Animator>();
		sniper.popUpCompraRopa.SetActive(false);
		Engine.RunFrame();

		// The engine calls OnMouseOver while the pointer is over the collider; only a click counts.
		sniper.OnMouseOver();
		// The OnMouseOver just before ran without a click and set no trigger. With the click, the
		// next one moves the camera with ir_hacia_sniper, hides botonesMenu and shows
		// popUpCompraRopa.
		Input.Click(640, 400);
		sniper.OnMouseOver();
		Engine.RunFrame();
		Assert.Equal(new[] { "ir_hacia_sniper" }, camara.triggers);
		Assert.True(!sniper.botonesMenu.activeSelf && sniper.popUpCompraRopa.activeSelf);

		// Locked for 1.5 s, and while a pop-up is up.
		Engine.RunSeconds(1.4f);
		// At 1.4 s the click is ignored. 0.2 s later the lock time has passed, but the
		// reward-video pop-up opened by menuDino blocks this click too, leaving one trigger.
		Input.Click(640, 400);
		sniper.OnMouseOver();
		Engine.RunSeconds(0.2f);
		menuDino.prenderPopUpRewardVideo();
		Input.Click(640, 400);
		sniper.OnMouseOver();
		Engine.RunFrame();
		Assert.Single(camara.triggers);

		// habilitoDeteccion lifts that block; the next click sends vuelve_menu, bringing the menu
		// buttons back and hiding the clothes pop-up.
		menuDino.habilitoDeteccion();
		Input.Click(640, 400);
		sniper.OnMouseOver();
		Assert.Equal(new[] { "ir_hacia_sniper", "vuelve_menu" }, camara.triggers);
		Assert.True(sniper.botonesMenu.activeSelf && !sniper.popUpCompraRopa.activeSelf);
		Assert.Empty(Engine.errors);
	}

	/// <summary>
	/// Builds a Text showing the key and a Manager_textos on the same object. It then sets the
	/// private textoInicial field through reflection before poner sets the flags, all before any
	/// frame runs the component.
	/// </summary>
	static Text Texto(string clave, System.Action<Manager_textos> poner)
	{
		GameObject go = new GameObject(clave);
		Text texto = go.AddComponent<Text>();
		texto.text = clave;
		Manager_textos m = go.AddComponent<Manager_textos>();
		typeof(Manager_textos).GetField("textoInicial", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m, texto);
		poner(m);
		return texto;
	}

	[Fact]
	public void LosTextosMuestranSuClaveTraducidaOLosTotalesDelJugador()
	{
		Escena.Nueva();
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		// With no flags the title keeps its key, and the lookup is recorded as getBXvalues with
		// the key and "-".
		Text titulo = Texto("_title", m => { });
		// A chapter text gets numeroCap appended to its key: "_chapter" with 3 gives "_chapter3".
		Text capitulo = Texto("_chapter", m => { m.soyCapitulo = true; m.numeroCap = 3; });
		// The player texts ignore their key and show the saved totals: dinero 120, diamantes 4,
		// trofeos 9 and the nivelHunter string.
		Text dinero = Texto("_money", m => { m.soyTextoParticular = m.soyDineroJugador = true; });
		Text diamantes = Texto("_gems", m => { m.soyTextoParticular = m.soyDiamantesJugador = true; });
		Text trofeos = Texto("_trophies", m => { m.soyTextoParticular = m.soyTrofeosJugador = true; });
		Text nivel = Texto("_hunter", m => { m.soyTextoParticular = m.soyNivelSniper = true; });
		TextMesh cartel = new GameObject("cartel").AddComponent<TextMesh>();
		cartel.text = "_area";
		// A texto3D appends a space and numCapitulo to a TextMesh: "_area" with 2 gives "_area 2".
		cartel.gameObject.AddComponent<texto3D>().numCapitulo = 2;
		PlayerPrefs.SetInt("dinero", 120);
		PlayerPrefs.SetInt("diamantes", 4);
		PlayerPrefs.SetInt("trofeos", 9);
		PlayerPrefs.SetString("nivelHunter", "Beginner");
		Engine.RunFrames(2);

		Assert.Equal("_title", titulo.text);
		Assert.Contains("_title,-", Llamadas("getBXvalues"));
		Assert.Equal("_chapter3", capitulo.text);
		Assert.Equal("120", dinero.text);
		Assert.Equal("4", diamantes.text);
		Assert.Equal("9", trofeos.text);
		Assert.Equal("Beginner", nivel.text);
		Assert.Equal("_area 2", cartel.text);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElCambiadorDePanelesAbreElPrimeroYCambiaAlPedido()
	{
		Escena.Nueva();
		// Both panels start inactive, and the manager opens CurrentMenu on its first frame.
		menuPrincipal inicio = Obj("inicio", null, false).AddComponent<menuPrincipal>();
		menuPrincipal opciones = Obj("opciones", null, false).AddComponent<menuPrincipal>();
		menuPrincipalManager paneles = new GameObject("paneles").AddComponent<menuPrincipalManager>();
		paneles.CurrentMenu = inicio;
		Engine.RunFrame();
		Assert.True(inicio.IsOpen);

		// ShowMenu closes the current panel, opens the given one and makes it CurrentMenu.
		paneles.ShowMenu(opciones);
		Assert.True(opciones.IsOpen && !inicio.IsOpen);
		Assert.Same(opciones, paneles.CurrentMenu);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElFundidoSeVaAlEmpezarYVuelveYLaBarraCreceConLaCarga()
	{
		Escena.Nueva();
		GameObject lienzo = new GameObject("lienzo");
		CanvasGroup grupo = lienzo.AddComponent<CanvasGroup>();
		// efectoFADE drives the CanvasGroup on its own object; after one frame alpha is partway
		// down and the group is still interactable.
		efectoFADE fundido = lienzo.AddComponent<efectoFADE>();
		barraCargandoCanvas barra = ConHijos<barraCargandoCanvas>("barraCargando");
		// barraCargandoCanvas scales its bar by menu0.contador: 6 gives an x scale of 0.5 and 12
		// gives 1.
		menu0.contador = 6;
		Engine.RunFrame();
		Assert.True(grupo.alpha < 1 && grupo.alpha > 0 && grupo.interactable);
		Assert.Equal(0.5f, barra.barra.transform.localScale.x, 3);

		// Within a second the fade ends at alpha 0 and stops taking input and raycasts; FadeMeOut
		// runs it back to alpha 1 with input restored.
		Assert.True(Escena.Hasta(() => !grupo.interactable, 1));
		Assert.True(grupo.alpha <= 0 && !grupo.blocksRaycasts);
		fundido.FadeMeOut();
		Assert.True(Escena.Hasta(() => grupo.interactable, 1));
		Assert.True(grupo.alpha >= 1 && grupo.blocksRaycasts);

		menu0.contador = 12;
		Engine.RunFrame();
		Assert.Equal(1f, barra.barra.transform.localScale.x, 3);
		Assert.Empty(Engine.errors);
	}
}
