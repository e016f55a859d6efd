/*
 * Rating popup with four panels, one of which is shown each frame according to the static string
 * popHab. The flow runs from the star panel, through accept, to either the rate panel or the
 * feedback panel; sending feedback then leads to the thanks panel. The star count lives in the
 * static numEstrellas, so every instance and any other script share it. Every closing path clears
 * manejadorEscenarioNiveles.hayUnPopUp and deactivates the object.
 */
using UnityEngine ;



[System.Serializable]
public class popUpRate : MonoBehaviour {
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

	/// <summary>
	/// Start runs only on the first enable, so reopening the deactivated popup keeps the last star
	/// count and panel.
	/// </summary>
	void Start () {
		numEstrellas = 0 ;
		// Set while open so other scripts can see a popup is up; each closing path below clears
		// it.
		manejadorEscenarioNiveles.hayUnPopUp = true;
		popHab = "popUpNumEstrellas";

	}
	void Update () {	



		// Instance copy of the static count, refreshed every frame.
		numEstrellasLoc =  numEstrellas;
		// Lights stars 1 to n, so 3 shows the first three; a value outside 0 to 5 matches no case
		// and leaves the stars as they were.
		switch (numEstrellas) {
		case 0 :
			estrella1.SetActive(false);
			estrella2.SetActive(false);
			estrella3.SetActive(false);
			estrella4.SetActive(false);
			estrella5.SetActive(false);
			break;
		case 1 :
			estrella1.SetActive(true);
			estrella2.SetActive(false);
			estrella3.SetActive(false);
			estrella4.SetActive(false);
			estrella5.SetActive(false);
			break;
		case 2 :
			estrella1.SetActive(true);
			estrella2.SetActive(true);
			estrella3.SetActive(false);
			estrella4.SetActive(false);
			estrella5.SetActive(false);
			break;
		case 3 :
			estrella1.SetActiveRecursively(true);
			estrella2.SetActiveRecursively(true);
			estrella3.SetActiveRecursively(true);
			estrella4.SetActiveRecursively(false);
			estrella5.SetActiveRecursively(false);
			break;
		case 4 :
			estrella1.SetActiveRecursively(true);
			estrella2.SetActiveRecursively(true);
			estrella3.SetActiveRecursively(true);
			estrella4.SetActiveRecursively(true);
			estrella5.SetActiveRecursively(false);
			break;
		case 5 :
			estrella1.SetActiveRecursively(true);
			estrella2.SetActiveRecursively(true);
			estrella3.SetActiveRecursively(true);
			estrella4.SetActiveRecursively(true);
			estrella5.SetActiveRecursively(true);
			break;
		}
		// Escape, which Unity also reports for the Android back button, closes the popup the same
		// way botonX does.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			manejadorSonidosCamara.huboSwich = true;
			manejadorEscenarioNiveles.hayUnPopUp = false;
			gameObject.SetActive (false);

		}

		// An unrecognised popHab matches no branch and leaves the panels as they are.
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

	
	public void botonAcceptEstrellas () {
		manejadorSonidosCamara.huboSwich = true;
		// 4 or 5 stars lead to the rate panel and 1 to 3 to the feedback panel; with 0 nothing
		// changes.
		if (numEstrellas > 3)
			popHab = "popUpRateUs";
		else if (numEstrellas > 0)
			popHab = "popUpSendFeedback";
		
	}

	public void botonSendFeed () {
		manejadorSonidosCamara.huboSwich = true;
		 // The thanks panel is shown only after the feedback call returns.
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
			// Marks the player as having rated, then opens URLmarket through the same service.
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
