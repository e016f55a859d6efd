using System.Linq;
using UnityEngine;
using Xunit;

public class PantallaDeCargaTests
{
	[Fact]
	public void EnLaPrimeraVezEscribeLosValoresYLlegaAlMenuTrasElAnuncioDeCarga()
	{
		Escena.Nueva();
		Engine.RegisterScene("menu0", Arranque.EscenaDeCarga);
		Engine.LoadFirstScene("menu0");
		Engine.RunFrame();

		Assert.Equal("CALIFORNIA", PlayerPrefs.GetString("area"));
		Assert.Equal("menu1", PlayerPrefs.GetString("nivelACargar"));
		Assert.Equal("Beginner", PlayerPrefs.GetString("nivelHunter"));
		Assert.Equal("SI", PlayerPrefs.GetString("musica"));

		// The load ad is asked for once the bar is full; until it closes the screen stays.
		Assert.True(Escena.Hasta(() => com.bridadex.IxviRo.Calls("OnLoaded").Any()));
		Assert.Equal("menu0", Application.loadedLevelName);
		Assert.True(Escena.Hasta(() => Application.loadedLevelName == "menu1", 1));
		Assert.Single(com.bridadex.IxviRo.Calls("OnLoaded"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EnUnDispositivoEnEspanolLaPrimeraVezPoneElIdiomaEs()
	{
		Escena.Nueva();
		Application.systemLanguage = SystemLanguage.Spanish;
		Engine.RegisterScene("menu0", Arranque.EscenaDeCarga);
		Engine.LoadFirstScene("menu0");
		Engine.RunFrame();

		Assert.Equal("es", com.bridadex.IxviRo.Calls("Setapplicationlanguage").Single().args[0]);
	}
}
