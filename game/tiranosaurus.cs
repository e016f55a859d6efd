/*
 * Drives a T-rex with an integer state machine. The creature chases the object named
 * referenciaJugTrex, bites on contact and dies when its life reaches zero. Player bullets lower
 * its life by a weapon-dependent amount read from PlayerPrefs. Sounds and level results are not
 * played or applied here: the code sets static flags on manejadorSonidosCamara and vidasYpuntos,
 * which other code consumes. Delayed effects such as the opening roar, the death canvas, the level
 * loss and the re-arming of bullet detection run as coroutines.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class tiranosaurus : MonoBehaviour
{
	public float rotationSpeed;

	public float walkSpeed;

	public float gravity;

	public GameObject referenciaJugador;

	public GameObject canvasMuereJugador;

	public bool volverArugir;

	public int cantVida;

	/// <summary>
	/// The current state, compared against the five code fields below.
	/// </summary>
	public int estado;

	public int ESPERA;

	public int ESCAPA;

	public int ATACA;

	public int MUERDE;

	public int MUERE;

	public float contadorPasos;

	public bool unaVez;

	public bool muereUnaVez;

	private object ColChildren;

	public bool unaVez11;

	public bool deteccionHabilitada;

	public bool rugirContinuo;

	public float contadorSegundos;

	/// <summary>
	/// Sets the default tuning values and the state codes ESCAPA 1, ATACA 2, MUERDE 3 and MUERE 4;
	/// ESPERA keeps its default of 0.
	/// </summary>
	public tiranosaurus()
	{
		rotationSpeed = 10f;
		walkSpeed = 0.02f;
		gravity = 1f;
		ESCAPA = 1;
		ATACA = 2;
		MUERDE = 3;
		MUERE = 4;
	}

	public virtual void Start()
	{
		deteccionHabilitada = true;
		Debug.Log(RuntimeServices.op_Addition("armaSeleccionada >> ", PlayerPrefs.GetString("armaSeleccionada")));
		unaVez11 = true;
		muereUnaVez = true;
		unaVez = true;
		contadorPasos = 1f;
		// The roar fires 0.5 s after Start, while the chase begins on the first Update.
		StartCoroutine(rugir());
		estado = ATACA;
	}

	public virtual void Update()
	{
		if (rugirContinuo)
		{
			// While rugirContinuo is set, the roar flag is raised each time more than 5 s of frame
			// time builds up, and the counter then restarts from 0.
			contadorSegundos += Time.deltaTime;
			if (contadorSegundos > 5f)
			{
				contadorSegundos = 0f;
				manejadorSonidosCamara.huboRugidoTrex = true;
			}
		}
		// When the shared countdown reaches zero, this runs once: the rex returns to the chase
		// even if it was biting, and the escape sound flag is raised.
		if (vidasYpuntos.tiempoHastaPerder <= 0 && unaVez11)
		{
			unaVez11 = false;
			estado = ATACA;
			manejadorSonidosCamara.huboEscape = true;
		}
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
		// This check comes before the dispatch, so zero or negative life overrides any state,
		// including bite.
		if (cantVida <= 0)
		{
			estado = MUERE;
		}
		int estadoActual = estado;
		// The wait and escape states return at once, so the rex neither moves nor animates.
		if (estadoActual == ESPERA)
		{
			return;
		}
		if (estadoActual == ESCAPA)
		{
			return;
		}
		if (estadoActual == ATACA)
		{
			// A step sound plays every 0.7 s. Because contadorPasos starts at 1, the first step
			// sounds on the first chasing frame.
			contadorPasos += Time.deltaTime;
			if (contadorPasos > 0.7f)
			{
				contadorPasos = 0f;
				manejadorSonidosCamara.huboPasoDino = true;
			}
			// The target is looked up by name every frame. A Slerp factor of deltaTime turns the
			// rex gradually rather than snapping it.
			referenciaJugador = GameObject.Find("referenciaJugTrex");
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(referenciaJugador.transform.position - transform.position), Time.deltaTime);
			GetComponent<Animation>().Play("walk");
			// The downward gravity move is applied separately from the forward move. With the
			// default walkSpeed of 0.02, the rex advances 0.02 units per second.
			characterController.Move(up * (-gravity) * Time.deltaTime);
			characterController.Move(forward * walkSpeed * Time.deltaTime);
		}
		else if (estadoActual == MUERDE)
		{
			GetComponent<Animation>().Play("bite");
		}
		else if (estadoActual == MUERE)
		{
			// Death runs only once. It disables the colliders on child objects but keeps the
			// root's own colliders, counts one catch and plays the die animation.
			if (muereUnaVez)
			{
				manejadorSonidosCamara.huboRugidoTrex = true;
				muereUnaVez = false;
				ColChildren = gameObject.GetComponentsInChildren<Collider>();
				IEnumerator ep = UnityRuntimeServices.GetEnumerator(ColChildren);
				while (ep.MoveNext())
				{
					object objectoTemporal = ep.Current;
					if (!(objectoTemporal is Collider))
					{
						objectoTemporal = RuntimeServices.Coerce(objectoTemporal, typeof(Collider));
					}
					Collider collider;
					collider = (Collider)objectoTemporal;
					if (collider.gameObject != gameObject)
					{
						collider.enabled = false;
						UnityRuntimeServices.Update(ep, collider);
					}
				}
				vidasYpuntos.cantPresasAtrapadas++;
				GetComponent<Animation>().Play("die");
			}
		}
	}

	/// <summary>
	/// The player touching the trigger of a live T-rex puts it into the bite state; the death
	/// canvas appears once, but a level-loss coroutine starts on every contact.
	/// </summary>
	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "jugador" && estado != MUERE)
		{
			estado = MUERDE;
			if (unaVez)
			{
				manejadorSonidosCamara.huboRugidoTrex = true;
				unaVez = false;
				StartCoroutine(activarCanvas(0.5f));
			}
			StartCoroutine(perderEn(2f));
		}
		// A bullet hit disables detection for 0.2 s, so several trigger entries in that window
		// subtract life only once.
		if (collisionInfo.gameObject.tag == "balaJugador" && deteccionHabilitada)
		{
			deteccionHabilitada = false;
			StartCoroutine(habilitarEn(0.2f));
			// Damage depends on the selected weapon name. For example, sniper3 with
			// valorBalaCarabina at 10 takes 20 life. A name not listed deals no damage, and life
			// may drop below zero.
			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaSniper");
				Debug.Log(RuntimeServices.op_Addition("reste vida a dino >> ", PlayerPrefs.GetInt("valorBalaSniper")));
			}
			if (PlayerPrefs.GetString("armaSeleccionada") == "carabina")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");
			}
			if (PlayerPrefs.GetString("armaSeleccionada") == "rifle")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaRifle");
			}
			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper4")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");
			}
			if (PlayerPrefs.GetString("armaSeleccionada") == "ametralladoraConMira")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");
			}
			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper2")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");
			}
			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper3")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina") * 2;
			}
			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper5")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina") * 2;
			}
			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper6")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina");
			}
			if (PlayerPrefs.GetString("armaSeleccionada") == "rifleCalsico1")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina") * 2;
			}
			if (PlayerPrefs.GetString("armaSeleccionada") == "rifleModerno1")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaCarabina") * 2;
			}
		}
	}

	/// <summary>
	/// Raises the shared level-loss flag after the given delay.
	/// </summary>
	public virtual IEnumerator perderEn(float segundos)
	{
		yield return new WaitForSeconds(segundos);
		vidasYpuntos.perdioNivel = true;
	}

	public virtual IEnumerator rugir()
	{
		yield return new WaitForSeconds(0.5f);
		manejadorSonidosCamara.huboRugidoTrex = true;
	}

	/// <summary>
	/// Shows the player-death canvas after the given delay.
	/// </summary>
	public virtual IEnumerator activarCanvas(float tiempo)
	{
		yield return new WaitForSeconds(tiempo);
		canvasMuereJugador.SetActive(true);
	}

	/// <summary>
	/// Re-arms bullet detection after the given delay.
	/// </summary>
	public virtual IEnumerator habilitarEn(float tiempo)
	{
		yield return new WaitForSeconds(tiempo);
		deteccionHabilitada = true;
	}
}
