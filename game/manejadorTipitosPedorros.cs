/*
 * Plays one of three animation clips chosen by estado each frame, and ends the level when a player
 * bullet hits, unless bala.congelarPersonas is set. A hit hides the camera buttons, raises the
 * innocent-kill flags in vidasYpuntos, and sets vidasYpuntos.perdioNivel 1.5 seconds later through
 * perdioNivel.
 */
using System.Collections;

[System.Serializable]
public class manejadorTipitosPedorros : UnityEngine.MonoBehaviour
{
    public int escucharDispNum = 0;

    public bool unaVez = false;

    /// <summary>
    /// 1 plays idle, 2 applause and 3 celebration. Any other value leaves the current clip running.
    /// </summary>
    public int estado = 0;

    public virtual void Start()
    {
        this.estado = 1;
        this.unaVez = true;
        ((UnityEngine.Animation)this.GetComponent(typeof(UnityEngine.Animation))).Play("idle");
    }

    public virtual void Update()
    {
        int estadoActual = this.estado;
        if (estadoActual == 1)
        {
            ((UnityEngine.Animation)this.GetComponent(typeof(UnityEngine.Animation))).Play("idle");
        }
        else
        {
            if (estadoActual == 2)
            {
                ((UnityEngine.Animation)this.GetComponent(typeof(UnityEngine.Animation))).Play("applause");
            }
            else
            {
                if (estadoActual == 3)
                {
                    ((UnityEngine.Animation)this.GetComponent(typeof(UnityEngine.Animation))).Play("celebration");
                }
            }
        }
        // Only clears unaVez, once the shared shot count reaches escucharDispNum.
        if (disparadorJugador.ruidoDeDisparo >= this.escucharDispNum && this.unaVez == true)
        {
            this.unaVez = false;
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider collisionInfo)
    {
        if (collisionInfo.gameObject.tag == "balaJugador" && bala.congelarPersonas == false)
        {
            BOTONERACAMARA.ocultarBotonera = true;
            vidasYpuntos.habCartelInocente = true;
            vidasYpuntos.matoUnInocente = true;
            StartCoroutine(perdioNivel(1.5f));
        }
    }

    /// <summary>
    /// Waits tiempo seconds before setting the shared level-lost flag, so the flags set on the hit
    /// come first.
    /// </summary>
    public virtual IEnumerator perdioNivel(float tiempo)
    {
        yield return new UnityEngine.WaitForSeconds(tiempo);
        vidasYpuntos.perdioNivel = true;
    }

    public virtual void Main()
    {
    }
}
