using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static MenuUGUITests;

// The level map (muestraEscenario): manejadorEscenarioNiveles, the mission markers, their texts, the go
// button, the special-hunt pop-up, the camera, the chapter bar and the path.
public class MapaTests
{
	/// <summary>
	/// Set only inside the scene factory, so Mapa must have loaded the scene before Marcador reads
	/// the click-effect prefab from it.
	/// </summary>
	static GameObject moldes;

	// The map with the player on the given level, mission names "Mision 1".."Mision 40" and the missing-gem notice.
	static void Mapa(int nivel)
	{
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		// Written before the load so the map starts at this level; the first test checks that 13
		// reaches manejadorEscenarioNiveles.nivelActualJugador.
		PlayerPrefs.SetInt("nivel", nivel);
		Engine.RegisterScene("muestraEscenario", () =>
		{
			manejadorEscenarioNiveles mapa = Arranque.Objeto<manejadorEscenarioNiveles>("manejadorEscenarioNiveles");
			// Element i-1 holds mission i's name, so selecting mission 13 shows "Mision 13" and
			// mission 5 shows "Mision 5".
			mapa.nombresMisiones = Enumerable.Range(1, 40).Select(i => "Mision " + i).ToArray();
			// Starts inactive; the second test expects it to show for about 1.5 s when a special
			// mission is tried without a gem.
			mapa.cartelFaltaDiamante = Obj("cartelFaltaDiamante", null, false);
			Arranque.Objeto<Manager_botones>("Manager_botones");
			// Prefabs: kept under an inactive holder, as assets are out of the scene.
			moldes = Obj("moldes", null, false);
			Obj("efectoToco", moldes).AddComponent<efectoSeleccionNivel>();
		});
		Engine.LoadFirstScene("muestraEscenario");
	}

	// A mission marker with its shield, tick, floor mark and lights.
	static ZonaMisionMANEJADOR Marcador(int numero, bool plata = false)
	{
		// The mission number decides the marker's state against the player's level; plata makes it
		// a special mission, which is hidden when it lies above that level (mission 20 at level
		// 13).
		ZonaMisionMANEJADOR z = ConHijos<ZonaMisionMANEJADOR>("mision" + numero);
		z.soyMisionNum = numero;
		z.sonNivelXPlata = plata;
		z.efectoToco = moldes.transform.Find("efectoToco").gameObject;
		// Gira and Tilde read escudo and tilde back by name, and the first test finds Point light
		// arriba by name, so these names must match.
		Obj("escudo", z.gameObject).AddComponent<rotadorObjeto>();
		Obj("tilde", z.gameObject);
		Obj("marcaPiso", z.gameObject).AddComponent<rotadorObjeto>();
		Obj("Point light abajo", z.gameObject).AddComponent<Light>();
		Obj("Point light arriba", z.gameObject).AddComponent<Light>();
		return z;
	}

	static bool Gira(ZonaMisionMANEJADOR z) { return z.transform.Find("escudo").GetComponent<rotadorObjeto>().rotarEscudo; }
	static bool Tilde(ZonaMisionMANEJADOR z) { return z.transform.Find("tilde").gameObject.activeSelf; }

	/// <summary>
	/// The callback sets one role flag before any frame runs, so the component has it on its first
	/// frame; the returned Text is where that role's value appears.
	/// </summary>
	static Text TextoMision(System.Action<textoMisiones> poner)
	{
		textoMisiones t = ConHijos<textoMisiones>("textoMision");
		t.MiTexto = t.gameObject.AddComponent<Text>();
		poner(t);
		return t.MiTexto;
	}

