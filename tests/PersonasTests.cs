/*
 * Drives the hunt's people (targets, the older manejador_presona, innocents and enemy soldiers)
 * and reads their sub_estado, animator values and the static flags of vidasYpuntos,
 * disparadorJugador and manejadorSonidosCamara. Shots reach a script in two ways. Monte.Bala drops
 * a tagged trigger on the body for a frame. The noise of shooting is the static
 * disparadorJugador.ruidoDeDisparo, which each person compares with its own numDispHastaEscape.
 * Each test starts with Monte.Caza, which sets a 100 s clock, so the level is not lost to time
 * unless a test sets tiempoHastaPerder to 0.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Plugin = com.bridadex.IxviRo;

public class PersonasTests
{
	[Fact]
	public void ElObjetivoRecorreSuCaminoEsperaYHuyeTrasSusDisparosOAlAcabarseElTiempo()
	{
		Monte.Caza();
		var p = Monte.Con<manejador_persona>();
		// The target flees once ruidoDeDisparo reaches 2, and it waits 1 s at punto1.
		p.numDispHastaEscape = 2; p.esperaEnPunto1 = 1;
		Monte.Zona(p.punto1, new Vector3(0, 0, 3), "zonaDeEspera");
		Engine.RunSeconds(1);
		// After 1 s the target is about 1 unit along, walking at 1 unit a second with animator
		// velocidad 1.
		Assert.InRange(p.transform.position.z, 0.8f, 1.2f);
		Assert.Equal(1, p.anim.GetFloat("velocidad"));
		Assert.True(Escena.Hasta(() => p.sub_estado == p.espera, 1));
		// While it waits, proximoPunto already points at punto2, and walking resumes within 1.1 s.
		Assert.Same(p.punto2, p.proximoPunto);
		Assert.True(Escena.Hasta(() => p.sub_estado == p.camina, 1.1f));

		// The player's shots add to the noise; at the person's count it runs for its escape points.
		disparadorJugador.ruidoDeDisparo = 1;
		// A noise of 1 is under the count of 2 and changes nothing. At 2 the target switches to
		// escapa, raises huboEscape, heads for puntoEscape1 and runs at velocidad 2.
		Engine.RunFrame();
		Assert.Equal(p.camina, p.sub_estado);
		disparadorJugador.ruidoDeDisparo = 2;
		Engine.RunFrame();
		Assert.Equal(p.escapa, p.sub_estado);
		Assert.True(manejadorSonidosCamara.huboEscape);
		Assert.Same(p.puntoEscape1, p.proximoPunto);
		Assert.Equal(2, p.anim.GetFloat("velocidad"));
		// Each escape point is moved onto the body as a puntoRotaEscape trigger. Reaching the
		// first one advances proximoPunto to the second, and a zonaEscape trigger loses the level.
		Monte.Zona(p.puntoEscape1, p.transform.position, "puntoRotaEscape");
		Engine.RunFrame();
		Assert.Same(p.puntoEscape2, p.proximoPunto);
		Monte.Zona(new GameObject("zonaEscape"), p.transform.position, "zonaEscape");
		Engine.RunFrame();
		Assert.True(vidasYpuntos.perdioNivel);

		// With the clock at zero the target flees, unless it is the briefing's (anularVidasYpuntos).
		var r = Monte.Con<manejador_persona>(new Vector3(60, 0, 0));
		// ruidoDeDisparo is still 2 from above, so a count of 9 keeps noise from starting a flight
		// here and leaves only the clock. At zero, r flees while q, with anularVidasYpuntos set,
		// keeps walking.
		var q = Monte.Con<manejador_persona>(new Vector3(30, 0, 0));
		r.numDispHastaEscape = q.numDispHastaEscape = 9; q.anularVidasYpuntos = true;
		Engine.RunFrame();
		vidasYpuntos.tiempoHastaPerder = 0;
		Engine.RunFrame();
		Assert.Equal(r.escapa, r.sub_estado);
		Assert.Equal(q.camina, q.sub_estado);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaPausaGlobalDetieneALasPersonasYAlQuitarseVuelvenACaminar()
	{
		Monte.Caza();
		var p = Monte.Con<manejador_persona>();
		var i = Monte.Con<manejador_personaInocente>(new Vector3(30, 0, 0));
		p.numDispHastaEscape = i.numDispHastaEscape = 5;
		Engine.RunFrame();
		// Both statics are set together. Over the next second neither person moves and both
		// animators stay off.
		manejador_persona.pausarPersonaje = bala.congelarPersonas = true;
		Engine.RunFrame();
		Vector3 donde = p.transform.position, dondeI = i.transform.position;
		Engine.RunSeconds(1);
		Assert.Equal(donde, p.transform.position);
		Assert.Equal(dondeI, i.transform.position);
		Assert.False(p.anim.enabled || i.anim.enabled);

		manejador_persona.pausarPersonaje = bala.congelarPersonas = false;
		// Clearing both turns the animators back on, and each person covers 0.8 to 1.2 units in
		// the next second, its pace from before the pause.
		Engine.RunSeconds(1);
		Assert.True(p.anim.enabled && i.anim.enabled);
		Assert.InRange(p.transform.position.z - donde.z, 0.8f, 1.2f);
		Assert.InRange(i.transform.position.z - dondeI.z, 0.8f, 1.2f);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElObjetivoMuereABalazoExplosionUObjetoContundenteYCuentaComoAtrapado()
	{
		Monte.Caza();
		var p = new manejador_persona[5];
		// Five targets 20 units apart; p[2] gets perderAlExplotar and p[4] gets noMorirDeBala.
		for (int i = 0; i < 5; i++) { p[i] = Monte.Con<manejador_persona>(new Vector3(20 * i, 0, 0)); p[i].numDispHastaEscape = 5; }
		p[2].perderAlExplotar = true;
		p[4].noMorirDeBala = true;
		Engine.RunFrame();
		// Two bullets on p[0] still give one catch, one muere trigger and one achievement call
		// with ACHIEVEMENT_ID_PERSONA_OBJETIVO. Its velocidad drops to 0 and every child hit
		// collider is switched off.
		Monte.Bala(p[0]);
		Monte.Bala(p[0]);
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		Assert.Equal(new[] { "muere" }, p[0].anim.triggers);
		Assert.Equal(0, p[0].anim.GetFloat("velocidad"));
		Assert.All(p[0].GetComponentsInChildren<BoxCollider>(), c => Assert.False(c.enabled));
		Assert.Equal("ACHIEVEMENT_ID_PERSONA_OBJETIVO", Plugin.Calls("UnlockIncrementalAchievement").Single().args[0]);

		Monte.Bala(p[1], "ondaExpansiva");
		Assert.Equal(2, vidasYpuntos.cantPresasAtrapadas);
		// A blast is the indirect death that a person who must not die of a bullet is caught by.
		Monte.Bala(p[4], "ondaExpansiva");
		Assert.Equal(3, vidasYpuntos.cantPresasAtrapadas);
		Engine.RunSeconds(1.6f);
		Assert.False(vidasYpuntos.perdioNivel);
		Monte.Bala(p[2], "ondaExpansiva");
		Assert.Equal(3, vidasYpuntos.cantPresasAtrapadas);
		Monte.Bala(p[3], "objetoContundente");
		Assert.Equal(5, vidasYpuntos.cantPresasAtrapadas);
		// The dead are not counted again, nor do they flee on the shots' noise.
		Monte.Bala(p[3], "objetoContundente");
		// Hits on bodies already dead leave the count at 5.
		Monte.Bala(p[3]);
		Monte.Bala(p[0], "objetoContundente");
		Assert.Equal(5, vidasYpuntos.cantPresasAtrapadas);
		// A noise of 5 reaches every count, but the dead p[3] stays in muere. Every target is dead
		// by now, so the loss that comes within 1.5 s is not caused by a flight.
		disparadorJugador.ruidoDeDisparo = 5;
		Engine.RunFrame();
		Assert.Equal(p[3].muere, p[3].sub_estado);
		Assert.True(manejadorSonidosCamara.huboGritoMujer);
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.True(Escena.Hasta(() => vidasYpuntos.perdioNivel, 1.5f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaPresonaAntiguaHuyePorSusPuntosYMuereDeUnBalazo()
	{
		Monte.Caza();
		// manejador_presona walks at about 2 units a second with velocidad 2. A single bullet
		// kills it, after which it fires the muere trigger once and stays where it fell.
		var p = Monte.Con<manejador_presona>();
		Monte.Zona(p.punto1, new Vector3(0, 0, 5), "zonaDeEspera");
		Engine.RunSeconds(1);
		Assert.InRange(p.transform.position.z, 1.8f, 2.2f);
		Assert.Equal(2, p.GetComponent<Animator>().GetFloat("velocidad"));
		Assert.True(Escena.Hasta(() => p.proximoPunto == p.punto2, 2));
		Monte.Bala(p);
		Assert.Equal(new[] { "muere" }, p.GetComponent<Animator>().triggers);
		Assert.Equal(0, p.GetComponent<Animator>().GetFloat("velocidad"));
		Vector3 donde = p.transform.position;
		Engine.RunSeconds(1);
		Assert.Equal(donde, p.transform.position);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(typeof(manejador_personaInocente), 2f)]
	[InlineData(typeof(manejadorTipitosPedorros), 1.5f)]
	[InlineData(typeof(animacionesPedorros), 1.5f)]
	[InlineData(typeof(SniperBueno), 1.5f)]
	public void DispararleAUnInocenteMuestraElCartelYPierdeElNivel(Type tipo, float demora)
	{
		Monte.Caza();
		// Only manejador_personaInocente is given numDispHastaEscape here. One bullet sets the
		// innocent sign, the kill flag and the hidden camera buttons together. The loss comes
		// between demora minus 0.2 s and demora plus 0.1 s: 2 s for the innocent, 1.5 s for the
		// others.
		dynamic p = Monte.Con(tipo);
		if (tipo == typeof(manejador_personaInocente)) p.numDispHastaEscape = 5;
		Engine.RunFrame();
		Monte.Bala(p);
		Assert.True(vidasYpuntos.habCartelInocente && vidasYpuntos.matoUnInocente && BOTONERACAMARA.ocultarBotonera);
		Engine.RunSeconds(demora - 0.2f);
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.True(Escena.Hasta(() => vidasYpuntos.perdioNivel, 0.3f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElInocenteQueMuereOHuyeMientrasEsperaNoVuelveACaminar()
	{
		Monte.Caza();
		var m = Monte.Con<manejador_personaInocente>();
		var h = Monte.Con<manejador_personaInocente>(new Vector3(30, 0, 0));
		// Two innocents wait at their own zonaDeEsperaInoc triggers. m is shot and the noise
		// reaches 5; 1.5 s later m is still muere and h still escapa, and neither goes back to
		// camina.
		m.numDispHastaEscape = h.numDispHastaEscape = 5; m.esperaEnPunto1 = h.esperaEnPunto1 = 1;
		Monte.Zona(m.punto1, new Vector3(0, 0, 2), "zonaDeEsperaInoc");
		Monte.Zona(h.punto1, new Vector3(30, 0, 2), "zonaDeEsperaInoc");
		Assert.True(Escena.Hasta(() => m.sub_estado == m.espera && h.sub_estado == h.espera, 2));
		Monte.Bala(m);
		disparadorJugador.ruidoDeDisparo = 5;
		Engine.RunSeconds(1.5f);
		Assert.Equal(m.muere, m.sub_estado);
		Assert.Equal(h.escapa, h.sub_estado);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElSoldadoEnemigoApuntaDisparaDeVerdadTrasSuTiempoYMuereABalazos()
	{
		Monte.Caza();
		var s = Monte.Con<manejador_soldadoEnemigo>();
		// Before 0.9 s there is no spark. By 1.1 s the soldier has fired the disparar trigger, and
		// by 1.5 s one chispa and one ruidoDisparo sound appear. The first balaEnemigo comes only
		// later, within the following 3 s.
		s.tiempoHastaDetecJug = 1; s.tiempoHastDispCertero = 2;
		Engine.RunSeconds(0.9f);
		Assert.Equal(0, Monte.Cuantos("chispa"));
		Assert.True(Escena.Hasta(() => s.anim.triggers.Contains("disparar"), 0.2f));
		Assert.True(Escena.Hasta(() => Monte.Cuantos("chispa") == 1, 0.4f));
		Assert.Equal(new[] { "ruidoDisparo" }, s.GetComponent<AudioSource>().oneShots.Select(c => c.name));
		Assert.Equal(0, Monte.Cuantos("balaEnemigo"));
		Assert.True(Escena.Hasta(() => Monte.Cuantos("balaEnemigo") == 1, 3));
		Monte.Bala(s);
		// Two bullets count one kill and one ACHIEVEMENT_ID_SNIPERS_MUERTOS call, and murio is
		// fired exactly once.
		Monte.Bala(s);
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		Assert.Equal("ACHIEVEMENT_ID_SNIPERS_MUERTOS", Plugin.Calls("UnlockIncrementalAchievement").Single().args[0]);
		Assert.Equal("murio", s.anim.triggers.Last());
		Assert.Single(s.anim.triggers, "murio");

		// The walking soldier runs to its firing point, fires once a second and, after its time, true shots.
		var c = Monte.Con<manejadorSoldadoEnemigoCamina>(new Vector3(50, 0, 0));
		// The walking soldier's state is set by hand: its Animator, activo, running, one firing
		// pass, speed 4 and true shots after 1.5 s. Its first point sits 10 units ahead as
		// puntoEmpiezaDisparar.
		c.anim = c.GetComponent<Animator>();
		c.estado = c.activo; c.sub_estado = c.corre; c.hacerDisparo = true; c.unaVez = true;
		c.corrreAvelocidad = 4; c.tiempoHastaDispCertero = 1.5f;
		c.proximoPunto = Monte.Zona(c.punto1, new Vector3(50, 0, 10), "puntoEmpiezaDisparar");
		Assert.True(Escena.Hasta(() => c.sub_estado == c.dispara, 3));
		// One chispazo appears on the first firing frame and a second 1.2 s later, by which time
		// one balaEnemigo exists; the next appears within another 1.2 s.
		Engine.RunFrame();
		Assert.Equal(1, Monte.Cuantos("chispazo"));
		Engine.RunSeconds(1.2f);
		Assert.Equal(2, Monte.Cuantos("chispazo"));
		Assert.Equal(1, Monte.Cuantos("balaEnemigo"));
		Assert.True(Escena.Hasta(() => Monte.Cuantos("balaEnemigo") == 2, 1.2f));
		Monte.Bala(c);
		Monte.Bala(c);
		Assert.Equal(2, vidasYpuntos.cantPresasAtrapadas);
		Assert.Equal("muere", c.anim.triggers.Last());
		Assert.Single(c.anim.triggers, "muere");
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElSoldadoEnemigoMuertoEnElAmagoNoDispara()
	{
		Monte.Caza();
		var s = Monte.Con<manejador_soldadoEnemigo>();
		// The soldier dies after the disparar trigger but before firing. Even with disparoCertero
		// set, it makes no spark, no enemy bullet and no sound.
		s.tiempoHastaDetecJug = 0.5f; s.disparoCertero = true;
		Engine.RunFrame();
		Assert.True(Escena.Hasta(() => s.anim.triggers.Contains("disparar"), 0.6f));
		Monte.Bala(s);
		Engine.RunSeconds(1.5f);
		Assert.Equal(0, Monte.Cuantos("chispa"));
		Assert.Equal(0, Monte.Cuantos("balaEnemigo"));
		Assert.Empty(s.GetComponent<AudioSource>().oneShots);
		Assert.Empty(Engine.errors);
	}
}
