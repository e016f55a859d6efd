/*
 * Checks the screen and quality scripts against a scripted frame loop. The processor core count
 * picks a graphics quality once and stores it in PlayerPrefs. A slow first run lowers terrain
 * detail, and the screen's width-to-height ratio decides which canvas and background stay active.
 * Each test starts from Escena.Nueva and builds its scripts with Arranque.Objeto. It sets their
 * public fields before the first Engine.RunFrame, then advances frames or seconds and reads
 * PlayerPrefs and the scene's objects. SystemInfo.processorCount and Engine.frameTime are static,
 * so the tests that change them put them back in a finally block.
 */
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

public class PantallaYCalidadTests
{
	/// <summary>
	/// Sets the core count before the script object is made, so the script's first frame already
	/// sees it. With limiteInferiorNucleos at 4, the tests' count of 2 falls below the limit and 8
	/// does not.
	/// </summary>
	static manejResoluciones Resoluciones(int nucleos)
	{
		SystemInfo.processorCount = nucleos;
		manejResoluciones resoluciones = Arranque.Objeto<manejResoluciones>("manejResoluciones");
		resoluciones.habilitarSistAutomatico = true;
		resoluciones.limiteInferiorNucleos = 4;
		// Both tests leave this flag on; they differ only in the core count, and the water object
		// survives only the 8-core run.
		resoluciones.DeshabAguaCopada = true;
		return resoluciones;
	}

	[Fact]
	public void EnUnEquipoDePocosNucleosEligeCalidadBajaYQuitaElAguaFina()
	{
		Escena.Nueva();
		// The finally puts processorCount back to 8, because the value is static and would
		// otherwise carry into the tests that follow.
		try
		{
			// Two cores, under the limit of 4, store quality 1 after a single frame; the second
			// test's 8 cores store 0.
			Resoluciones(2);
			// The water object is made only when LEVEL1 loads, so its removal is checked on an
			// object that appears after the quality was chosen.
			Engine.RegisterScene("LEVEL1", () => Arranque.Objeto<manejadorAguaCopada>("aguaCopada"));
			Engine.RunFrame();
			Assert.Equal(1, PlayerPrefs.GetInt("calidadGrafica"));

			Application.LoadLevel("LEVEL1");
			Engine.RunFrames(2);
			Assert.Equal("LEVEL1", Application.loadedLevelName);
			Assert.Null(GameObject.Find("aguaCopada"));
			// manejResoluciones is still found after the level load, so it outlives the scene
			// change that removes the water.
			Assert.NotNull(GameObject.Find("manejResoluciones"));
			Assert.Empty(Engine.errors);
		}
		finally { SystemInfo.processorCount = 8; }
	}

	[Fact]
	public void LaCalidadSeEligeUnaSolaVezYConMuchosNucleosElAguaQueda()
	{
		Escena.Nueva();
		try
		{
			Resoluciones(8);
			Engine.RunFrame();
			Assert.Equal(0, PlayerPrefs.GetInt("calidadGrafica"));

			// A later start, even on fewer cores, keeps the first choice.
			Resoluciones(2);
			// A second, 2-core manejResoluciones starts after 0 is stored. The stored 0 stays and
			// the water stays, so the first choice, not the new core count, decides both.
			Arranque.Objeto<manejadorAguaCopada>("aguaCopada");
			Engine.RunFrames(2);
			Assert.Equal(0, PlayerPrefs.GetInt("calidadGrafica"));
			Assert.NotNull(GameObject.Find("aguaCopada"));
		}
		finally { SystemInfo.processorCount = 8; }
	}

	static redimAutoResolTerreno Terreno()
	{
		new GameObject("Terrain").AddComponent<Terrain>();
		new GameObject("FPSCounter").AddComponent<FPSCounter>();
		redimAutoResolTerreno redim = Arranque.Objeto<redimAutoResolTerreno>("redimAutoResolTerreno");
		redim.prendido = true;
		redim.habilitAutoResol = true;
		redim.limInfFPS = 20;
		return redim;
	}

