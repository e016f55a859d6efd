using System.Globalization;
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

	[Fact]
	public void LaFechaDelUltimoAccesoSeLeeTrasCambiarElIdiomaDelDispositivo()
	{
		Escena.Nueva();
		CultureInfo antes = CultureInfo.CurrentCulture;
		try
		{
			// Saved on a Persian device, read the same day after switching it to English.
			CultureInfo.CurrentCulture = new CultureInfo("fa-IR");
			Arranque.Objeto<MANAGER_DATOS>("MANAGER_DATOS");
			Engine.RunFrame();
			CultureInfo.CurrentCulture = new CultureInfo("en-US");
			Arranque.Objeto<MANAGER_DATOS>("MANAGER_DATOS");
			Engine.RunFrame();
		}
		finally { CultureInfo.CurrentCulture = antes; }
		Assert.Empty(Engine.errors);
		Assert.False(MANAGER_DATOS.pagar_Recompensa_diria);

		// A date saved earlier in the device's own format still reads: two days ago pays.
		PlayerPrefs.SetString("FechaUltimoAcceso", System.Convert.ToString(System.DateTime.Now.AddDays(-2)));
		Arranque.Objeto<MANAGER_DATOS>("MANAGER_DATOS");
		Engine.RunFrame();
		Assert.True(MANAGER_DATOS.pagar_Recompensa_diria);
		Assert.Empty(Engine.errors);
	}
}
