/*
 * Runs one piece of a bomb. A piece marked soyCableCorrecto defuses the bomb when shot, any other
 * piece explodes when shot, and a noSoyCable piece counts tiempoExplota down and explodes at zero.
 * The statics desactivoBomba and destruirBomba are shared by every instance and reset in each
 * Start; they stop the beeps and hide the renderers of all pieces. Beeping loops: Update plays a
 * beep and clears hacerBeep, and volverAhacerBeep waits tiempoEntreBeeps and re-arms it unless the
 * bomb is defused or destroyed. A loss is reported through vidasYpuntos.perdioNivel 1.5 seconds
 * after an explosion.
 */
using UnityEngine;
using System.Collections;
using UnityScript;

[System.Serializable]
public class scriptBomba : MonoBehaviour
{
    [TooltipAttribute("si selecciono esto al recibir bala se desactiva la bomba y gana, si no al recibir bomba explota")]
    public bool soyCableCorrecto;
    public bool noSoyCable;
    public GameObject explosion;
    public GameObject chispazo;
    public GameObject incendio;
    public GameObject canvasBomba;
    public Renderer rend;
    public static bool desactivoBomba;//manejar canavass
    public float bombaExplotaEn;
    public static bool destruirBomba;//para que canvas sepa que tiene que destruirse
    public AudioClip beepBomba;
    public AudioClip genteGritando;
    public bool hacerBeep;
    public float tiempoEntreBeeps;
    public UnityEngine.UI.Text tiempoBombaText;
    /// <summary>
    /// Seconds left before the timed explosion. It is counted down only on a noSoyCable piece.
    /// </summary>
    public float tiempoExplota;
    /// <summary>
    /// Makes the countdown call explotar once, even though the else branch runs on every later
    /// frame.
    /// </summary>
    public bool unaVez;


    public virtual void Start()
    {
        unaVez = true;
        // Resets the shared flags, so every piece that starts clears them for all pieces.
        scriptBomba.desactivoBomba = false;
        this.tiempoEntreBeeps = 1;
        this.hacerBeep = true;
        scriptBomba.destruirBomba = false;
    }

    public virtual void Update()
    {



        if (noSoyCable)
        {
            // The count can pass below zero on the last frame. For example, 0.05 minus a deltaTime
            // of 0.1 gives -0.05; the next frame explodes and clamps the value to 0, so the text
            // shows "0.0".
            if (0 < tiempoExplota)
                tiempoExplota -= Time.deltaTime;
            else
            {
                if (unaVez == true)
                {
                    unaVez = false;
                    this.explotar();
                }

                tiempoExplota = 0;
            }
            tiempoBombaText.text = tiempoExplota.ToString("F1");
        }

        if (0 < vidasYpuntos.tiempoHastaPerder)
        {
        }
        else
        {
            // Once tiempoHastaPerder reaches zero, the beep interval becomes 0.5 seconds. The
            // change takes effect on the next wait that starts.
            this.tiempoEntreBeeps = 0.5f;
        }

        // Only one beep is in flight at a time, because hacerBeep stays false until
        // volverAhacerBeep re-arms it.
        if (this.hacerBeep == true && scriptBomba.desactivoBomba == false)
        {
            this.GetComponent<AudioSource>().PlayOneShot(this.beepBomba, 1f);
            this.hacerBeep = false;
            this.StartCoroutine(this.volverAhacerBeep());
        }

        if (scriptBomba.destruirBomba == true)
        {
            // After destruction, every instance hides its own renderer each frame.
            rend = (Renderer)this.GetComponent(typeof(Renderer));
            rend.enabled = false;
        }
    }


    public virtual void OnTriggerEnter(Collider collisionInfo)
    {
        // A defused bomb takes no more bullets, so it is counted once and does not blow up.
        if ((collisionInfo.gameObject.tag == "balaJugador") && desactivoBomba == false)
        {
            // The correct wire hides the bomb canvas, spawns a spark and counts as one prey
            // caught.
            if (this.soyCableCorrecto)
            {
                this.canvasBomba.SetActive(false);//apagar tambien lo dependientes como echar presa
                desactivoBomba = true;


                GameObject newChispa;

                newChispa = (GameObject)Instantiate(this.chispazo, this.transform.position, this.transform.rotation);
                newChispa.name = "chispa";

                vidasYpuntos.cantPresasAtrapadas++;
                desactivoBomba = true;
            }
            else
            {
                // A wrong wire spawns explosion and fire at once, hides the renderer after 0.2
                // seconds and reports the loss after 1.5 seconds.
                GameObject newExplosion;

                newExplosion = (GameObject)Instantiate(this.explosion, this.transform.position, this.transform.rotation);
                newExplosion.name = "explosion";

                GameObject newIncendio;

                newIncendio = (GameObject)Instantiate(this.incendio, this.transform.position, this.transform.rotation);
                newIncendio.name = "incendio";

                manejadorSonidosCamara.huboExplosion = true;
                this.StartCoroutine(this.perdio(1.5f));
                this.StartCoroutine(this.destruir(0.2f));
            }
        }
    }

    public virtual IEnumerator perdio(float tiempo)
    {
        yield return new WaitForSeconds(tiempo);
        vidasYpuntos.perdioNivel = true;


    }

    public virtual IEnumerator destruir(float tiempo1)
    {

        yield return new WaitForSeconds(tiempo1);
        // If the bomb is defused during the 0.2-second wait, the piece stays visible.
        if (scriptBomba.desactivoBomba == false)
        {
            manejadorSonidosCamara.huboExplosion = true;
            rend = (Renderer)this.GetComponent(typeof(Renderer));
            rend.enabled = false;
            scriptBomba.destruirBomba = true;
        }
    }

    public virtual void explotar()
    {
        // If the bomb is already defused, this does nothing, so a countdown that reaches zero
        // after a defuse causes no loss.
        if (scriptBomba.desactivoBomba == false)
        {
            GameObject newExplosion;

            newExplosion = (GameObject)Instantiate(this.explosion, this.transform.position, this.transform.rotation);
            newExplosion.name = "explosion";

            GameObject newIncendio;

            newIncendio = (GameObject)Instantiate(this.incendio, this.transform.position, this.transform.rotation);
            newIncendio.name = "incendio";

            manejadorSonidosCamara.huboExplosion = true;
            scriptBomba.destruirBomba = true;
            this.StartCoroutine(this.perdio(1.5f));
        }

    }

    public virtual IEnumerator volverAhacerBeep()
    {

        // The wait uses the interval in effect when the coroutine starts, so a change to 0.5
        // seconds applies from the next beep.
        yield return new WaitForSeconds(this.tiempoEntreBeeps);
        if (!desactivoBomba && !destruirBomba)
            this.hacerBeep = true;

    }

    void  Main()
    {
    }
}
