/*
 * Drives a bystander who walks a loop of four patrol points and pauses at each. Once enough player
 * shots are heard, it flees along three escape points. A player bullet or blast kills it and,
 * after a delay, flags a lost level. Start sets its looks and first state; Update reads shared
 * static flags each frame to freeze, walk or flee toward proximoPunto, trigger entries switch
 * states and advance proximoPunto, and coroutines restore walking and detection after waits.
 * Several one-shot booleans keep each event from repeating.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class manejador_personaInocente : MonoBehaviour
{
	public bool pausar;
	public Animator anim;
	public CharacterController charCont;
	[Header("=== Variables para setear personaje =====")]
	[Tooltip("muestra los caminos a recorrer por este personaje (verde>normal) (rojo>escapando)")]
	public bool mostrarCaminoDebug;
	[Tooltip("la cantVida basica es de 10, por lo que quita la bala de las armas (las mas pedorras 10 luego 20 y asi")]
	[Range(0,100)]
	public float cantVida;
	[Tooltip("numero de disparos limite antes de que el personaje empiece a escapar 1,2,3 etc")]
	public int numDispHastaEscape;
	public bool mostrarMaletin;
	[Tooltip("para setear color del maletin 0=>negro 1=>rojo 2=>amarillo y 3=>verde 4=>marron")]
	public int colorDeMaletin;
	public bool mostrarGorra;
	[Tooltip("para setear color de la gorra 0=>negro 1=>rojo 2=>Aamarillo y 3=>verde 4=>marron")]
	public int colorDeSombrero;
	public bool escapaAgachado;
	[Tooltip("para setear color de pelo 0=>negro 1=>rojo 2=>Aamarillo y 3=>verde 4=>marron")]
	public int colorDePelo;
	public bool queTengaPelo;
	[Range(0,180)]
	public float esperaEnPunto1;
	[Range(0,180)]
	public float esperaEnPunto2;
	[Range(0,180)]
	public float esperaEnPunto3;
	[Range(0,180)]
	public float esperaEnPunto4;
	public bool gritarAlEscDisp;
	[Header("=== colores para objetos")]
	public Color colorNegro0;
	public Color colorRojo1;
	public Color colorAmarillo2;
	public Color colorVerde3;
	public Color colorMarron4;
	public Color colorBlanco5;
	[Header("=== character controller")]
	public float gravity = 1f;
	public float walkSpeed = 1f;
	public float esperaXpunto;
	[Header("=========================================")]
	[Header("====Variables Internas funcionamiento====")]
	public GameObject punto1;
	public GameObject punto2;
	public GameObject punto3;
	public GameObject punto4;
	public GameObject puntoEscape1;
	public GameObject puntoEscape2;
	public GameObject puntoEscape3;
	public GameObject proximoPunto;
	public bool deteccionHabilitada;
	public Collider ColChildren;

    /// <summary>
    /// estado holds pausado or activo and sub_estado one of camina, escapa, espera or muere; these
    /// codes are inspector-editable ints, so giving two of them the same value would make the
    /// branches in Update indistinguishable.
    /// </summary>
    public int estado;
    public int sub_estado;
    public AudioClip grito;

	[Header("Estados Principales")]
    public int pausado = 1;
    public int activo = 2;
	[Header("Sub estados (dentro de principales")]
    public int camina = 1;
    public int escapa = 2;
    public int espera = 3;
    public int muere = 4;
	[Header("Sub_Sub estado dentro de escapa")]
    public int tipo_escape;
    public int agachado = 1;
    public int corriendo = 2;

    public GameObject maletin;
	public GameObject pelo;
	public GameObject pelo2;
	/// <summary>
	/// One-shot guards: unaVez aims the first escape frame at puntoEscape1, unaVez2 lets only the
	/// first bullet hit count, unicaVez lets the escape start once and is cleared on death, and
	/// unaVez33 limits collider disabling to the first frozen frame.
	/// </summary>
	public bool unaVez = false;
	public bool unaVez2;
	/// <summary>
	/// While false, waiting zones are ignored; volverADetectarEn sets it back to true.
	/// </summary>
	public bool habilitoDeteccion;
	public bool unicaVez;
	public bool unaVez33;

    // Use this for initialization
    void Start () 
	{ 
		unaVez33 = true;
		// Each bystander's Start clears the shared freeze flag, so the scene starts unfrozen.
		bala.congelarPersonas = false;
		unaVez2 = true;
		unicaVez = true;
		habilitoDeteccion = true;

		if(mostrarMaletin == true)
		{
			maletin.SetActive(true);
			darColorMaletin();
		}else
		{
			maletin.SetActive(false);
		}

		if(queTengaPelo == true)
		{
			pelo.SetActive(true);pelo2.SetActive(true);
			ColorPelo();
		}else
		{
			pelo.SetActive(false);pelo2.SetActive(false);
		}
        
        estado = activo;
        sub_estado = camina;
        tipo_escape = agachado;
        proximoPunto = punto1;
        unaVez = true;

        // Replaces any Animator assigned in the inspector with the one on this object.
        anim = GetComponent(typeof(Animator)) as Animator;
        deteccionHabilitada = true;
      

    }
	
	// Update is called once per frame
	void Update () 
	{

		// When the shared shot count reaches numDispHastaEscape, e.g. the second shot with
		// numDispHastaEscape = 2, the bystander starts fleeing once; death clears unicaVez first,
		// so a dead bystander never starts fleeing.
		if(disparadorJugador.ruidoDeDisparo >= numDispHastaEscape && unicaVez == true)
		{
			unicaVez=false;
			estado = activo;
			sub_estado = escapa;
			StartCoroutine(gritar());

		}



        // Recomputed every frame, so the agachado set in Start only lasts until the first Update.
        if (escapaAgachado)
			tipo_escape = agachado;
		else
			tipo_escape = corriendo;

        CharacterController controller = GetComponent(typeof(CharacterController)) as CharacterController;
        // These directions are in the local frame, so each forward move follows the current facing
        // after the rotation step.
        Vector3 adelante = gameObject.transform.TransformDirection(Vector3.forward);
        Vector3 derecha = gameObject.transform.TransformDirection(Vector3.right);
        Vector3 arriba = gameObject.transform.TransformDirection(Vector3.up);

		// The shared freeze flag overrides whatever state this bystander was in, until it is
		// cleared; child colliders are switched off only on the first frozen frame, guarded by
		// unaVez33.
		if(bala.congelarPersonas == true)
		{
			estado = pausado;
			if(unaVez33 == true)
			{
				unaVez33 = false;
				desactivoColliders();
			}
		}
		else
			estado = activo;

		if (estado == pausado)
		{
			// Disabling the animator holds the current pose; the zero speed also reaches the
			// velocidad parameter below.
			anim.enabled = false;
			walkSpeed = 0;
		}
		else if (estado == activo)
		{
			anim.enabled = true;
			if (sub_estado == camina)
			{
				walkSpeed = 1;
				// Slerp with factor Time.deltaTime, about 0.017 per frame at 60 fps, turns the
				// body gradually toward proximoPunto rather than snapping; gravity is applied as
				// its own downward move before the forward step.
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), Time.deltaTime );
				controller.Move (arriba * -gravity * Time.deltaTime);
				controller.Move (adelante * walkSpeed * Time.deltaTime);
			}
			else if (sub_estado == escapa)
			{
				if(unaVez==true)
				{unaVez=false;
					// The escape route starts at puntoEscape1 whatever patrol point was targeted.
					proximoPunto = puntoEscape1;
				}
				if (tipo_escape == corriendo)
				{
					walkSpeed = 2;
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), Time.deltaTime );
					controller.Move (arriba * -gravity * Time.deltaTime);
					// walkSpeed 2 doubled again gives 4 units per second, four times the walking
					// pace.
					controller.Move (adelante * 2 * walkSpeed * Time.deltaTime);
				}
				else if (tipo_escape == agachado)
				{
					// This trigger is set again on every frame while fleeing crouched.
					anim.SetTrigger("agachado");
					walkSpeed = 1;
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), Time.deltaTime );
					controller.Move (arriba * -gravity * Time.deltaTime);
					controller.Move (adelante * walkSpeed * Time.deltaTime);
				}
			}
			else if (sub_estado == espera)
			{
				// Without Move calls here, gravity is not applied while waiting or dead.
				walkSpeed = 0;
			}
			else if (sub_estado == muere)
			{
				walkSpeed = 0;
			}
		}
		// The animator receives 0, 1 or 2 depending on the branch taken above.
		anim.SetFloat("velocidad",walkSpeed );
    }

	void OnTriggerEnter(Collider collisionInfo)
	{


		// Only the first player bullet counts, and none while people are frozen; clearing unaVez33
		// and unicaVez stops a later freeze from disabling colliders and a later escape from
		// starting.
		if(collisionInfo.gameObject.tag == "balaJugador" && unaVez2 == true)
		{
			if(bala.congelarPersonas == false)
			{
				GetComponent<AudioSource>().PlayOneShot(grito, 0.5F);
				unaVez2 = false;
				unaVez33 = false;
				unicaVez = false;
				vidasYpuntos.habCartelInocente = true;
				vidasYpuntos.matoUnInocente = true;
				// The lost-level flag is set 2 seconds after this hit.
				StartCoroutine(perdioNivel(2));
				walkSpeed = 0;
				BOTONERACAMARA.ocultarBotonera = true;
				anim.SetTrigger("muere");
				estado = activo;
				sub_estado = muere; 
			}
		}
		// This branch has no one-shot flag, so each entry repeats the death trigger and starts
		// another 3-second perdioNivel; it does not set matoUnInocente.
		if(collisionInfo.gameObject.tag == "ondaExpansiva")
		{
			vidasYpuntos.habCartelInocente = true;
			anim.SetTrigger("muere");
			unicaVez=false;
			estado = activo;
			BOTONERACAMARA.ocultarBotonera = true;
			sub_estado = muere;  
			StartCoroutine(perdioNivel(3));

		}

		if(collisionInfo.gameObject.tag == "zonaDeEsperaInoc")
		{
			// cuantoEspero runs before cambiarProxPunto because it reads the point being
			// approached. Example: heading to punto2 with esperaEnPunto2 = 10, the bystander waits
			// 10 s, then walks to punto3, and waiting zones are ignored until 15 s.
			if (sub_estado == camina)
			{
				if(habilitoDeteccion == true)
				{
					habilitoDeteccion = false;
					esperaXpunto = cuantoEspero();
					cambiarProxPunto();
					StartCoroutine(volverACaminarEn(esperaXpunto));

					// The extra 5 s keeps the zone just left from stopping the bystander again as
					// walking resumes.
					StartCoroutine(volverADetectarEn(esperaXpunto + 5));

					sub_estado = espera;
				}
			}
		}

		if(collisionInfo.gameObject.tag == "puntoRotaEscape")
		{
			if (sub_estado == escapa)
			{
				// Escape points advance only while fleeing; patrol walkers pass through these
				// triggers unchanged.
				cambiarProxPuntoEscape();
			}
		}
	}

	IEnumerator volverADetectarEn(float tiempo)
	{
		yield return new WaitForSeconds(tiempo);
		habilitoDeteccion = true;
	}

	IEnumerator volverACaminarEn(float tiempo)
	{
		yield return new WaitForSeconds(tiempo);
		// Walking resumes only if the bystander has not started fleeing or died meanwhile.
		if(sub_estado != escapa && sub_estado != muere)
			sub_estado = camina; 
	}
		
	/// <summary>
	/// Cycles punto1 to punto2 to punto3 to punto4 and back to punto1; any other target, such as an
	/// escape point, is left unchanged.
	/// </summary>
	void cambiarProxPunto()
	{
		if(proximoPunto == punto1)
		{
			proximoPunto = punto2;
		}else if(proximoPunto == punto2)
		{
			proximoPunto = punto3; 
		}else if(proximoPunto == punto3)
		{
			proximoPunto = punto4; 
		}else if(proximoPunto == punto4)
		{
			proximoPunto = punto1; 
		}
	}

	/// <summary>
	/// Cycles puntoEscape1 to 2 to 3 and back to 1; any patrol target is left unchanged.
	/// </summary>
	void cambiarProxPuntoEscape()
	{
		if(proximoPunto == puntoEscape1)
		{
			proximoPunto = puntoEscape2;
		}else if (proximoPunto == puntoEscape2)
		{
			proximoPunto = puntoEscape3; 
		}else if (proximoPunto == puntoEscape3)
		{
			proximoPunto = puntoEscape1; 
		}
	}

	/// <summary>
	/// Disables colliders on child objects only; those on this object, including the
	/// CharacterController, stay enabled.
	/// </summary>
	void desactivoColliders()
	{
		foreach (Collider c in gameObject.GetComponentsInChildren<Collider>())
		{
			if (c.gameObject != this.gameObject)
			{
				c.enabled = false;
			}
		}
	}

	/// <summary>
	/// Both hair objects get the same colour by index 0–5; any other index leaves their materials
	/// untouched. Renderer.material gives this renderer its own copy, so other objects sharing the
	/// material keep their colour.
	/// </summary>
	void ColorPelo()
	{
		Renderer rend = pelo.GetComponent<Renderer>();

		switch (colorDePelo)
		{
		case 0:
			rend.material.SetColor("_Color", colorNegro0);
			rend = pelo2.GetComponent<Renderer>();
			rend.material.SetColor("_Color", colorNegro0);
			break;
		case 1:
			rend.material.SetColor("_Color", colorRojo1);
			rend = pelo2.GetComponent<Renderer>();
			rend.material.SetColor("_Color", colorRojo1);
			break;
		case 2:
			rend.material.SetColor("_Color", colorAmarillo2);
			rend = pelo2.GetComponent<Renderer>();
			rend.material.SetColor("_Color", colorAmarillo2);
			break;
		case 3:
			rend.material.SetColor("_Color", colorVerde3);
			rend = pelo2.GetComponent<Renderer>();
			rend.material.SetColor("_Color", colorVerde3);
			break;
		case 4:
			rend.material.SetColor("_Color", colorMarron4);
			rend = pelo2.GetComponent<Renderer>();
			rend.material.SetColor("_Color", colorMarron4);
			break;
		case 5:
			rend.material.SetColor("_Color", colorBlanco5);
			rend = pelo2.GetComponent<Renderer>();
			rend.material.SetColor("_Color", colorBlanco5);
			break;
		}
			
	}

	/// <summary>
	/// Uses the same index mapping for the briefcase and sets the emission colour to match.
	/// </summary>
	void darColorMaletin()
	{
		Renderer rend = maletin.GetComponent<Renderer>();
		switch (colorDeMaletin)
		{
		case 0:
			rend.material.SetColor("_Color", colorNegro0);
			rend.material.SetColor("_EmissionColor", colorNegro0);
			break;
		case 1:
			rend.material.SetColor("_Color", colorRojo1);
			rend.material.SetColor("_EmissionColor", colorRojo1);
			break;
		case 2:
			rend.material.SetColor("_Color", colorAmarillo2);
			rend.material.SetColor("_EmissionColor", colorAmarillo2);
			break;
		case 3:
			rend.material.SetColor("_Color", colorVerde3);
			rend.material.SetColor("_EmissionColor", colorVerde3);
			break;
		case 4:
			rend.material.SetColor("_Color", colorMarron4);
			rend.material.SetColor("_EmissionColor", colorMarron4);
			break;
		case 5:
			rend.material.SetColor("_Color", colorBlanco5);
			rend.material.SetColor("_EmissionColor", colorBlanco5);
			break;
		}
			
	}

	/// <summary>
	/// Screams after a random 0–0.7 s delay, quieter than the death scream, and only if
	/// gritarAlEscDisp is set.
	/// </summary>
	IEnumerator gritar()
	{
		float tiempo_aleat;
		tiempo_aleat = UnityEngine.Random.Range(0f, 0.7f);
		yield return new WaitForSeconds(tiempo_aleat);
		if(gritarAlEscDisp == true)
			GetComponent<AudioSource>().PlayOneShot(grito, 0.2F);
	} 

	IEnumerator perdioNivel(float tiempo)
	{
		yield return new WaitForSeconds(tiempo);
		vidasYpuntos.perdioNivel = true;
	}

	/// <summary>
	/// Returns the wait for the point being approached. Any other target returns 0, so
	/// volverACaminarEn resumes walking almost at once.
	/// </summary>
	public float cuantoEspero()
	{
		if(proximoPunto == punto1)
			return esperaEnPunto1;
		else if(proximoPunto == punto2)
			return esperaEnPunto2;
		else if(proximoPunto == punto3)
			return esperaEnPunto3;
		else if(proximoPunto == punto4)
			return esperaEnPunto4;
		else
			return 0;
	}
}
