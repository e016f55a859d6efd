/*
 * xUnit tests drive the armory screen (menuArmeria) together with the store pop-up
 * (manejadorSTOREiap), the reward offer (popUpReward), the menu weapon display (muestraArmaMenues)
 * and the background scaler (escaladorArmeria). Each test builds its objects with Arranque.Objeto
 * and fills public GameObject fields by reflection. It then calls the screen's button methods
 * directly and advances time with Engine.RunFrame, RunFrames or RunSeconds, because several
 * effects land only a frame later. Results are read from PlayerPrefs, from the active state of
 * GameObjects and from the calls recorded on com.bridadex.IxviRo. Every test ends by asserting
 * that Engine.errors is empty.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ArmeriaTests
{
	// The armory scene: the ad bridge, the store pop-up and menuArmeria with a blank object for each model and button.
	static menuArmeria Armeria(out manejadorSTOREiap tienda)
	{
		Escena.Nueva();
		// The bridge object exists before menuArmeria. The tests then read what the armory
		// reported, such as SaveScreen, SaveEvent and UnlockAchievement, from
		// com.bridadex.IxviRo.Calls.
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		tienda = Arranque.Objeto<manejadorSTOREiap>("manejadorSTOREiap");
		tienda.popUpStore = new GameObject("popUpStore");
		tienda.panelStore = new GameObject("panelStore");
		tienda.panelVideo = new GameObject("panelVideo");
		// The pop-up starts hidden, so a later assertion that it is active proves that comprarArma
		// or siHayVideoRecompMostrarCartel opened it.
		tienda.popUpStore.SetActive(false);
		menuArmeria armeria = Arranque.Objeto<menuArmeria>("menuArmeria");
		// Every public GameObject field of menuArmeria, whether a weapon model, a button,
		// tildeCanvas or explosion, gets its own object named after the field. The first test
		// relies on these field names to tell the model fields apart.
		foreach (FieldInfo campo in typeof(menuArmeria).GetFields())
			if (campo.FieldType == typeof(GameObject)) campo.SetValue(armeria, new GameObject(campo.Name));
		Engine.LoadFirstScene("armeria");
		return armeria;
	}

	/// <summary>
	/// The Text starts out holding the key itself, so a label the armory never writes keeps
	/// showing, for example, "name". The flag named by bandera is a bool field of textos_armory set
	/// to true by reflection, and it selects which weapon datum the label shows.
	/// </summary>
	static Text Etiqueta(string clave, string bandera)
	{
		GameObject objeto = new GameObject(clave);
		Text texto = objeto.AddComponent<Text>();
		texto.text = clave;
		textos_armory etiqueta = objeto.AddComponent<textos_armory>();
		etiqueta.texto = texto;
		typeof(textos_armory).GetField(bandera).SetValue(etiqueta, true);
		return texto;
	}

	static string[] Eventos(string accion)
	{
		// Only SaveEvent calls whose second argument equals accion are kept, and each is formatted
		// as first and third argument joined by a slash. A purchase of the rifle therefore reads
		// "Weapon/rifle".
		return com.bridadex.IxviRo.Calls("SaveEvent").Where(c => (string)c.args[1] == accion).Select(c => c.args[0] + "/" + c.args[2]).ToArray();
	}

	[Fact]
	public void LasFlechasRecorrenLasDoceArmasDandoLaVueltaYLasEtiquetasMuestranSusDatos()
	{
		menuArmeria armeria = Armeria(out _);
		Text nombre = Etiqueta("name", "soyNombreArma"), precio = Etiqueta("price", "soyCostoArma");
		Text poder = Etiqueta("power", "soyPower"), estabilidad = Etiqueta("stability", "soyStability");
		Text velocidad = Etiqueta("speed", "soySpeed"), zoom = Etiqueta("zoom", "soyZoom");
		Engine.RunSeconds(0.3f);

		// The first visit grants and equips the first weapon.
		Assert.Equal("SI", PlayerPrefs.GetString("sniper"));
		Assert.Equal("sniper", PlayerPrefs.GetString("armaSeleccionada"));
		// Single with a predicate requires exactly one recorded SaveScreen call whose first
		// argument is "Armory".
		Assert.Single(com.bridadex.IxviRo.Calls("SaveScreen"), c => (string)c.args[0] == "Armory");
		Assert.Equal(new[] { "  PATRIOT  LX 40", "1920", "power: 35", "stability: 40", "speed: 3 s", "zoom: 30" },
			new[] { nombre.text, precio.text, poder.text, estabilidad.text, velocidad.text, zoom.text });
		Assert.True(armeria.sniper.activeSelf && armeria.botonUse.activeSelf && armeria.tildeCanvas.activeSelf);
		Assert.False(armeria.botonBuy.activeSelf);

		// The buttons and the tick follow a frame after the wrap.
		armeria.flechaIzquierda();
		Engine.RunFrames(2);
		// The left arrow from weapon 1 wraps round to 12, the last weapon, whose labels read RUS
		// K50 at 7900.
		Assert.Equal(12, armeria.armaNumero);
		Assert.Equal(new[] { "RUS K50", "7900", "power: 98" }, new[] { nombre.text, precio.text, poder.text });
		Assert.True(armeria.rifleModerno1.activeSelf && armeria.botonBuy.activeSelf);
		Assert.False(armeria.sniper.activeSelf || armeria.botonUse.activeSelf || armeria.tildeCanvas.activeSelf);

		var vistas = new System.Collections.Generic.List<string>();
		// Twelve right presses starting from 12 visit 1, 2, … 12. The loop therefore ends where it
		// began, with vistas[0] being weapon 1 and the last entry weapon 12.
		for (int i = 0; i < 12; i++)
		{
			armeria.flechaDerecha();
			Engine.RunFrame();
			vistas.Add(nombre.text + precio.text);
			// The filter leaves only the weapon model fields, dropping explosion, every boton*
			// field and tildeCanvas. Exactly one model must be active after each step.
			Assert.Single(typeof(menuArmeria).GetFields().Where(c => c.FieldType == typeof(GameObject) && c.Name != "explosion"
				&& !c.Name.StartsWith("boton") && c.Name != "tildeCanvas"), c => ((GameObject)c.GetValue(armeria)).activeSelf);
		}
		// All twelve name and price pairs differ, so no two weapons share labels.
		Assert.Equal(12, vistas.Distinct().Count());
		Assert.Equal(12, armeria.armaNumero);
		Assert.Equal("RUS K507900", vistas.Last());
		Assert.Equal("  PATRIOT  LX 401920", vistas[0]);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ComprarConDineroMarcaLaArmaCobraInformaYDaElLogroYSinDineroAbreLaTienda()
	{
		menuArmeria armeria = Armeria(out manejadorSTOREiap tienda);
		PlayerPrefs.SetInt("dinero", 8000);
		Engine.RunFrame();
		// Two right presses from weapon 1 land on weapon 3, the rifle, which costs 3600.
		armeria.flechaDerecha(); armeria.flechaDerecha();
		Engine.RunFrame();

		armeria.comprarArma();
		Assert.Equal("SI", PlayerPrefs.GetString("rifleComprado"));
		Assert.Equal(8000 - 3600, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(new[] { "Weapon/rifle" }, Eventos("Purchased"));
		Assert.Single(com.bridadex.IxviRo.Calls("UnlockAchievement"), c => (string)c.args[0] == "ACHIEVEMENT_ID_LITTLE_JACK");
		Engine.RunFrame();
		Assert.True(armeria.botonUse.activeSelf);
		Assert.False(armeria.botonBuy.activeSelf);

		// A weapon owned already is not charged nor reported again (its achievement is unlocked again, as written).
		armeria.comprarArma();
		Assert.Equal(4400, PlayerPrefs.GetInt("dinero"));
		Assert.Single(Eventos("Purchased"));
		// The count is 2 because buying an owned weapon again still unlocks its achievement, even
		// though no charge or event is recorded.
		Assert.Equal(2, com.bridadex.IxviRo.Calls("UnlockAchievement").Count());

		// Weapon 6 has no achievement.
		for (int i = 0; i < 3; i++) armeria.flechaDerecha();
		Engine.RunFrame();
		armeria.comprarArma();
		// Three more presses go from 3 to 6, sniper2. It costs 4200, taking the money from 4400 to
		// 200.
		Assert.Equal("SI", PlayerPrefs.GetString("sniper2"));
		Assert.Equal(200, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(2, Eventos("Purchased").Length);
		Assert.Equal(2, com.bridadex.IxviRo.Calls("UnlockAchievement").Count());

		// Not enough money: nothing bought, and with no rewarded video offered the store opens on its store panel.
		armeria.flechaDerecha();
		Engine.RunFrame();
		armeria.comprarArma();
		Engine.RunFrame();
		Assert.NotEqual("SI", PlayerPrefs.GetString("sniper3"));
		Assert.Equal(200, PlayerPrefs.GetInt("dinero"));
		// rewarded_ad_available is never set in this test, so the store shows its store panel
		// rather than the video panel.
		Assert.True(tienda.popUpStore.activeSelf && tienda.panelStore.activeSelf);
		Assert.False(tienda.panelVideo.activeSelf);

		// Escape waits while the store is open, and leaves once it is closed.
		Input.PressKey(KeyCode.Escape);
		// A full second with the store open does not leave the armory.
		Engine.RunSeconds(1);
		Assert.Equal("armeria", Application.loadedLevelName);
		tienda.cerrarPopUpStore();
		Input.PressKey(KeyCode.Escape);
		Engine.RunFrame();
		Assert.Equal("SALIENDO", armeria.estado);
		// Escena.Hasta must report the level change to muestraEscenario within the 0.5 it is
		// given.
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "muestraEscenario", 0.5f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaOfertaDeAnuncioAbreElVideoSiPuedeVerseYElPagoDelVideoLlegaPorElOyente()
	{
		menuArmeria armeria = Armeria(out manejadorSTOREiap tienda);
		// With a rewarded ad reported as available, the same offer opens the video panel instead.
		com.bridadex.IxviRo.properties["rewarded_ad_available"] = 1;
		Engine.RunFrame();
		armeria.siHayVideoRecompMostrarCartel();
		Engine.RunFrame();
		Assert.True(tienda.popUpStore.activeSelf && tienda.panelVideo.activeSelf);
		Assert.False(tienda.panelStore.activeSelf);

		popUpReward oferta = Arranque.Objeto<popUpReward>("popUpReward");
		Engine.RunFrame();
		oferta.apretoVideoXplata();
		Engine.RunFrame();
		// The money reward pays 50. pagoPlata is false afterwards, which shows the armory consumed
		// the listener's flag and raised cobroDinero and its banner timer.
		Assert.Equal(50, PlayerPrefs.GetInt("dinero"));
		Assert.True(armeria.cobroDinero && armeria.tiempoCartelRecompensa > 0.9f);
		Assert.False(pritezoAdListener.pagoPlata);

		// The offer object is reactivated before the second press.
		oferta.gameObject.SetActive(true);
		oferta.apretoVideoXdiamante();
		Engine.RunFrame();
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.True(armeria.cobroDiamante);
		Assert.False(armeria.cobroDinero || pritezoAdListener.pagoDiamante);
		// The diamond payment clears cobroDinero and pagoDiamante, and the tipoDeReward key is
		// deleted once paid.
		Assert.False(PlayerPrefs.HasKey("tipoDeReward"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void UsarEquipaLaArmaYVaAlMapaTrasCuatroDecimas()
	{
		menuArmeria armeria = Armeria(out _);
		PlayerPrefs.SetString("carabinaComprada", "SI");
		Engine.RunFrame();
		// One right press from weapon 1 reaches weapon 2, the carabina, which was marked as bought
		// above.
		armeria.flechaDerecha();
		Engine.RunFrame();
		armeria.apreto_boton_use();
		Assert.Equal("carabina", PlayerPrefs.GetString("armaSeleccionada"));
		Assert.Equal(new[] { "Weapon/carabina" }, Eventos("Equipped"));
		Engine.RunFrame();
		Assert.True(armeria.tildeCanvas.activeSelf);
		// After 0.3 s the level is still the armory, and it must change within 0.15 more, so the
		// delay lies between those bounds.
		Engine.RunSeconds(0.3f);
		Assert.Equal("armeria", Application.loadedLevelName);
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "muestraEscenario", 0.15f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LaMejoraSumaDiezAlDanioYUnNivelHastaTresPorSuPrecio()
	{
		menuArmeria armeria = Armeria(out _);
		PlayerPrefs.SetInt("dinero", 3000);
		Engine.RunFrame();
		armeria.flechaDerecha();
		Engine.RunFrame();
		// Four presses on the carabina: only three take effect. Each adds 10 to the bullet value
		// (0 → 30) and one level up to 3, and each costs 800, so 3000 − 2400 = 600 remains. Each
		// upgrade leaves one "boom" object.
		for (int i = 0; i < 4; i++) armeria.mejoradorArma();
		Assert.Equal(30, PlayerPrefs.GetInt("valorBalaCarabina"));
		Assert.Equal(3, PlayerPrefs.GetInt("nivelArmaCarabina"));
		Assert.Equal(3000 - 3 * 800, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(3, Object.FindObjectsOfType<Transform>().Count(t => t.name == "boom"));

		// Without the price nothing changes; weapons past the third have no upgrade.
		armeria.flechaDerecha();
		Engine.RunFrame();
		armeria.mejoradorArma();
		// The rifle upgrade costs more than the 600 left, so its level stays 0 and
		// manejadorSonidosCamara.bloqueado is raised.
		Assert.Equal(0, PlayerPrefs.GetInt("nivelArmaRifle"));
		Assert.True(manejadorSonidosCamara.bloqueado);
		PlayerPrefs.SetInt("dinero", 9000);
		// Weapon 4 has no upgrade, so even with 9000 the money is unchanged.
		armeria.flechaDerecha();
		Engine.RunFrame();
		armeria.mejoradorArma();
		Assert.Equal(9000, PlayerPrefs.GetInt("dinero"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EscapeNoSaleSinArmaSeleccionadaYLaXSale()
	{
		menuArmeria armeria = Armeria(out _);
		// With sniper already owned, the first-visit grant seen in the first test does not equip
		// anything, so armaSeleccionada stays unset and Escape only shows the notice.
		PlayerPrefs.SetString("sniper", "SI");
		Engine.RunFrame();
		Input.PressKey(KeyCode.Escape);
		Engine.RunSeconds(1);
		Assert.True(armeria.mostrarCartel);
		Assert.Equal("armeria", Application.loadedLevelName);
		Assert.Equal("MENUvisible", armeria.estado);

		armeria.tocoBoton_X();
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "muestraEscenario", 0.5f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElMenuMuestraElArmaSeleccionadaYLaArmeriaUsaElFondoCuatroTercios()
	{
		Escena.Nueva();
		PlayerPrefs.SetString("armaSeleccionada", "carabina");
		muestraArmaMenues muestra = Arranque.Objeto<muestraArmaMenues>("muestraArmaMenues");
		// DeclaredOnly limits the fields to those declared by muestraArmaMenues itself, which are
		// taken to be one model per weapon.
		FieldInfo[] modelos = typeof(muestraArmaMenues).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
		foreach (FieldInfo campo in modelos) campo.SetValue(muestra, new GameObject(campo.Name));
		escaladorArmeria ancha = Arranque.Objeto<escaladorArmeria>("ancha");
		ancha.fondoArmaNormal = new GameObject("normal");
		ancha.fondoArmaResol43 = new GameObject("43");
		ancha.fondoArmaResol43.SetActive(false);
		Engine.RunFrame();
		Assert.Equal(new[] { "carabina" }, modelos.Where(c => ((GameObject)c.GetValue(muestra)).activeSelf).Select(c => c.Name));
		Assert.True(ancha.fondoArmaNormal.activeSelf);
		// At the default screen size the normal background stays and the scale is left at one.
		Assert.Equal(Vector3.one, ancha.transform.localScale);

		// 1024 × 768 is a 4:3 screen.
		Screen.width = 1024;
		Screen.height = 768;
		escaladorArmeria cuatroTercios = Arranque.Objeto<escaladorArmeria>("cuatroTercios");
		// Both scalers share the same background objects, so the assertions read through ancha's
		// fields what cuatroTercios did.
		cuatroTercios.fondoArmaNormal = ancha.fondoArmaNormal;
		cuatroTercios.fondoArmaResol43 = ancha.fondoArmaResol43;
		Engine.RunFrame();
		Assert.False(ancha.fondoArmaNormal.activeSelf);
		Assert.True(ancha.fondoArmaResol43.activeSelf);
		// The last argument is a precision of 3 decimal places.
		Assert.Equal(0.15f, cuatroTercios.transform.localScale.x, 3);
		Assert.Empty(Engine.errors);
	}
}
