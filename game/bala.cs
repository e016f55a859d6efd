/*
 * Moves a bullet along its local forward axis and, for the slow-motion variant, runs the whole
 * slow-motion shot. On its first Update a slow bullet lowers Time.timeScale, raises the shared
 * slow-shot flags on the prey and person classes, and starts destruir, which later restores them
 * and removes the bullet. OnTriggerEnter stops a slow bullet that touches a "presa" object and
 * raises the forced-death flags. Start resets several shared static flags, so each new bullet
 * clears state left by the previous one.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class bala : MonoBehaviour
{
	public float valorSlowmotion;

	public float velocidad;

	public bool soyBalaSlow;

	public bool balaParaPresaLejos;

	public GameObject chispazo;

	public GameObject sangre;

	public float contador;

	public AudioClip ruidoDisparoSlow;

	public AudioClip ruidoImpacto;

	public AudioClip ruidoVolando;

	public bool unaVez;

	public bool avanzar;

	[NonSerialized]
	public static bool leDiApresa;

	public AudioSource audio1;

	public float contadorSonido;

	[NonSerialized]
	public static bool destruirBalaYa;

	public bool sonidoHabilitado;

	[NonSerialized]
	public static bool congelarPersonas;

	public bala()
	{
	}

	public virtual void Start()
	{
		sonidoHabilitado = false;
		// Effects are on only when fxSound is "SI", and a musica value of "NO" then turns them off
		// again.
		if (PlayerPrefs.GetString("fxSound") == "SI")
		{
			sonidoHabilitado = true;
		}

		if (PlayerPrefs.GetString("musica") == "NO")
		{
			sonidoHabilitado = false;
		}

		sangradorBalaSlow.destruirYsangrar = false;
		destruirBalaYa = false;
		// Starting at 0.35 against the 0.4 threshold in Update, the first flight sound plays after
		// about 0.05 seconds of scaled time, then every 0.4 seconds.
		contadorSonido = 0.35f;
		leDiApresa = false;
		avanzar = true;
		unaVez = true;
		if (soyBalaSlow)
		{
			congelarPersonas = true;
			BOTONERACAMARA.ocultarBotonera = true;
			vidasYpuntos.ocultarCronometro = true;
		}
		return;
	}

	public virtual void Update()
	{
		// Destroy takes effect at the end of the frame, so the rest of this Update still runs
		// once.
		if (destruirBalaYa)
		{
			UnityEngine.Object.Destroy(gameObject);
		}

		if (avanzar)
		{
			// Time.deltaTime is scaled by Time.timeScale, so at a timeScale of 0.1 the slow bullet
			// covers 0.5 units per real second.
			if (soyBalaSlow)
			{
				transform.Translate(0f, 0f, 5f * Time.deltaTime);
				contadorSonido = contadorSonido + Time.deltaTime;
				if (contadorSonido > 0.4f)
				{
					contadorSonido = 0f;
					if (sonidoHabilitado == true)
					{
						GetComponent<AudioSource>().PlayOneShot(ruidoVolando, 1f);
					}
				}
			}
			else
			{
				transform.Translate(0f, 0f, 300f * Time.deltaTime);
			}
		}

		contador = contador + Time.deltaTime;
		if (soyBalaSlow)
		{
			// unaVez lets this block run only on the first Update, so each slow bullet sets the
			// time scale and starts one destruir coroutine.
			if (unaVez)
			{
				unaVez = false;
				Time.timeScale = valorSlowmotion;
				manejadorCiervo.huboDisparoSlow = true;
				manejadorCiervoOrejon.huboDisparoSlow1 = true;
				manejadorJabali.huboDisparoSlow2 = true;
				parasaurolophus.huboDisparoSlow5 = true;
				apatosaurus.huboDisparo4Slow4 = true;
				triceratops.huboDisparo4Slow5 = true;
				allosaurio.huboDisparoSlow7 = true;
				manejador_persona.pausarPersonaje = true;
				// WaitForSeconds counts scaled time, so 8 seconds at a timeScale of 0.2 lasts 40
				// real seconds; far shots wait 11 instead.
				if (balaParaPresaLejos)
				{
					StartCoroutine_Auto(destruir(11));
				}
				else
				{
					StartCoroutine_Auto(destruir(8));
				}
			}
		}

		return;
	}

	/// <summary>
	/// The argument arrives boxed and is unboxed as a float. After the wait, normal time, the
	/// people, the buttons, the timer and the prey flags are restored and the bullet is removed.
	/// </summary>
	public virtual IEnumerator destruir(object segundos)
	{
		yield return new WaitForSeconds(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(segundos));
		Time.timeScale = 1f;
		congelarPersonas = false;
		BOTONERACAMARA.ocultarBotonera = false;
		vidasYpuntos.ocultarCronometro = false;
		manejadorCiervo.huboDisparoSlow = false;
		manejadorCiervoOrejon.huboDisparoSlow1 = false;
		manejadorJabali.huboDisparoSlow2 = false;
		parasaurolophus.huboDisparoSlow5 = false;
		apatosaurus.huboDisparo4Slow4 = false;
		triceratops.huboDisparo4Slow5 = false;
		allosaurio.huboDisparoSlow7 = false;
		manejador_persona.pausarPersonaje = false;
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "presa" && soyBalaSlow)
		{
			// The bullet stops but stays; the pending destruir coroutine still restores time and
			// removes it.
			avanzar = false;
			leDiApresa = true;
			manejadorCiervo.huboDisparoSlow = false;
			manejadorCiervoOrejon.huboDisparoSlow1 = false;
			GameObject sangreCreada;
			sangreCreada = (GameObject) UnityEngine.Object.Instantiate(sangre, transform.position, transform.rotation);
			sangreCreada.name = "sangre";
			manejadorCiervoOrejon.fuerzoMorir = true;
			manejadorCiervo.forzarMorirCiervo = true;
			manejadorJabali.forzarMorirJabali = true;
			parasaurolophus.forzarMorirparasaurolophus = true;
			apatosaurus.forzarMorirApatosaurus = true;
			triceratops.forzarMorirTriceratops = true;
			allosaurio.forzarMorirAllosaurus = true;
			manejador_persona.pausarPersonaje = false;
			if (sonidoHabilitado == true)
			{
				GetComponent<AudioSource>().PlayOneShot(ruidoImpacto, 1f);
			}

			sangradorBalaSlow.destruirYsangrar = true;
			congelarPersonas = false;
		}
	}
}
