/*
 * Runs the level briefing scene and checks which scene picture it shows, the reward and bonus it
 * writes to PlayerPrefs, how the dialogue boxes advance and which level it loads. Briefing saves
 * the level and creates menuMuestraPresa. It fills every public GameObject field with an inactive
 * object and every Text field with a new Text, and only then loads the scene. Activos reads back,
 * by field-name prefix, which of those objects the briefing switched on.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MuestraPresaTests
{
	// The briefing scene: the ad bridge and menuMuestraPresa with an inactive object for each scene, sign and
	// dialogue box and a text for each label.
	static menuMuestraPresa Briefing(int nivel)
	{
		Escena.Nueva();
		// The level to brief is taken from PlayerPrefs nivel.
		PlayerPrefs.SetInt("nivel", nivel);
		Arranque.Objeto<AlbeTix.IxviRo.IxviRo>("IxviRo");
		menuMuestraPresa briefing = Arranque.Objeto<menuMuestraPresa>("menuMuestraPresa");
		briefing.areaWidth = 1280;
		briefing.areaHeight = 800;
		foreach (FieldInfo campo in typeof(menuMuestraPresa).GetFields())
		{
			// Every object starts inactive, so Activos lists only what the briefing turns on.
			if (campo.FieldType == typeof(GameObject)) { GameObject objeto = new GameObject(campo.Name); objeto.SetActive(false); campo.SetValue(briefing, objeto); }
			if (campo.FieldType == typeof(Text)) campo.SetValue(briefing, new GameObject(campo.Name).AddComponent<Text>());
		}
		// Loading comes after every field is filled.
		Engine.LoadFirstScene("menuMuestraPresa");
		return briefing;
	}

	static string[] Activos(menuMuestraPresa briefing, string prefijo)
	{
		// Returns the names of GameObject fields that start with the prefix and whose object is
		// active: "escena" lists the scene pictures, "dialogo" the dialogue boxes.
		return typeof(menuMuestraPresa).GetFields().Where(c => c.FieldType == typeof(GameObject) && c.Name.StartsWith(prefijo)
			&& ((GameObject)c.GetValue(briefing)).activeSelf).Select(c => c.Name).ToArray();
	}

	[Fact]
	public void UnNivelMuestraSuEscenaEscribeSuPremioAvanzaElDialogoYVaALaCaceria()
	{
		menuMuestraPresa briefing = Briefing(2);
		Engine.RunFrame();
		Assert.Equal(new[] { "escena2" }, Activos(briefing, "escena"));
		// Level 2 writes a reward of 600 and a bonus of 0, fills dialogue 3 with its
		// level-specific key and counts 6 boxes.
		Assert.Equal(600, PlayerPrefs.GetInt("recompensaDeNivel"));
		Assert.Equal(0, PlayerPrefs.GetInt("bonusDeNivel"));
		Assert.Equal("dialogo3_level2", briefing.texto_dialog3.text);
		Assert.Equal(6, briefing.cantidadDeDialogos);

		// Q advances as the button does; each press shows one more box, and the last swaps in the play button.
		Input.PressKey(KeyCode.Q);
		Engine.RunFrame();
		Assert.Equal(new[] { "dialogo1" }, Activos(briefing, "dialogo"));
		// Box i shows after the i-th advance, counting the Q press; the play button appears only
		// with the sixth.
		for (int i = 2; i <= 6; i++)
		{
			Assert.False(briefing.botonPlay.activeSelf);
			briefing.avanzarEnElDialogo();
			Assert.Equal(i, Activos(briefing, "dialogo").Length);
		}
		Assert.True(briefing.botonPlay.activeSelf);
		Assert.False(briefing.botonAvanzar.activeSelf);

		// Go hunt writes 3 trophies and 2 diamonds to give for level 2, logs
		// Levels/Initialized/2/1 once, and loads LEVEL2 after more than 0.2 s but within 0.4 s.
		briefing.presionoGoHunt();
		Assert.Equal(3, PlayerPrefs.GetInt("trofeosAdar"));
		Assert.Equal(2, PlayerPrefs.GetInt("diamantesAdar"));
		Engine.RunSeconds(0.2f);
		Assert.Equal("menuMuestraPresa", Application.loadedLevelName);
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "LEVEL2", 0.2f));
		Assert.Single(com.bridadex.IxviRo.Calls("SaveEvent"), c => string.Join("/", c.args) == "Levels/Initialized/2/1");
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElNivel33MuestraSoloSuEscenaYSusTrofeos()
	{
		menuMuestraPresa briefing = Briefing(33);
		Engine.RunFrame();
		// Level 33 shows escena4_4 alone and gives 6 trophies and no diamonds.
		Assert.Equal(new[] { "escena4_4" }, Activos(briefing, "escena"));
		briefing.presionoGoHunt();
		Assert.Equal(6, PlayerPrefs.GetInt("trofeosAdar"));
		Assert.Equal(0, PlayerPrefs.GetInt("diamantesAdar"));
	}

	[Fact]
	public void UnaMisionEspecialTomaSuAreaMuestraTodoElDialogoYVaASuEscenaSniperContraSniper()
	{
		menuMuestraPresa briefing = Briefing(25);
		// The special-mission statics are set after Briefing but before the first frame. Area 15
		// then picks escenaEspecial1, a reward of 150 shown in textoDinero, and the name key
		// _area2, in place of level 25's values.
		MANAGER_DATOS.Mision_selec_EsEspecial = true;
		MANAGER_DATOS.nivEspArea = 15;
		Engine.RunFrame();
		Assert.Equal(new[] { "escenaEspecial1" }, Activos(briefing, "escena"));
		Assert.Equal(150, PlayerPrefs.GetInt("recompensaDeNivel"));
		Assert.Equal("150", briefing.textoDinero.text);
		Assert.Equal("_area2", briefing.nombreArea);

		// mostrarTodoElDialogo shows all six boxes and the play button in one call.
		briefing.mostrarTodoElDialogo();
		Assert.Equal(6, Activos(briefing, "dialogo").Length);
		Assert.True(briefing.botonPlay.activeSelf);

		briefing.presionoGoHunt();
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "NIVELsniperVSsniperAREA2", 0.4f));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ElBotonDeArmeriaCargaLaArmeria()
	{
		menuMuestraPresa briefing = Briefing(1);
		Engine.RunFrame();
		Assert.Equal(new[] { "escena1" }, Activos(briefing, "escena"));
		// The armory button loads armeria within one frame, with no delay.
		briefing.irArmeria();
		Engine.RunFrame();
		Assert.Equal("armeria", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}
}
