// The other IMGUI screens: the fantasy level picker, the debug panel and the loading screen's quit dialog.
using System.Linq;
using UnityEngine;
using AlbeTix.IxviRo;
using Xunit;
using Plugin = com.bridadex.IxviRo;

public class PantallasIMGUITests
{
	/// <summary>
	/// Makes the IxviRo object first, then registers menuFantasy so the selector is built with a
	/// 1280x800 GUI area when that scene loads. One frame after loading, the buttons are drawn.
	/// </summary>
	static void SelectorFantasy()
	{
		Arranque.Objeto<IxviRo>("IxviRo");
		Engine.RegisterScene("menuFantasy", () =>
		{
			ONGUImenuNivelesFantasy selector = Arranque.Objeto<ONGUImenuNivelesFantasy>("menuFantasy");
			selector.areaWidth = 1280;
			selector.areaHeight = 800;
		});
		Engine.LoadFirstScene("menuFantasy");
		Engine.RunFrame();
	}

	[Fact]
	public void SelectorFantasySoloJuegaLaCasillaGuardadaTrasElFundido()
	{
		Escena.Nueva();
		// With stored progress 2, six botonFantasy buttons are drawn. Button 1 does nothing: no
		// scene change and no EnterInGame call. Button 2 calls EnterInGame once and later loads
		// NIVELFANTASY3, so button n loads level n+1, as the progress-5 test also shows.
		PlayerPrefs.SetInt("nivelFantasy", 2);
		SelectorFantasy();

		Assert.Equal(6, GUI.drawn.Count(d => d.kind == "Button" && d.text == "botonFantasy"));
		// The second argument picks which of the buttons labelled botonFantasy is pressed.
		Escena.Pulsar("botonFantasy", 1);
		Engine.RunSeconds(0.5f);
		Assert.Equal("menuFantasy", Application.loadedLevelName);
		Assert.Empty(Plugin.Calls("EnterInGame"));

		Escena.Pulsar("botonFantasy", 2);
		Assert.Single(Plugin.Calls("EnterInGame"));
		// The scene is still menuFantasy 0.3 s after the press and changes within the next 0.2 s,
		// so the load waits between 0.3 and 0.5 s.
		Engine.RunSeconds(0.3f);
		Assert.Equal("menuFantasy", Application.loadedLevelName);
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "NIVELFANTASY3", 0.2f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SelectorFantasyConProgreso5CargaElSextoNivel()
	{
		Escena.Nueva();
		PlayerPrefs.SetInt("nivelFantasy", 5);
		SelectorFantasy();

		Escena.Pulsar("botonFantasy", 5);
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "NIVELFANTASY6", 0.6f));
	}

	[Fact]
	public void SelectorFantasyMuestraTotalesYVuelveConBackOEscape()
	{
		Escena.Nueva();
		PlayerPrefs.SetInt("trofeos", 12);
		PlayerPrefs.SetInt("diamantes", 7);
		PlayerPrefs.SetInt("dinero", 750);
		SelectorFantasy();

		Assert.True(Escena.Dibujado("12") && Escena.Dibujado("7") && Escena.Dibujado("750"));
		// Escape leaves for menu1 within 0.5 s. The "| back |" button does the same after the same
		// kind of delay, not in the frame it is pressed.
		Input.PressKey(KeyCode.Escape);
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "menu1", 0.5f));

		Application.LoadLevel("menuFantasy");
		Engine.RunFrames(2);
		Escena.Pulsar("| back |");
		Engine.RunSeconds(0.3f);
		Assert.Equal("menuFantasy", Application.loadedLevelName);
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "menu1", 0.2f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void PanelDebugAbreConDebYSusBotonesCambianLosValores()
	{
		Escena.Nueva();
		DEBUG panel = Arranque.Objeto<DEBUG>("DEBUG");
		panel.areaWidth = 1280;
		panel.areaHeight = 800;
		PlayerPrefs.SetInt("dinero", 100);
		PlayerPrefs.SetInt("nivel", 3);
		PlayerPrefs.SetString("area", "ALASKA");
		PlayerPrefs.SetString("armaSeleccionada", "sniper");
		PlayerPrefs.SetString("sniperComprado", "SI");
		Engine.RunFrame();
		Assert.False(Escena.Dibujado("DEB"));

		// Until modoDebugActivado is set, not even the DEB button is drawn. Traced values: +plata
		// takes dinero from 100 to 600, +diamantes from 0 to 1, and mas trofeos from 0 to 5.
		// aumentoNivel moves nivel 3 to 4, and two bajo nivel presses move it to 2.
		panel.modoDebugActivado = true;
		Engine.RunFrame();
		Escena.Pulsar("DEB");
		Escena.Pulsar(" +plata");
		Escena.Pulsar(" +diamantes");
		Escena.Pulsar("mas trofeos");
		Assert.Equal(600, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal(5, PlayerPrefs.GetInt("trofeos"));
		Escena.Pulsar("aumentoNivel");
		Assert.Equal(4, PlayerPrefs.GetInt("nivel"));
		Escena.Pulsar("bajo nivel");
		Escena.Pulsar("bajo nivel");
		Assert.Equal(2, PlayerPrefs.GetInt("nivel"));

		// The reset sets nivel to 1, trofeos to 0 and area to CALIFORNIA, but leaves dinero at
		// 600; " 0 armas" clears the weapon keys and keeps diamantes.
		Escena.Pulsar("Volver nivel 1");
		Assert.Equal(1, PlayerPrefs.GetInt("nivel"));
		Assert.Equal(0, PlayerPrefs.GetInt("trofeos"));
		Assert.Equal("CALIFORNIA", PlayerPrefs.GetString("area"));
		Assert.Equal(600, PlayerPrefs.GetInt("dinero"));
		Escena.Pulsar(" 0 armas");
		Assert.Equal(string.Empty, PlayerPrefs.GetString("armaSeleccionada"));
		Assert.Equal("no", PlayerPrefs.GetString("sniperComprado"));
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));

		Escena.Pulsar("VOLVER");
		Engine.RunFrame();
		Assert.False(Escena.Dibujado(" +plata"));
		Assert.True(Escena.Dibujado("DEB"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void CartelDeSalidaDeLaCargaNoCierraYSiSale()
	{
		Escena.Nueva();
		Engine.RegisterScene("menu0", Arranque.EscenaDeCarga);
		Engine.LoadFirstScene("menu0");
		Engine.RunFrame();
		menu0 carga = Object.FindObjectOfType<menu0>();

		// The quit question is shown only while cartelPreguntaSalir is true. NO hides it without
		// quitting; YES sets quitRequested in the same call, before any frame runs.
		carga.cartelPreguntaSalir = true;
		Engine.RunFrame();
		Assert.True(Escena.Dibujado("QUIT GAME?"));
		Escena.Pulsar("| N O |");
		Engine.RunFrame();
		Assert.False(Escena.Dibujado("QUIT GAME?"));
		Assert.False(Application.quitRequested);

		carga.cartelPreguntaSalir = true;
		Engine.RunFrame();
		Escena.Pulsar("| Y E S |");
		Assert.True(Application.quitRequested);
		Assert.Empty(Engine.errors);
	}
}