	[Fact]
	public void EnLaPrimeraPartidaUnJuegoLentoBajaElDetalleDelTerrenoTras4Segundos()
	{
		Escena.Nueva();
		// frameTime is kept here and restored in finally, since every later test shares it.
		float paso = Engine.frameTime;
		try
		{
			Engine.frameTime = 1f / 15;
			Terreno();
			Engine.RegisterScene("LEVEL2", () => new GameObject("Terrain").AddComponent<Terrain>());
			Engine.RunFrame();
			// At 15 fps, under limInfFPS of 20, the error is still 1 after 3.5 s. It reads 100
			// after 4.5 s and is stored in errorPixTerreno, so the change comes between those two
			// times.
			Assert.Equal(1, Terrain.activeTerrain.heightmapPixelError);

			Engine.RunSeconds(3.5f);
			Assert.Equal(1, Terrain.activeTerrain.heightmapPixelError);
			Engine.RunSeconds(1);
			Assert.Equal(15, FPSCounter.valorActualFPS);
			Assert.Equal(100, Terrain.activeTerrain.heightmapPixelError);
			Assert.Equal(100, PlayerPrefs.GetInt("errorPixTerreno"));

			// The next scene's terrain gets the same detail.
			Application.LoadLevel("LEVEL2");
			// The fresh LEVEL2 terrain shows 100 after one frame, taken from the stored value
			// without a new measurement.
			Engine.RunFrame();
			Assert.Equal(100, Terrain.activeTerrain.heightmapPixelError);
			Assert.Empty(Engine.errors);
		}
		finally { Engine.frameTime = paso; }
	}

	[Fact]
	public void DespuesDeLaPrimeraPartidaElDetalleGuardadoSeUsaSinMedir()
	{
		Escena.Nueva();
		float paso = Engine.frameTime;
		try
		{
			Engine.frameTime = 1f / 15;
			// A stored errorPixTerreno marks a later run. After 5 s at 15 fps the terrain takes
			// the stored 50, and neither it nor PlayerPrefs is changed to 100.
			PlayerPrefs.SetInt("errorPixTerreno", 50);
			Terreno();
			Engine.RunSeconds(5);
			Assert.Equal(50, Terrain.activeTerrain.heightmapPixelError);
			Assert.Equal(50, PlayerPrefs.GetInt("errorPixTerreno"));
		}
		finally { Engine.frameTime = paso; }
	}

	[Fact]
	public void LosFondosYCanvasCambianSegunLaFormaDeLaPantalla()
	{
		Escena.Nueva();
		// Each call makes four new objects: 0 and 1 become the normal and wide canvas, 2 and 3 the
		// fondoNormal and fondoResol43 fields. Indexes 1 and 3 start inactive, so after the frame
		// the flags show only what the scripts switched.
		GameObject[] Crear()
		{
			var dosFondos = new GameObject[4];
			for (int i = 0; i < 4; i++) dosFondos[i] = new GameObject("fondo" + i);
			dosFondos[1].SetActive(false);
			dosFondos[3].SetActive(false);
			MANAGERcanvasReloacion21_9 canvas = Arranque.Objeto<MANAGERcanvasReloacion21_9>("MANAGERcanvas");
			canvas.canvasNormal = dosFondos[0];
			canvas.canvasAlargado = dosFondos[1];
			dk fondos = Arranque.Objeto<dk>("dk");
			fondos.fondoNormal = dosFondos[2];
			fondos.fondoResol43 = dosFondos[3];
			Engine.RunFrame();
			return dosFondos;
		}

		// 2100x1080, a 1.94 screen: the wide canvas, the normal background.
		Screen.width = 2100; Screen.height = 1080;
		GameObject[] ancha = Crear();
		Assert.Equal(new[] { false, true, true, false }, System.Array.ConvertAll(ancha, g => g.activeSelf));

		// 1024/768 is 1.33, so the normal canvas stays on and the fondoResol43 object replaces the
		// normal one.
		Screen.width = 1024; Screen.height = 768;
		GameObject[] cuatroTercios = Crear();
		Assert.Equal(new[] { true, false, false, true }, System.Array.ConvertAll(cuatroTercios, g => g.activeSelf));

		// 1280/800 is 1.6, which is neither wide nor 4:3, so the starting flags stand unchanged.
		Screen.width = 1280; Screen.height = 800;
		GameObject[] normal = Crear();
		Assert.Equal(new[] { true, false, true, false }, System.Array.ConvertAll(normal, g => g.activeSelf));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElCanvasPersistenteSigueEnLaEscenaSiguienteSoloSiSeLePide()
	{
		Escena.Nueva();
		// Only the object with noDestruirNunca set is still found after menu1 loads.
		Arranque.Objeto<CanvasPersistente>("queda").noDestruirNunca = true;
		Arranque.Objeto<CanvasPersistente>("sevA");
		Engine.RunFrame();
		Application.LoadLevel("menu1");
		Engine.RunFrame();
		Assert.NotNull(GameObject.Find("queda"));
		Assert.Null(GameObject.Find("sevA"));
	}
}
