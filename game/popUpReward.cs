using UnityEngine ;



[System.Serializable]
public class popUpReward : MonoBehaviour {


	public bool cobroDiamante;
	public bool cobroDinero;
	// OnEnable, not Start, so the flag is raised each time the closed popup is shown again.
	void OnEnable () {
		manejadorEscenarioNiveles.hayUnPopUp = true;

	}
	void Update () {	


		if (Input.GetKeyDown (KeyCode.Escape)) {
			manejadorSonidosCamara.huboSwich = true;
			manejadorEscenarioNiveles.hayUnPopUp = false;
			gameObject.SetActive (false);

		}



	}

	public void apretaronXbutton () {
		manejadorSonidosCamara.huboSwich = true;
		manejadorEscenarioNiveles.hayUnPopUp = false;
		gameObject.SetActive (false);

	}


	public void apretoVideoXplata () {
		manejadorSonidosCamara.huboCargaArma = true;


		Debug.Log("toque VIDEO X PLATA IxviRo.GetInstance().ShowRewardedAd() (linea555 menu1) ");
		// Written before the ad starts so whatever handles the finished video knows which reward
		// to give.
		PlayerPrefs.SetInt("tipoDeReward",1);//tipo 0 es diamante tipo 1 es plata
		AlbeTix.IxviRo.IxviRo.GetInstance().ShowRewardedAd();

		// The popup closes as soon as the ad is requested; it does not wait for the video to
		// finish.
		manejadorEscenarioNiveles.hayUnPopUp = false;
		gameObject.SetActive (false);

	}


	public void apretoVideoXdiamante () {
		// The diamond and its achievement count are paid by the ad listener once the video is
		// watched to the end.
		manejadorSonidosCamara.huboCargaArma = true;
		Debug.Log("toque VIDEO X DIAMANTE IxviRo.GetInstance().ShowRewardedAd() (linea555 menu1) ");
		PlayerPrefs.SetInt("tipoDeReward",0);//tipo 0 es diamante tipo 1 es plata
		AlbeTix.IxviRo.IxviRo.GetInstance().ShowRewardedAd();

		manejadorEscenarioNiveles.hayUnPopUp = false;
		gameObject.SetActive (false);

	}

}
