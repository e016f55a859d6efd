using UnityEngine;
using System.Collections;

public class entregaRegalosCofre : MonoBehaviour {

	public Animator anim;

	public GameObject diamante;
	public GameObject dinero;
	public GameObject trofeo;

	public bool regalarDinero;
	public bool regalarDiamante;
	public bool regalarTrofeo;

	public GameObject panelEntregaCofre;

	public AudioClip cofreAbriendose;
	public AudioClip switchEntrega;


	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

	//apertura del cofre
	public virtual void caseOpen ()
	{
		// Sound effects play only when the fxSound preference holds exactly "SI".
		if(PlayerPrefs.GetString("fxSound") == "SI"){GetComponent<AudioSource>().PlayOneShot(cofreAbriendose, 1.0f);}
		anim.SetTrigger("abrirCofre");
		StartCoroutine (secuenciaEntrega());
	}


	//secuencia de entrega de regalos
	public virtual IEnumerator secuenciaEntrega ()
	{

	//espero a la apertura del cofre
	yield return new WaitForSeconds(1.0f);

		int i = 0;
		// Three rounds, one prize each, one second apart.
		while (i <= 2)
				{

				i++;

				// Each round waits one second; with the 0.95 second reward delay the prize object
				// is hidden just before the next round starts.
				yield return new WaitForSeconds(1.0f);

				//sonido al cambiar de premio
				manejadorSonidosCamara.huboCargaArma = true;

				//decido premio
				decidoQueEntrega();

				//aparicion de premio, aumentamos el valor del premio y aparece "oroDerrotado1"
				if(regalarDinero == true)
				{
					dinero.SetActive(false);
					dinero.SetActive(true);
					StartCoroutine (aumentarDinero ());
				}

				if(regalarDiamante == true)
				{
					diamante.SetActive(false);
					diamante.SetActive(true);
					StartCoroutine (aumentarDiamante ());
				}

				if(regalarTrofeo == true)
				{
					trofeo.SetActive(false);
					trofeo.SetActive(true);
					StartCoroutine (aumentarTrofeo ());
				}

				if(PlayerPrefs.GetString("fxSound") == "SI"){GetComponent<AudioSource>().PlayOneShot(switchEntrega, 1.0f);}
				}


		yield return new WaitForSeconds(1.0f);

		//desactivamos el premio y el panel contenedor
		dinero.SetActive(false);
		diamante.SetActive(false);
		trofeo.SetActive(false);
		panelEntregaCofre.SetActive(false);
		
	}

	//decido que regalo entregare
	public virtual void decidoQueEntrega ()
	{
		// Resetting first guarantees a single prize per draw: half money, a quarter diamonds, a
		// quarter trophies.
		regalarDinero = false;
		regalarDiamante = false;
		regalarTrofeo = false;

		float numAleatorio = 0.0f;
		numAleatorio = Random.value;

		if(numAleatorio < 0.5f)
				regalarDinero = true;

		if(numAleatorio >= 0.5f && numAleatorio < 0.75f)
					regalarDiamante = true;

		if(numAleatorio >= 0.75f && numAleatorio <= 1.0f)
					regalarTrofeo = true;
	
	}


	//aumento el valor del premio
	public virtual IEnumerator aumentarDinero ()
	{

		yield return new WaitForSeconds(0.95f);
		// Each money prize adds 50 to the saved total, then hides its own display.
		PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + 50);
				
		//desactivamos el "oroDerrotado"
		dinero.SetActive(false);



	}

	//aumento el diamante
	public virtual IEnumerator aumentarDiamante ()
	{
		yield return new WaitForSeconds(0.95f);
		PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") + 1);
		
		//desactivamos el "diamanteDerrotado"
		diamante.SetActive(false);
	}

	//aumento el trofeo
	public virtual IEnumerator aumentarTrofeo ()
	{
		yield return new WaitForSeconds(0.95f);
		PlayerPrefs.SetInt("trofeos", PlayerPrefs.GetInt("trofeos") + 1);
		
		//desactivamos el "trofeoDerrotado"
		trofeo.SetActive(false);
	}
}
