/*
 * Runs the hunt scene's spawners and effect scripts under engine time. It checks what they switch
 * on, which counters they leave in PlayerPrefs, which sounds they play and how many named objects
 * exist. Monte builds each component and Monte.Cuantos counts objects by name, while
 * manejadorSonidosCamara's flags show which camera sounds played.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Plugin = com.bridadex.IxviRo;

public class EscenarioCazaTests
{
	[Fact]
	public void LosGeneradoresDeNivelSueltanElSiguienteDeSuRonda()
	{
		Monte.Caza();
		// Saved round counters: each generator shows the object its counter selects and writes
		// another value back, as checked below.
		PlayerPrefs.SetInt("nivEspArea1", 1); PlayerPrefs.SetInt("snipVSsnip", 4);
		PlayerPrefs.SetInt("lugarAparece", 4); PlayerPrefs.SetInt("lugarAparicionDino", 5);
		vidasYpuntos.avisoSoyNivelPlata = true;
		var presos = Monte.Con<generadorPresos>();
		presos.soyNivelArea1 = true; presos.tiempoPreso1Aparece = 2;
		var escenas = Monte.Con<generaEscenasSniper>();
		// Everything starts hidden, so activeSelf afterwards reflects only what the generators
		// turned on.
		foreach (GameObject g in new[] { presos.preso1, presos.preso2, presos.preso3, escenas.escena1, escenas.escena2 }) g.SetActive(false);
		var ciervos = Monte.Con<aparecedorCiervos>();
		var dino = Monte.Con<generadorDinoEscenario>();
		Monte.Marca("GeneradorDino5", new Vector3(7, 0, 7));
		// tiempoPreso1Aparece is 2: the prisoner is still hidden at 1.9 s and shown by 2.1 s.
		Engine.RunSeconds(1.9f);
		Assert.False(presos.preso2.activeSelf);
		Assert.True(Escena.Hasta(() => presos.preso2.activeSelf, 0.2f));
		Assert.False(presos.preso1.activeSelf || presos.preso3.activeSelf);
		// Counter 1 shows preso2 and advances to 2; snipVSsnip 4 shows escena1 and wraps to 1;
		// lugarAparece 4 shows ciervo4 and wraps to 1.
		Assert.Equal(2, PlayerPrefs.GetInt("nivEspArea1"));
		Assert.True(escenas.escena1.activeSelf && !escenas.escena2.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("snipVSsnip"));
		Assert.True(ciervos.ciervo4.activeSelf && !ciervos.ciervo1.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("lugarAparece"));

		// Called directly; one frame later the escaping prisoner stands on marker 5, the one
		// lugarAparicionDino named, and that counter is back to 0.
		dino.generarEscape();
		Engine.RunFrame();
		Assert.Equal(new Vector3(7, 0, 7), GameObject.Find("prisionero Escapando").transform.position);
		Assert.Equal(0, PlayerPrefs.GetInt("lugarAparicionDino"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosGeneradoresDeObjetosYFuegosSueltanASusIntervalos()
	{
		Monte.Caza();
		var a = Monte.Con<aparecedorObjetos>();
		// Both first delays are 1 and both intervals 2, yet nothing exists at 2.9 s and one of
		// each at 3.1 s, so the first drop comes at 1 + 2 = 3 s.
		a.tiempoPrimerSalida = 1; a.tiempoBaseCadaVez = 2;
		var g = Monte.Con<generadorObjectos>();
		g.empezarDespuesDeSeg = 1; g.generarObjectosCada = 2;
		var f = Monte.Con<generadorFuegosArt>();
		Engine.RunSeconds(2.9f);
		Assert.Equal(0, Monte.Cuantos("objetoGenerado") + Monte.Cuantos("campo objeto1(Clone)"));
		Engine.RunSeconds(0.2f);
		Assert.Equal(1, Monte.Cuantos("objetoGenerado"));
		Assert.Equal(1, Monte.Cuantos("campo objeto1(Clone)"));
		// Two seconds on, a second objetoGenerado exists and generadorObjectos has moved on to its
		// second prefab.
		Engine.RunSeconds(2);
		Assert.Equal(2, Monte.Cuantos("objetoGenerado"));
		Assert.Equal(1, Monte.Cuantos("campo objeto2(Clone)"));
		Assert.True(Escena.Hasta(() => Monte.Cuantos("fuegoArtificial") >= 1, 3));
		Assert.True(manejadorSonidosCamara.huboExplosion);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElRuidoAmbienteSuenaAlPasarUnVehiculoYElDinoDelMenuLlevaAlNivelEspecialDeSuArea()
	{
		Monte.Caza();
		PlayerPrefs.SetString("fxSound", "SI");
		PlayerPrefs.SetInt("nivel", 15);
		var r = Monte.Con<generadorRuidoAmbiente>();
		r.hacerRuidoBocina = true;
		var d = Monte.Con<allosaurioEscenario>(new Vector3(50, 0, 0));
		d.walkSpeed = 1;
		Engine.RunSeconds(1);
		// At walkSpeed 1 it has advanced about 4 on z in a second, with the animator's velocidad
		// at 3.
		Assert.InRange(d.transform.position.z, 3.5f, 4.5f);
		Assert.Equal(3, d.anim.GetFloat("velocidad"));
		// With fxSound SI and the horn enabled, a passing vehicle plays the horn before the
		// passing-car sound; two more one-shots follow within 6.5 s.
		Monte.Bala(r, "vehiculo");
		Assert.Equal(new[] { "ruidoBocina", "ruidoAutoPasando" }, r.GetComponent<AudioSource>().oneShots.Select(c => c.name));
		Engine.RunSeconds(6.5f);
		Assert.Equal(4, r.GetComponent<AudioSource>().oneShots.Count);

		d.OnMouseDown(); // as the engine does when the dinosaur is clicked
		Engine.RunFrame();
		// Saved level 15 sends the click to area 2's special level, with a roar and one
		// EnterInGame call.
		Assert.Equal("LEVELespecialAREA2", Application.loadedLevelName);
		Assert.True(manejadorSonidosCamara.rugir);
		Assert.Single(Plugin.Calls("EnterInGame"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElDinoDelMenuSeVaAlos15Segundos()
	{
		Monte.Caza();
		var d = Monte.Con<allosaurioEscenario>();
		// The menu dinosaur is destroyed between 14.9 s and 15.1 s.
		Engine.RunSeconds(14.9f);
		Assert.True(d != null);
		Assert.True(Escena.Hasta(() => d == null, 0.2f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosImpactosSangranLatenYSuenan()
	{
		Monte.Caza();
		var s = Monte.Con<sangrador>();
		var j = Monte.Con<sangradorJugador>(new Vector3(20, 0, 0));
		var c = Monte.Con<efectoCorazonPulmon>(new Vector3(40, 0, 0));
		c.soyCorazon = true; c.deOso = true;
		var v = Monte.Con<sonidoRecibeBala>(new Vector3(60, 0, 0));
		Monte.Bala(s);
		Assert.Equal(1, Monte.Cuantos("sangre"));
		// An oso at the player bleeder's position adds a second blood between 0.25 s and 0.45 s,
		// not at once.
		GameObject oso = Monte.Marca("oso", j.transform.position, "oso");
		Engine.RunSeconds(0.25f);
		Assert.Equal(1, Monte.Cuantos("sangre"));
		Assert.True(Escena.Hasta(() => Monte.Cuantos("sangre") == 2, 0.2f));
		float max = 0, min = 2;
		// Over 30 frames the heart's z scale, with soyCorazon and deOso set, swings between about
		// 0.95 and 1.05.
		for (int i = 0; i < 30; i++) { Engine.RunFrame(); max = Mathf.Max(max, c.transform.localScale.z); min = Mathf.Min(min, c.transform.localScale.z); }
		Assert.InRange(max, 1.045f, 1.05f);
		Assert.InRange(min, 0.95f, 0.955f);
		Assert.Equal(new[] { "sonidoVidrio", "sonidoHombre", "sonidoVidrio" }, v.GetComponent<AudioSource>().oneShots.Select(a => a.name));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElArbolCaeAlGolpeDelTiranosaurioODeUnaExplosion()
	{
		Monte.Caza();
		var a = Monte.Con<efectoArbolSeVoltea>();
		var b = Monte.Con<efectoArbolSeVoltea>(new Vector3(20, 0, 0));
		// a turns right and b turns left, both toward one shared transform rotated -90 on z.
		a.voltearDerecha = b.voltearIzquierda = true;
		a.hastaDer = b.hastaIzqr = new GameObject("caido").transform;
		a.hastaDer.rotation = Quaternion.Euler(0, 0, -90);
		Monte.Bala(a, "tiranosaurio");
		// A tyrannosaur hit sets the camera's fall-sound flag and leaves a's own AudioSource
		// silent, while the explosion wave below plays caidaArbol on b's own source.
		Assert.True(manejadorSonidosCamara.huboCaidaArbol);
		Engine.RunSeconds(3);
		// Each tree is within 5 degrees of the target rotation three seconds after its hit.
		Assert.True(Quaternion.Angle(a.transform.rotation, a.hastaDer.rotation) < 5);
		Assert.Empty(a.GetComponent<AudioSource>().oneShots);
		Monte.Bala(b, "ondaExpansiva");
		Assert.Equal(new[] { "caidaArbol" }, b.GetComponent<AudioSource>().oneShots.Select(c => c.name));
		Engine.RunSeconds(3);
		Assert.True(Quaternion.Angle(b.transform.rotation, a.hastaDer.rotation) < 5);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaEscenaEspecialMuereASuTiempoOAlAvisoDeLaPresentacion()
	{
		Monte.Caza();
		var e = Monte.Con<animacionEscenaEspecial>();
		var m = Monte.Con<animacionEscenaEspecial>(new Vector3(20, 0, 0));
		m.soyEscena29 = true;
		// The ordinary scene triggers muere at 2 s with a shot, and a second blood follows half a
		// second later.
		Engine.RunSeconds(1.9f);
		Assert.Empty(e.anim.triggers);
		Assert.True(Escena.Hasta(() => e.anim.triggers.Contains("muere"), 0.2f));
		Assert.True(manejadorSonidosCamara.huboDisparo);
		Assert.Equal(1, Monte.Cuantos("sangre"));
		Engine.RunSeconds(0.5f);
		Assert.Equal(2, Monte.Cuantos("sangre"));
		Assert.Equal(new[] { "disparo", "gritoHombre" }, e.GetComponent<AudioSource>().oneShots.Select(c => c.name));
		// soyEscena29 waits for the static matarMensajero instead of its own timer, then dies with
		// only a scream and one blood.
		Assert.Empty(m.anim.triggers);
		animacionEscenaEspecial.matarMensajero = true; // the briefing's signal
		Engine.RunFrame();
		Assert.Equal(new[] { "muere" }, m.anim.triggers);
		Assert.Equal(3, Monte.Cuantos("sangre"));
		Assert.Equal(new[] { "gritoHombre" }, m.GetComponent<AudioSource>().oneShots.Select(c => c.name));
		Assert.Empty(Engine.errors);
	}
}
