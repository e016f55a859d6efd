// The IMGUI main menu (menu1), driven through its own buttons.
using System.Linq;
using UnityEngine;
using AlbeTix.IxviRo;
using Xunit;
using Plugin = com.bridadex.IxviRo;

public class MenuPrincipalTests
{
	// The main menu as the start builds it (with the win effect's prefab), once its fade-in is over.
	static menu1 Menu()
	{
		Arranque.Objeto<IxviRo>("IxviRo");
		Engine.RegisterScene("menu1", () =>
		{
			Arranque.EscenaMenu1();
			// The builder runs whenever menu1 loads, so a reload also gets an explosion object.
			Object.FindObjectOfType<menu1>().explosion = new GameObject("explosion");
		});
		Engine.LoadFirstScene("menu1");
		Engine.RunSeconds(0.5f);
		return Object.FindObjectOfType<menu1>();
	}

	// Drawn over the area button (below the fantasy, money and armory rows).
	static bool EnLaZona(string textura) { return GUI.drawn.Any(d => d.text == textura && d.rect.y > 400); }

	[Fact]
	public void ElArranqueImprimeElMenuPrincipal()
	{
		Escena.Nueva();
		// Console output is captured and restored in finally, so even a throwing Main leaves later
		// output going to the real console.
		var salida = new System.IO.StringWriter();
		System.IO.TextWriter antes = System.Console.Out;
		System.Console.SetOut(salida);
		try { Arranque.Main(); }
		finally { System.Console.SetOut(antes); }

		Assert.Contains("Scene loaded: menu1", salida.ToString());
		Assert.Contains("Main menu drew:", salida.ToString());
		Assert.Contains("Label (x:100, y:175, width:500, height:150) _armory", salida.ToString());
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AlEntrarDaElSniperYCalculaElNivelDeCazadorUnaVez()
	{
		Escena.Nueva();
		// 20 trophies give hunter level 5, stored as the string 5 and submitted once as the long
		// 5.
		PlayerPrefs.SetInt("trofeos", 20);
		PlayerPrefs.SetString("area", "CALIFORNIA");
		PlayerPrefs.SetInt("nivel", 4);
		Menu();

		// With no weapon bought, entering the menu buys and selects the sniper.
		Assert.Equal("SI", PlayerPrefs.GetString("sniperComprado"));
		Assert.Equal("sniper", PlayerPrefs.GetString("armaSeleccionada"));
		Assert.Equal("5", PlayerPrefs.GetString("nivelHunter"));
		Assert.True(Escena.Dibujado("5"));
		Assert.Equal(5L, Plugin.Calls("SubmitScore").Single().args[1]);
		// California level 4 opens the money hunt.
		Assert.Equal("SI", PlayerPrefs.GetString("habilitoBotonNivXMoney"));

		// Back in the menu with another weapon chosen: it stays chosen and the level is not reported again.
		PlayerPrefs.SetString("armaSeleccionada", "rifle");
		Application.LoadLevel("menu1");
		Engine.RunFrames(2);
		Assert.Equal("rifle", PlayerPrefs.GetString("armaSeleccionada"));
		// One SubmitScore in all: the reload does not send the level again.
		Assert.Single(Plugin.Calls("SubmitScore"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaBarraSuperiorMuestraLosTotalesGuardados()
	{
		Escena.Nueva();
		PlayerPrefs.SetInt("trofeos", 12);
		PlayerPrefs.SetInt("diamantes", 7);
		PlayerPrefs.SetInt("dinero", 750);
		Menu();

		Assert.True(Escena.Dibujado("12"));
		Assert.True(Escena.Dibujado("7"));
		Assert.True(Escena.Dibujado("750"));
		Assert.True(Escena.Dibujado("3")); // hunter level for 12 trophies
	}

	[Fact]
	public void ElCarruselJuegaElAreaGuardadaConTildeAntesYCandadoDespues()
	{
		Escena.Nueva();
		PlayerPrefs.SetString("area", "CANADA");
		PlayerPrefs.SetInt("nivel", 3);
		Menu();

		// The carousel opens on the saved area, showing its level as 3/10 with neither a tick nor
		// a lock.
		Assert.True(Escena.Dibujado("hunt  II : CANADA"));
		Assert.True(Escena.Dibujado("3/10"));
		Assert.False(EnLaZona("tilde") || EnLaZona("candadito"));

		// Left goes to the earlier, finished area: a tick, no progress, and no left arrow since it
		// is the first area.
		Escena.Pulsar("flechitaIzq");
		Engine.RunFrame();
		Assert.True(EnLaZona("tilde"));
		Assert.False(Escena.Dibujado("3/10"));
		Assert.False(Escena.Dibujado("flechitaIzq"));

		// Two presses to the right pass CANADA and reach ALASKA, which is locked.
		Escena.Pulsar("flechita");
		Escena.Pulsar("flechita");
		Assert.True(Escena.Dibujado("hunt  III : ALASKA"));
		Assert.True(EnLaZona("candadito"));
		Assert.False(EnLaZona("tilde"));

		Escena.Pulsar("flechita");
		Engine.RunFrame();
		// TERRANOVA is the last area: it is locked and the right arrow is gone.
		Assert.True(Escena.Dibujado("hunt  IV : TERRANOVA"));
		Assert.True(EnLaZona("candadito"));
		Assert.False(Escena.Dibujado("flechita"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElAreaConArmaCargaLaPresaTrasElFundido()
	{
		Escena.Nueva();
		menu1 menu = Menu();

		Escena.Pulsar("botonZona1");
		// The press reports EnterInGame and sets the banner position at once; the scene changes
		// only after the fade, between 0.3 s and 0.5 s.
		Assert.Single(Plugin.Calls("EnterInGame"));
		Assert.Equal(0, Plugin.bannerPosition);
		Engine.RunSeconds(0.3f);
		Assert.Equal("menu1", Application.loadedLevelName);
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "menuMuestraPresa", 0.2f));
		Assert.True(menu.alpha >= 1);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElAreaSinArmaMuestraElAvisoDeArmeria()
	{
		Escena.Nueva();
		// Here the area press shows the armory notice for about a second instead of loading the
		// hunt.
		PlayerPrefs.SetString("sniperComprado", "SI");
		Menu();

		Escena.Pulsar("botonZona1");
		Engine.RunFrame();
		Assert.True(Escena.Dibujado("_needs_go_armory"));
		Engine.RunSeconds(1.1f);
		Assert.False(Escena.Dibujado("_needs_go_armory"));
		Assert.Equal("menu1", Application.loadedLevelName);
		Assert.Empty(Plugin.Calls("EnterInGame"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ArmeriaCargaLaTienda()
	{
		Escena.Nueva();
		Menu();

		Escena.Pulsar("botonArmory");
		Assert.Equal("menu1", Application.loadedLevelName);
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "armeria", 0.5f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void FantasyGastaUnDiamanteYCargaElSelector()
	{
		Escena.Nueva();
		PlayerPrefs.SetInt("diamantes", 2);
		Menu();

		Escena.Pulsar("botonFantasy");
		// The diamond is taken at the press and only once: still 1 after the menu has gone.
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "menuFantasy", 0.5f));
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));

		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaCaceriaPorDineroSoloAbreHabilitada()
	{
		Escena.Nueva();
		Menu();

		// While habilitoBotonNivXMoney is unset, the button does nothing even after half a second.
		Escena.Pulsar("botonCaceriaDinero");
		Engine.RunSeconds(0.5f);
		Assert.Equal("menu1", Application.loadedLevelName);

		PlayerPrefs.SetString("habilitoBotonNivXMoney", "SI");
		// After one frame with the preference at SI, the same press loads menuNivelesPlata.
		Engine.RunFrame();
		Escena.Pulsar("botonCaceriaDinero");
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "menuNivelesPlata", 0.5f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AjustesCambianSonidoEIdiomaYCierranConOk()
	{
		Escena.Nueva();
		// As the loading screen leaves a first run: "lenguaje" written as a string.
		PlayerPrefs.SetString("area", "CALIFORNIA");
		PlayerPrefs.SetString("lenguaje", "ingles");
		PlayerPrefs.SetString("musica", "SI");
		PlayerPrefs.SetString("fxSound", "SI");
		Menu();

		Escena.Pulsar("settings");
		Engine.RunFrame();
		Assert.True(Escena.Dibujado("-._settings.-"));
		// The buttons differ only by spacing: the first yes turns music to NO, no restores SI, and
		// the second yes turns fxSound off without touching music.
		Escena.Pulsar("|   _yes  |");
		Assert.Equal("NO", PlayerPrefs.GetString("musica"));
		Escena.Pulsar("|   _no   |");
		Assert.Equal("SI", PlayerPrefs.GetString("musica"));
		Escena.Pulsar("|  _yes   |");
		Assert.Equal("NO", PlayerPrefs.GetString("fxSound"));
		Assert.Equal("SI", PlayerPrefs.GetString("musica"));

		// The flag shows the language in use; each press moves to the next, from 7 back to 1.
		int indice = 1;
		foreach (string codigo in new[] { "es", "pt", "it", "fr", "de", "ru", "en" })
		{
			Escena.Pulsar("banderin_" + Plugin.language);
			Engine.RunFrame();
			// The index runs 2 to 7 for es to ru and wraps from 7 to 1 for en, each saved as an
			// int over the string written at the start.
			indice = indice % 7 + 1;
			Assert.Equal(codigo, Plugin.language);
			Assert.Equal(indice, PlayerPrefs.GetInt("lenguaje"));
			Assert.True(Escena.Dibujado(codigo));
		}

		Escena.Pulsar("|   _ok  |");
		Engine.RunFrame();
		Assert.False(Escena.Dibujado("-._settings.-"));
		Assert.True(Escena.Dibujado("botonArmory"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AjustesCambianElDetalleDelTerreno()
	{
		Escena.Nueva();
		Terrain terreno = new GameObject("Terrain").AddComponent<Terrain>();
		new GameObject("redimAutoResolTerreno").AddComponent<redimAutoResolTerreno>();
		menu1 menu = Menu();
		// Shows the resolution choices in settings.
		menu.mostrarSetResolucion = true;

		Escena.Pulsar("settings");
		Engine.RunFrame();
		Escena.Pulsar("|   higth   |");
		// higth writes a pixel error of 100 to the terrain and saves it; low writes 1.
		Assert.Equal(100, terreno.heightmapPixelError);
		Assert.Equal(100, PlayerPrefs.GetInt("errorPixTerreno"));
		Engine.RunFrame();
		Escena.Pulsar("|  low   |");
		Assert.Equal(1, terreno.heightmapPixelError);
		Assert.Equal(1, PlayerPrefs.GetInt("errorPixTerreno"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TrasGanarLasRecompensasVanPasoAPasoYCincoEstrellasLlevanALaTienda()
	{
		Escena.Nueva();
		PlayerPrefs.SetString("area", "CALIFORNIA");
		PlayerPrefs.SetInt("nivel", 11);
		PlayerPrefs.SetString("ganoNuevoNivel", "SI");
		PlayerPrefs.SetString("ganoDiamantes", "SI");
		PlayerPrefs.SetInt("dinero", 100);
		PlayerPrefs.SetInt("dineroAcobrar", 300);
		PlayerPrefs.SetInt("trofeosAcobrar", 4);
		menu1 menu = Menu();
		// The store link that a high rating opens.
		menu.URLmarket = "market://details?id=hunt";

		// Winnings are paid on arrival: money, trophies and one diamond; level 11 moves on to the next area.
		Assert.Equal(400, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(4, PlayerPrefs.GetInt("trofeos"));
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal("CANADA", PlayerPrefs.GetString("area"));
		Assert.Equal("NO", PlayerPrefs.GetString("ganoNuevoNivel"));
		Assert.True(Escena.Dibujado("new_level"));
		// While rewards are showing, the normal menu buttons are not drawn.
		Assert.False(Escena.Dibujado("botonArmory"));

		Engine.RunSeconds(1);
		// The reward steps run in turn: star, money claim, trophy claim, then the diamond, which
		// clears ganoDiamantes and leads to new_area.
		Escena.Pulsar("estrella");
		Assert.True(Escena.Dibujado("     $ 300 claim_now ! "));
		Escena.Pulsar("plata");
		Assert.True(Escena.Dibujado("x 4 claim_now"));
		Escena.Pulsar("trofeos");
		Assert.True(Escena.Dibujado("diamond_to_fantasy"));
		Escena.Pulsar("diamanteGrande");
		Assert.Equal("NO", PlayerPrefs.GetString("ganoDiamantes"));
		Assert.True(Escena.Dibujado("new_area"));
		Engine.RunSeconds(1);
		Escena.Pulsar("estrella");
		Assert.Equal("NO", PlayerPrefs.GetString("pasoDeZona"));
		Assert.True(Escena.Dibujado("how_would_you_rate_our_game"));

		// The rating chosen here is accepted, and rate_now opens URLmarket and marks the game
		// rated before the menu returns.
		Escena.Pulsar("estrella", 4);
		Escena.Pulsar(" accept ");
		Escena.Pulsar("rate_now");
		Assert.Contains("market://details?id=hunt", Application.openedUrls);
		Assert.True(Plugin.rated);
		Engine.RunFrame();
		Assert.True(Escena.Dibujado("botonArmory"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TrasGanarSinDiamanteNiAreaPocasEstrellasLlevanAOpinar()
	{
		Escena.Nueva();
		// Only a level win, with no diamond or area change, so the rating prompt comes straight
		// after the three reward presses.
		PlayerPrefs.SetString("ganoNuevoNivel", "SI");
		Menu();

		Engine.RunSeconds(1);
		Escena.Pulsar("estrella");
		Escena.Pulsar("plata");
		Escena.Pulsar("trofeos");
		Assert.True(Escena.Dibujado("how_would_you_rate_our_game"));

		// A low rating leads to the feedback form instead of the store; sending calls SendFeedback
		// once and opens nothing.
		Escena.Pulsar("estrella", 1);
		Escena.Pulsar(" accept ");
		Assert.True(Escena.Dibujado("how_can_we_improve"));
		Escena.Pulsar("send");
		Assert.Single(Plugin.Calls("SendFeedback"));
		Assert.True(Escena.Dibujado("tanks_feedback"));
		Escena.Pulsar("_ok");
		Engine.RunFrame();
		Assert.True(Escena.Dibujado("botonArmory"));
		Assert.Empty(Application.openedUrls);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosVideosPaganUnDiamanteODinero()
	{
		Escena.Nueva();
		menu1 menu = Menu();
		menu.habCartelFaltaRec = true;

		// Without a diamond the fantasy button offers the videos.
		Escena.Pulsar("botonFantasy");
		Assert.True(Escena.Dibujado("_needs_diamond"));
		// Watching the video grants one diamond and stays on menu1 without spending it on fantasy.
		Escena.Pulsar("diamanteGrande");
		Assert.True(Escena.Hasta(() => Escena.Dibujado("enjoy_reward"), 0.2f));
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal("menu1", Application.loadedLevelName);

		Escena.Pulsar("addButton");
		Engine.RunFrame();
		Assert.True(Escena.Dibujado("             _rewarded_videos"));
		// The money video pays 50 and leaves the diamond count alone; two rewarded ads were shown
		// in all.
		Escena.Pulsar("plata");
		Assert.True(Escena.Hasta(() => PlayerPrefs.GetInt("dinero") == 50, 0.2f));
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal(2, Plugin.Calls("ShowRewardedAd").Count());
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EscapePreguntaSalirYSiSaleTrasElAnuncio()
	{
		Escena.Nueva();
		Menu();

		Input.PressKey(KeyCode.Escape);
		Engine.RunFrame();
		Assert.True(Escena.Dibujado("exit_game"));
		// No closes the prompt and keeps the game running.
		Escena.Pulsar("   _no   ");
		Engine.RunFrame();
		Assert.False(Escena.Dibujado("exit_game"));

		Input.PressKey(KeyCode.Escape);
		Engine.RunFrame();
		Escena.Pulsar("|  _yes  |");
		// Yes reports OnApplicationExit at once and quits within 0.2 s.
		Assert.Single(Plugin.Calls("OnApplicationExit"));
		Assert.True(Escena.Hasta(() => Application.quitRequested, 0.2f));
		Assert.Empty(Engine.errors);
	}
}
