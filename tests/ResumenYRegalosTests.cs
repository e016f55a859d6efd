/*
 * Exercises the hunt summary labels and resource notice, the daily gift manager, the timed chest
 * and the chest opening and delivery panels by driving frames on the test engine and reading
 * PlayerPrefs and object states. Each test starts a fresh scene, seeds PlayerPrefs where a
 * scenario needs it, then runs frames or seconds before asserting. Referenced objects are created
 * inactive, so any object found active was switched on by the code under test. Dates round-trip as
 * strings through Convert, which uses the current culture for both writing and reading.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ResumenYRegalosTests
{
	/// <summary>
	/// Returns an inactive object so a later activeSelf of true shows that the component under test
	/// turned it on.
	/// </summary>
	static GameObject Apagado(string nombre)
	{
		GameObject objeto = new GameObject(nombre);
		objeto.SetActive(false);
		return objeto;
	}

	/// <summary>
	/// Reads a date stored as a string, parsed with the same culture Dentro formats with.
	/// </summary>
	static DateTime Fecha(string clave) { return Convert.ToDateTime(PlayerPrefs.GetString(clave)); }

	/// <summary>
	/// Formats a time offset from now in hours, for example -50 for fifty hours ago, in the form
	/// the gift and chest keys are read back in.
	/// </summary>
	static string Dentro(double horas) { return Convert.ToString(DateTime.Now.AddHours(horas)); }

	[Fact]
	public void ElResumenEscribeLosValoresDelNivelYElAvisoMuestraLoGanadoYSeApaga()
	{
		Escena.Nueva();
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		PlayerPrefs.SetInt("bonusDeNivel", 140);
		PlayerPrefs.SetInt("recompensaDeNivel", 600);
		PlayerPrefs.SetInt("trofeosAdar", 3);
		PlayerPrefs.SetInt("diamantesAdar", 2);
		PlayerPrefs.SetInt("mostrarTrofeo", 1);
		PlayerPrefs.SetInt("mostrarDiamante", 1);
		string[] banderas = { "soyBonus", "soyRecompensa", "soyTrofeos", "soyDiamantes", "soyTotal" };
		// Builds one label per flag, each with a summary component that fills in only the value
		// its flag selects.
		Text[] etiquetas = banderas.Select(b =>
		{
			GameObject objeto = new GameObject(b);
			Text texto = objeto.AddComponent<Text>();
			// Strips the three-letter prefix, so "soyBonus" gives "bonus", which the expected text
			// shows is kept ahead of ": $ value".
			texto.text = b.Substring(3).ToLower();
			textos_huntSummary resumen = objeto.AddComponent<textos_huntSummary>();
			resumen.texto = texto;
			// Sets the public bool field whose name matches the flag through reflection, so each
			// component reports a single value.
			typeof(textos_huntSummary).GetField(b).SetValue(resumen, true);
			return texto;
		}).ToArray();
		indicadorGanoRecurso aviso = Arranque.Objeto<indicadorGanoRecurso>("indicadorGanoRecurso");
		aviso.imagenDinero = Apagado("dinero");
		aviso.imagenTrofeo = Apagado("trofeo");
		aviso.imagenDiamante = Apagado("diamante");
		Engine.RunFrame();

		// The total is 740, the 140 bonus plus the 600 reward; trophies and diamonds are not
		// added.
		Assert.Equal(new[] { "bonus: $ 140", "recompensa: $ 600", "trofeos: $ 3", "diamantes: $ 2", "total: $ 740" }, etiquetas.Select(t => t.text));
		Assert.True(aviso.imagenTrofeo.activeSelf && aviso.imagenDiamante.activeSelf);
		Assert.False(aviso.imagenDinero.activeSelf);
		// Both show flags must be cleared back to 0 once the notice has shown them.
		Assert.Equal(0, PlayerPrefs.GetInt("mostrarTrofeo") + PlayerPrefs.GetInt("mostrarDiamante"));
		// The notice must still be up at 1.8 seconds and gone within 0.3 seconds more.
		Engine.RunSeconds(1.8f);
		Assert.True(aviso.gameObject.activeSelf);
		Assert.True(Escena.Hasta(() => !aviso.gameObject.activeSelf, 0.3f));
		Assert.Empty(Engine.errors);
	}

	static maneja_RegalosDiarios Regalador()
	{
		maneja_RegalosDiarios regalos = Arranque.Objeto<maneja_RegalosDiarios>("REGALADORdiario");
		regalos.bloqueaBoton1 = Apagado("bloquea1");
		regalos.bloqueaBoton2 = Apagado("bloquea2");
		regalos.bloqueaBoton3 = Apagado("bloquea3");
		regalos.bloqueaBoton4 = Apagado("bloquea4");
		regalos.popUp = Apagado("popUp");
		regalos.popUpEspecial = Apagado("popUpEspecial");
		return regalos;
	}

	static string Desbloqueados(maneja_RegalosDiarios r)
	{
		// Lists the 1-based numbers of the buttons whose blocker is inactive; with only the second
		// blocker off the result is "2".
		return string.Concat(new[] { r.bloqueaBoton1, r.bloqueaBoton2, r.bloqueaBoton3, r.bloqueaBoton4 }.Select((b, i) => b.activeSelf ? "" : (i + 1).ToString()));
	}

	[Fact]
	public void LaPrimeraVezGuardaLasFechasYOfreceElPrimerRegaloQueSeCobraYEscapeCierra()
	{
		Escena.Nueva();
		maneja_RegalosDiarios regalos = Regalador();
		Engine.RunFrame();
		DateTime primero = Fecha("FechaPrimerAcceso2");
		Assert.InRange((DateTime.Now - primero).TotalMinutes, -1, 1);
		// Gifts 2, 3 and 4 must fall 24, 48 and 120 hours after the first access.
		Assert.Equal(new[] { 24.0, 48, 120 }, new[] { "regalo2fecha", "regalo3fecha", "regalo4fecha" }.Select(c => Math.Round((Fecha(c) - primero).TotalHours)));
		// The special gift date must be set seven days from now.
		Assert.InRange((Fecha("FechaParaRegaloEsp") - DateTime.Now).TotalDays, 6.99, 7.01);

		Assert.True(Escena.Hasta(() => regalos.popUp.activeSelf, 2.2f));
		Engine.RunFrame();
		// On a first visit only gift 1 is unlocked.
		Assert.Equal("1", Desbloqueados(regalos));
		Assert.True(popUps.popUpRegaloDiario);
		regalos.cobrarRegalo(1);
		// Claiming gift 1 pays 50 money and marks it claimed.
		Assert.Equal(50, PlayerPrefs.GetInt("dinero"));
		Assert.Equal("SI", PlayerPrefs.GetString("regalo1Cobrado"));

		// Escape must close the open daily popup.
		Input.PressKey(KeyCode.Escape);
		Engine.RunFrame();
		Assert.False(regalos.popUp.activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void UnRegaloSeOfreceSiLlegoSuFechaYSeCobroElAnterior()
	{
		Escena.Nueva();
		// First access fifty hours ago with gift 1 claimed and gift 2 due makes gift 2 the one to
		// offer.
		PlayerPrefs.SetString("FechaPrimerAcceso2", Dentro(-50));
		PlayerPrefs.SetString("FechaParaRegaloEsp", Dentro(24));
		PlayerPrefs.SetString("regalo1Cobrado", "SI");
		PlayerPrefs.SetString("regalo2fecha", Dentro(-1));
		PlayerPrefs.SetString("regalo3fecha", Dentro(1));
		PlayerPrefs.SetString("regalo4fecha", Dentro(-1));
		maneja_RegalosDiarios regalos = Regalador();
		Assert.True(Escena.Hasta(() => regalos.popUp.activeSelf, 2.2f));
		Engine.RunFrame();
		// Gift 4 is also past its date but stays locked, because gift 3 comes first.
		Assert.Equal("2", Desbloqueados(regalos));
		regalos.cobrarRegalo(2);
		// The expected result of claiming gift 2 is 150 money and one diamond.
		Assert.Equal(150, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal("SI", PlayerPrefs.GetString("regalo2Cobrado"));

		// Next launch: gift 3's date has not come, and gift 4 waits for gift 3 though its date has.
		maneja_RegalosDiarios.yaMostreUnaVez = false;
		// yaMostreUnaVez is static and outlives the destroyed manager, so it is reset beforehand
		// or the new manager would not check again.
		UnityEngine.Object.Destroy(regalos.gameObject);
		maneja_RegalosDiarios otra = Regalador();
		Engine.RunSeconds(2.5f);
		// With gift 3 not yet due, neither the daily nor the special popup may open.
		Assert.False(otra.popUp.activeSelf || otra.popUpEspecial.activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TrasMasDeSieteDiasSinVenirSeOfreceElRegaloEspecial()
	{
		Escena.Nueva();
		PlayerPrefs.SetString("FechaPrimerAcceso2", Dentro(-300));
		// All four gifts are claimed and their dates long past, so only the special gift can be
		// offered.
		foreach (int n in new[] { 1, 2, 3, 4 }) PlayerPrefs.SetString("regalo" + n + "Cobrado", "SI");
		foreach (int n in new[] { 2, 3, 4 }) PlayerPrefs.SetString("regalo" + n + "fecha", Dentro(-200));

		// A visit within the seven days only moves the date on.
		PlayerPrefs.SetString("FechaParaRegaloEsp", Dentro(24));
		maneja_RegalosDiarios regalos = Regalador();
		Engine.RunSeconds(2.5f);
		Assert.False(regalos.popUpEspecial.activeSelf);
		// A visit before the special date moves it to seven days from now.
		Assert.InRange((Fecha("FechaParaRegaloEsp") - DateTime.Now).TotalDays, 6.99, 7.01);

		// A special date in the past must open the special popup and not the daily one.
		PlayerPrefs.SetString("FechaParaRegaloEsp", Dentro(-1));
		maneja_RegalosDiarios.yaMostreUnaVez = false;
		UnityEngine.Object.Destroy(regalos.gameObject);
		regalos = Regalador();
		Assert.True(Escena.Hasta(() => regalos.popUpEspecial.activeSelf, 2.2f));
		Assert.False(regalos.popUp.activeSelf);
		// Gift number 5 is the special gift, expected to pay 1000 money and 10 diamonds.
		regalos.cobrarRegalo(5);
		Assert.Equal(1000, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(10, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal("SI", PlayerPrefs.GetString("regaloEspecialCobrado"));
		Input.PressKey(KeyCode.Escape);
		Engine.RunFrames(2);
		Assert.False(regalos.popUpEspecial.activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElCofreSeDesbloqueaAlLlegarSuHoraMuestraLoQueFaltaYAlPulsarloAbreElPanel()
	{
		Escena.Nueva();
		PlayerPrefs.SetString("fxSound", "SI");
		manejador_TIEMPOScofresBonific cofre = Arranque.Objeto<manejador_TIEMPOScofresBonific>("cofre");
		AudioSource audio = cofre.gameObject.AddComponent<AudioSource>();
		cofre.cadaHoras = 4;
		cofre.nombreDeObjeto = "cofre4hs";
		cofre.bloqueadorBotonCofre = Apagado("bloqueador");
		cofre.brilloFondo = Apagado("brillo");
		cofre.textoRegre = Apagado("textoRegre");
		cofre.regresivaTiempo = cofre.textoRegre.AddComponent<Text>();
		cofre.PanelCofre = Apagado("PanelCofre");
		cofre.manito = Apagado("manito");
		Engine.RunFrame();
		// With cadaHoras at 4, the next unlock is stored about four hours ahead under the object
		// name plus "ProxHabilitacion".
		Assert.Equal(4, Math.Round((Fecha("cofre4hsProxHabilitacion") - DateTime.Now).TotalHours));
		// The countdown shows the time left, so just under four hours reads "3:59:".
		Assert.StartsWith("3:59:", cofre.regresivaTiempo.text);
		Assert.True(cofre.bloqueadorBotonCofre.activeSelf && cofre.textoRegre.activeSelf);
		Assert.False(cofre.brilloFondo.activeSelf || cofre.manito.activeSelf || cofre.cofreHabilitado);

		// A time 0.01 hours (36 seconds) in the past must unlock the chest on the next frame.
		PlayerPrefs.SetString("cofre4hsProxHabilitacion", Dentro(-0.01));
		Engine.RunFrame();
		Assert.True(cofre.cofreHabilitado && cofre.brilloFondo.activeSelf && cofre.manito.activeSelf);
		Assert.False(cofre.bloqueadorBotonCofre.activeSelf || cofre.textoRegre.activeSelf);

		cofre.botonRegalarCofre();
		Assert.True(cofre.PanelCofre.activeSelf);
		Assert.False(cofre.manito.activeSelf);
		// Opening the chest counts one use and, with fxSound set to "SI", plays the chest sound
		// once.
		Assert.Equal(1, PlayerPrefs.GetInt("numCofre4hs"));
		Assert.Equal(new[] { cofre.sonidoCofre }, audio.oneShots);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaAperturaPagaTresRondasYLaEntregaAbreElCofreAntesDePagar()
	{
		Escena.Nueva();
		PlayerPrefs.SetString("fxSound", "SI");
		AnimacionCofreRegalos animacion = Arranque.Objeto<AnimacionCofreRegalos>("AnimacionCofreRegalos");
		// panelGeneral is the animation's own object, so closing it shows as the object going
		// inactive.
		animacion.panelGeneral = animacion.gameObject;
		foreach (string nombre in new[] { "panelEstado1", "panelEstado2", "brilloGigante", "dinero", "diamante", "trofeo", "rayito" })
			typeof(AnimacionCofreRegalos).GetField(nombre).SetValue(animacion, Apagado(nombre));
		Engine.RunFrame();
		animacion.PasarEstado2();
		Assert.True(animacion.panelEstado2.activeSelf && animacion.brilloGigante.activeSelf);
		Assert.False(animacion.panelEstado1.activeSelf);
		// The whole opening must finish within 4.5 seconds and leave the first state panel active
		// again.
		Assert.True(Escena.Hasta(() => !animacion.gameObject.activeSelf, 4.5f));
		Assert.True(animacion.panelEstado1.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("dinero") % 50);
		// Three rounds are paid, each 50 money, one diamond or one trophy; energy also rises to 3.
		Assert.Equal(3, PlayerPrefs.GetInt("dinero") / 50 + PlayerPrefs.GetInt("diamantes") + PlayerPrefs.GetInt("trofeos"));
		Assert.Equal(3, PlayerPrefs.GetInt("energia"));

		// Clearing PlayerPrefs lets the delivery check count only its own rewards; fxSound is set
		// again because it was cleared too.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetString("fxSound", "SI");
		entregaRegalosCofre entrega = Arranque.Marcadores(Apagado("panelEntregaCofre").AddComponent<entregaRegalosCofre>());
		// The panel is its own object, so the delivery closing it shows on gameObject.activeSelf.
		entrega.panelEntregaCofre = entrega.gameObject;
		entrega.panelEntregaCofre.SetActive(true);
		AudioSource audio = entrega.gameObject.AddComponent<AudioSource>();
		entrega.anim = entrega.gameObject.AddComponent<Animator>();
		entrega.dinero = Apagado("dinero");
		entrega.diamante = Apagado("diamante");
		entrega.trofeo = Apagado("trofeo");
		Engine.RunFrame();
		entrega.caseOpen();
		Assert.Equal(new[] { "abrirCofre" }, entrega.anim.triggers);
		Assert.Equal(new[] { entrega.cofreAbriendose }, audio.oneShots);
		Engine.RunSeconds(2.5f);
		// Nothing may be paid 2.5 seconds after opening, while the chest is still opening.
		Assert.Equal(0, PlayerPrefs.GetInt("dinero") + PlayerPrefs.GetInt("diamantes") + PlayerPrefs.GetInt("trofeos"));
		Assert.True(Escena.Hasta(() => !entrega.gameObject.activeSelf, 3f));
		// Delivery must end with three rewards and one switch sound for each.
		Assert.Equal(3, PlayerPrefs.GetInt("dinero") / 50 + PlayerPrefs.GetInt("diamantes") + PlayerPrefs.GetInt("trofeos"));
		Assert.Equal(3, audio.oneShots.Count(c => c == entrega.switchEntrega));
		Assert.Empty(Engine.errors);
	}
}