	[Fact]
	public void LosMarcadoresMuestranSuEstadoYUnClicSeleccionaLaMision()
	{
		Escena.Nueva();
		Mapa(13);
		ZonaMisionMANEJADOR ganada = Marcador(12), actual = Marcador(13), siguiente = Marcador(14);
		ZonaMisionMANEJADOR plataAbierta = Marcador(5, true), plataCerrada = Marcador(20, true);
		Text area = TextoMision(t => t.soyNumeroArea = true);
		Text numero = TextoMision(t => t.soyNumMision = true);
		textoMisiones nombre = null;
		Text nombreTexto = TextoMision(t => { t.soyTextoMision = true; nombre = t; });
		Text porcentaje = TextoMision(t => t.soyPorcentajeArea = true);
		Engine.RunFrames(2);

		Assert.Equal(13, manejadorEscenarioNiveles.nivelActualJugador);
		// Expected states at level 13: a won mission is ticked, its shield still and only luzVerd2
		// on; the current one spins with both lights; the next has neither; an open special is
		// ticked, spins and is lit purple.
		Assert.True(Tilde(ganada) && !Gira(ganada) && !ganada.luzVerd1.activeSelf && ganada.luzVerd2.activeSelf);
		Assert.True(!Tilde(actual) && Gira(actual) && actual.luzVerd1.activeSelf && actual.luzVerd2.activeSelf);
		Assert.True(!Tilde(siguiente) && !Gira(siguiente) && !siguiente.luzVerd1.activeSelf && !siguiente.luzVerd2.activeSelf);
		Assert.True(Tilde(plataAbierta) && Gira(plataAbierta) && plataAbierta.luzVerd1.activeSelf);
		Assert.Equal(new Color(0.7f, 0.2f, 0.8f), plataAbierta.transform.Find("Point light arriba").GetComponent<Light>().color);
		Assert.False(plataCerrada.gameObject.activeSelf);
		Assert.Equal(new[] { "2", "3", "Mision 13", "20%" }, new[] { area.text, numero.text, nombreTexto.text, porcentaje.text });
		Assert.False(nombre.candadito.activeSelf || nombre.tilde.activeSelf || nombre.diamante.activeSelf);

		// A won mission is selected and shows its tick; one ahead, still locked, can't be picked.
		ganada.OnMouseDown();
		GameObject efecto = GameObject.Find("efectoPresiono");
		siguiente.OnMouseDown();
		Engine.RunFrames(2);
		// The click on the locked mission 14 leaves the selection at 12.
		Assert.Equal(12, manejadorEscenarioNiveles.nivel_selec);
		Assert.Equal(new[] { "2", "2", "Mision 12", "20%" }, new[] { area.text, numero.text, nombreTexto.text, porcentaje.text });
		Assert.True(nombre.tilde.activeSelf && !nombre.candadito.activeSelf);
		Assert.True(efecto.transform.localScale.x < 1.5f);
		// The click effect shrinks over 4 s, then goes 0.5 s later.
		Engine.RunSeconds(2);
		// Halfway through the 4 s shrink, the scale sits between 0.75 and 0.9.
		Assert.InRange(efecto.transform.localScale.x, 0.75f, 0.9f);
		// 2.6 s covers the remaining 2 s of shrinking, the 0.5 s wait and some margin.
		Assert.True(Escena.Hasta(() => efecto == null, 2.6f));

		// A special mission already reached: its area is done, and the gem shows.
		plataAbierta.OnMouseDown();
		Engine.RunFrames(2);
		Assert.True(MANAGER_DATOS.Mision_selec_EsEspecial);
		Assert.Equal(5, MANAGER_DATOS.nivEspArea);
		Assert.Equal(new[] { "1", "5", "Mision 5", "100%" }, new[] { area.text, numero.text, nombreTexto.text, porcentaje.text });
		Assert.True(nombre.diamante.activeSelf && !nombre.candadito.activeSelf);

		// While a pop-up is up, clicks are ignored.
		Arranque.Objeto<popUpReward>("popUpReward");
		Engine.RunFrame();
		actual.OnMouseDown();
		Assert.Equal(5, manejadorEscenarioNiveles.nivel_selec);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void IrALaMisionCargaElBriefingYUnaEspecialCuestaUnDiamante()
	{
		Escena.Nueva();
		Mapa(13);
		ZonaMisionMANEJADOR ganada = Marcador(12), plata = Marcador(5, true);
		Engine.RunFrame();
		Manager_botones ir = Object.FindObjectOfType<Manager_botones>();
		GameObject cartel = Object.FindObjectOfType<manejadorEscenarioNiveles>().cartelFaltaDiamante;

		// A won normal mission is not played again.
		ganada.OnMouseDown();
		// Called directly as the go button's handler; because mission 12 is already won, no
		// briefing loads within 0.5 s.
		ir.salirHaciaMuestraPresa();
		Engine.RunSeconds(0.5f);
		Assert.Equal("muestraEscenario", Application.loadedLevelName);

		// A special mission with no gem: the notice for 1.5 s, and no load.
		plata.OnMouseDown();
		ir.salirHaciaMuestraPresa();
		// 1.4 s and then 1.6 s bracket the notice's 1.5 s on screen.
		Engine.RunSeconds(1.4f);
		Assert.True(cartel.activeSelf);
		Engine.RunSeconds(0.2f);
		Assert.False(cartel.activeSelf);
		Assert.Equal("muestraEscenario", Application.loadedLevelName);

		PlayerPrefs.SetInt("diamantes", 1);
		ir.salirHaciaMuestraPresa();
		// The gem is spent at once by the call, before any frame runs.
		Assert.Equal(0, PlayerPrefs.GetInt("diamantes"));
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "menuMuestraPresa", 0.3f));
		Assert.Equal(5, MANAGER_DATOS.Mision_Selec_Jugador);
		Assert.Equal("AREA1", PlayerPrefs.GetString("area"));
		Assert.Equal("Mision 5", MANAGER_DATOS.misionJugador_texto);

