/*
 * xUnit tests cover the IxviRo bridge and the classes that use it. They check that the bridge
 * survives scene loads as a single instance and that ad-closed callbacks reach pritezoAdListener's
 * static flags. They check how rewarded videos pay according to the tipoDeReward key, that the
 * coin and prompt callbacks deliver results, and that GPservicesManejador sends achievements and
 * scores. The remaining tests cover the GDPR settings button, cross-promotion ads (loading,
 * display, failed images and chained requests) and DemoInventory. The plugin is reached through
 * the Plugin alias: the tests set its fields (rewardedWatchedToEnd, consentAccepted,
 * crossPromotionAds, properties) before acting and read the calls it recorded afterwards. Many
 * results appear only after Engine.RunFrame.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlbeTix.IxviRo;
using AlbeTix.IxviRo.CrossPromotion;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Plugin = com.bridadex.IxviRo;

public class BridgeTests
{
	/// <summary>
	/// Called more than once in the same scene to check that only the first bridge is kept.
	/// </summary>
	static IxviRo Puente() { return Arranque.Objeto<IxviRo>("IxviRo"); }

	[Fact]
	public void ElPrimerIxviRoSobreviveALasEscenasConSuOyenteYLaCopiaSeDestruye()
	{
		Escena.Nueva();
		IxviRo primero = Puente();
		IxviRo copia = Puente();
		// Loading menu1 creates another IxviRo, which must also be removed in favour of the first.
		Engine.RegisterScene("menu1", () => Puente());
		Engine.RunFrame();
		// Compared with == rather than Assert.Null, because a destroyed component compares equal
		// to null while its reference is still held.
		Assert.True(copia == null);

		Application.LoadLevel("menu1");
		Engine.RunFrames(2);
		Assert.Equal("menu1", Application.loadedLevelName);
		Assert.True(primero != null);
		Assert.Same(primero, IxviRo.GetInstance());
		Assert.Single(Object.FindObjectsOfType<IxviRo>());

		// The one registered listener takes the load ad's close.
		primero.OnLoaded();
		Engine.RunFrame();
		Assert.True(pritezoAdListener.habPlay);
		Assert.Single(Debug.log, l => l.Contains("onAdLoadClosed"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosAnunciosCerradosLleganAlOyente()
	{
		Escena.Nueva();
		IxviRo puente = Puente();
		Engine.RunFrame();

		puente.OnWin();
		Engine.RunFrame();
		Assert.True(pritezoAdListener.habSalidaNivelWin);

		// With saliendoNivel at "SI", a lose close raises habSalidaNivelLose, leaves
		// habilitoRecarga off and clears saliendoNivel to an empty string.
		pritezoAdListener.saliendoNivel = "SI";
		puente.OnLose();
		Engine.RunFrame();
		Assert.True(pritezoAdListener.habSalidaNivelLose);
		Assert.False(pritezoAdListener.habilitoRecarga);
		Assert.Equal(string.Empty, pritezoAdListener.saliendoNivel);

		// The flag is reset first so the next assertion reflects only OnLose(true), which raises
		// habilitoRecarga instead.
		pritezoAdListener.habSalidaNivelLose = false;
		puente.OnLose(true);
		Engine.RunFrame();
		Assert.True(pritezoAdListener.habilitoRecarga);
		Assert.False(pritezoAdListener.habSalidaNivelLose);

		Assert.False(Application.quitRequested);
		// The quit request shows up only after a frame.
		puente.OnApplicationExit();
		Engine.RunFrame();
		Assert.True(Application.quitRequested);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElVideoVistoHastaElFinalPagaSuPremioUnaVezYElCortadoNoPaga()
	{
		Escena.Nueva();
		IxviRo puente = Puente();
		Engine.RunFrame();

		// Reward type 0 pays one diamond, and the key is deleted after payment, so the repeat
		// below pays nothing.
		PlayerPrefs.SetInt("tipoDeReward", 0);
		puente.ShowRewardedAd();
		Engine.RunFrame();
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.True(pritezoAdListener.pagoDiamante);
		Assert.False(PlayerPrefs.HasKey("tipoDeReward"));

		// With no pending reward a finished video pays nothing.
		puente.ShowRewardedAd();
		Engine.RunFrame();
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));

		// Type 1 pays 50 money. A video cut short pays nothing and keeps the key, so the next
		// complete viewing pays it while the diamonds stay at 1.
		PlayerPrefs.SetInt("tipoDeReward", 1);
		Plugin.rewardedWatchedToEnd = false;
		puente.ShowRewardedAd();
		Engine.RunFrame();
		Assert.Equal(0, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(1, PlayerPrefs.GetInt("tipoDeReward"));

		Plugin.rewardedWatchedToEnd = true;
		puente.ShowRewardedAd();
		Engine.RunFrame();
		Assert.Equal(50, PlayerPrefs.GetInt("dinero"));
		Assert.True(pritezoAdListener.pagoPlata);
		Assert.False(PlayerPrefs.HasKey("tipoDeReward"));
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void MonedasYPreguntaDevuelvenLaRespuestaDelPlugin()
	{
		Escena.Nueva();
		IxviRo puente = Puente();
		Engine.RunFrame();
		bool? monedas = null, pregunta = null;

		puente.GetCoinsPressed(r => monedas = r);
		puente.Prompt("Salir", "¿Seguro?", r => pregunta = r);
		// Both answers arrive only after a frame, not during the call.
		Assert.Null(monedas);
		Engine.RunFrame();
		Assert.True(monedas);
		Assert.True(pregunta);
		// The prompt passes its title and text along with the object name "IxviRo" and the method
		// "OnPromptResult", which is how the plugin's answer comes back.
		Assert.Equal(new object[] { "Salir", "¿Seguro?", "IxviRo", "OnPromptResult" }, Plugin.Calls("ShowMsgWithCB").Single().args);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosLogrosYMarcadoresLleganAlPluginYElTotalDePresasCrece()
	{
		Escena.Nueva();
		Puente();
		// Starting from 7 prey, the two increases give running totals of 10 and 12. Each total is
		// submitted as a score, while the hunter level 4 is submitted as given.
		PlayerPrefs.SetInt("cantidadTotalPresas", 7);

		GPservicesManejador.mateOtroCiervo();
		GPservicesManejador.mateOtroSniper();
		GPservicesManejador.sumoTrofeos(3);
		GPservicesManejador.sumoUnDiamante(2);
		GPservicesManejador.compreRusK50();
		GPservicesManejador.aumenteHunterLevelA(4);
		GPservicesManejador.aumenteCantPresasA(3);
		GPservicesManejador.aumenteCantPresasA(2);

		// Each helper sends its achievement ID with its increment, for example sumoTrofeos(3) →
		// TROFEOS(3). compreRusK50 instead unlocks a plain achievement.
		Assert.Equal(new[] { "ACHIEVEMENT_ID_PERSONA_OBJETIVO(1)", "ACHIEVEMENT_ID_SNIPERS_MUERTOS(1)", "ACHIEVEMENT_ID_TROFEOS(3)", "ACHIEVEMENT_ID_DIAMANTES(2)" },
			Plugin.Calls("UnlockIncrementalAchievement").Select(c => c.args[0] + "(" + c.args[1] + ")"));
		Assert.Equal("ACHIEVEMENT_ID_RUSK50", Plugin.Calls("UnlockAchievement").Single().args[0]);
		Assert.Equal(new[] { "LEADERBOARD_ID_SNIPER=4", "LEADERBOARD_ID_OBJETIVOS_ALCANZADOS=10", "LEADERBOARD_ID_OBJETIVOS_ALCANZADOS=12" },
			Plugin.Calls("SubmitScore").Select(c => c.args[0] + "=" + c.args[1]));
		Assert.Equal(12, PlayerPrefs.GetInt("cantidadTotalPresas"));
	}

	[Fact]
	public void ElBotonGDPRSoloSeVeConConsentimientoYEscapeOcultaElPanel()
	{
		Escena.Nueva();
		Puente();
		popUps menu = Arranque.Objeto<popUps>("popUps");
		menu.popUpSalir = new GameObject("popUpSalir");
		menu.popUpSettings = new GameObject("popUpSettings");
		menu.regaladorDiario = new GameObject("regaladorDiario");
		menu.GPDRbutton = new GameObject("GPDRbutton");
		// The button sits under the settings pop-up, so its own active state is what the tests
		// check.
		menu.GPDRbutton.transform.parent = menu.popUpSettings.transform;
		gdpr_consent panel = Arranque.Objeto<gdpr_consent>("gdpr_consent");
		Manager_botones botones = Arranque.Objeto<Manager_botones>("Manager_botones");
		Plugin.consentAccepted = true;
		Engine.RunFrame();
		Assert.False(menu.popUpSettings.activeSelf);

		botones.botonSetting();
		Engine.RunFrame();
		Assert.True(menu.popUpSettings.activeSelf);
		Assert.True(menu.GPDRbutton.activeSelf);

		// Revoking sends saveConsentAccepted(false) at once, and from the next frame the button is
		// hidden while the settings stay open.
		panel.revokeConsent();
		Assert.Equal(new object[] { false }, Plugin.Calls("saveConsentAccepted").Single().args);
		Engine.RunFrame();
		Assert.True(menu.popUpSettings.activeSelf);
		Assert.False(menu.GPDRbutton.activeSelf);

		Input.PressKey(KeyCode.Escape);
		Engine.RunFrame();
		Assert.False(panel.gameObject.activeSelf);
		Assert.Empty(Engine.errors);
	}

	/// <summary>
	/// Writes a one-byte file into the temp folder and returns its path, for use as an ad image
	/// location; the loaded texture takes the file name.
	/// </summary>
	static string Imagen(string nombre)
	{
		string ruta = Path.Combine(Path.GetTempPath(), nombre);
		File.WriteAllBytes(ruta, new byte[] { 1 });
		return ruta;
	}

	/// <summary>
	/// The view's adView starts inactive, so its becoming active marks that an ad was shown, with
	/// the image put into the RawImage.
	/// </summary>
	static CrossPromotionController Vista(out GameObject anuncio)
	{
		CrossPromotionController vista = Arranque.Objeto<CrossPromotionController>("CrossPromotion");
		anuncio = new GameObject("anuncio");
		anuncio.SetActive(false);
		vista.adView = anuncio;
		vista.adImage = anuncio.AddComponent<RawImage>();
		return vista;
	}

	[Fact]
	public void ElAnuncioCruzadoDelPluginSeMuestraAbreSuDestinoYSaleDeBurbuja()
	{
		Escena.Nueva();
		Puente();
		CrossPromotionManager manager = Arranque.Objeto<CrossPromotionManager>("CrossPromotionManager");
		Engine.RunFrame();
		Assert.False(manager.IsInitialized);

		// No line at Start: the plugin's ad server answer brings it later.
		Plugin.crossPromotionAds = "1#market://details?id=otro#" + Imagen("cp_otro.png");
		// Until this message reaches the IxviRo object the manager is not initialized. After it,
		// the manager is.
		Engine.SendMessageNextFrame("IxviRo", "onAdsServerRequestCompleted", null);
		Engine.RunFrame();
		Assert.True(manager.IsInitialized);

		CrossPromotionController vista = Vista(out GameObject anuncio);
		Assert.True(Escena.Hasta(() => anuncio.activeSelf, 1));
		Assert.Equal("cp_otro.png", vista.adImage.texture.name);
		// Showing an ad puts the manager in bubble mode, and touching and releasing the background
		// below ends it and hides the view.
		Assert.True(manager.isInBubbleMode);

		vista.OnAdTouch();
		Assert.Equal(new[] { "market://details?id=otro" }, Application.openedUrls);

		vista.OnBackgroundTouch();
		vista.OnBackgroundRelease();
		Assert.False(anuncio.activeSelf);
		Assert.False(manager.isInBubbleMode);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void UnaLineaRotaGuardaLosAnunciosPreviosYUnaImagenFallidaDaPasoALaSiguiente()
	{
		Escena.Nueva();
		// The third ad lacks its image: the two before it stay; the first one's image can't be downloaded.
		Plugin.crossPromotionAds = "3#market://a#http://sin.red/a.png#market://b#" + Imagen("cp_b.png") + "#market://c";
		Puente();
		CrossPromotionManager manager = Arranque.Objeto<CrossPromotionManager>("CrossPromotionManager");
		Engine.RunFrame();
		// IsInitialized stays false here, yet the view below still gets an ad.
		Assert.False(manager.IsInitialized);

		CrossPromotionController vista = Vista(out GameObject anuncio);
		Assert.True(Escena.Hasta(() => anuncio.activeSelf, 1));
		// The first ad's image cannot be fetched, so the second one is shown.
		Assert.Equal("cp_b.png", vista.adImage.texture.name);
		vista.OnAdTouch();
		Assert.Equal(new[] { "market://b" }, Application.openedUrls);

		// A second view starts the sequence again and gets the same ready ad.
		Vista(out GameObject otroAnuncio);
		Engine.RunFrame();
		Assert.True(otroAnuncio.activeSelf);

		// Leaving bubble mode hides every view at once.
		manager.ExitBubbleMode();
		Assert.False(anuncio.activeSelf);
		Assert.False(otroAnuncio.activeSelf);
		Assert.False(manager.isInBubbleMode);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LosAnunciosQueLleganTrasPedirlosOTrasDescargarLosDemasTambienSeDescargan()
	{
		Escena.Nueva();
		Puente();
		CrossPromotionManager manager = Arranque.Objeto<CrossPromotionManager>("CrossPromotionManager");
		// The view asks for an ad before the plugin has any.
		CrossPromotionController vista = Vista(out GameObject anuncio);
		Engine.RunFrame();

		Plugin.crossPromotionAds = "1#market://a#" + Imagen("cp_a.png");
		Engine.SendMessageNextFrame("IxviRo", "onAdsServerRequestCompleted", null);
		Assert.True(Escena.Hasta(() => anuncio.activeSelf, 1));
		Assert.Equal("cp_a.png", vista.adImage.texture.name);

		// Ads appended once every image is downloaded are downloaded too.
		CrossPromotionAd siguiente = null;
		// These ads are added after every earlier image was downloaded, and the request must still
		// be answered with the new ad.
		manager.SetAds("1#market://b#" + Imagen("cp_b.png"));
		manager.GetNextAd(ad => siguiente = ad);
		Assert.True(Escena.Hasta(() => siguiente != null, 1));
		Assert.Equal("market://b", siguiente.AppDestination);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void UnAnuncioPedidoDesdeLaRespuestaAlAnteriorTambienLlega()
	{
		Escena.Nueva();
		CrossPromotionManager manager = Arranque.Objeto<CrossPromotionManager>("CrossPromotionManager");
		manager.SetAds("2#market://a#" + Imagen("cp_a.png") + "#market://b#" + Imagen("cp_b.png"));
		List<string> vistos = new List<string>();
		// The second request is made from inside the first callback and must also be answered, in
		// order a then b.
		manager.GetNextAd(ad => { vistos.Add(ad.AppDestination); manager.GetNextAd(otro => vistos.Add(otro.AppDestination)); });

		Escena.Hasta(() => vistos.Count == 2, 1);
		Assert.Equal(new[] { "market://a", "market://b" }, vistos);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElInventarioDeDemostracionRegistraLaEntrega()
	{
		Escena.Nueva();
		var inventario = Arranque.Objeto<UnityEngine.Purchasing.DemoInventory>("DemoInventory");
		inventario.Fulfill("100.gold.coins");
		inventario.Fulfill("500.gems");
		// TakeLast(2) checks only the two newest log lines: the known product logs a message, and
		// an unknown ID logs its name in quotes.
		Assert.Equal(new[] { "You Got Money!", "Unrecognized productId \"500.gems\"" }, Debug.log.TakeLast(2));
	}
}
