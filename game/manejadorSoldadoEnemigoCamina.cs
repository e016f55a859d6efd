/*
 * Drives an enemy soldier that runs toward a target and then turns on the player and fires, at
 * most once a second, until it is shot. estado gates everything: the paused value stops the
 * Animator and zeroes speed, and the active value runs the sub_estado branch in Update.
 * OnTriggerEnter moves the soldier between sub-states. A trigger zone starts the shooting branch
 * and a player bullet starts the death branch. Two coroutines flip flags that Update reads: one
 * re-arms shooting, the other makes later shots spawn real bullets instead of only sparks.
 */
using System.Collections;

[System.Serializable]
public class manejadorSoldadoEnemigoCamina : UnityEngine.MonoBehaviour
{
    public UnityEngine.Animator anim;

    /// <summary>
    /// Delay in seconds, counted from the first frame in the shooting sub-state that starts the
    /// timer, before shots begin spawning balaEnemigo. Before that, shots only make sound and a
    /// spark.
    /// </summary>
    public float tiempoHastaDispCertero = 0f;
    public float tiempoHastaComenzar = 0f;
    /// <summary>
    /// Forward speed for the corre sub-state; Update copies it into walkSpeed on every running
    /// frame.
    /// </summary>
    public float corrreAvelocidad = 0f;

    [UnityEngine.HeaderAttribute("=== character controller")]
    public UnityEngine.CharacterController charCont;
    public float gravity = 1f;
    public float walkSpeed = 1f;
    public float esperaXpunto = 0f;

    /// <summary>
    /// Main state, compared with pausado and activo. With the default codes, 0 matches pausado, so
    /// the soldier starts paused until something sets it to 1.
    /// </summary>
    public int estado = 0;

    /// <summary>
    /// Sub-state, compared with dispara (1), muere (2), corre (3) and quieto (4). The default 0
    /// matches none of them, so an active soldier does nothing until this is set.
    /// </summary>
    public int sub_estado = 0;

    public int pausado = 0;

    public int activo = 1;
    

    public int dispara = 1;
    public int muere = 2;

    public int quieto = 4;

    public int corre = 3;

    public UnityEngine.GameObject punto1;

    public UnityEngine.GameObject proximoPunto;

    public UnityEngine.GameObject jugador;

    public UnityEngine.AudioClip sonidoDisparo;

    /// <summary>
    /// Gate for the next shot. Update consumes it when firing and habNuevoDispEn sets it again one
    /// second later, which limits shots to one per second.
    /// </summary>
    public bool hacerDisparo = false;

    public bool disparoCertero = false;

    public UnityEngine.GameObject balaEnemigo;

    public UnityEngine.GameObject mallaSniper;

    public UnityEngine.GameObject chispa;

    /// <summary>
    /// When true on a shooting frame, it starts the accurate-shot timer and is cleared at once, so
    /// the timer starts once per time it is set.
    /// </summary>
    public bool unaVez = false;

    /// <summary>
    /// Sets default codes and speeds only; Unity applies serialized inspector values after
    /// construction, and pausado keeps its field value 0.
    /// </summary>
    public manejadorSoldadoEnemigoCamina()
    {
        this.gravity = 1;
        this.walkSpeed = 1;
        this.activo = 1;
        this.dispara = 1;
        this.muere = 2;
        this.quieto = 4;
        this.corre = 3;
    }

