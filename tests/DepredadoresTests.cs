/*
 * Drives the bear, raptor and tyrannosaur predators through a hunt. Sniper hits lower their life
 * by the saved bullet value, a wounded one charges and costs the level, and a dead one is counted,
 * reported and harmless. Each test calls Monte.Caza and writes the chosen weapon and bullet value
 * to PlayerPrefs before the predator is built. It then runs engine time and checks state, prefs
 * and plugin calls. The bear and raptor tests go through dynamic, so one body serves both handler
 * types through members of the same name.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Plugin = com.bridadex.IxviRo;

public class DepredadoresTests
{
	[Theory]
	[InlineData(typeof(manejadorOso))]
	[InlineData(typeof(manejadorDinoRaptor))]
	public void HeridoCargaContraElJugadorYAlAlcanzarloPierdeElNivel(Type tipo)
	{
		Monte.Caza();
		PlayerPrefs.SetString("armaSeleccionada", "sniper");
		PlayerPrefs.SetInt("valorBalaSniper", 10);
		dynamic d = Monte.Con(tipo);
		// Set before any frame runs; with bullet value 10, one hit takes it from 30 to 20.
		d.cantidadVidaInicial = 30;
		Monte.Zona(d.jugador, new Vector3(0, 0, 20), "jugador");
		Engine.RunSeconds(1);
		// Unhurt, it has not moved toward the player standing 20 away on z after a second.
		Assert.Equal(0, d.transform.position.z);
		Monte.Bala(d);
		Assert.Equal("CORREatacar", d.estado);
		Assert.Equal(20, d.cantVida);
		Assert.NotNull(GameObject.Find("chispa"));
		// The charge becomes an attack within 4 s, but the level is lost only after a further wait
		// of up to 2.1 s.
		Assert.True(Escena.Hasta(() => d.estado == "ATACANDO", 4));
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.True(Escena.Hasta(() => vidasYpuntos.perdioNivel, 2.1f));
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(typeof(manejadorOso), "ACHIEVEMENT_ID_SNIPERS_MUERTOS", "battle_death1")]
	[InlineData(typeof(manejadorDinoRaptor), null, "Allosaurus_Die")]
	public void LasBalasSegunElArmaLoMatanYSeCuentaYReporta(Type tipo, string logro, string muerte)
	{
		Monte.Caza();
		PlayerPrefs.SetString("armaSeleccionada", "sniper");
		PlayerPrefs.SetInt("valorBalaSniper", 10);
		dynamic d = Monte.Con(tipo);
		d.cantidadVidaInicial = 20;
		// The raptor is flagged soyElGranDino; it alone is expected to make one UnlockAchievement
		// call.
		if (tipo == typeof(manejadorDinoRaptor)) d.soyElGranDino = true;
		Engine.RunFrame();
		Monte.Bala(d);
		// Two hits in the same frame count once: life 20 minus 10 leaves 10, not 0, and the hit
		// half a second later kills it.
		Monte.Bala(d);
		Assert.Equal(10, d.cantVida);
		Engine.RunSeconds(0.5f);
		Monte.Bala(d);
		Engine.RunSeconds(1);
		Assert.Equal("MUERE", d.estado);
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		// Exactly one incremental call is expected for either type; the raptor's carries a null
		// id.
		Assert.Equal(logro, Plugin.Calls("UnlockIncrementalAchievement").Single().args[0]);
		Assert.Equal(tipo == typeof(manejadorDinoRaptor) ? 1 : 0, Plugin.Calls("UnlockAchievement").Count());
		// The death clip is played on the bear's own object but on the raptor's dino object.
		Assert.Contains(muerte, ((GameObject)(tipo == typeof(manejadorOso) ? d.gameObject : d.dino)).GetComponent<Animation>().played);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(typeof(manejadorOso))]
	[InlineData(typeof(manejadorDinoRaptor))]
	public void MuertoNoAtacaAlJugadorQueLoTocaNiPierdeElNivel(Type tipo)
	{
		Monte.Caza();
		PlayerPrefs.SetString("armaSeleccionada", "sniper");
		PlayerPrefs.SetInt("valorBalaSniper", 10);
		dynamic d = Monte.Con(tipo);
		d.cantidadVidaInicial = 10;
		Engine.RunFrame();
		Monte.Bala(d);
		Assert.Equal("MUERE", d.estado);
		// The player is placed right on the corpse and left there for three seconds.
		Monte.Zona(d.jugador, d.transform.position, "jugador");
		Engine.RunSeconds(3);
		Assert.Equal("MUERE", d.estado);
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElTiranosaurioCargaMuerdeAbreElCanvasDeMuerteYPierdeOMuereABalazos()
	{
		Monte.Caza();
		PlayerPrefs.SetString("armaSeleccionada", "sniper");
		PlayerPrefs.SetInt("valorBalaSniper", 20);
		Monte.Marca("referenciaJugTrex", new Vector3(0, 0, 10));
		var t = Monte.Con<tiranosaurus>(new Vector3(0, 0, -50));
		t.cantVida = 30;
		Engine.RunSeconds(1);
		Monte.Bala(t);
		Monte.Bala(t);
		// Bullet value 20 against life 30: the second hit in the same frame is ignored, so 10
		// remains until the hit 0.2 s later.
		Assert.Equal(10, t.cantVida);
		Engine.RunSeconds(0.2f);
		Monte.Bala(t);
		Assert.Equal(t.MUERE, t.estado);
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		Assert.Contains("die", t.GetComponent<Animation>().played);
		// Death disables every box collider on it and on its children.
		Assert.All(t.GetComponentsInChildren<BoxCollider>(), c => Assert.False(c.enabled));
		// The player touching the dead one neither opens the death canvas nor loses the level.
		t.canvasMuereJugador.SetActive(false);
		Monte.Zona(new GameObject("jugador"), t.transform.position, "jugador");
		Engine.RunSeconds(2.5f);
		Assert.False(t.canvasMuereJugador.activeSelf || vidasYpuntos.perdioNivel);

		// A second, living tyrannosaur faces a player set 10 away: it is in ATACA after one frame
		// and biting within 3 s.
		var rex = Monte.Con<tiranosaurus>();
		rex.walkSpeed = 5; rex.cantVida = 30;
		rex.canvasMuereJugador.SetActive(false);
		Monte.Zona(new GameObject("jugador"), new Vector3(0, 0, 10), "jugador");
		Engine.RunFrame();
		Assert.Equal(rex.ATACA, rex.estado);
		Assert.True(Escena.Hasta(() => rex.estado == rex.MUERDE, 3));
		Assert.True(manejadorSonidosCamara.huboRugidoTrex && manejadorSonidosCamara.huboPasoDino);
		Engine.RunFrame();
		Assert.Equal("bite", rex.GetComponent<Animation>().playing);
		// The death canvas opens within 0.6 s of the bite, and the level is lost only up to 1.6 s
		// after that.
		Assert.True(Escena.Hasta(() => rex.canvasMuereJugador.activeSelf, 0.6f));
		Assert.False(vidasYpuntos.perdioNivel);
		Assert.True(Escena.Hasta(() => vidasYpuntos.perdioNivel, 1.6f));
		Assert.Empty(Engine.errors);
	}
}
