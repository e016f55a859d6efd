using UnityEngine;
using System.Collections;

public class explotarJugador : MonoBehaviour {

	public GameObject explosion;
	public bool unaVez;


	public AudioClip sonidoExplo;
	public AudioClip sonidoGenteGrita;
	public AudioClip sonidoVidrioRoto;

	public GameObject humo;

	// Use this for initialization
	public virtual void Start () {

		// unaVez ensures the explosion triggers only on the first contact with a presa.
		unaVez = true;

	}
	
	// Update is called once per frame
	public virtual void Update () {

	
	}

	public virtual void OnTriggerEnter (Collider collisionInfo)
	{

		if(collisionInfo.gameObject.tag == "presa")
					{

					if(unaVez)
					{
						unaVez = false;

						StartCoroutine (sonidos());

						if(PlayerPrefs.GetString("fxSound") == "SI"){GetComponent<AudioSource>().PlayOneShot(sonidoExplo, 1.0f);}

						// Sets the shot-noise level to 5 when the explosion happens.
						disparadorJugador.ruidoDeDisparo = 5;

						GameObject newExplo = (GameObject)Instantiate(explosion, transform.position, transform.rotation);
						// The fixed name lets manejadorSonidosCamara find and remove the instance.
						newExplo.name = "explosion"; //para eliminarla desde script manejadorSonidosCamara (me da problemas con instanciar y con booleanos)
					}


					}

	}

	//spawn de humo al detenerse
	public virtual IEnumerator sonidos ()
	{
		GameObject newHumo = (GameObject)Instantiate(humo, transform.position, transform.rotation);
		newHumo.name = "humo"; //para eliminarla desde script manejadorSonidosCamara (me da problemas con instanciar y con booleanos)

		// The delays space out the glass and scream sounds after the explosion; like it, they
		// play only while fxSound is on.
		yield return new WaitForSeconds(0.1f);
		if(PlayerPrefs.GetString("fxSound") == "SI"){GetComponent<AudioSource>().PlayOneShot(sonidoVidrioRoto, 1.0f);}
	

		yield return new WaitForSeconds(0.5f);
		if(PlayerPrefs.GetString("fxSound") == "SI"){GetComponent<AudioSource>().PlayOneShot(sonidoGenteGrita, 1.0f);}
	}
}
