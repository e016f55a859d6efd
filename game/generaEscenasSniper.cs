using UnityEngine;

public class generaEscenasSniper : MonoBehaviour {

	//los 4 fondos de batalla
	public GameObject escena1;
	public GameObject escena2;
	public GameObject escena3;
	public GameObject escena4;

	//numero escena a generar
	public int escenaNum;

	// Use this for initialization
	public virtual void Start () {

		// The counter rises each start and wraps 4 back to 1, so arenas rotate 1,2,3,4 across
		// sessions.
		PlayerPrefs.SetInt("snipVSsnip",PlayerPrefs.GetInt("snipVSsnip") + 1);
		
		// The first run reads 0 and becomes 1.
		if( PlayerPrefs.GetInt("snipVSsnip") >4)
		{
			PlayerPrefs.SetInt("snipVSsnip",1);
		}

		escenaNum= PlayerPrefs.GetInt("snipVSsnip");

		if( PlayerPrefs.GetInt("snipVSsnip") == 1)
			{
				//generamos k castillo
			escena1.SetActive(true);
			}

		if( PlayerPrefs.GetInt("snipVSsnip") == 2)
			{
				//generamos terreno de tiro
			escena2.SetActive(true);
			}

		if( PlayerPrefs.GetInt("snipVSsnip") == 3)
			{
				//generamos niving
			escena3.SetActive(true);
			}

		if( PlayerPrefs.GetInt("snipVSsnip") == 4)
			{
				//generamos hospital
			escena4.SetActive(true);
			}
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
