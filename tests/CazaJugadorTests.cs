/*
 * Builds a hunt level entirely in code and drives it with simulated taps, touches, keys and
 * elapsed time, then checks the game's static flags, PlayerPrefs, camera, sounds and drawn GUI.
 * Each test constructs a fresh `Nivel`, which clears the scene before building it. The test then
 * runs at least one frame so components start, acts, and advances frames or seconds before
 * asserting. The order matters: prefs such as `binocularComprado` or `tiempoDeInfrarrojo` are set
 * after construction but before the first frame. Every test ends by requiring that `Engine.errors`
 * stayed empty.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// A hunt level built in code, as its scene would hold it: the persistent IxviRo, indestructible,
// sound and night-light objects, the player (camera, buttons, shooter, walker, weapons), the HUD
// canvas and the level's referee.
public class Nivel
{
	/// <summary>
	/// Weapon keys stored in the `armaSeleccionada` pref, in the order whose index plus one the
	/// tests expect as `BOTONERACAMARA.armaNumero`.
	/// </summary>
	public static readonly string[] armas = { "sniper", "carabina", "rifle", "sniper4", "ametralladoraConMira", "sniper2", "sniper3", "sniper5", "sniper6", "rifleCalsico1", "rifleModerno1" };
	/// <summary>
	/// Model object names, parallel to `armas` so that entry i is the model shown for weapon i. The
	/// names differ only where the model has its own name, such as index 3 and index 9.
	/// </summary>
	public static readonly string[] modelos = { "sniper", "carabina", "rifle", "ametralladoraM16", "ametralladoraConMira", "sniper2", "sniper3", "sniper5", "sniper6", "rifleClasico", "rifleModerno1" };
	/// <summary>
	/// `prefabs` is an inactive root holding templates. `luz` and `relampago` are the night-light
	/// children that the infrared and lightning tests watch.
	/// </summary>
	public GameObject prefabs, jugador, camara, luz, relampago;
	public BOTONERACAMARA botonera;
	public disparadorJugador disparador;
	public vidasYpuntos vidas;
	public manejadorCANVASingame hud;
	public AudioSource sonidos;
	/// <summary>
	/// Every named object created for the player and the HUD, keyed by the public field it fills,
	/// plus the extra key `mira` for the sniper's scope model.
	/// </summary>
	public readonly Dictionary<string, GameObject> partes = new Dictionary<string, GameObject>();

	/// <summary>
	/// Templates are parented to the inactive `prefabs` root, so they never run on their own; only
	/// instances the game spawns from them become active. The tag lets the game tell a player
	/// bullet apart from other objects.
	/// </summary>
	public GameObject Prefab(string nombre, string etiqueta = "Untagged")
	{
		GameObject g = new GameObject(nombre) { tag = etiqueta };
		g.transform.SetParent(prefabs.transform, false);
		return g;
	}
	/// <summary>
	/// Children start inactive unless asked, so the game's own logic decides which model or panel
	/// is visible. The tests then read `activeSelf` to see that choice.
	/// </summary>
	static GameObject Hijo(string nombre, GameObject padre, bool activo = false)
	{
		GameObject g = new GameObject(nombre);
		g.transform.SetParent(padre.transform, false);
		g.SetActive(activo);
		return g;
	}
	/// <summary>
	/// An active child carrying a UI Text, used for the HUD labels the tests read back.
	/// </summary>
	static UnityEngine.UI.Text Texto(GameObject padre) { return Hijo("texto", padre, true).AddComponent<UnityEngine.UI.Text>(); }

	// The slow bullet: moves, slows time, carries the kill-cam camera and the blood spawner.
	GameObject BalaSlow(string nombre, bool lejos)
	{
		GameObject b = Prefab(nombre);
		b.AddComponent<AudioSource>();
		b.AddComponent<BoxCollider>().isTrigger = true;
		bala comp = Arranque.Marcadores(b.AddComponent<bala>());
		comp.soyBalaSlow = true; comp.valorSlowmotion = 0.5f; comp.balaParaPresaLejos = lejos;
		comp.sangre = Prefab("sangre");
		GameObject cam = Hijo("camaraSlow", b, true);
		cam.AddComponent<Camera>();
		camaraSLOW c = cam.AddComponent<camaraSLOW>();
		c.velocidadField1 = 50; c.velocidadField3 = 40;
		rotadorBala r = cam.AddComponent<rotadorBala>();
		r.velocidadRota = 30; r.soyContenedorCamara = true;
		sangradorBalaSlow s = Hijo("modelo", b, true).AddComponent<sangradorBalaSlow>();
		s.sangreBala = Prefab("chispazoSlow"); s.manchaSangre = Prefab("mancha"); s.colisionadorBalaJug = Prefab("colisionador");
		return b;
	}

	/// <summary>
	/// Defaults build a sniper level with no canvas, no slow motion and two prey needed to win. The
	/// prefs written first select the weapon, turn effects and music on and set the campaign level
	/// to 3. The reward tests later expect that level to become 4.
	/// </summary>
	public Nivel(string arma = "sniper", bool conCanvas = false, bool slowmo = false, int presas = 2)
	{
		Escena.Nueva();
		PlayerPrefs.SetString("armaSeleccionada", arma);
		PlayerPrefs.SetString("fxSound", "SI");
		PlayerPrefs.SetString("musica", "SI");
		PlayerPrefs.SetInt("nivel", 3);
		// The persistent `IxviRo` object is created before anything else so the level's calls to
		// it can be counted by the referee tests.
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);

		GameObject ind = new GameObject("indestructible");
		ind.AddComponent<AudioSource>();
		indestructible i = Arranque.Marcadores(ind.AddComponent<indestructible>());
		// Three slow-bullet templates: near, fast, and fast-far. Only the fast-far one is built
		// with `lejos` set.
		i.balaSLOWMOTION = BalaSlow("balaSlowCerca", false);
		i.balaSLOWMOTIONrapi = BalaSlow("balaSlowRapi", false);
		i.balaSLOWMOTIONrapiLej = BalaSlow("balaSlowLejos", true);
		// Reflection fills each public Texture2D field by name. A name with no matching field
		// makes `GetField` return null and the constructor throw, so this list must track the
		// field names.
		foreach (string t in new[] { "fondoBZoom", "fondoEnrejado", "barraCarga", "marcoCronometro", "marcoBlanco", "botonInfra", "estrella1" })
			typeof(indestructible).GetField(t).SetValue(i, new Texture2D { name = t });

		GameObject son = new GameObject("manejadorSonidosCamara");
		sonidos = son.AddComponent<AudioSource>();
		// The sound manager plays through `sonidos`, which is the source the walking, infrared and
		// thunder tests count one-shots on.
		Arranque.Marcadores(son.AddComponent<manejadorSonidosCamara>()).audio1 = sonidos;

		GameObject noche = new GameObject("manejadorLuzInfrarrojo");
		manejadorLuzInfrarrojo mli = noche.AddComponent<manejadorLuzInfrarrojo>();
		mli.luz = luz = Hijo("luz", noche, true);
		mli.relampago = relampago = Hijo("relampago", noche, true);
		// Ten seconds between flashes. The lightning test waits up to that long for the second
		// flash.
		mli.tiempoEntreRelampagos = 10;

		jugador = new GameObject("Jugador");
		// The player stands at the origin, which is where the losing test drops an enemy bullet so
		// that it overlaps the player.
		jugador.AddComponent<CharacterController>();
		jugador.AddComponent<movedorLadosJugador>();
		camara = Hijo("Main Camera", jugador, true);
		camara.tag = "MainCamera";
		camara.AddComponent<Camera>();
		camara.AddComponent<manejadorCamaraConTouch>();
		disparador = Arranque.Marcadores(camara.AddComponent<disparadorJugador>());
		// Bit masks: only layer 8 counts as prey for the aiming ray, and only layer 9 as bonus
		// parts. These match the `capa` values `Presa` uses.
		disparador.layerPresas = 1 << 8;
		disparador.partesBonus = 1 << 9;
		// The player's ordinary bullet template is tagged `balaJugador`, and the aiming tests
		// later find it by that name once it is spawned.
		GameObject balaJ = Prefab("balaJugador", "balaJugador");
		balaJ.AddComponent<AudioSource>();
		balaJ.AddComponent<BoxCollider>().isTrigger = true;
		Arranque.Marcadores(balaJ.AddComponent<bala>());
		disparador.balaJugador = balaJ;

		botonera = Arranque.Marcadores(jugador.AddComponent<BOTONERACAMARA>());
		// The button layout is 1280 by 800, the same design size `Tocar` scales from. Each shot
		// costs 5 seconds of the level clock.
		botonera.areaWidth = 1280; botonera.areaHeight = 800;
		botonera.camara = camara;
		botonera.mostrarInfrarrojo = true;
		botonera.tiempoQpierdeJugadorDisparo = 5;
		// The weapon models plus the aiming models and the scope flasher are created as inactive
		// camera children. Each one is assigned to the `BOTONERACAMARA` field of the same name, so
		// every name here must exist as a public field.
		foreach (string m in modelos.Concat(new[] { "carabinaApuntando", "rifleApuntando", "ametralladraApuntando", "rifleClasicoApuntando", "rifleModerno1Apuntando", "destelladorParaMiras" }))
		{
			partes[m] = Hijo(m, camara);
			typeof(BOTONERACAMARA).GetField(m).SetValue(botonera, partes[m]);
		}
		// Weapon feel: the sniper sways, dips on aiming; the scope flash is the sniper's; the carbine kicks and flashes.
		partes["sniper"].AddComponent<efectoArmaAlCaminar>().soySniper = true;
		// The scope model is kept only in `partes`. The aiming test checks that it drops below y =
		// -0.3 when the player aims.
		partes["mira"] = Hijo("modeloSniper", partes["sniper"], true);
		partes["mira"].AddComponent<efectoArmaaMira>();
		destellador ds = partes["destelladorParaMiras"].AddComponent<destellador>();
		ds.soySniper = true; ds.chispazo = Prefab("chispazo");
		aPatea ap = partes["carabinaApuntando"].AddComponent<aPatea>();
		ap.efectoActivado = true; ap.efectoEsRotacion = true;
		partes["carabinaApuntando"].AddComponent<destellador>().chispazo = Prefab("chispazo");

		// Without the canvas `hud` stays null, so only tests built with `conCanvas: true` may
		// touch it.
		if (conCanvas)
		{
			GameObject c = new GameObject("Canvas");
			hud = c.AddComponent<manejadorCANVASingame>();
			// Each panel, sight and button is created inactive and assigned to the matching
			// `manejadorCANVASingame` field. The HUD test then reads which ones the game switches
			// on.
			foreach (string p in new[] { "panelEstadoApuntando", "panelEstadoNormal", "panelInfrarrojo", "panelDistanciaTarget", "panelScroll", "mira1", "mira2", "mira3", "mira4", "mira5", "mira6", "binoculares", "botonBinoculares", "botonDisparar", "botonDispararOscuro" })
			{
				partes[p] = Hijo(p, c);
				typeof(manejadorCANVASingame).GetField(p).SetValue(hud, partes[p]);
			}
			hud.textoTiempoInfra = Texto(c); hud.zoom = Texto(c); hud.textoDistancia = Texto(c);
			hud.scrollBar = Hijo("scroll", c, true).AddComponent<UnityEngine.UI.Scrollbar>();
		}

		GameObject n = new GameObject("Nivel");
		vidas = Arranque.Marcadores(n.AddComponent<vidasYpuntos>());
		vidas.areaWidth = 1280; vidas.areaHeight = 800;
		// A 60-second clock and `presas` captures to win. The win tests set `cantPresasAtrapadas`
		// directly to this count instead of killing prey.
		vidas.tiempoDeNivel = 60; vidas.presasParaGanarNivel = presas;
		vidas.habilitoCronometro = true; vidas.SLOWMOTIONactivado = slowmo;
		vidas.modoDeNivel = "Normal";
		// The three signs start inactive; the tests read them to see the quit question, the loss
		// and the win.
		vidas.cartel_preg_salir = Hijo("cartelSalir", n);
		vidas.cartel_perdioNivel = Hijo("cartelPerdio", n);
		vidas.cartel_ganoMision = Hijo("cartelGano", n);
	}

	// A prey part in front of the player, on the prey layer (8) or the organ layer (9).
	public GameObject Presa(float distancia, string etiqueta = "presa", int capa = 8)
	{
		GameObject p = new GameObject(etiqueta) { tag = etiqueta, layer = capa };
		p.transform.position = new Vector3(0, 0, distancia);
		p.AddComponent<BoxCollider>().size = new Vector3(1, 1, 0.5f);
		return p;
	}

	// Presses the IMGUI button drawn at a point of the 1279x800 layout; holds it when asked.
	public static void Tocar(float x, float y) { Input.Click(x * Screen.width / 1279f, y * Screen.height / 800f); Engine.RunFrame(); }
	public static void Mantener(float x, float y, float segundos) { Input.Hold(x * Screen.width / 1279f, y * Screen.height / 800f); Engine.RunSeconds(segundos); Input.Release(); Engine.RunFrame(); }
	/// <summary>
	/// True when any GUI element drawn in the last frame has exactly this text.
	/// </summary>
	public static bool Dibujado(string nombre) { return GUI.drawn.Any(d => d.text == nombre); }
	/// <summary>
	/// The aim button sits at (150, 675) and the fire button at (1125, 675). Aiming waits 0.2 s so
	/// the zoom and model swap can settle before the test asserts.
	/// </summary>
	public void Apuntar() { Tocar(150, 675); Engine.RunSeconds(0.2f); }
	public void Disparar() { Tocar(1125, 675); }
}

public class ControlesJugadorTests
{
	[Fact]
	public void CadaArmaMuestraSuModeloYSuMira()
	{
		// The expected sight for each weapon index; null means that weapon shows no sight and no
		// zoom scroll panel. Weapon 0 uses `mira1` and weapon 6 uses `mira5`, and so on.
		string[] miras = { "mira1", null, null, null, "mira2", "mira3", "mira5", "mira4", "mira6", null, null };
		for (int i = 0; i < Nivel.armas.Length; i++)
		{
			Nivel n = new Nivel(Nivel.armas[i], conCanvas: true);
			Engine.RunFrame();
			Assert.Equal(i + 1, BOTONERACAMARA.armaNumero);
			foreach (string m in Nivel.modelos)
				Assert.Equal(m == Nivel.modelos[i], n.partes[m].activeSelf);
			foreach (string m in new[] { "mira1", "mira2", "mira3", "mira4", "mira5", "mira6" })
				Assert.Equal(m == miras[i], n.partes[m].activeSelf);
			Assert.Equal(miras[i] != null, n.partes["panelScroll"].activeSelf);
			Assert.Empty(Engine.errors);
		}
	}

	[Fact]
	public void CaminarApuntarYZoomConLosBotones()
	{
		Nivel n = new Nivel();
		Engine.RunFrame();
		// Holding the left edge for one second walks the player past x = -2.5. Half a second on
		// the right edge then brings them back to between -2 and -1. The walk also plays the
		// `paso1` step sound three times.
		Nivel.Mantener(100, 450, 1);
		Assert.True(n.jugador.transform.position.x < -2.5f);
		Nivel.Mantener(1200, 450, 0.5f);
		Assert.InRange(n.jugador.transform.position.x, -2f, -1f);
		Assert.Equal(3, n.sonidos.oneShots.Count(c => c.name == "paso1"));
		Camera cam = n.camara.GetComponent<Camera>();
		Assert.Equal(60, cam.fieldOfView);

		n.Apuntar();
		// Aiming hides the plain sniper, shows the scope flasher, and narrows the field of view
		// from 60 to 40. The label "40.0x" shows that field of view.
		Assert.Equal("apuntando", BOTONERACAMARA.estado);
		Assert.False(n.partes["sniper"].activeSelf);
		Assert.True(n.partes["destelladorParaMiras"].activeSelf);
		Assert.Equal(40, cam.fieldOfView);
		Assert.True(Nivel.Dibujado("40.0x"));
		// The zoom bar held at its top narrows the view to the weapon's closest, 25.
		Nivel.Mantener(1220, 100, 0.2f);
		Assert.Equal(25, cam.fieldOfView, 1);

		// A second tap on the aim button returns to `normal` and restores the 60-degree view.
		Nivel.Tocar(150, 675);
		Engine.RunFrame();
		Assert.Equal("normal", BOTONERACAMARA.estado);
		Assert.True(n.partes["sniper"].activeSelf);
		Assert.Equal(60, cam.fieldOfView);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosBinocularesSoloSiSeCompraron()
	{
		Nivel n = new Nivel();
		Engine.RunFrame();
		// The binocular button does nothing until the `binocularComprado` pref is "SI". Once it
		// is, a tap switches to a 20-degree view and hides the weapon, and the next tap switches
		// back.
		Nivel.Tocar(1200, 150);
		Assert.Equal("normal", BOTONERACAMARA.estado);

		n = new Nivel();
		PlayerPrefs.SetString("binocularComprado", "SI");
		Engine.RunFrame();
		Nivel.Tocar(1200, 150);
		Engine.RunFrame();
		Assert.Equal("usandoBinoculares", BOTONERACAMARA.estado);
		Assert.Equal(20, n.camara.GetComponent<Camera>().fieldOfView);
		Assert.False(n.partes["sniper"].activeSelf);
		Assert.True(Nivel.Dibujado("binocularText"));
		Nivel.Tocar(1200, 150);
		Engine.RunFrame();
		Assert.Equal("normal", BOTONERACAMARA.estado);
		Assert.Equal(60, n.camara.GetComponent<Camera>().fieldOfView);
		Assert.True(n.partes["sniper"].activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElInfrarrojoDuraSuTiempo()
	{
		Nivel n = new Nivel();
		// A two-second infrared budget. The light is still on at 1.5 s and off by 2.2 s. The bar
		// goes below zero once the time is spent.
		PlayerPrefs.SetInt("tiempoDeInfrarrojo", 2);
		Engine.RunFrame();
		Assert.False(n.luz.activeSelf);
		n.Apuntar();
		// The infrared button at (110, 85) is pressed while aiming.
		Nivel.Tocar(110, 85);
		Engine.RunFrame();
		Assert.True(n.luz.activeSelf);
		Engine.RunSeconds(1.5f);
		Assert.True(n.luz.activeSelf);
		Engine.RunSeconds(0.7f);
		Assert.False(n.luz.activeSelf);
		Assert.True(BOTONERACAMARA.barraInfrarrojo < 0);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ArrastrarUnDedoGiraLaCamaraFueraDeLaZonaMuerta()
	{
		Nivel n = new Nivel();
		Engine.RunFrame();
		// Dragging 20 pixels at x = 1200 leaves the camera still, because that point lies in the
		// dead zone. The same drag at x = 600 turns it between 10 and 20 degrees over three
		// frames.
		Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(1200, 300), deltaPosition = new Vector2(20, 0) });
		Engine.RunFrames(3);
		Assert.Equal(0, n.camara.transform.localEulerAngles.y, 2);
		Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(600, 300), deltaPosition = new Vector2(20, 0) });
		Engine.RunFrames(3);
		Assert.InRange(n.camara.transform.localEulerAngles.y, 10f, 20f);
		Assert.Empty(Engine.errors);
	}
}

public class DisparoTests
{
	/// <summary>
	/// Counts live bullets with the given name, so spawned copies are counted while the inactive
	/// templates under `prefabs` are not.
	/// </summary>
	static int Balas(string nombre) { return Object.FindObjectsOfType<bala>().Count(b => b.name == nombre); }

	[Fact]
	public void ElDisparoConMiraAvisaALaPresaYLaBalaLaAlcanza()
	{
		Nivel n = new Nivel();
		GameObject presa = n.Presa(30);
		presa.AddComponent<sangrador>().sangre = n.Prefab("sangre");
		// The heart sits on the bonus layer, so the aiming ray ignores it and measures the prey's
		// face at 29.75.
		n.Presa(29.8f, "corazon", 9);
		// Starting the noise budget at 30 lets the test see a scoped shot drain it to 20.
		BOTONERACAMARA.ruidoHastaEscapar = 30;
		Engine.RunFrame();
		n.Apuntar();
		Assert.True(disparadorJugador.presaDetectada);
		Assert.Equal(29.75f, disparadorJugador.distanciaPresa, 2);
		Assert.True(Nivel.Dibujado("29.8 m"));
		float tiempo = vidasYpuntos.tiempoHastaPerder;
		n.Disparar();
		Assert.Equal(20, BOTONERACAMARA.ruidoHastaEscapar);
		// One shot raises the shot flag on every animal type at once and costs 5 seconds of clock.
		// The 0.1-second range allows for the frame that runs during the tap.
		Assert.True(manejadorCiervo.huboDisparo && manejadorJabali.huboDisparo2 && apatosaurus.huboDisparo4 && triceratops.huboDisparo5 && allosaurio.huboDisparo7);
		Assert.InRange(vidasYpuntos.tiempoHastaPerder, tiempo - 5.1f, tiempo - 5f);
		Engine.RunFrame();
		GameObject b = GameObject.Find("balaJugador");
		Assert.NotNull(b);
		Assert.NotNull(GameObject.Find("chispaSniper"));
		// Hitting the heart on the bonus layer records a heart-shot bonus. The bullet then flies
		// past z = 20, and blood appears within one second.
		Assert.Equal("disparoCorazon", vidasYpuntos.bonusXTiroAl);
		Assert.True(Escena.Hasta(() => GameObject.Find("sangre") != null, 1));
		Assert.True(b.transform.position.z > 20);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SinPresaLaBalaComunSumaRuidoYElDisparoEsperaSuEnfriamiento()
	{
		Nivel n = new Nivel("carabina");
		Engine.RunFrame();
		n.Apuntar();
		Assert.Equal("apuntando", BOTONERACAMARA.estado);
		Assert.True(n.partes["carabinaApuntando"].activeSelf);
		n.Disparar();
		Engine.RunFrame();
		// A second carbine shot right after the first spawns no bullet, because the shot is still
		// cooling down. After two seconds the recorded shot noise is 1.
		Assert.Equal(1, Balas("bala"));
		Assert.NotNull(GameObject.Find("chispa"));
		n.Disparar();
		Engine.RunFrame();
		Assert.Equal(1, Balas("bala"));
		Engine.RunSeconds(2);
		Assert.Equal(1, disparadorJugador.ruidoDeDisparo);
		// A second finger that lands on the fire corner shoots too, and the boar hears it.
		manejadorJabali.huboDisparo2 = false;
		// One finger is held on the walk side while a new touch begins at the fire corner (1200,
		// 100). Clearing the touches then lets the second bullet spawn.
		Input.SetTouches(new Touch { phase = TouchPhase.Stationary, position = new Vector2(100, 400) },
			new Touch { phase = TouchPhase.Began, position = new Vector2(1200, 100) });
		Engine.RunFrame();
		Assert.True(manejadorJabali.huboDisparo2);
		Input.SetTouches();
		Engine.RunFrame();
		Assert.Equal(2, Balas("bala"));
		Assert.Empty(Engine.errors);
	}
}

public class ArbitroNivelTests
{
	/// <summary>
	/// Counts recorded calls to the named `com.bridadex.IxviRo` method that have any argument whose
	/// string form equals `arg`.
	/// </summary>
	static int Llamadas(string metodo, string arg) { return com.bridadex.IxviRo.Calls(metodo).Count(c => c.args.Any(a => "" + a == arg)); }

	[Fact]
	public void AlAtraparLasPresasSeGanaSePagaYNextVaAlMapaTrasElAnuncio()
	{
		Nivel n = new Nivel();
		// Pending rewards and current totals: 3 trophies, 2 diamonds, and 500 plus a 100 bonus in
		// money, on top of 4 trophies, 1 diamond and 1000 money.
		foreach (var p in new Dictionary<string, int> { { "trofeosAdar", 3 }, { "diamantesAdar", 2 }, { "recompensaDeNivel", 500 }, { "bonusDeNivel", 100 }, { "dinero", 1000 }, { "trofeos", 4 }, { "diamantes", 1 } })
			PlayerPrefs.SetInt(p.Key, p.Value);
		Engine.RunSeconds(1);
		// One second into a 60-second level leaves about 59 on the clock, and that value is drawn
		// to one decimal place.
		Assert.InRange(vidasYpuntos.tiempoHastaPerder, 58.9f, 59.1f);
		Assert.True(Nivel.Dibujado(vidasYpuntos.tiempoHastaPerder.ToString("f1")));
		vidasYpuntos.cantPresasAtrapadas = 2;
		// The win is declared about two seconds after the captures reach the target: it has not
		// happened at 1.9 s but has by 2.1 s.
		Engine.RunSeconds(1.9f);
		Assert.False(vidasYpuntos.ganoNivel);
		Engine.RunSeconds(0.2f);
		Assert.True(vidasYpuntos.ganoNivel);
		Assert.True(n.vidas.cartel_ganoMision.activeSelf);
		// The totals become 4+3 = 7 trophies, 1+2 = 3 diamonds, 1000+500+100 = 1600 money, and
		// campaign level 4.
		Assert.Equal(7, PlayerPrefs.GetInt("trofeos"));
		Assert.Equal(3, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal(1600, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(4, PlayerPrefs.GetInt("nivel"));
		// Integer division by two makes a count of 2 or 3 matching `SaveEvent` calls read as 1.
		Assert.Equal(1, Llamadas("SaveEvent", "Completed") / 2);
		Assert.Equal(1, Llamadas("UnlockIncrementalAchievement", GPservicesManejador.IDachievTROFEOS));
		Assert.Equal(1, Llamadas("SubmitScore", GPservicesManejador.IDcantObjetivosAlcanzados));
		Engine.RunSeconds(1.1f);
		// About a second after the win the game freezes time. Pressing next then loads the map
		// scene and calls `OnWin` exactly once.
		Assert.Equal(0, Time.timeScale);
		n.vidas.gano_y_toco_next();
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "muestraEscenario", 1));
		Assert.Single(com.bridadex.IxviRo.Calls("OnWin"));
		Assert.Equal("SI", PlayerPrefs.GetString("ganoNuevoNivel"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElTotalGanadoLlegaALaRecompensaAunqueElTiempoSeDetenga()
	{
		Nivel n = new Nivel();
		PlayerPrefs.SetInt("recompensaDeNivel", 1500);
		Engine.RunFrame();
		vidasYpuntos.cantPresasAtrapadas = 2;
		// With a 1500 reward the win still comes within 2.2 s. The shown total reaches the full
		// 1500 even though time has stopped.
		Assert.True(Escena.Hasta(() => vidasYpuntos.ganoNivel, 2.2f));
		Engine.RunSeconds(3);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1500, n.vidas.sumaFinal);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosNivelesFantasiaYPorDineroPaganComoEstaEscrito()
	{
		Nivel n = new Nivel();
		// A fantasy level pays its own `recompensa` instead of `recompensaDeNivel`. The test
		// checks that money stays 0 and the campaign level stays 3.
		n.vidas.soyNivelFantasy = true; n.vidas.recompensa = 300;
		PlayerPrefs.SetInt("recompensaDeNivel", 999); PlayerPrefs.SetInt("trofeosAdar", 2);
		Engine.RunFrame();
		vidasYpuntos.cantPresasAtrapadas = 2;
		Engine.RunSeconds(3.2f);
		// A fantasy win neither pays the campaign reward nor advances the campaign level.
		Assert.Equal(0, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(3, PlayerPrefs.GetInt("nivel"));
		n.vidas.gano_y_toco_next();
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "muestraEscenario", 1));
		// On next, a fantasy win advances `nivelFantasy` to 1 and stores the 2 pending trophies as
		// `trofeosAcobrar`.
		Assert.Equal(1, PlayerPrefs.GetInt("nivelFantasy"));
		Assert.Equal(2, PlayerPrefs.GetInt("trofeosAcobrar"));
		Assert.Equal(1, Llamadas("UnlockIncrementalAchievement", GPservicesManejador.IDachievTROFEOS));

		n = new Nivel();
		n.vidas.soyNivelPorDinero = true;
		PlayerPrefs.SetInt("recompensaDeNivel", 250);
		Engine.RunFrame();
		// A money level raises its notice at start. Winning it pays exactly the 250 reward but
		// leaves the campaign level at 3.
		Assert.True(vidasYpuntos.avisoSoyNivelPlata);
		vidasYpuntos.cantPresasAtrapadas = 2;
		Engine.RunSeconds(2.2f);
		Assert.Equal(250, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(3, PlayerPrefs.GetInt("nivel"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElJugadorAlcanzadoPierdeYExitSaleTrasElAnuncio()
	{
		Nivel n = new Nivel();
		GameObject carteles = new GameObject("carteles");
		canvasCartelesJugador cc = carteles.AddComponent<canvasCartelesJugador>();
		cc.cartelInocenteHerido = new GameObject("inocente"); cc.cartelInocenteHerido.SetActive(false);
		cc.cartelDisparoRecibido = new GameObject("herido"); cc.cartelDisparoRecibido.SetActive(false);
		Engine.RunFrame();
		// An enemy bullet trigger created at the origin overlaps the player at once. Within two
		// frames the buttons are hidden, the wounded sign shows, and no repeat buttons are drawn.
		GameObject balaEnemiga = new GameObject("balaEnemigo") { tag = "balaEnemigo" };
		balaEnemiga.AddComponent<SphereCollider>().isTrigger = true;
		Engine.RunFrames(2);
		Assert.True(BOTONERACAMARA.ocultarBotonera);
		Assert.True(cc.cartelDisparoRecibido.activeSelf);
		Assert.DoesNotContain(GUI.drawn, d => d.kind == "RepeatButton");
		Assert.False(vidasYpuntos.perdioNivel);
		// The loss follows about three seconds later and records one `Lost` event. Exit, pressed
		// after another second, returns to the map scene.
		Engine.RunSeconds(3);
		Assert.True(vidasYpuntos.perdioNivel);
		Assert.True(n.vidas.cartel_perdioNivel.activeSelf);
		Assert.Equal(1, Llamadas("SaveEvent", "Lost") / 2);
		Engine.RunSeconds(1.1f);
		n.vidas.exit_perdio_nivel();
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "muestraEscenario", 1));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AlAcabarElTiempoHuyenYRetryRecargaElNivelTrasElAnuncio()
	{
		Nivel n = new Nivel();
		// A one-second level runs its clock down to exactly 0 and orders the deer to flee.
		n.vidas.tiempoDeNivel = 1;
		Engine.RunSeconds(1.1f);
		Assert.Equal(0, vidasYpuntos.tiempoHastaPerder);
		Assert.True(manejadorCiervo.ordenoEscapar);
		// The loss is forced directly; time freezes a second later, and retry reloads `LEVEL3`,
		// the scene named after the campaign level 3 set in the prefs.
		vidasYpuntos.perdioNivel = true;
		Engine.RunSeconds(1.1f);
		Assert.Equal(0, Time.timeScale);
		n.vidas.perdio_nivel_rety();
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "LEVEL3", 1.5f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EscapeYSalirDeLaAplicacionPausanYPreguntan()
	{
		Nivel n = new Nivel();
		Engine.RunFrame();
		// Escape raises the quit question and sets the time scale to 0. The sign becomes active on
		// the following frame, and a second Escape closes it and restores time.
		Input.PressKey(KeyCode.Escape);
		Engine.RunFrame();
		Assert.True(vidasYpuntos.cartelSalir);
		Assert.Equal(0, Time.timeScale);
		Engine.RunFrame();
		Assert.True(n.vidas.cartel_preg_salir.activeSelf);
		Input.PressKey(KeyCode.Escape);
		Engine.RunFrame();
		Assert.False(vidasYpuntos.cartelSalir);
		Assert.Equal(1, Time.timeScale);

		// Pausing the application raises the same question. Answering no hides it, and answering
		// yes after another Escape loads the map scene.
		Engine.PauseApplication(true);
		Engine.RunFrame();
		Assert.True(vidasYpuntos.cartelSalir);
		Assert.Equal(0, Time.timeScale);
		n.vidas.presiono_salir_no();
		Engine.RunFrame();
		Assert.False(n.vidas.cartel_preg_salir.activeSelf);
		Input.PressKey(KeyCode.Escape);
		Engine.RunFrame();
		n.vidas.presiono_salir_si();
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "muestraEscenario", 1));
		Assert.Empty(Engine.errors);
	}
}

public class CamaraLentaTests
{
	[Fact]
	public void ElTiroALaUltimaPresaVaEnCamaraLentaYVuelveElTiempo()
	{
		// One prey needed and slow motion enabled, so a shot at the last prey at 10 m uses the
		// near slow bullet. That bullet halves the time scale and hides every button and label.
		Nivel n = new Nivel(slowmo: true, presas: 1);
		n.Presa(10);
		Engine.RunFrame();
		n.Apuntar();
		Engine.RunSeconds(0.4f);
		n.Disparar();
		Engine.RunFrames(2);
		GameObject b = GameObject.Find("balaSLOWMOcerca");
		Assert.NotNull(b);
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(BOTONERACAMARA.ocultarBotonera);
		Assert.DoesNotContain(GUI.drawn, d => d.kind == "Button" || d.kind == "Label");
		Camera cam = b.GetComponentInChildren<Camera>();
		// Partway through the flight the bullet's camera has zoomed to between 40 and 50 degrees
		// and has turned away from its starting rotation.
		Engine.RunSeconds(1.4f);
		Assert.InRange(cam.fieldOfView, 40f, 50f);
		Assert.NotEqual(Quaternion.identity, cam.transform.localRotation);

		// On the hit the bullet bleeds and forces the deer to die, and it stops between 9 and 9.5.
		// Time returns to 1 within 14 s, with the camera widened past 75. The bullet is then
		// destroyed and the buttons come back.
		Assert.True(Escena.Hasta(() => GameObject.Find("sangre") != null, 5));
		Assert.True(manejadorCiervo.forzarMorirCiervo);
		Engine.RunSeconds(0.2f);
		Assert.NotNull(GameObject.Find("chispazoSlow"));
		Assert.NotNull(GameObject.Find("manche"));
		Assert.InRange(b.transform.position.z, 9f, 9.5f);
		Assert.True(Escena.Hasta(() => Time.timeScale == 1, 14));
		Assert.True(cam.fieldOfView > 75);
		Engine.RunFrame();
		Assert.False(BOTONERACAMARA.ocultarBotonera);
		Assert.True(b == null);
		Assert.Contains(GUI.drawn, d => d.kind == "Button");
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaBalaLentaQueNoAlcanzaSuPresaDevuelveElMovimientoYElCronometro()
	{
		Nivel n = new Nivel(slowmo: true, presas: 1);
		GameObject presa = n.Presa(10);
		GameObject auto = new GameObject("auto");
		auto.AddComponent<CharacterController>();
		auto.AddComponent<avanzaObjeto>().velocidad = 5;
		Engine.RunFrame();
		n.Apuntar();
		Engine.RunSeconds(0.4f);
		n.Disparar();
		// Destroying the prey right after the shot makes the slow bullet miss. While it flies it
		// freezes people; once time is back, the moving car advances again and the clock is drawn
		// again.
		Object.Destroy(presa);
		Engine.RunFrames(2);
		Assert.True(bala.congelarPersonas);
		Assert.True(Escena.Hasta(() => Time.timeScale == 1, 20));
		Engine.RunFrame();
		float z = auto.transform.position.z;
		Engine.RunSeconds(1);
		Assert.True(auto.transform.position.z < z - 1);
		Assert.True(Nivel.Dibujado(vidasYpuntos.tiempoHastaPerder.ToString("f1")));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaBalaLentaSegunLaDistanciaYSoloParaLaUltimaPresa()
	{
		// The bullet chosen depends on distance and captures: with one prey left, 20 m gives the
		// fast slow bullet and 30 m the far one. With two prey left, a 10 m shot uses the ordinary
		// player bullet.
		foreach (var (distancia, presas, nombre) in new[] { (20f, 1, "balaSlowmoRapi"), (30f, 1, "balaSlowmoRapiLejos"), (10f, 2, "balaJugador") })
		{
			Nivel n = new Nivel(slowmo: true, presas: presas);
			n.Presa(distancia);
			Engine.RunFrame();
			n.Apuntar();
			Engine.RunSeconds(0.4f);
			n.Disparar();
			Engine.RunFrame();
			Assert.NotNull(GameObject.Find(nombre));
			Assert.Empty(Engine.errors);
		}
	}
}

public class InfrarrojoTests
{
	/// <summary>
	/// Counts how many times a clip with the given name was played as a one-shot on this source.
	/// </summary>
	static int Sonaron(AudioSource a, string clip) { return a.oneShots.Count(c => c.name == clip); }

	[Fact]
	public void ElBotonInfrarrojoPrendeLaLuzYVuelveTransparentesALasPresas()
	{
		Nivel n = new Nivel();
		GameObject presa = n.Presa(30);
		Renderer r = presa.AddComponent<MeshRenderer>();
		efectoRayosXTextura rx = presa.AddComponent<efectoRayosXTextura>();
		// The prey swaps between these two materials by name: transparent while infrared is on,
		// common when it is off. Each toggle plays the `infrarrojo` sound.
		rx.ciervoComun = new Material { name = "comun" };
		rx.ciervoTransparente = new Material { name = "transparente" };
		r.material = rx.ciervoComun;
		Engine.RunFrame();
		n.Apuntar();
		Nivel.Tocar(110, 85);
		Engine.RunFrame();
		Assert.True(n.luz.activeSelf);
		Assert.Equal("transparente", r.material.name);
		Assert.Equal(1, Sonaron(n.sonidos, "infrarrojo"));
		Engine.RunSeconds(0.5f);
		// The infrared-off button sits at (160, 85), next to the on button.
		Nivel.Tocar(160, 85);
		Engine.RunFrame();
		Assert.False(n.luz.activeSelf);
		Assert.Equal("comun", r.material.name);
		Assert.Equal(2, Sonaron(n.sonidos, "infrarrojo"));

		// A new scene turns the night light off.
		manejadorLuzInfrarrojo.activar = true;
		Engine.RunFrame();
		Application.LoadLevel("muestraEscenario");
		Engine.RunFrames(2);
		Assert.False(n.luz.activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void RelampagosYTruenosSoloDondeEstanHabilitados()
	{
		Nivel n = new Nivel();
		Engine.RunFrame();
		// The first frame flashes and thunders. The flash is gone within 0.3 s and returns within
		// the ten-second interval, and 2.2 s after that three thunders have played.
		Assert.True(n.relampago.activeSelf);
		Assert.Equal(1, Sonaron(n.sonidos, "trueno"));
		Engine.RunSeconds(0.3f);
		Assert.False(n.relampago.activeSelf);
		Assert.True(Escena.Hasta(() => n.relampago.activeSelf, 10));
		Engine.RunSeconds(2.2f);
		Assert.Equal(3, Sonaron(n.sonidos, "trueno"));

		// After lightning is disabled, twenty seconds pass with no flash and no new thunder.
		manejadorLuzInfrarrojo.deshabilitarRelampago = true;
		Assert.False(Escena.Hasta(() => n.relampago.activeSelf, 20));
		Assert.Equal(3, Sonaron(n.sonidos, "trueno"));
		Assert.Empty(Engine.errors);
	}
}

public class HudTests
{
	[Fact]
	public void ElCanvasMuestraLosPanelesDelEstadoYReemplazaLaGuiVieja()
	{
		// `sniper3` is index 6, so the canvas shows `mira5`. With binoculars bought and a prey at
		// 30, the normal panel and the binocular button show, and the infrared time reads "5.00".
		Nivel n = new Nivel("sniper3", conCanvas: true);
		n.Presa(30);
		PlayerPrefs.SetString("binocularComprado", "SI");
		Engine.RunFrame();
		var p = n.partes;
		Assert.True(p["botonBinoculares"].activeSelf);
		Assert.True(p["mira5"].activeSelf);
		Assert.True(p["panelEstadoNormal"].activeSelf);
		Assert.False(p["panelEstadoApuntando"].activeSelf);
		Assert.Equal("5.00", n.hud.textoTiempoInfra.text);
		Engine.RunSeconds(0.4f);
		// After 0.4 s the canvas declares itself the replacement, and from then on the old IMGUI
		// stops drawing zoom, distance and scrollbar.
		Assert.True(BOTONERACAMARA.hayCanvasReemplazo);

		n.Apuntar();
		Assert.True(p["panelEstadoApuntando"].activeSelf);
		Assert.False(p["panelEstadoNormal"].activeSelf);
		Assert.True(p["panelInfrarrojo"].activeSelf);
		Assert.True(p["panelDistanciaTarget"].activeSelf);
		Assert.Equal("29.8", n.hud.textoDistancia.text);
		Assert.DoesNotContain(GUI.drawn, d => d.text.EndsWith("x") || d.text.EndsWith(" m") || d.kind == "Scrollbar");
		// The canvas zoom bar spans the weapon's range: 13 to 60 for this scope.
		n.hud.scrollBar.value = 0;
		n.hud.cambiarEstadoZoom();
		Engine.RunFrame();
		Assert.Equal(13, n.camara.GetComponent<Camera>().fieldOfView);
		Assert.Equal("13.0", n.hud.zoom.text);
		Assert.True(p["botonDisparar"].activeSelf);
		// Firing swaps the bright fire button for the dark one while the shot cools down.
		n.Disparar();
		Engine.RunFrame();
		Assert.False(p["botonDisparar"].activeSelf);
		Assert.True(p["botonDispararOscuro"].activeSelf);

		// Leaving aim and pressing the binocular button shows the canvas binoculars instead of the
		// IMGUI `binocularText`. A loss hides both state panels.
		Nivel.Tocar(150, 675);
		Nivel.Tocar(1200, 150);
		Engine.RunFrame();
		Assert.True(p["binoculares"].activeSelf);
		Assert.False(p["panelEstadoNormal"].activeSelf);
		Assert.DoesNotContain(GUI.drawn, d => d.text == "binocularText");
		vidasYpuntos.perdioNivel = true;
		Engine.RunFrame();
		Assert.False(p["panelEstadoNormal"].activeSelf || p["panelEstadoApuntando"].activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void CartelesCanvasAlaCamaraDialogosYZoomDelEscenario()
	{
		Escena.Nueva();
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		GameObject son = new GameObject("sonidos");
		AudioSource audio = son.AddComponent<AudioSource>();
		Arranque.Marcadores(son.AddComponent<manejadorSonidosCamara>());
		PlayerPrefs.SetString("fxSound", "SI");
		new GameObject("Main Camera").AddComponent<Camera>();
		GameObject g = new GameObject("canvas");
		// The canvas sits 10 units in front of a camera at the origin. After one frame it faces
		// back toward that camera, along -z.
		g.transform.position = new Vector3(0, 0, 10);
		g.AddComponent<canvasApuntaCamara>();
		canvasCartelesJugador cc = g.AddComponent<canvasCartelesJugador>();
		cc.cartelInocenteHerido = new GameObject("inocente");
		cc.cartelInocenteHerido.SetActive(false);
		canvasDialogosAnul cd = g.AddComponent<canvasDialogosAnul>();
		foreach (string c in new[] { "panelDialogos", "botonTransparente", "botonAvanza", "botonMision" })
			typeof(canvasDialogosAnul).GetField(c).SetValue(cd, new GameObject(c));
		cd.botonMision.SetActive(false);
		manejadorZoomEscenario z = g.AddComponent<manejadorZoomEscenario>();
		z.cameraZoom1 = new GameObject("z1"); z.cameraZoom2 = new GameObject("z2"); z.cameraZoom3 = new GameObject("z3");
		z.textoZoom = g.AddComponent<UnityEngine.UI.Text>();
		// A special mission hides the dialogue panel and its buttons and shows only the mission
		// button. Setting `habCartelInocente` raises the innocent-wounded sign on the next frame.
		MANAGER_DATOS.Mision_selec_EsEspecial = true;
		Engine.RunFrame();
		Assert.True(Vector3.Dot(g.transform.forward, Vector3.back) > 0.99f);
		Assert.False(cd.panelDialogos.activeSelf || cd.botonAvanza.activeSelf || cd.botonTransparente.activeSelf);
		Assert.True(cd.botonMision.activeSelf);
		vidasYpuntos.habCartelInocente = true;
		Engine.RunFrame();
		Assert.True(cc.cartelInocenteHerido.activeSelf);

		// The scene zoom starts at x3 and cycles x2, x1, x3. Each step activates only its own
		// camera object, and the cycle plays the `swich` sound once in total.
		Assert.Equal("x3", z.textoZoom.text);
		string[] rotulos = { "x2", "x1", "x3" };
		for (int i = 0; i < 3; i++)
		{
			z.CanbioZoomEscenario();
			Assert.Equal(rotulos[i], z.textoZoom.text);
			Assert.Equal(new[] { i == 2, i == 0, i == 1 }, new[] { z.cameraZoom1.activeSelf, z.cameraZoom2.activeSelf, z.cameraZoom3.activeSelf });
		}
		Engine.RunFrame();
		Assert.Single(audio.oneShots, c => c.name == "swich");
		Assert.Empty(Engine.errors);
	}
}

public class SonidoTests
{
	[Fact]
	public void CadaAvisoSuenaUnaVezSegunFxSoundYLaMusicaSegunMusicaYElNivel()
	{
		Escena.Nueva();
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		PlayerPrefs.SetString("fxSound", "SI");
		// Effects are on and music is off. The background source on `indestructible` is muted and
		// given the rain clip, while the camera source stops its own track but stays unmuted.
		PlayerPrefs.SetString("musica", "NO");
		GameObject ind = new GameObject("indestructible");
		AudioSource fondo = ind.AddComponent<AudioSource>();
		Arranque.Marcadores(ind.AddComponent<indestructible>());
		GameObject son = new GameObject("sonidos");
		AudioSource a = son.AddComponent<AudioSource>();
		manejadorSonidosCamara m = Arranque.Marcadores(son.AddComponent<manejadorSonidosCamara>());
		m.audio1 = a;
		a.Play();
		Engine.RunFrame();
		// Music off stops the source's own track but keeps it unmuted for the effects.
		Assert.False(a.mute || a.isPlaying);
		Assert.True(fondo.mute);
		Assert.Equal("fondoLluvia", fondo.clip.name);

		// Three flags raised together play infrared and then shot as one-shots, and escape sets
		// the looping clip to `escapando`. All three flags are cleared after being handled.
		manejadorSonidosCamara.huboDisparo = manejadorSonidosCamara.huboSwichInfra = manejadorSonidosCamara.huboEscape = true;
		Engine.RunFrames(2);
		Assert.Equal(new[] { "infrarrojo", "disparo" }, a.oneShots.Select(c => c.name));
		Assert.Equal("escapando", a.clip.name);
		Assert.False(manejadorSonidosCamara.huboDisparo || manejadorSonidosCamara.huboSwichInfra || manejadorSonidosCamara.huboEscape);

		// With effects off a shot is dropped, while thunder waits for them to be back.
		PlayerPrefs.SetString("fxSound", "NO");
		manejadorSonidosCamara.huboDisparo = manejadorSonidosCamara.huboTrueno = true;
		Engine.RunFrame();
		Assert.Equal(2, a.oneShots.Count);
		PlayerPrefs.SetString("fxSound", "SI");
		Engine.RunFrame();
		Assert.Equal("trueno", a.oneShots.Last().name);
		Assert.Equal(3, a.oneShots.Count);

		// Music on unmutes the background. Being inside a level mutes it again, and the forest
		// flag switches its clip to `fondoBosque`.
		PlayerPrefs.SetString("musica", "SI");
		Engine.RunFrame();
		Assert.False(fondo.mute);
		PlayerPrefs.SetString("estoyEnNivel", "SI");
		Engine.RunFrame();
		Assert.True(fondo.mute);
		indestructible.pongoSonidoBosque = true;
		Engine.RunFrame();
		Assert.Equal("fondoBosque", fondo.clip.name);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EnElMenuElDinosaurioRugeCadaQuinceSegundos()
	{
		Escena.Nueva();
		PlayerPrefs.SetString("fxSound", "SI");
		GameObject son = new GameObject("sonidos");
		AudioSource a = son.AddComponent<AudioSource>();
		// In the menu nothing plays for the first 4.9 s. The first roar comes by 5.1 s, and a
		// second, different roar follows 15 s later.
		Arranque.Marcadores(son.AddComponent<manejadorSonidosCamara>()).estoyEnMenu1 = true;
		Engine.RunSeconds(4.9f);
		Assert.Empty(a.oneShots);
		Engine.RunSeconds(0.2f);
		Assert.Equal(new[] { "rugidoDino" }, a.oneShots.Select(c => c.name));
		Engine.RunSeconds(15.1f);
		Assert.Equal(new[] { "rugidoDino", "rugidoDino2" }, a.oneShots.Select(c => c.name));
		Assert.Empty(Engine.errors);
	}
}

public class SensacionArmaTests
{
	/// <summary>
	/// Returns how far the x position of `t` swung over the given seconds. It runs `cadaCuadro`
	/// before each frame and keeps the smallest and largest local x seen.
	/// </summary>
	static float Recorrido(Transform t, float segundos, System.Action cadaCuadro)
	{
		float min = float.MaxValue, max = float.MinValue;
		for (float s = 0; s < segundos; s += Engine.frameTime)
		{
			cadaCuadro();
			Engine.RunFrame();
			min = Mathf.Min(min, t.localPosition.x); max = Mathf.Max(max, t.localPosition.x);
		}
		return max - min;
	}

	[Fact]
	public void ElArmaSeMeceAlCaminarBajaAlApuntarYPateaAlDisparar()
	{
		Nivel n = new Nivel();
		Engine.RunFrame();
		Transform arma = n.partes["sniper"].transform;
		// Walking while holding the left edge must swing the sniper more than three times as far
		// as standing still, and at least 0.015.
		float quieto = Recorrido(arma, 1, () => { });
		Input.Hold(100, 450);
		float caminando = Recorrido(arma, 1, () => { });
		Input.Release();
		Assert.True(caminando > 3 * quieto && caminando > 0.015f);

		// Tapping aim lowers the scope model below y = -0.3 within two frames.
		Nivel.Tocar(150, 675);
		Engine.RunFrames(2);
		Assert.True(n.partes["mira"].transform.localPosition.y < -0.3f);

		n = new Nivel("carabina");
		Engine.RunFrame();
		n.Apuntar();
		// A carbine shot tilts the aiming model back to between 355 and 356 degrees and pushes it
		// off its origin. A second later the kick strength is 0 and the tilt is back to 0.
		n.Disparar();
		Engine.RunSeconds(0.2f);
		Transform modelo = n.partes["carabinaApuntando"].transform;
		Assert.InRange(modelo.localEulerAngles.x, 355f, 356f);
		Assert.True(modelo.localPosition.magnitude > 0.05f);
		Engine.RunSeconds(1);
		Assert.Equal(0, aPatea.fuerzaPatada);
		Assert.Equal(0, modelo.localEulerAngles.x, 2);
		Assert.Empty(Engine.errors);
	}
}
