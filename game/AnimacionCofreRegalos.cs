using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the gift chest opening: three rounds one second apart, each drawing a random prize, then
/// resets the panels and hides the container.
/// </summary>
public class AnimacionCofreRegalos : MonoBehaviour {

	//estados del panel
	public GameObject panelGeneral;
	public GameObject panelEstado1;
	public GameObject panelEstado2;
	public GameObject brilloGigante;

	//elementos que aparecen
	public GameObject dinero;
	public GameObject diamante;
	public GameObject trofeo;
	public GameObject rayito;

	//regalo a entregar
	public bool regalarDinero;
	public bool regalarDiamante;
	public bool regalarTrofeo;


	// Use this for initialization
	public virtual void Start () {

		panelEstado1.SetActive(true);
		panelEstado2.SetActive(false);
		brilloGigante.SetActive(false);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

	//cambio de estado del cofre
	public virtual void PasarEstado2 ()
	{
		manejadorSonidosCamara.ganoNivel = true;
		panelEstado1.SetActive(false);
		panelEstado2.SetActive(true);
		brilloGigante.SetActive(false);
		// Turning the glow off then on restarts its activation so its animation replays even if it
		// was already active.
		brilloGigante.SetActive(true);

		StartCoroutine(secuenciaEntrega());

	}

	//decido que regalo entregare
	public virtual void decidoQueEntrega ()
	{
		// All three flags are cleared first so exactly one stays true after the draw.
		regalarDinero = false;
		regalarDiamante = false;
		regalarTrofeo = false;

		float numAleatorio = 0.0f;
		numAleatorio = Random.value;

		// Random.value lies in [0,1], so money is given half the time, diamonds and trophies a
		// quarter each; e.g. 0.6 gives a diamond.
		if(numAleatorio < 0.5f)
				regalarDinero = true;

		if(numAleatorio >= 0.5f && numAleatorio < 0.75f)
					regalarDiamante = true;

		if(numAleatorio >= 0.75f && numAleatorio <= 1.0f)
					regalarTrofeo = true;
	
	}

	//entrega del regalo
	public virtual IEnumerator secuenciaEntrega()
	{

		int i = 0;
		// i runs 0,1,2 before incrementing, so the loop gives exactly three prizes.
		while (i <= 2)
				{

				i++;

				yield return new WaitForSeconds(1.0f);

				//sonido al cambiar de premio

				manejadorSonidosCamara.huboCargaArma = true;


				//decido premio
				decidoQueEntrega();

				//ponemos en activo rayo
				rayito.SetActive(false);
				rayito.SetActive(true);

				//aparicion de premio, aumentamos el valor del premio y aparece "oroDerrotado1"
					if(regalarDinero == true)
					{
						// Deactivating before activating replays the prize appearance when the
						// same prize comes up in consecutive rounds.
						dinero.SetActive(false);
						dinero.SetActive(true);
						StartCoroutine (aumentarDinero ());
						// Every prize also adds one energy, so a full sequence always adds three
						// energy.
						StartCoroutine (aumentarEnergia ());
					}

					if(regalarDiamante == true)
					{
						diamante.SetActive(false);
						diamante.SetActive(true);
						StartCoroutine (aumentarDiamante ());
						StartCoroutine (aumentarEnergia ());
					}

					if(regalarTrofeo == true)
					{
						trofeo.SetActive(false);
						trofeo.SetActive(true);
						StartCoroutine (aumentarTrofeo ());
						StartCoroutine (aumentarEnergia ());
					}
				}


		// The last wait lets the 0.95 second reward coroutines of the final round finish before
		// the panel is hidden.
		yield return new WaitForSeconds(1.0f);

		//volvemos al estado inicial,desactivamos premio y rayo
		panelEstado1.SetActive(true);
		panelEstado2.SetActive(false);
		dinero.SetActive(false);
		diamante.SetActive(false);
		trofeo.SetActive(false);
		rayito.SetActive(false);
	
		//desactivamos el panel contenedor
		panelGeneral.SetActive(false);

		
	}

	//aumento el valor del premio
		public virtual IEnumerator aumentarDinero ()
	{
		// The 0.95 second delay keeps the saved amount from rising before the prize is on screen;
		// each money prize adds 50.
		yield return new WaitForSeconds(0.95f);
		PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + 50);
		

	}

	//aumento el diamante
	public virtual IEnumerator aumentarDiamante ()
	{
		yield return new WaitForSeconds(0.95f);
		PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") + 1);

	}

	//aumento el trofeo
	public virtual IEnumerator aumentarTrofeo ()
	{
		yield return new WaitForSeconds(0.95f);
		PlayerPrefs.SetInt("trofeos", PlayerPrefs.GetInt("trofeos") + 1);
		
	}

	//aumento la energia
	public virtual IEnumerator aumentarEnergia ()
	{
		yield return new WaitForSeconds(0.95f);
		PlayerPrefs.SetInt("energia", PlayerPrefs.GetInt("energia") + 1);
		
	}
	
}
