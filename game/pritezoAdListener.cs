/*
 * Turns ad-close events into static flags that other scripts poll, or into immediate actions.
 * Closing the loading ad enables play and closing the win ad enables leaving the level. The lose
 * ad enables leaving or reloading, depending on saliendoNivel. The exit ad quits the application.
 * A completed rewarded video pays diamonds or coins and raises a flag for the notice. The flags
 * are set here but never cleared in this file.
 */
using AlbeTix.IxviRo;
using UnityEngine;

public class pritezoAdListener:IBXListener
{
    public static bool habPlay;

    public static bool habBotones;

    public static bool habSalidaNivelWin;

    public static bool habilitoRecarga;

    public static bool habSalidaNivelLose;

    public static bool pagoDiamante;

    public static bool pagoPlata;

    public static bool realizoUnaCompra;

    /// <summary>
    /// Compared with "SI" and "NO" on lose close, and reset to empty when it was "SI".
    /// </summary>
    public static string saliendoNivel = string.Empty;

    public void onAdLoadClosed()
    {
        habPlay = true;
        Debug.Log(">>>> estoy en pritezoAdListener (   onAdLoadClosed()   ) >> ahora habilito el menu    :"+habPlay);
    }

    public void onAdWinClosed()
    {
        habSalidaNivelWin = true;
        Debug.Log(">>> estoy en pritezoAdListener (   onAdWinClosed()   )   habilito la salida en vidasYpuntos >> salir()");
    }

    public void onAdLoseClosed()
    {
        // Only "SI" enables leaving. Any other value, including empty or "NO", enables a reload.
        if (saliendoNivel == "SI")
        {
            saliendoNivel = string.Empty;

            habSalidaNivelLose = true;
            Debug.Log("estoy en pritezoAdListener (   onAdLoseClosed()   )   habilito la salida en vidasYpuntos habSalidaNivelLose=true");
        }
        else
        {
            habilitoRecarga = true;
            Debug.Log("estoy en pritezoAdListener (   onAdLoseClosed()   )  NO SALGO DE NIVEL >> habilitoRecarga de nivel");
        }

        // This repeats the reload for "NO". "SI" was already cleared above, so it never reaches
        // here.
        if (saliendoNivel == "NO")
        {
            habilitoRecarga = true;
            Debug.Log("estoy en pritezoAdListener (   onAdLoseClosed()   )  NO SALGO DE NIVEL >> habilitoRecarga de nivel");
        }

    }

    public void onAdExitClosed()
    {
        Debug.Log("estoy en pritezoAdListener (   onAdExitClosed()   ) entonces salgo del juego.. application.Quit()");
        Application.Quit();
    }

    public void onAdRewardedClosed(bool completedVideo)
	{
		// -1 marks no pending reward; a video closed early pays nothing and keeps the key.
		int tipoReward = PlayerPrefs.GetInt("tipoDeReward", -1);
		if(tipoReward != -1 && completedVideo)
		{
			switch(tipoReward)
			{
			case 0: // diamantes
				Debug.Log("entre en listener OnAdRewardedClosed (en pritezoAdListener) video cerró > regalo diamante Y habilito cartel que avisa que ya cobró");
			{
				// The amount is read from an IxviRo int property. For example, a saved 10 diamonds
				// and an amount of 1 leave 11.
				int diams = IxviRo.GetInstance().GetIntProperty("rewarded_ad_diamonds", 1);
				PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes")+diams);
				GPservicesManejador.sumoUnDiamante(diams);
				pagoDiamante = true;
				break;
			}
			case 1: // plata
				Debug.Log("entre en listener OnAdRewardedClosed (en pritezoAdListener) video cerró > regalo plata Y habilito cartel que avisa que ya cobró");
			{
				// Same pattern for coins, with 50 passed as the second argument.
				int plata = IxviRo.GetInstance().GetIntProperty("rewarded_ad_coins", 50);
				PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero")+plata);
				pagoPlata = true;
				break;
				}
			}
			// The key is deleted after any completed video with a stored type, including unknown
			// types, so one stored type pays at most once.
			PlayerPrefs.DeleteKey("tipoDeReward");
		}
	}

	public void onGPGLogin ()
	{
	}

	public void onGPGLogout ()
	{
	}
}
