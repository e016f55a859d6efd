using UnityEngine;

[System.Serializable]
public class caminoMapa : MonoBehaviour {

	public GameObject caminoPunteado1 ;
	public GameObject caminoPunteado2 ;
	public GameObject caminoPunteado3 ;
	public GameObject caminoPunteado4 ;
	public GameObject caminoPunteado5 ;
	public GameObject caminoPunteado6 ;
	public GameObject caminoPunteado7 ;
	public GameObject caminoPunteado8 ;
	public GameObject caminoPunteado9 ;
	public GameObject caminoPunteado10 ;
	public GameObject caminoPunteado11 ;
	public GameObject caminoPunteado12 ;
	public GameObject caminoPunteado13 ;
	public GameObject caminoPunteado14 ;
	public GameObject caminoPunteado15 ;
	public GameObject caminoPunteado16 ;
	public GameObject caminoPunteado17 ;
	public GameObject caminoPunteado18 ;
	public GameObject caminoPunteado19 ;
	public GameObject caminoPunteado20 ;
	public GameObject caminoActual ;
	public int nivelActual ;
	 public string camino;

	void Start() {
		nivelActual = PlayerPrefs.GetInt("nivel");
		// The paths "Cam" + level are this object's children and start inactive; transform.Find
		// sees inactive children, where GameObject.Find would not.
		caminoActual = transform.Find ("Cam" + nivelActual).gameObject;
		caminoActual.SetActive (true);
		camino = "Cam" + nivelActual;
	}

	/// <summary>
	/// Keeps nivelActual on the player's level as the map manager holds it; Start has already read
	/// the saved level itself.
	/// </summary>
	void Update() {
		nivelActual = manejadorEscenarioNiveles.nivelActualJugador;
	}
}
