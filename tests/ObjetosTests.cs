/*
 * Exercises the hunt objects: explosives, the bomb and its wires, falling objects, the target car,
 * advancing objects and the helicopter. Each test prepares a scene with Monte.Caza, places objects
 * with Monte.Con, hits them with Monte.Bala and counts spawned effects by name with Monte.Cuantos.
 * Results are read from shared statics such as vidasYpuntos.cantPresasAtrapadas and perdioNivel
 * and the manejadorSonidosCamara and scriptBomba flags. Time is stepped with RunFrame, RunSeconds
 * and Escena.Hasta. Hasta demands a condition within a time limit, so a RunSeconds followed by
 * Hasta pins an event between two times.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ObjetosTests
{
	static T ConDisparador<T>(Vector3 pos = default) where T : MonoBehaviour
	{
		T s = Monte.Con<T>(pos);
		// Making the CharacterController a trigger lets other colliders pass through it and report
		// trigger contacts instead of being blocked.
		s.GetComponent<CharacterController>().isTrigger = true;
		return s;
	}

	[Fact]
	public void ElExplosivoEstallaAlAcabarseSuVidaYLaOndaMataALaGenteYSumaPresas()
	{
		Monte.Caza();
		PlayerPrefs.SetString("fxSound", "SI");
		PlayerPrefs.SetString("armaSeleccionada", "carabina");
		// With the carabina selected and valorBalaCarabina at 10, each bullet takes 10 life: 20
		// becomes 10 after the first, with no wave, and 0 after the second, which blows it up.
		PlayerPrefs.SetInt("valorBalaCarabina", 10);
		var e = Monte.Con<objetosExplosivos>();
		e.cantVida = 20; e.sumarPresaAlExplotar = true; e.dejarIncendio = true;
		// The explosion's wave zone is scaled tenfold; the person at x = 3 is then expected to
		// die.
		Monte.Zona(e.explosion, new Vector3(0, 0, 1000), "ondaExpansiva").transform.localScale = Vector3.one * 10;
		var p = Monte.Con<manejador_persona>(new Vector3(3, 0, 0));
		p.numDispHastaEscape = 5;
		Engine.RunFrame();
		Monte.Bala(e);
		Assert.Equal(10, e.cantVida);
		Assert.Equal(0, Monte.Cuantos("explosionOndaExpansiva"));
		Monte.Bala(e);
		// Unity's overloaded equality makes a destroyed object compare equal to null.
		Assert.True(e == null);
		Assert.Equal(1, Monte.Cuantos("explosionOndaExpansiva"));
		// dejarIncendio leaves the after-explosion fire, not the lasting one.
		Assert.Equal(1, Monte.Cuantos("incendioDespExplosion"));
		Assert.Equal(0, Monte.Cuantos("incendioPerdura"));
		Assert.True(manejadorSonidosCamara.huboExplosion);
		Assert.Equal(p.muere, p.sub_estado);
		// Two prey are counted here, with sumarPresaAlExplotar set and one person killed.
		Assert.Equal(2, vidasYpuntos.cantPresasAtrapadas);
		Assert.Empty(Engine.errors);
	}

	/// <summary>
	/// Three parts: the body with a 3 s timer and the countdown text, the correct wire sharing the
	/// body's canvas, and a third wire with no flag, which the tests shoot as the wrong one.
	/// </summary>
	static scriptBomba[] Bomba()
	{
		Monte.Caza();
		var cuerpo = Monte.Con<scriptBomba>();
		cuerpo.noSoyCable = true; cuerpo.tiempoExplota = 3;
		cuerpo.tiempoBombaText = new GameObject("tiempo").AddComponent<UnityEngine.UI.Text>();
		var bueno = Monte.Con<scriptBomba>(new Vector3(10, 0, 0));
		bueno.soyCableCorrecto = true; bueno.canvasBomba = cuerpo.canvasBomba;
		return new[] { cuerpo, bueno, Monte.Con<scriptBomba>(new Vector3(20, 0, 0)) };
	}

	[Fact]
	public void LaBombaCuentaHaciaAtrasPitaYAlFinalEstallaYPierde()
	{
		scriptBomba[] b = Bomba();
		Engine.RunSeconds(1.5f);
		// At 1.5 s the text shows the 1.5 s left and two beeps have played; the explosion comes
		// within 1.6 s more, with the text stopping at "0.0".
		Assert.Equal("1.5", b[0].tiempoBombaText.text);
		Assert.Equal(2, b[0].GetComponent<AudioSource>().oneShots.Count(c => c.name == "beepBomba"));
		Assert.True(Escena.Hasta(() => Monte.Cuantos("explosion") == 1, 1.6f));
		Assert.Equal("0.0", b[0].tiempoBombaText.text);
		Assert.Equal(1, Monte.Cuantos("incendio"));
		// After the blast: one fire, the static destruirBomba raised, the body hidden the next
		// frame, and the level lost within 1.6 s.
		Assert.True(scriptBomba.destruirBomba);
		Engine.RunFrame();
		Assert.False(b[0].GetComponent<MeshRenderer>().enabled);
		Assert.True(Escena.Hasta(() => vidasYpuntos.perdioNivel, 1.6f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElCableCorrectoLaDesactivaYCuentaElIncorrectoLaHaceEstallar()
	{
		scriptBomba[] b = Bomba();
		Engine.RunFrame();
		// The correct wire sets the static desactivoBomba and hides the shared canvas.
		Monte.Bala(b[1]);
		Assert.True(scriptBomba.desactivoBomba);
		Assert.False(b[0].canvasBomba.activeSelf);
		// Once defused, more bullets on the right wire or another one change nothing.
		Monte.Bala(b[1]);
		Monte.Bala(b[2]);
		// The single spark and single prey come from the first shot only.
		Assert.Equal(1, Monte.Cuantos("chispa"));
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		int pitidos = b[0].GetComponent<AudioSource>().oneShots.Count;
		// After defusing, five seconds add no beep, no explosion and no loss.
		Engine.RunSeconds(5);
		Assert.Equal(pitidos, b[0].GetComponent<AudioSource>().oneShots.Count);
		Assert.Equal(0, Monte.Cuantos("explosion"));
		Assert.False(vidasYpuntos.perdioNivel);

		// A fresh bomb set; Bomba calls Monte.Caza again first.
		b = Bomba();
		Engine.RunFrame();
		// Shooting the wrong wire explodes at once, hides that wire within 0.3 s and the body on
		// the next frame, and loses the level within 1.5 s with no prey counted.
		Monte.Bala(b[2]);
		Assert.Equal(1, Monte.Cuantos("explosion"));
		Assert.True(manejadorSonidosCamara.huboExplosion);
		Assert.True(Escena.Hasta(() => !b[2].GetComponent<MeshRenderer>().enabled, 0.3f));
		Engine.RunFrame();
		Assert.False(b[0].GetComponent<MeshRenderer>().enabled);
		Assert.True(Escena.Hasta(() => vidasYpuntos.perdioNivel, 1.5f));
		Assert.Equal(0, vidasYpuntos.cantPresasAtrapadas);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ElObjetoContundenteCaeAlDispararleYPierdeSalvoQueAtrapeDos(bool conGenteDebajo)
	{
		Monte.Caza();
		var o = ConDisparador<objetoContundente>(new Vector3(0, 5, 0));
		o.tag = "objetoContundente";
		manejador_persona p = null;
		// With gravity and walking speed at zero, the person stays at the origin, under where the
		// object lands.
		if (conGenteDebajo) { p = Monte.Con<manejador_persona>(); p.numDispHastaEscape = 5; p.gravity = 0; p.walkSpeed = 0; }
		Engine.RunFrame();
		Monte.Bala(o);
		// A bullet only starts the fall trigger; the landing position is set by hand.
		Assert.Equal(new[] { "caer" }, o.GetComponent<Animator>().triggers);
		o.transform.position = new Vector3(0, 0.5f, 0); // where its fall animation takes it
		// Within 1.1 s of landing: the crash and crowd sounds in that order and one dust effect.
		// With a person below there are two blood effects and two prey, and no loss yet.
		Engine.RunSeconds(1.1f);
		Assert.Equal(new[] { "sonidoCrash", "genteGritando" }, o.GetComponent<AudioSource>().oneShots.Select(c => c.name));
		Assert.Equal(1, Monte.Cuantos("polvo"));
		Assert.Equal(conGenteDebajo ? 2 : 0, Monte.Cuantos("sangre"));
		Assert.Equal(conGenteDebajo ? 2 : 0, vidasYpuntos.cantPresasAtrapadas);
		Assert.False(vidasYpuntos.perdioNivel);
		Engine.RunSeconds(1.5f);
		// 1.5 s later the level is lost only when nothing was caught.
		Assert.Equal(!conGenteDebajo, vidasYpuntos.perdioNivel);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElExplosivoQueTocaUnaPresaEstallaUnaVezYHaceHuirATodos()
	{
		Monte.Caza();
		PlayerPrefs.SetString("fxSound", "SI");
		var e = ConDisparador<explotarJugador>();
		var p = Monte.Con<manejador_persona>(new Vector3(30, 0, 0));
		p.numDispHastaEscape = 3;
		var auto = Monte.Con<manejadorAutoObjetivo>(new Vector3(60, 0, 0));
		Engine.RunFrame();
		// A prey marker 5 units away does not set it off; moved onto the explosive, it blows up
		// once, with one smoke effect.
		GameObject presa = Monte.Marca("ciervo", new Vector3(0, 0, 5), "presa");
		Engine.RunFrame();
		Assert.Equal(0, Monte.Cuantos("explosion"));
		presa.transform.position = Vector3.zero;
		Engine.RunFrame();
		Assert.Equal(1, Monte.Cuantos("explosion"));
		Assert.Equal(1, Monte.Cuantos("humo"));
		Engine.RunFrame();
		// The next frame makes the person flee and sets the car's escapar.
		Assert.Equal(p.escapa, p.sub_estado);
		Assert.True(auto.escapar);
		Engine.RunSeconds(0.7f);
		// After 0.7 s the three sounds have played in this order.
		Assert.Equal(new[] { "sonidoExplo", "sonidoVidrioRoto", "sonidoGenteGrita" }, e.GetComponent<AudioSource>().oneShots.Select(c => c.name));
		// Moving the prey away and back does not set off a second explosion.
		presa.transform.position = new Vector3(0, 0, 5);
		Engine.RunFrame();
		presa.transform.position = Vector3.zero;
		Engine.RunFrame();
		Assert.Equal(1, Monte.Cuantos("explosion"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElAutoObjetivoDoblaHuyeAlDisparoYPierdeSiNoLoAlcanzaUnaExplosion()
	{
		Monte.Caza();
		var a = Monte.Con<manejadorAutoObjetivo>();
		a.velocidadAuto = 2;
		Monte.Marca("curva", new Vector3(0, 0, 4), "lugarDoblaAuto");
		Engine.RunSeconds(1);
		// At speed 2 it covers about 2 units in one second, hence z between 1.8 and 2.2.
		Assert.InRange(a.transform.position.z, 1.8f, 2.2f);
		// At the lugarDoblaAuto marker at z = 4 it turns toward punto2recorrido and speeds up to
		// 5.
		Assert.True(Escena.Hasta(() => a.proximoPunto == a.punto2recorrido, 1));
		Assert.Equal(5, a.velocidadAuto);
		disparadorJugador.ruidoDeDisparo = 1;
		Engine.RunFrame();
		// A shot noise sends it toward punto3Escapando, and the level is lost between 1.9 and 2.1
		// s later.
		Assert.Same(a.punto3Escapando, a.proximoPunto);
		Engine.RunSeconds(1.9f);
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.True(Escena.Hasta(() => vidasYpuntos.perdioNivel, 0.2f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void UnaExplosionDetieneAlAutoObjetivoLoIncendiaYCuentaLaPresa()
	{
		Monte.Caza();
		var a = Monte.Con<manejadorAutoObjetivo>();
		Engine.RunFrame();
		disparadorJugador.ruidoDeDisparo = 1;
		Engine.RunSeconds(1);
		Monte.Bala(a, "ondaExpansiva");
		Monte.Bala(a, "ondaExpansiva");
		// Two wave hits give a single car explosion and a single fire, and the car then stays put.
		Assert.Equal(1, Monte.Cuantos("explosionAuto"));
		Assert.Equal(1, Monte.Cuantos("incendioAuto"));
		Vector3 donde = a.transform.position;
		Engine.RunSeconds(4.8f);
		Assert.Equal(donde, a.transform.position);
		Assert.False(vidasYpuntos.perdioNivel);
		// No loss in 4.8 s. A burning man appears within 0.3 s more and sets the scream flag, and
		// the prey is counted up to 3.1 s after that, with the level still not lost.
		Assert.True(Escena.Hasta(() => Monte.Cuantos("hombre incendiado") == 1, 0.3f));
		Assert.True(manejadorSonidosCamara.huboGritoHombre);
		Assert.Equal(0, vidasYpuntos.cantPresasAtrapadas);
		Assert.True(Escena.Hasta(() => vidasYpuntos.cantPresasAtrapadas == 1, 3.1f));
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElObjetoQueAvanzaSeDetieneAnteUnaPersonaYElAutoInocenteSeIncendiaYPierde()
	{
		Monte.Caza();
		var v = ConDisparador<avanzaObjeto>();
		v.velocidad = 5;
		GameObject persona = Monte.Marca("persona", new Vector3(0, 0, -8), "persona");
		Engine.RunSeconds(1);
		// It moves toward negative z; a persona marker at z = -8 makes it stop short within two
		// seconds and hold still.
		Assert.True(v.transform.position.z < -1);
		Assert.True(Escena.Hasta(() => v.detener, 1));
		Vector3 donde = v.transform.position;
		Engine.RunSeconds(1);
		Assert.Equal(donde, v.transform.position);
		// Moving the person away lets it drive on.
		persona.transform.position = new Vector3(50, 0, 0);
		Engine.RunSeconds(0.5f);
		Assert.False(v.detener);
		Assert.True(v.transform.position.z < donde.z);

		var auto = ConDisparador<avanzaObjeto>(new Vector3(30, 0, 0));
		// An innocent car hit twice by the wave stops and burns once; the level is lost between
		// 2.8 and 3.1 s later.
		auto.soyAutoInocent = true; auto.velocidad = 1;
		Engine.RunFrame();
		Monte.Bala(auto, "ondaExpansiva");
		Monte.Bala(auto, "ondaExpansiva");
		Assert.True(auto.detener);
		Assert.Equal(1, Monte.Cuantos("incendioAuto"));
		Engine.RunSeconds(2.8f);
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.True(Escena.Hasta(() => vidasYpuntos.perdioNivel, 0.3f));
		// A destructorDeAutos hit removes the car.
		Monte.Bala(auto, "destructorDeAutos");
		Assert.True(auto == null);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElHelicopteroDespegaConLasPresasDadasYPierdeSiNoSeGanaATiempo()
	{
		Monte.Caza();
		var h = Monte.Con<helicopteroAnimado>();
		h.muertHastDespegue = 2;
		vidasYpuntos.cantPresasAtrapadas = 1;
		Engine.RunSeconds(1);
		// The takeoff waits until cantPresasAtrapadas reaches muertHastDespegue: at 1 of 2 the
		// animator stays off, and at 2 it starts.
		Assert.False(h.anim.enabled);
		vidasYpuntos.cantPresasAtrapadas = 2;
		Engine.RunFrame();
		Assert.True(h.anim.enabled);
		// After takeoff, the level is lost between 5.8 and 6.1 s later.
		Engine.RunSeconds(5.8f);
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.True(Escena.Hasta(() => vidasYpuntos.perdioNivel, 0.3f));
		Assert.Empty(Engine.errors);
	}
}
