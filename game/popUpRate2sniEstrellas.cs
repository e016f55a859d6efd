/*
 * Same popup flow as popUpRate, but it opens straight on the feedback panel and draws no stars.
 * Its statics are separate from popUpRate's, so the two popups don't share a star count or panel.
 * Escape and every button close it by clearing manejadorEscenarioNiveles.hayUnPopUp and
 * deactivating the object.
 */
using UnityEngine ;



[System.Serializable]
public class popUpRate2sniEstrellas : MonoBehaviour {
	public GameObject popNumEstrellas ;
	public GameObject popSendFeedback ;
	public GameObject popTanks ;
	public GameObject rateUS ;
	public GameObject estrella1 ;
	public GameObject estrella2 ;
	public GameObject estrella3 ;
	public GameObject estrella4 ;
	public GameObject estrella5 ;

	public string URLmarket;

	[System.NonSerialized] 
	public static int numEstrellas ;
	public int numEstrellasLoc;

	[System.NonSerialized] 
	public static string popHab ;

	void Start () {
		numEstrellas = 0 ;
		manejadorEscenarioNiveles.hayUnPopUp = true;
		// The star panel shows only if popHab is set to it elsewhere; no shown code in this class
		// does so.
		popHab = "popUpSendFeedback";

	}
	void Update () {	
		if (Input.GetKeyDown (KeyCode.Escape)) {
			manejadorSonidosCamara.huboSwich = true;
			manejadorEscenarioNiveles.hayUnPopUp = false;
			gameObject.SetActive (false);

		}

		if (popHab == "popUpNumEstrellas") {
			popNumEstrellas.SetActive (true);
			popSendFeedback.SetActive (false);
			popTanks.SetActive (false);
			rateUS.SetActive (false);
		}
		if (popHab == "popUpSendFeedback") {
			popNumEstrellas.SetActive (false);
			popSendFeedback.SetActive (true);
			popTanks.SetActive (false);
			rateUS.SetActive (false);
		}
		if (popHab == "popUpTanks") {
			popNumEstrellas.SetActive (false);
			popSendFeedback.SetActive (false);
			popTanks.SetActive (true);
			rateUS.SetActive (false);
		}
		if (popHab == "popUpRateUs") {
			popNumEstrellas.SetActive (false);
			popSendFeedback.SetActive (false);
			popTanks.SetActive (false);
			rateUS.SetActive (true);
		}


	}

	public void botonEstrella (int soyNumero) {
		manejadorSonidosCamara.huboSwich = true;
		numEstrellas = soyNumero;
	}

	/// <summary>
	/// With 4 or 5 stars this leads to the rate panel, with 1 to 3 to the feedback panel, and with
	/// 0 nothing changes.
	/// </summary>
	public void botonAcceptEstrellas () {
		manejadorSonidosCamara.huboSwich = true;
		if (numEstrellas > 3)
			popHab = "popUpRateUs";
		else if (numEstrellas > 0)
			popHab = "popUpSendFeedback";

	}

	public void botonSendFeed () {
		manejadorSonidosCamara.huboSwich = true;
		// Once the feedback is sent, the popup moves on to the thanks panel.
		AlbeTix.IxviRo.IxviRo.GetInstance().SendFeedback();
		popHab = "popUpTanks";

	}

	public void botonX () {
		manejadorSonidosCamara.huboSwich = true;
		manejadorEscenarioNiveles.hayUnPopUp = false;
		gameObject.SetActive (false);
	}

	public void botonRateNow () {
		manejadorSonidosCamara.huboSwich = true;
		manejadorEscenarioNiveles.hayUnPopUp = false;
		// Marks the player as having rated before opening URLmarket.
		AlbeTix.IxviRo.IxviRo.GetInstance().HasRated();

		AlbeTix.IxviRo.IxviRo.GetInstance().Rate(URLmarket);	
		gameObject.SetActive (false);
	}

	public void botonRateLater () {//del popUp RATE US
		manejadorSonidosCamara.huboSwich = true;
		manejadorEscenarioNiveles.hayUnPopUp = false;
		gameObject.SetActive (false);
	}

	public void botonOK_tanks () {//del popUp TANKS
		manejadorEscenarioNiveles.hayUnPopUp = false;
		manejadorSonidosCamara.huboSwich = true;
		gameObject.SetActive (false);
	}

}
