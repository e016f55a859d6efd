/*
 * Drives a triceratops with a string state. In ESPERA it patrols three points, pausing at waiting
 * zones. In ESCAPA it runs along two escape points toward an escape zone. In MUERE its death is
 * processed once. Escape starts when the shared countdown runs out, or when a shot arrives after
 * BOTONERACAMARA's noise counter has reached zero. Static flags let other code freeze the animal
 * or force its death. Reaching the escape zone, or still escaping 15 s later, raises the
 * level-loss flag unless the level was won or the animal is frozen.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class triceratops : MonoBehaviour
{
	public float rotationSpeed;

	public float walkSpeed;

	public float gravity;

	private object ColChildren;

	public AudioClip gritoDino;

	public float tiempoEntreGrunidos;

	public int ruidoHastaEscape;

	public int cantidadVidaInicial;

	public float esperaXpunto;

	/// <summary>
	/// These static flags are shared by every instance and set from outside. huboDisparo5 marks a
	/// shot, huboDisparo4Slow5 freezes the animal, and forzarMorirTriceratops forces death on the
	/// next frame.
	/// </summary>
	[NonSerialized]
	public static bool huboDisparo5;

	[NonSerialized]
	public static bool huboDisparo4Slow5;

	[NonSerialized]
	public static bool forzarMorirTriceratops;

	/// <summary>
	/// Holds one of "ESPERA", "ESCAPA" or "MUERE"; Update compares this value by string.
	/// </summary>
	public string estado;

	private bool inSpecialAction;

	public WaypointMover waypointMover;

	public bool unaVez;

	public int cantVida;

	public bool caminando;

	public bool detectar;

	public bool detectarZonaEspera;

	public GameObject punto1;

	public GameObject punto2;

	public GameObject punto3;

	public GameObject punto1Escape;

	public GameObject punto2Escape;

	public GameObject zonaEscape;

	public float contadorTiempo;

	/// <summary>
	/// Patrol target 1–3; Update turns a value of 4 back into 1.
	/// </summary>
	public int haciaPunto;

	/// <summary>
	/// Escape target: 1 and 2 are the escape points, and 3 is the escape zone.
	/// </summary>
	public int escapaHacia;

	public bool unaVez2;

	public bool unaVez66;

	private Transform ddd;

	private GameObject ccc;

	private Transform lala;

	public triceratops()
	{
		rotationSpeed = 10f;
		walkSpeed = 0.02f;
		gravity = 1f;
	}

	public virtual void Start()
	{
		unaVez66 = true;
		// The static flags are reset here because static values persist across scene loads.
		huboDisparo4Slow5 = false;
		forzarMorirTriceratops = false;
		unaVez2 = true;
		unaVez66 = true;
		// A missing PlayerPrefs key reads as 0, so each bullet value defaults to 10 the first
		// time.
		if (PlayerPrefs.GetInt("valorBalaSniper") == 0)
		{
			PlayerPrefs.SetInt("valorBalaSniper", 10);
		}
		if (PlayerPrefs.GetInt("valorBalaCarabina") == 0)
		{
			PlayerPrefs.SetInt("valorBalaCarabina", 10);
		}
		if (PlayerPrefs.GetInt("valorBalaRifle") == 0)
		{
			PlayerPrefs.SetInt("valorBalaRifle", 10);
		}
		// Hands this animal's noise tolerance to BOTONERACAMARA, and the shot check below reads
		// that counter back.
		BOTONERACAMARA.ruidoHastaEscapar = ruidoHastaEscape;
		detectarZonaEspera = true;
		estado = "ESPERA";
		cantVida = cantidadVidaInicial;
		unaVez = true;
		caminando = true;
		haciaPunto = 1;
		escapaHacia = 1;
		detectar = true;
	}

	public virtual void Update()
	{
		contadorTiempo += Time.deltaTime;
		// A grunt plays every tiempoEntreGrunidos seconds, and only when the fxSound preference is
		// "SI".
		if (contadorTiempo > tiempoEntreGrunidos)
		{
			contadorTiempo = 0f;
			if (PlayerPrefs.GetString("fxSound") == "SI")
			{
				GetComponent<AudioSource>().PlayOneShot(gritoDino, 1f);
			}
		}
		// Forcing death also clears the freeze, so the death block below can run on this same
		// frame.
		if (forzarMorirTriceratops)
		{
			forzarMorirTriceratops = false;
			estado = "MUERE";
			huboDisparo4Slow5 = false;
		}
		// While frozen, the animation stops and the rest of Update is skipped, including movement
		// and death handling.
		if (huboDisparo4Slow5)
		{
			GetComponent<Animation>().Stop();
			return;
		}
		// Runs once when the countdown ends: after 0.7 s the animal escapes, unless it is dead by
		// then.
		if (vidasYpuntos.tiempoHastaPerder <= 0 && unaVez2)
		{
			unaVez2 = false;
			StartCoroutine(esperoYescapo());
		}
		// Outlines the patrol triangle in red and the escape path in blue; these lines appear only
		// in the editor.
		Debug.DrawLine(punto1.transform.position, punto2.transform.position, Color.red);
		Debug.DrawLine(punto2.transform.position, punto3.transform.position, Color.red);
		Debug.DrawLine(punto3.transform.position, punto1.transform.position, Color.red);
		Debug.DrawLine(punto1Escape.transform.position, punto2Escape.transform.position, Color.blue);
		Debug.DrawLine(punto2Escape.transform.position, zonaEscape.transform.position, Color.blue);
		CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
		// The shot flag stays set until esperarrr clears it 0.2 s later, so several frames may
		// start these coroutines. Once the noise counter is at 0 or below, a shot schedules an
		// escape.
		if (huboDisparo5)
		{
			StartCoroutine(esperarrr());
			if (BOTONERACAMARA.ruidoHastaEscapar <= 0)
			{
				StartCoroutine(escapar());
			}
		}
		if (cantVida <= 0)
		{
			estado = "MUERE";
		}
		if (estado == "ESPERA")
		{
			if (caminando)
			{
				// The rex turns toward the current patrol point; esperar increments haciaPunto
				// after a pause at a waiting zone.
				if (haciaPunto == 1)
				{
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto1.transform.position - transform.position), Time.deltaTime);
				}
				if (haciaPunto == 2)
				{
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto2.transform.position - transform.position), Time.deltaTime);
				}
				if (haciaPunto == 3)
				{
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto3.transform.position - transform.position), Time.deltaTime);
				}
				// A value of 4 or more wraps to 1, and on that frame the animal walks without
				// turning.
				if (haciaPunto >= 4)
				{
					haciaPunto = 1;
				}
				GetComponent<Animation>().Play("Walk");
				characterController.Move(up * (-gravity) * Time.deltaTime);
				characterController.Move(forward * walkSpeed * Time.deltaTime);
			}
			else
			{
				GetComponent<Animation>().Play("Idle");
			}
		}
		if (estado == "ESCAPA")
		{
			// Runs once per escape: it starts the 15 s deadline and marks the prey as escaping for
			// disparadorJugador.
			if (unaVez66)
			{
				StartCoroutine(fuerzoMuerteEn());
				unaVez66 = false;
				disparadorJugador.presaEscapando = true;
			}
			// The animal turns five times faster toward the two escape points than toward the
			// final zone.
			if (escapaHacia == 1)
			{
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto1Escape.transform.position - transform.position), 5f * Time.deltaTime);
			}
			if (escapaHacia == 2)
			{
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(punto2Escape.transform.position - transform.position), 5f * Time.deltaTime);
			}
			if (escapaHacia == 3)
			{
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(zonaEscape.transform.position - transform.position), Time.deltaTime);
			}
			characterController.Move(up * (-gravity) * Time.deltaTime);
			// It runs at four times walking speed, which is 0.08 units per second with the default
			// walkSpeed.
			characterController.Move(4f * forward * walkSpeed * Time.deltaTime);
			GetComponent<Animation>().Play("Run");
		}
		// The death block runs only once, while estado is MUERE and unaVez is still set.
		if (!(estado == "MUERE") || !unaVez)
		{
			return;
		}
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
			// Colliders on child objects are disabled, while the root's own colliders stay active.
			if (collider.gameObject != gameObject)
			{
				collider.enabled = false;
				UnityRuntimeServices.Update(ep, collider);
			}
		}
		desactivarColliders();
		// Reports the kill and counts one catch before playing the death animation.
		GPservicesManejador.mateOtroCiervo();
		vidasYpuntos.cantPresasAtrapadas++;
		unaVez = false;
		GetComponent<Animation>().Play("Stand Die");
	}

	public virtual void Idle()
	{
		GetComponent<Animation>().Play("Idle");
	}

	/// <summary>
	/// Clears the shared shot flag 0.2 s after the shot was first seen.
	/// </summary>
	public virtual IEnumerator esperarrr()
	{
		yield return new WaitForSeconds(0.2f);
		huboDisparo5 = false;
	}

	/// <summary>
	/// After 0.7 s, starts the escape and its sound flag unless the animal has died in the
	/// meantime.
	/// </summary>
	public virtual IEnumerator escapar()
	{
		yield return new WaitForSeconds(0.7f);
		if (estado != "MUERE")
		{
			estado = "ESCAPA";
			manejadorSonidosCamara.huboEscape = true;
		}
	}

	/// <summary>
	/// Same as escapar; the end of the countdown starts this one.
	/// </summary>
	public virtual IEnumerator esperoYescapo()
	{
		yield return new WaitForSeconds(0.7f);
		if (estado != "MUERE")
		{
			estado = "ESCAPA";
			manejadorSonidosCamara.huboEscape = true;
		}
	}

	public virtual void Move()
	{
		GetComponent<Animation>().Play("walk");
	}

	public virtual IEnumerator esperoYvolverAdetectar()
	{
		yield return new WaitForSeconds(1f);
		detectar = true;
	}

	/// <summary>
	/// Keeps waiting zones ignored 2 s longer than the pause. For example, with esperaXpunto at 3
	/// the animal walks again at 3 s and can trigger a zone again at 5 s.
	/// </summary>
	public virtual IEnumerator esperoYvolverAdetectar1()
	{
		yield return new WaitForSeconds(esperaXpunto + 2f);
		detectarZonaEspera = true;
	}

	/// <summary>
	/// Ends a pause: walking resumes and the patrol moves to the next point.
	/// </summary>
	public virtual IEnumerator esperar()
	{
		yield return new WaitForSeconds(esperaXpunto);
		caminando = true;
		haciaPunto++;
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		// Uses the same weapon table as the T-rex but without a cooldown, so each trigger entry by
		// a bullet subtracts life.
		if (collisionInfo.gameObject.tag == "balaJugador")
		{
			if (PlayerPrefs.GetString("armaSeleccionada") == "sniper")
			{
				cantVida -= PlayerPrefs.GetInt("valorBalaSniper");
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
		// Touching the escape zone loses the level, unless the level is already won or the animal
		// is frozen.
		if (collisionInfo.gameObject.tag == "zonaEscape" && !vidasYpuntos.ganoNivel && !huboDisparo4Slow5)
		{
			vidasYpuntos.perdioNivel = true;
		}
		// A waiting zone stops the walk only during patrol, and only while zone detection is
		// armed.
		if (collisionInfo.gameObject.tag == "zonaDeEspera" && estado != "ESCAPA" && detectarZonaEspera)
		{
			detectarZonaEspera = false;
			StartCoroutine(esperoYvolverAdetectar1());
			StartCoroutine(esperar());
			caminando = false;
		}
		// Each rotation point advances the escape route by one step, at most once per second.
		if (collisionInfo.gameObject.tag == "puntoRotaEscape")
		{
			// esperar also runs here, so each escape point increments haciaPunto and sets
			// caminando as well.
			if (estado == "ESCAPA" && detectar)
			{
				escapaHacia++;
				detectar = false;
				StartCoroutine(esperoYvolverAdetectar());
				StartCoroutine(esperar());
			}
		}
	}

	/// <summary>
	/// Fires 15 s after the escape begins and loses the level, unless the level is won, the animal
	/// is frozen or it is dead.
	/// </summary>
	public virtual IEnumerator fuerzoMuerteEn()
	{
		yield return new WaitForSeconds(15f);
		if (!vidasYpuntos.ganoNivel && !huboDisparo4Slow5 && estado != "MUERE")
		{
			vidasYpuntos.perdioNivel = true;
		}
	}

	public virtual void desactivarColliders()
	{
	}
}
