/*
 * Covers the prey (deer, boar and dinosaurs) and holds Monte, the object builder the person tests
 * also use. Tests set the prey's life, the selected weapon and its bullet value, then drive the
 * estado string through ESPERA, ESCAPA and MUERE. The inputs are Monte.Bala hits, cuts to
 * BOTONERACAMARA.ruidoHastaEscapar with a species' static shot flag, the clock at zero, and static
 * forced-death flags. The theories run one story over several species, reaching static fields by
 * name through reflection and instance members through dynamic.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Plugin = com.bridadex.IxviRo;

// Builds the hunt's objects for these tests: the script on an object with the parts its code looks
// up (CharacterController, Animation, Animator, AudioSource, Renderer, four child hit colliders);
// each empty GameObject field gets a plain marker far ahead, which a test places and tags as it needs.
static class Monte
{
	/// <summary>
	/// Markers carry Animation, Animator and MeshRenderer as well. The allosaurio case reads the
	/// played list of the Animation on its miAllosaurio marker.
	/// </summary>
	public static GameObject Marca(string nombre, Vector3 pos, string tag = null)
	{
		var go = new GameObject(nombre, typeof(Animation), typeof(Animator), typeof(MeshRenderer));
		go.transform.position = pos;
		if (tag != null) Zona(go, pos, tag);
		return go;
	}

	// Makes the marker a trigger of the given tag at the given place.
	public static GameObject Zona(GameObject go, Vector3 pos, string tag)
	{
		go.transform.position = pos;
		go.tag = tag;
		// Every call adds one more BoxCollider; scaling by 2 makes the trigger twice its default
		// size around pos.
		go.AddComponent<BoxCollider>().isTrigger = true;
		go.transform.localScale = Vector3.one * 2;
		return go;
	}

	public static dynamic Con(Type tipo, Vector3 pos = default)
	{
		// Tagged presa, with four hueso children holding BoxColliders. These are the hit colliders
		// that the tests expect to be disabled after a death.
		var go = new GameObject(tipo.Name, typeof(CharacterController), typeof(Animation), typeof(Animator), typeof(AudioSource), typeof(MeshRenderer)) { tag = "presa" };
		go.transform.position = pos;
		for (int i = 0; i < 4; i++)
			new GameObject("hueso" + i, typeof(BoxCollider)).transform.SetParent(go.transform, false);
		var s = Arranque.Marcadores((Component)go.AddComponent(tipo));
		// Only public instance GameObject fields still null get a marker. Each sits 1000 units
		// ahead in z with no tag or collider, so nothing reaches it until a test calls Zona on it.
		// For example, the deer test moves punto1 to z 10.
		foreach (FieldInfo f in tipo.GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (f.FieldType == typeof(GameObject) && f.GetValue(s) == null)
				f.SetValue(s, Marca("campo " + f.Name, pos + new Vector3(0, 0, 1000)));
		// Type.GetField with a name alone finds a public field, so gravity is set to 0 only where
		// the script declares one.
		if (tipo.GetField("gravity") != null) ((dynamic)s).gravity = 0f;
		return s;
	}

	public static T Con<T>(Vector3 pos = default) where T : MonoBehaviour { return (T)Con(typeof(T), pos); }

	// A player's bullet (or a blast, a blunt object...): a trigger of that tag entering at the target for a frame.
	public static void Bala(Component blanco, string tag = "balaJugador")
	{
		// The trigger sits on the target for one frame and is destroyed, and a second frame lets
		// the removal take effect. Each call therefore costs two frames, and repeated calls arrive
		// as separate hits.
		GameObject b = Marca(tag, blanco.transform.position, tag);
		Engine.RunFrame();
		UnityEngine.Object.Destroy(b);
		Engine.RunFrame();
	}

	public static void Caza()
	{
		Escena.Nueva();
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		vidasYpuntos.tiempoHastaPerder = 100;
	}

	/// <summary>
	/// Counts every object in the scene with that exact name, which is how sparks and enemy bullets
	/// are checked.
	/// </summary>
	public static int Cuantos(string nombre) { return UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == nombre); }

	/// <summary>
	/// Counts the achievement calls made so far; the boar case expects none.
	/// </summary>
	public static int Logros() { return Plugin.Calls("UnlockIncrementalAchievement").Count(); }
}

public class PresasTests
{
	[Fact]
	public void ElCiervoCaminaEsperaYHuyeAlOirDisparosSinRuidoYPierdeAlLlegarALaZona()
	{
		Monte.Caza();
		var c = Monte.Con<manejadorCiervo>();
		// Flight needs 20 of noise; its life and a 3 s wait per point are set before the first
		// frame.
		c.ruidoHastaEscape = 20; c.esperaXpunto = 3; c.cantidadVidaInicial = 20;
		Monte.Zona(c.punto1, new Vector3(0, 0, 10), "zonaDeEspera");
		Monte.Zona(c.punto1Escape, new Vector3(0, 0, 40), "puntoRotaEscape");
		Monte.Zona(c.punto2Escape, new Vector3(0, 0, 80), "puntoRotaEscape");
		Monte.Zona(c.zonaEscape, new Vector3(0, 0, 120), "zonaEscape");
		Engine.RunSeconds(0.5f);
		// After 0.5 s the deer is 2 to 5 units along, playing walk with its walking collider on;
		// stopped, it plays idle1 and swaps to the still collider.
		Assert.InRange(c.transform.position.z, 2, 5);
		Assert.Equal("walk", c.GetComponent<Animation>().playing);
		Assert.True(c.colisionadorCamina1.activeSelf);

		Assert.True(Escena.Hasta(() => !c.caminando, 2));
		Engine.RunFrame();
		Assert.Equal("idle1", c.GetComponent<Animation>().playing);
		Assert.True(c.colisionadorQuieto1.activeSelf && !c.colisionadorCamina1.activeSelf);

		// The camera's shot takes 10 of the noise and is heard; with noise left the deer stays.
		BOTONERACAMARA.ruidoHastaEscapar -= 10; manejadorCiervo.huboDisparo = true;
		// The first cut of 10 leaves the deer waiting; the second, with 20 cut in all, makes it
		// flee within 1 s.
		Engine.RunSeconds(1);
		Assert.Equal("ESPERA", c.estado);
		BOTONERACAMARA.ruidoHastaEscapar -= 10; manejadorCiervo.huboDisparo = true;
		Assert.True(Escena.Hasta(() => c.estado == "ESCAPA", 1));
		Engine.RunFrame();
		Assert.True(disparadorJugador.presaEscapando && manejadorSonidosCamara.huboEscape);
		// escapaHacia steps to 2, then to 3, as the deer passes the escape points at z 40 and 80.
		// Reaching z 120 loses the level while it still plays run.
		Assert.True(Escena.Hasta(() => c.escapaHacia == 2, 2));
		Assert.True(Escena.Hasta(() => c.escapaHacia == 3, 2));
		Assert.True(Escena.Hasta(() => vidasYpuntos.perdioNivel, 2));
		Assert.Equal("run", c.GetComponent<Animation>().playing);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(typeof(manejadorCiervo), "forzarMorirCiervo", "death")]
	[InlineData(typeof(manejadorCiervoOrejon), "fuerzoMorir", "death")]
	[InlineData(typeof(manejadorJabali), "forzarMorirJabali", null)]
	[InlineData(typeof(triceratops), "forzarMorirTriceratops", "Stand Die")]
	[InlineData(typeof(allosaurio), "forzarMorirAllosaurus", "Allosaurus_Die")]
	[InlineData(typeof(apatosaurus), "forzarMorirApatosaurus", "die")]
	[InlineData(typeof(parasaurolophus), "forzarMorirparasaurolophus", "die")]
	public void LasBalasLeQuitanVidaSegunElArmaYMuereUnaVezOPorLaBalaLenta(Type tipo, string forzar, string muerte)
	{
		Monte.Caza();
		// With sniper3 and valorBalaCarabina 15, the first bullet leaves 10 of the 40 life and
		// nothing caught. The next two give exactly one catch.
		PlayerPrefs.SetString("armaSeleccionada", "sniper3");
		PlayerPrefs.SetInt("valorBalaCarabina", 15);
		dynamic p = Monte.Con(tipo);
		p.cantidadVidaInicial = 40;
		Engine.RunFrame();
		Monte.Bala(p);
		Assert.Equal(10, p.cantVida);
		Assert.Equal(0, vidasYpuntos.cantPresasAtrapadas);
		Monte.Bala(p);
		Monte.Bala(p);
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		// The boar is the only species with no achievement call. Its death shows as the animator's
		// murio bool, while the others play a named clip.
		Assert.Equal(tipo == typeof(manejadorJabali) ? 0 : 1, Monte.Logros());
		Assert.All(((Component)p).GetComponentsInChildren<BoxCollider>(), col => Assert.False(col.enabled));
		if (muerte == null) Assert.True(p.animator.GetBool("murio"));
		else Assert.Contains(muerte, ((GameObject)(tipo == typeof(allosaurio) ? p.miAllosaurio : p.gameObject)).GetComponent<Animation>().played);

		// The slow bullet's hit forces the death of the prey it reached.
		UnityEngine.Object.Destroy(p.gameObject);
		dynamic otra = Monte.Con(tipo);
		Engine.RunFrame();
		// The static forced-death flag, set by reflection, kills the fresh prey in the next frame
		// and raises the count to 2.
		tipo.GetField(forzar).SetValue(null, true);
		Engine.RunFrame();
		Assert.Equal("MUERE", otra.estado);
		Assert.Equal(2, vidasYpuntos.cantPresasAtrapadas);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(typeof(manejadorCiervo))]
	[InlineData(typeof(manejadorCiervoOrejon))]
	[InlineData(typeof(manejadorJabali))]
	[InlineData(typeof(triceratops))]
	[InlineData(typeof(allosaurio))]
	[InlineData(typeof(apatosaurus))]
	[InlineData(typeof(parasaurolophus))]
	public void ConElRelojEnCeroHuyeYA15SegundosPierdeElNivelSiSigueVivo(Type tipo)
	{
		dynamic Huye()
		{
			Monte.Caza();
			PlayerPrefs.SetString("armaSeleccionada", "sniper");
			// A sniper bullet of 20 against 20 life makes a single shot fatal in the second run.
			PlayerPrefs.SetInt("valorBalaSniper", 20);
			dynamic p = Monte.Con(tipo);
			p.cantidadVidaInicial = 20;
			Engine.RunSeconds(1);
			Assert.Equal("ESPERA", p.estado);
			// What vidasYpuntos does when its clock reaches zero.
			vidasYpuntos.tiempoHastaPerder = 0;
			manejadorCiervo.ordenoEscapar = true;
			manejadorCiervoOrejon.ordenoEscapar1 = true;
			Assert.True(Escena.Hasta(() => p.estado == "ESCAPA", 1));
			return p;
		}
		Huye();
		// The level is not lost after 14 s of flight but is lost within the next 1.5 s, that is
		// about 15 s after the flight begins.
		Engine.RunSeconds(14);
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.True(Escena.Hasta(() => vidasYpuntos.perdioNivel, 1.5f));
		Assert.Empty(Engine.errors);

		// One shot dead while it flees does not lose the level 15 s later.
		dynamic q = Huye();
		// The second run, a fresh scene from Caza, kills the prey 1 s into its flight. 15 s later
		// the count is 1 and the level is not lost.
		Engine.RunSeconds(1);
		Monte.Bala(q);
		Assert.Equal("MUERE", q.estado);
		Engine.RunSeconds(15);
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(typeof(manejadorJabali), "forzarMorirJabali")]
	[InlineData(typeof(allosaurio), "forzarMorirAllosaurus")]
	[InlineData(typeof(apatosaurus), "forzarMorirApatosaurus")]
	[InlineData(typeof(parasaurolophus), "forzarMorirparasaurolophus")]
	public void MuertoAntesDelRelojEnCeroNoHuyeNiPierdeElNivel(Type tipo, string forzar)
	{
		Monte.Caza();
		dynamic p = Monte.Con(tipo);
		p.cantidadVidaInicial = 20;
		Engine.RunFrame();
		// A prey forced dead before the clock reaches zero stays MUERE for 16 s and never loses
		// the level.
		tipo.GetField(forzar).SetValue(null, true);
		Engine.RunFrame();
		vidasYpuntos.tiempoHastaPerder = 0;
		Engine.RunSeconds(16);
		Assert.Equal("MUERE", p.estado);
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElJabaliMueveSuAnimadorPorLaVelocidadYLoDetieneLaBalaLenta()
	{
		Monte.Caza();
		var j = Monte.Con<manejadorJabali>();
		j.cantidadVidaInicial = 20; j.esperaXpunto = 5;
		Monte.Zona(j.punto1, new Vector3(0, 0, 5), "zonaDeEspera");
		Engine.RunSeconds(0.3f);
		// While the boar walks to its zone 5 units ahead, the animator's speed reads about 7; it
		// reads 0 once the boar stops.
		Assert.InRange(j.animator.GetFloat("speed"), 6.9f, 7.1f);
		Assert.True(Escena.Hasta(() => !j.caminando, 1));
		Engine.RunFrame();
		Assert.Equal(0, j.animator.GetFloat("speed"));

		// huboDisparoSlow2 switches the animator off; forzarMorirJabali turns it back on with
		// murio set and counts one catch.
		manejadorJabali.huboDisparoSlow2 = true;
		Engine.RunFrame();
		Assert.False(j.animator.enabled);
		manejadorJabali.forzarMorirJabali = true;
		Engine.RunFrame();
		Assert.True(j.animator.enabled && j.animator.GetBool("murio"));
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(typeof(triceratops), "huboDisparo5")]
	[InlineData(typeof(allosaurio), "huboDisparo7")]
	[InlineData(typeof(apatosaurus), "huboDisparo4")]
	[InlineData(typeof(parasaurolophus), "huboDisparo5")]
	public void ElDinosaurioGrunePorTiempoConSonidoYHuyeAlOirSuDisparo(Type tipo, string disparo)
	{
		Monte.Caza();
		// With fxSound NO, no grunt plays in 2.5 s even though tiempoEntreGrunidos is 2. After
		// switching to SI, exactly one gritoDino plays over the next 2 s.
		PlayerPrefs.SetString("fxSound", "NO");
		dynamic d = Monte.Con(tipo);
		d.tiempoEntreGrunidos = 2f; d.ruidoHastaEscape = 10; d.cantidadVidaInicial = 20;
		AudioSource audio = d.GetComponent<AudioSource>();
		Engine.RunSeconds(2.5f);
		Assert.Empty(audio.oneShots);
		PlayerPrefs.SetString("fxSound", "SI");
		Engine.RunSeconds(2);
		Assert.Equal(new[] { "gritoDino" }, audio.oneShots.Select(c => c.name));

		// With ruidoHastaEscape 10, one cut of 10 plus the species' own static shot flag makes it
		// flee within 1 s and raises huboEscape.
		BOTONERACAMARA.ruidoHastaEscapar -= 10;
		tipo.GetField(disparo).SetValue(null, true);
		Assert.True(Escena.Hasta(() => d.estado == "ESCAPA", 1));
		Assert.True(manejadorSonidosCamara.huboEscape);
		Assert.Empty(Engine.errors);
	}
}