    public virtual void Update()
    {
        UnityEngine.CharacterController controller = (UnityEngine.CharacterController)this.GetComponent(typeof(UnityEngine.CharacterController));
        UnityEngine.Vector3 forward = this.transform.TransformDirection(UnityEngine.Vector3.forward);
        UnityEngine.Vector3 right = this.transform.TransformDirection(UnityEngine.Vector3.right);
        UnityEngine.Vector3 up = this.transform.TransformDirection(UnityEngine.Vector3.up);
        int estadoActual = this.estado;
        if (estadoActual == this.pausado)
        {
            this.anim.enabled = false;
            this.walkSpeed = 0;
        }
        else
        {
            if (estadoActual == this.activo)
            {
                this.anim.enabled = true;
                int subEstadoActual = this.sub_estado;
                if (subEstadoActual == this.corre)
                {
                    this.walkSpeed = this.corrreAvelocidad;
                    // Using Time.deltaTime as the Slerp fraction closes that share of the
                    // remaining angle each frame, about 1/60 of it at 60 frames per second, so the
                    // turn eases in instead of snapping.
                    this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, UnityEngine.Quaternion.LookRotation(this.proximoPunto.transform.position - this.transform.position), UnityEngine.Time.deltaTime);
                    // Gravity and forward motion are two Move calls. Gravity is scaled along the
                    // soldier's own down axis at gravity units per second.
                    controller.Move(up * -this.gravity * UnityEngine.Time.deltaTime);
                    controller.Move(forward * this.walkSpeed * UnityEngine.Time.deltaTime);
                }
                else
                {
                    if (subEstadoActual == this.muere)
                    {
                        // Cleared on every frame of the death sub-state, which also cancels any
                        // re-arm from habNuevoDispEn that lands after death.
                        this.hacerDisparo = false;
                    }
                    else
                    {
                        if (subEstadoActual == this.quieto)
                        {
                        }
                        else
                        {
                            if (subEstadoActual == this.dispara)
                            {
                                // unaVez is cleared in the same frame, so this coroutine is not
                                // started again on later shooting frames.
                                if (unaVez == true)
                                {
                 /// disparo certero                       
                                    StartCoroutine(disparoCerteroEn(this.tiempoHastaDispCertero));
                                    unaVez = false;
                                }
                                // The soldier keeps turning toward the player while shooting.
                                // Sparks and bullets take this rotation, so they follow how far
                                // the turn has got.
                                this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, UnityEngine.Quaternion.LookRotation(this.jugador.transform.position - this.transform.position), UnityEngine.Time.deltaTime);                                
                                if (this.hacerDisparo == true)
                                {
                                    // The gate is cleared before the coroutine starts, so the
                                    // one-second wait counts from this shot: a shot at t=0 allows
                                    // the next at about t=1 s.
                                    this.hacerDisparo = false;
                                    StartCoroutine(this.habNuevoDispEn(1));
                                    ((UnityEngine.AudioSource)this.GetComponent(typeof(UnityEngine.AudioSource))).PlayOneShot(this.sonidoDisparo, 0.4f);
                                    UnityEngine.GameObject disparo = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.chispa, this.transform.position, this.transform.rotation);
                                    disparo.name = "chispazo";
                                    // Every shot plays the sound at volume 0.4 and spawns a spark.
                                    // A bullet is added only after disparoCerteroEn has set
                                    // disparoCertero.
                                    if (this.disparoCertero == true)
                                    {
                                        UnityEngine.GameObject bala = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.balaEnemigo, this.transform.position, this.transform.rotation);
                                        bala.name = "balaEnemigo";
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider collisionInfo)
    {
        // The root collider stays enabled after death, so the muere check keeps later bullets
        // from counting the same soldier again in cantPresasAtrapadas.
        if (collisionInfo.gameObject.tag == "balaJugador" && this.sub_estado != this.muere)
        {
            vidasYpuntos.cantPresasAtrapadas++;
            this.desactivoColliders();
            this.anim.SetTrigger("muere");
            this.sub_estado = this.muere;
        }
        if (collisionInfo.gameObject.tag == "puntoEmpiezaDisparar")
        {
            this.sub_estado = this.dispara;
            this.anim.SetTrigger("disparar");
        }
    }

    /// <summary>
    /// Disables every collider under this object except the ones on the object itself, so child
    /// colliders stop taking hits while the root still receives trigger events.
    /// </summary>
    public virtual void desactivoColliders()
    {
        object cols = null;
        cols = this.gameObject.GetComponentsInChildren<UnityEngine.Collider>();
        UnityEngine.Collider aCol = default(UnityEngine.Collider);
        IEnumerator enumerator = (IEnumerator)UnityScript.Lang.UnityRuntimeServices.GetEnumerator(cols);
        while (enumerator.MoveNext())
        {
            object objectoTemporal = ((object)enumerator.Current);
            aCol = ((UnityEngine.Collider)((UnityEngine.Collider)(((objectoTemporal) is UnityEngine.Collider) ? (objectoTemporal) : (Boo.Lang.Runtime.RuntimeServices.Coerce(objectoTemporal, typeof(UnityEngine.Collider))))));
            // GetComponentsInChildren also returns the object's own colliders, so this test is
            // what keeps the root collider on.
            if (aCol.gameObject != this.gameObject)
            {
                aCol.enabled = false;
                UnityScript.Lang.UnityRuntimeServices.Update(enumerator, ((object)aCol));
            }
        }
    }

    /// <summary>
    /// Sets hacerDisparo again after tiempo seconds; Update always passes 1.
    /// </summary>
    public virtual IEnumerator habNuevoDispEn(float tiempo)
    {
        yield return new UnityEngine.WaitForSeconds(tiempo);
        this.hacerDisparo = true;
    }

    /// <summary>
    /// After tiempo seconds it turns disparoCertero on, and this class never sets it back to false.
    /// </summary>
    public virtual IEnumerator disparoCerteroEn(float tiempo)
    {
        yield return new UnityEngine.WaitForSeconds(tiempo);
        this.disparoCertero = true;
    }

    public virtual void Main()
    {
    }
}
