/*
 * Runs an enemy soldier that idles until tiempoHastaDetecJug has passed and then fires repeatedly
 * while facing jugador. Each shot spawns a spark, and after tiempoHastDispCertero more seconds it
 * also spawns a bullet. Start launches the detection coroutine, and Update starts disparar
 * whenever habilitoDisparo is set; disparar re-arms it after its delays. A player bullet or blast
 * kills the soldier once, adds to the shared catch count and reports the kill.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class manejador_soldadoEnemigo : MonoBehaviour
{

	public float tiempoHastaDetecJug;
	public float tiempoHastDispCertero;
	public AudioClip ruidoDisparo;
	public bool yaMurio;
	public bool anularDisparos;
	public GameObject objetoChispa;

    public Animator anim;

    public int estado;
    public int sub_estado;

    public int pausado;
    public int activo = 1;

    public int dispara = 1;
    public int muere = 2;
    public int idle = 3;

    public GameObject jugador;
    public GameObject chispaso;
    public Vector3 vectorPosicion;
    public bool habilitoDisparo;
    public GameObject bala;
    public bool disparoCertero;
    // Use this for initialization
    void Start ()
    {
       StartCoroutine(detectarJugadorEn());
        habilitoDisparo = true;

        anim = GetComponent(typeof(Animator)) as Animator;
        estado = activo;
        sub_estado = idle;


	}
	
	// Update is called once per frame
	void Update ()
    {
        if (estado == activo)
        {
            if (sub_estado == dispara)
            {
                // habilitoDisparo stays false while a shot is in progress, so only one disparar
                // coroutine runs at a time.
                if (habilitoDisparo == true)
                {
                    anim.SetTrigger("disparar");
                    habilitoDisparo = false;
                    StartCoroutine(disparar());
                }
                // The soldier turns to face the player on every frame, so spawned sparks and
                // bullets take its current rotation.
                transform.LookAt(jugador.transform);
            }
            else if (sub_estado == idle)
            {
                anim.SetTrigger("volver_idle");
            }
        }
        
	}

    void OnTriggerEnter(Collider collisionInfo)
    {
		// yaMurio counts the kill once, whether a bullet or the blast below comes first.
		if(collisionInfo.gameObject.tag == "balaJugador" && !yaMurio)
		{
			vidasYpuntos.cantPresasAtrapadas++;
			GPservicesManejador.mateOtroSniper();
			yaMurio = true;
			anim.SetTrigger("murio");
			// Once sub_estado is muere, Update neither fires nor returns to idle.
			sub_estado = muere;  
		}

		if(collisionInfo.gameObject.tag == "ondaExpansiva" && !yaMurio)
		{
			vidasYpuntos.cantPresasAtrapadas++;
			GPservicesManejador.mateOtroSniper();
			yaMurio = true;
			anim.SetTrigger("murio");
			sub_estado = muere; 
		}
    }

    /// <summary>
    /// The 0.3 s delay lines the shot up with the fire animation; a soldier killed in it does not
    /// fire. The 1 s after it is the gap before the next shot can start.
    /// </summary>
    IEnumerator disparar()
    {
        yield return new WaitForSeconds(0.3f);
        if(yaMurio)
            yield break;
        vectorPosicion = transform.position;
        GameObject newChispa = (GameObject)Instantiate(chispaso, transform.position, transform.rotation);
        newChispa.name = "chispa";
		GetComponent<AudioSource>().PlayOneShot(ruidoDisparo, 0.4F);

		if(disparoCertero == true)
		{
	        GameObject newBala = (GameObject)Instantiate(bala, transform.position, transform.rotation);
	        newBala.name = "balaEnemigo";
		}
        yield return new WaitForSeconds(1);
        anim.SetTrigger("volver_idle");
        habilitoDisparo = true;
    }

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

	IEnumerator detectarJugadorEn()
	{
		yield return new WaitForSeconds(tiempoHastaDetecJug);
		// anularDisparos is read only once, here, after the first delay; if it is set the soldier
		// stays idle for good.
		if(anularDisparos == true)
			yield break;
		
		if(!yaMurio)
			sub_estado = dispara;
		Debug.Log("pase tiempo hasta detectar jugador");
		yield return new WaitForSeconds(tiempoHastDispCertero);
		Debug.Log("pase a la parte de disparo certero");
		// Example: tiempoHastaDetecJug = 5 and tiempoHastDispCertero = 3 give firing from 5 s and
		// real bullets from 8 s.
		if(!yaMurio)
			disparoCertero = true;
	}
}