		// Back on the map, the go button takes the player's own mission, and it costs nothing.
		PlayerPrefs.SetInt("diamantes", 1);
		// Reloading the map puts the selection back on the player's own level, so the go button
		// now picks mission 13 and spends no gem.
		Application.LoadLevel("muestraEscenario");
		Engine.RunFrames(2);
		Object.FindObjectOfType<Manager_botones>().salirHaciaMuestraPresa();
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "menuMuestraPresa", 0.3f));
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal(13, MANAGER_DATOS.Mision_Selec_Jugador);
		Assert.Equal("AREA2", PlayerPrefs.GetString("area"));
		Assert.Equal("Mision 13", MANAGER_DATOS.misionJugador_texto);
		Assert.Equal(2, Llamadas("EnterInGame").Length);
		Assert.Empty(Engine.errors);
	}

	static int Explosiones() { return Object.FindObjectsOfType<GameObject>().Count(g => g.name == "boomNuevoNivel"); }

	[Fact]
	public void TrasGanarElMarcadorDelNivelNuevoExplotaUnaSolaVez()
	{
		Escena.Nueva();
		PlayerPrefs.SetString("ganoNuevoNivel", "SI");
		Mapa(13);
		Marcador(12); Marcador(13);
		Engine.RunFrames(2);
		Assert.Equal(1, Explosiones());
		Assert.True(manejadorSonidosCamara.huboExplosion);

		// A reload with the same level shows no explosion, so the effect plays once per win.
		Application.LoadLevel("muestraEscenario");
		Engine.RunFrame();
		Marcador(13);
		Engine.RunFrames(2);
		Assert.Equal(0, Explosiones());
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElOKDeLaCaceriaEspecialCierraSuPopUpYFijaSuTiempo()
	{
		Escena.Nueva();
		Mapa(13);
		GameObject popUp = Obj("PopUpCaceriaEspecial");
		textoTiempoCaceEspe tiempo = Arranque.Objeto<textoTiempoCaceEspe>("textoTiempo");
		tiempo.MiTexto = tiempo.gameObject.AddComponent<Text>();
		Arranque.Objeto<popUpReward>("popUpReward");
		Engine.RunFrame();
		Assert.Equal("0.0", tiempo.MiTexto.text);

		Object.FindObjectOfType<Manager_botones>().botonOKcaceriaEspecial();
		Engine.RunFrame();
		// OK hides the pop-up and clears the map's pop-up flag, and the timer text goes from 0.0
		// to 15.0.
		Assert.False(popUp.activeSelf || manejadorEscenarioNiveles.hayUnPopUp);
		Assert.Equal("15.0", tiempo.MiTexto.text);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaCamaraEmpiezaEnElNivelYSeArrastraConUnDedoLaBarraYElCaminoSiguenAlJugador()
	{
		Escena.Nueva();
		Mapa(13);
		// Named after level 13, this object gives the camera's start position.
		Obj("camaraPosicion13").transform.position = new Vector3(5, 0, 7);
		GameObject camara = new GameObject("camaraMapa");
		camara.AddComponent<CharacterController>();
		camara.AddComponent<movedorTouchMapa>();
		barraPorcentajeCap barra = ConHijos<barraPorcentajeCap>("barraCap");
		caminoMapa camino = Arranque.Objeto<caminoMapa>("caminoMapa");
		// Starts inactive; the path component turns on the piece named Cam plus the level and
		// keeps it as caminoActual.
		GameObject cam13 = Obj("Cam13", camino.gameObject, false);
		Engine.RunFrame();
		Assert.True(cam13.activeSelf);
		Assert.Equal(new Vector3(5, 0, 7), camara.transform.position);
		// At level 13 the chapter bar is 0.3 wide, checked to three decimals.
		Assert.Equal(0.3f, barra.barra.transform.localScale.x, 3);
		Assert.Equal("Cam13", camino.camino);
		Assert.Same(cam13, camino.caminoActual);

		// Dragging up by 30 pixels for a frame moves the camera back by 2 units.
		Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(600, 400), deltaPosition = new Vector2(0, 30) });
		Engine.RunFrame();
		Assert.Equal(new Vector3(5, 0, 5), camara.transform.position);

		// Not from the bottom quarter of the screen, and not while a pop-up is up.
		Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(600, 100), deltaPosition = new Vector2(0, 30) });
		Engine.RunFrame();
		Input.SetTouches();
		Arranque.Objeto<popUpReward>("popUpReward");
		Engine.RunFrame();
		Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(600, 400), deltaPosition = new Vector2(30, 0) });
		Engine.RunFrame();
		// Still (5, 0, 5): neither the low touch nor the drag under the pop-up moved the camera.
		Assert.Equal(new Vector3(5, 0, 5), camara.transform.position);
		Assert.Empty(Engine.errors);
	}
}
