/*
 * Drives a person who walks a loop of four points, stops at each for a set time, and flees along
 * three escape points when alarmed; hits and escapes update shared game statics. estado follows
 * the static pausarPersonaje on every frame. sub_estado selects walking, fleeing, waiting or dead
 * in Update, and OnTriggerEnter changes it on hits and zone contacts. Fleeing starts when the
 * shared shot count reaches numDispHastaEscape or when vidasYpuntos.tiempoHastaPerder runs out,
 * and reaching a zonaEscape trigger loses the level. Bool flags keep each transition from
 * repeating, coroutines restore flags or states after delays, and Start must run first because it
 * sets the Animator, the first target and those flags.
 */
using System.Collections;

[System.Serializable]
public class manejador_persona : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Sets when zones are detected again after a wait: 0.5 s past the wait instead of 5 s.
    /// </summary>
    public bool deteccionRapida = false;

    public bool pausar = false;

    [System.NonSerialized]
    public static bool pausarPersonaje = false;

    /// <summary>
    /// Allows the time-out escape in Update only once. Every hit clears it, so a dead person never
    /// flees on time-out.
    /// </summary>
    public bool unaVezTiempo = false;

    public UnityEngine.Animator anim;
    public UnityEngine.CharacterController charCont;

    /// para setear personaje
    [UnityEngine.TooltipAttribute("no dejar marcado nunca, se usa para una escena particular de muestrapresa, solo para eso")]
    [UnityEngine.HeaderAttribute("=== Variables para setear personaje =====")]
    public bool anularVidasYpuntos = false;

    [UnityEngine.TooltipAttribute("muestra los caminos a recorrer por este personaje (verde>normal) (rojo>escapando)")]
    public bool mostrarCaminoDebug = false;
    [UnityEngine.RangeAttribute(0, 100)]
    [UnityEngine.TooltipAttribute("la cantVida basica es de 10, por lo que quita la bala de las armas (las mas pedorras 10 luego 20 y asi")]
    public float cantVida = 0f;

    /// <summary>
    /// Compared with disparadorJugador.ruidoDeDisparo, which Start resets to 0. A value of 0 makes
    /// the person flee on its first Update, and 2 makes it flee once the shared count reaches 2.
    /// </summary>
    [UnityEngine.TooltipAttribute("numero de disparos limite antes de que el personaje empiece a escapar 1,2,3 etc")]
    public int numDispHastaEscape = 0;

    /// para todo tipo de personas ejecutivas
    public bool mostrarMaletin = false;

    [UnityEngine.TooltipAttribute("para setear color del maletin 0=>negro 1=>rojo 2=>amarillo y 3=>verde 4=>marron")]
    public int colorDeMaletin = 0;

    ///para todo tipo de personas
    public bool mostrarGorra = false;

    [UnityEngine.TooltipAttribute("para setear color de la gorra 0=>negro 1=>rojo 2=>Aamarillo y 3=>verde 4=>marron")]
    public int colorDeSombrero = 0;

    /// <summary>
    /// Start turns this into tipo_escape: true flees crouched at speed 1, and false runs.
    /// </summary>
    public bool escapaAgachado = false;

    [UnityEngine.TooltipAttribute("para setear color de pelo 0=>negro 1=>rojo 2=>Aamarillo y 3=>verde 4=>marron")]
    public int colorDePelo = 0;

    public bool queTengaPelo = false;

    [UnityEngine.TooltipAttribute("significa que no quiero que muera por una bala, quiero muerte indirecta, si recibe balazo pierde nivel")]
    public bool noMorirDeBala = false;

    [UnityEngine.TooltipAttribute("si esto esta en true, al morir por onda expansiva de la explosion el jugador NO gana una presa (vidasYpunsos.PresasAtrapadas+=1), sirve para cuando es un hombre bomba")]
    public bool perderAlExplotar = false;

    [UnityEngine.RangeAttribute(0, 180)]
    [UnityEngine.TooltipAttribute("lo que espera cada personaje en cada punto de espera (en segundos)")]
    public float esperaEnPunto1 = 0f;

    [UnityEngine.RangeAttribute(0, 180)]
    public float esperaEnPunto2 = 0f;

    [UnityEngine.RangeAttribute(0, 180)]
    public float esperaEnPunto3 = 0f;

    [UnityEngine.RangeAttribute(0, 180)]
    public float esperaEnPunto4 = 0f;

    [UnityEngine.HeaderAttribute("=== colores para objetos")]
    public UnityEngine.Color colorNegro0;
    public UnityEngine.Color colorRojo1;
    public UnityEngine.Color colorAmarillo2;
    public UnityEngine.Color colorVerde3;
    public UnityEngine.Color colorMarron4;
    public UnityEngine.Color colorBlanco5;

    /// para charcont de todos
    [UnityEngine.HeaderAttribute("=== character controller")]
    public float gravity;
    public float walkSpeed;
    /// <summary>
    /// Wait in seconds for the current stop, taken from cuantoEspero when a zonaDeEspera is
    /// reached.
    /// </summary>
    public float esperaXpunto;

    [UnityEngine.HeaderAttribute("=========================================")]
    [UnityEngine.HeaderAttribute("====Variables Internas funcionamiento====")]
    ///para todos los manejador_persona
    public UnityEngine.GameObject punto1;
    public UnityEngine.GameObject punto2;
    public UnityEngine.GameObject punto3;
    public UnityEngine.GameObject punto4;
    public UnityEngine.GameObject puntoEscape1;
    public UnityEngine.GameObject puntoEscape2;
    public UnityEngine.GameObject puntoEscape3;
    public UnityEngine.GameObject proximoPunto;

    public bool deteccionHabilitada;

    public UnityEngine.Collider ColChildren;

    /// <summary>
    /// Update sets this from pausarPersonaje at the top of every frame, so a value written
    /// elsewhere lasts at most until the next frame.
    /// </summary>
    public int estado = 0;

    public int sub_estado = 0;

    [UnityEngine.HeaderAttribute("Estados Principales")]
    public int pausado = 0;
    public int activo = 1;

    [UnityEngine.HeaderAttribute("Sub estados (dentro de principales")]
    public int camina = 1;

    public int escapa = 2;

    public int espera = 3;

    public int muere = 4;

    [UnityEngine.HeaderAttribute("Sub_Sub estado dentro de escapa")]
    public int tipo_escape = 0;

    public int agachado = 1;

    public int corriendo = 2;

    public UnityEngine.GameObject maletin;

    public UnityEngine.GameObject pelo;

    public UnityEngine.GameObject pelo2;

    /// <summary>
    /// True until the first escape frame, which switches the target to puntoEscape1 and clears it.
    /// </summary>
    public bool unaVez = false;

    public bool unaVez2 = false;

    /// <summary>
    /// Gate for zonaDeEspera and puntoRotaEscape. It is cleared when one is handled and restored by
    /// volverADetectarEn, so touching the same trigger again does not repeat the step.
    /// </summary>
    public bool habilitoDeteccion = false;

    /// <summary>
    /// Allows the shot-count escape only once; every hit clears it as well.
    /// </summary>
    public bool unicaVez = false;

    /// <summary>
    /// Set the first time the death branch runs, so matePersonaObjetivo is called once per person.
    /// </summary>
    public bool unaVez44 = false;

    /// <summary>
    /// These are defaults only, because Unity applies serialized inspector values after
    /// construction.
    /// </summary>
    public manejador_persona()
    {
        this.gravity = 1;
        this.walkSpeed = 1;
        this.pausado = 1;
        this.activo = 2;
        this.camina = 1;
        this.escapa = 2;
        this.espera = 3;
        this.muere = 4;
        this.agachado = 1;
        this.corriendo = 2;
    }

    public virtual void Start()
    {
        // Resets the shared shot count and pause, which every person that starts does again.
        disparadorJugador.ruidoDeDisparo = 0;
        this.unaVezTiempo = true;
        this.unicaVez = true;
        this.unaVez2 = true;
        manejador_persona.pausarPersonaje = false;
        this.habilitoDeteccion = true;
        if ((this.escapaAgachado))
        {
            this.tipo_escape = this.agachado;
        }
        else
        {
            this.tipo_escape = this.corriendo;
        }		
        // maletin, pelo and pelo2 are used in both branches, so they must be assigned even when
        // hidden.
        if ((this.mostrarMaletin))
        {
            this.maletin.SetActive(true);
            this.darColorMaletin();
        }
        else
        {
            this.maletin.SetActive(false);
        }
        if ((this.queTengaPelo))
        {
            this.pelo.SetActive(true);
            this.pelo2.SetActive(true);
        }
        else
        {
            this.pelo.SetActive(false);
            this.pelo2.SetActive(false);
        }
        // Hair is colored whether or not it is shown.
        this.ColorPelo();
        this.estado = this.activo;
        this.sub_estado = this.camina;
        // The loop starts toward punto1. cuantoEspero and cambiarProxPunto compare against this
        // reference to know where the person is.
        this.proximoPunto = this.punto1;
        this.unaVez = true;
        // The Animator is fetched from this object, replacing any inspector value.
        this.anim = ((UnityEngine.Animator)this.GetComponent(typeof(UnityEngine.Animator)));
        this.deteccionHabilitada = true;
        this.unaVez = true;
        this.habilitoDeteccion = true;
    }

    public virtual void Update()
    {
        // For example, with numDispHastaEscape 3 this becomes true after the third player shot. It
        // raises the camera escape sound, and clearing unicaVez keeps it from firing again.
        if (disparadorJugador.ruidoDeDisparo >= this.numDispHastaEscape && this.unicaVez == true)
        {
            manejadorSonidosCamara.huboEscape = true;
            this.unicaVez = false;
            this.sub_estado = this.escapa;
            this.habilitoDeteccion = true;
        }
        UnityEngine.CharacterController controller = (UnityEngine.CharacterController)this.GetComponent(typeof(UnityEngine.CharacterController));
        UnityEngine.Vector3 forward = this.transform.TransformDirection(UnityEngine.Vector3.forward);
        UnityEngine.Vector3 right = this.transform.TransformDirection(UnityEngine.Vector3.right);
        UnityEngine.Vector3 up = this.transform.TransformDirection(UnityEngine.Vector3.up);
        // The static pause takes priority over the current state on every frame; once it is
        // cleared the person is active again.
        if (manejador_persona.pausarPersonaje)
        {
            this.estado = this.pausado;
        }
        else
        {
            this.estado = this.activo;
        }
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
                // The shared timer is ignored when anularVidasYpuntos is set. The negated test
                // only checks that unaVezTiempo is still true, so this also runs once.
                if (this.anularVidasYpuntos == false && vidasYpuntos.tiempoHastaPerder <= 0 && !(this.unaVezTiempo == false))
                {
                    manejadorSonidosCamara.huboEscape = true;
                    this.unaVezTiempo = false;
                    this.sub_estado = this.escapa;
                    this.habilitoDeteccion = true;
                }
                this.anim.enabled = true;
                int subEstadoActual = this.sub_estado;
                if (subEstadoActual == this.camina)
                {
                    this.walkSpeed = 1f;
                    // The person turns toward proximoPunto by a Time.deltaTime share of the
                    // remaining angle, then drops along its own down axis and walks forward at 1
                    // unit per second.
                    this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, UnityEngine.Quaternion.LookRotation(this.proximoPunto.transform.position - this.transform.position), UnityEngine.Time.deltaTime);
                    controller.Move(up * -this.gravity * UnityEngine.Time.deltaTime);
                    controller.Move(forward * this.walkSpeed * UnityEngine.Time.deltaTime);
                }
                else
                {
                    if (subEstadoActual == this.escapa)
                    {
                        // The redirect to the first escape point happens once, on the first escape
                        // frame. Later escape points come only from puntoRotaEscape triggers.
                        if (this.unaVez == true)
                        {
                            this.unaVez = false;
                            this.proximoPunto = this.puntoEscape1;
                        }
                        int tipoEscapeActual = this.tipo_escape;
                        if (tipoEscapeActual == this.corriendo)
                        {
                            // Running sets walkSpeed to 2 but moves at 2 × walkSpeed, 4 units per
                            // second, and turns twice as fast. The Animator still receives 2 as
                            // velocidad.
                            this.walkSpeed = 2;
                            this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, UnityEngine.Quaternion.LookRotation(this.proximoPunto.transform.position - this.transform.position), 2 * UnityEngine.Time.deltaTime);
                            controller.Move(up * -this.gravity * UnityEngine.Time.deltaTime);
                            controller.Move(forward * 2 * this.walkSpeed * UnityEngine.Time.deltaTime);
                        }
                        else
                        {
                            if (tipoEscapeActual == this.agachado)
                            {
                                // The crouch trigger is set again on every crouched frame while
                                // the speed stays at 1.
                                this.anim.SetTrigger("agachado");
                                this.walkSpeed = 1f;
                                this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, UnityEngine.Quaternion.LookRotation(this.proximoPunto.transform.position - this.transform.position), UnityEngine.Time.deltaTime);
                                controller.Move(up * -this.gravity * UnityEngine.Time.deltaTime);
                                controller.Move(forward * this.walkSpeed * UnityEngine.Time.deltaTime);
                            }
                        }
                    }
                    else
                    {
                        if (subEstadoActual == this.espera)
                        {
                            // Waiting and dead frames make no Move call, so no gravity is applied
                            // in them.
                            this.walkSpeed = 0;
                        }
                        else
                        {
                            if (subEstadoActual == this.muere)
                            {
                                if (this.unaVez44 == false)
                                {
                                    this.unaVez44 = true;
                                    GPservicesManejador.matePersonaObjetivo();
                                }
                                this.walkSpeed = 0;
                            }
                        }
                    }
                }
            }
        }
        // The Animator reads the walkSpeed left by the branch above, so waiting, dead and paused
        // frames send 0.
        this.anim.SetFloat("velocidad", this.walkSpeed);
        // Repeats the pause test so that the Animator ends each frame enabled exactly when the
        // shared pause is off.
        if (manejador_persona.pausarPersonaje)
        {
            this.anim.enabled = false;
            this.walkSpeed = 0;
        }
        else
        {
            this.anim.enabled = true;
        }
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider collisionInfo)
    {
        // unaVez2 makes a blast, a blunt object and a player bullet count only once, whichever
        // arrives first. Each of them clears it.
        if (collisionInfo.gameObject.tag == "ondaExpansiva" && this.unaVez2 == true)
        {
            this.unaVezTiempo = false;
            // A blast is the indirect death a noMorirDeBala person is meant to get, so only
            // perderAlExplotar loses the level here.
            this.unicaVez = false;
            this.unaVez2 = false;
            if ((this.perderAlExplotar == false))
            {
                vidasYpuntos.cantPresasAtrapadas++;
            }
            else
            {
                // perderAlExplotar skips the catch and loses the level 1.5 s later through perdio.
                StartCoroutine(this.perdio(1.5f));
            }
            this.desactivoColliders();
            this.walkSpeed = 0;
            this.anim.SetTrigger("muere");
            // Update resets estado from the pause flag on the next frame, so sub_estado is what
            // keeps the person dead.
            this.estado = this.activo;
            this.sub_estado = this.muere;
        }
        // A blunt hit adds 2 catches.
        if (collisionInfo.gameObject.tag == "objetoContundente" && this.unaVez2 == true)
        {
            this.unaVezTiempo = false;
            this.unicaVez = false;
            this.unaVez2 = false;
            // Unlike the other hits, this does not zero walkSpeed; the death branch of Update
            // zeroes it on the next frame.
            this.desactivoColliders();
            vidasYpuntos.cantPresasAtrapadas += 2;
            manejadorSonidosCamara.huboGritoMujer = true;
            this.anim.SetTrigger("muere");
            this.estado = this.activo;
            this.sub_estado = this.muere;
        }
        if (collisionInfo.gameObject.tag == "balaJugador" && this.unaVez2 == true)
        {
            this.unaVezTiempo = false;
            // A noMorirDeBala person still adds the catch below, but the level is lost 1.5 s
            // later.
            if ((this.noMorirDeBala))
            {
                StartCoroutine(this.perdio(1.5f));
            }
            this.unicaVez = false;
            this.unaVez2 = false;
            vidasYpuntos.cantPresasAtrapadas++;
            this.desactivoColliders();
            this.walkSpeed = 0;
            this.anim.SetTrigger("muere");
            this.estado = this.activo;
            this.sub_estado = this.muere;
        }
        // Acts only while walking with detection on. The other sub-states fall through empty
        // branches.
        if (collisionInfo.gameObject.tag == "zonaDeEspera")
        {
            int subEstadoActual = this.sub_estado;
            if (subEstadoActual == this.camina)
            {
                if ((this.habilitoDeteccion))
                {
                    this.habilitoDeteccion = false;
                    // The wait is read before the target advances, so it belongs to the point just
                    // reached. For example, proximoPunto punto2 with esperaEnPunto2 3 waits 3 s,
                    // heads for punto3, and detects zones again at 8 s, or at 3.5 s with
                    // deteccionRapida.
                    this.esperaXpunto = this.cuantoEspero();
                    this.cambiarProxPunto();
                    // volverACaminarEn restores walking only if the person has not started fleeing
                    // or died during the wait.
                    StartCoroutine(this.volverACaminarEn(this.esperaXpunto));
                    if ((this.deteccionRapida))
                    {
                        StartCoroutine(this.volverADetectarEn(this.esperaXpunto + 0.5f));
                    }
                    else
                    {
                        StartCoroutine(this.volverADetectarEn(this.esperaXpunto + 5));
                    }
                    this.sub_estado = this.espera;
                }
            }
            else
            {
                if (subEstadoActual == this.espera)
                {
                }
                else
                {
                    if (subEstadoActual == this.escapa)
                    {
                    }
                    else
                    {
                        if (subEstadoActual == this.muere)
                        {
                        }
                    }
                }
            }
        }
        // Acts only while fleeing with detection on: it steps to the next escape point and turns
        // detection back on after 1 s.
        if (collisionInfo.gameObject.tag == "puntoRotaEscape")
        {
            int subEstadoActual = this.sub_estado;
            if (subEstadoActual == this.camina)
            {
            }
            else
            {
                if (subEstadoActual == this.espera)
                {
                }
                else
                {
                    if (subEstadoActual == this.escapa)
                    {
                        if ((this.habilitoDeteccion))
                        {
                            this.habilitoDeteccion = false;
                            this.cambiarProxPuntoEscape();
                            StartCoroutine(this.volverADetectarEn(1f));
                            UnityEngine.Debug.Log("PERDISTE EL NIVEL");
                        }
                    }
                    else
                    {
                        if (subEstadoActual == this.muere)
                        {
                        }
                    }
                }
            }
        }
        // Reaching this zone in any sub-state stops the person and sets the shared level-lost flag
        // at once.
        if (collisionInfo.gameObject.tag == "zonaEscape")
        {
            this.sub_estado = this.espera;
            vidasYpuntos.perdioNivel = true;
        }
    }

    /// <summary>
    /// Sets habilitoDeteccion after tiempo seconds. Several can be pending at once, and each one
    /// only sets it to true.
    /// </summary>
    public virtual IEnumerator volverADetectarEn(float tiempo)
    {
        yield return new UnityEngine.WaitForSeconds(tiempo);
        this.habilitoDeteccion = true;
    }

    public virtual IEnumerator volverACaminarEn(float tiempo)
    {
        yield return new UnityEngine.WaitForSeconds(tiempo);
        // This test keeps a flight or death that began during the wait from being turned back into
        // walking.
        if (this.sub_estado != this.escapa && this.sub_estado != this.muere)
        {
            this.sub_estado = this.camina;
        }
    }

    /// <summary>
    /// Cycles the loop target 1→2→3→4→1, comparing through UnityEngine.Object so Unity's equality
    /// is used. A target that matches none of them, such as an escape point, is left unchanged.
    /// </summary>
    public virtual void cambiarProxPunto()
    {
        if ((((UnityEngine.Object)this.proximoPunto) == ((UnityEngine.Object)this.punto1)))
        {
            this.proximoPunto = this.punto2;
        }
        else
        {
            if ((((UnityEngine.Object)this.proximoPunto) == ((UnityEngine.Object)this.punto2)))
            {
                this.proximoPunto = this.punto3;
            }
            else
            {
                if ((((UnityEngine.Object)this.proximoPunto) == ((UnityEngine.Object)this.punto3)))
                {
                    this.proximoPunto = this.punto4;
                }
                else
                {
                    if ((((UnityEngine.Object)this.proximoPunto) == ((UnityEngine.Object)this.punto4)))
                    {
                        this.proximoPunto = this.punto1;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Steps escape targets 1→2→3 and then stays on puntoEscape3, so later puntoRotaEscape hits
    /// change nothing.
    /// </summary>
    public virtual void cambiarProxPuntoEscape()
    {
        if ((((UnityEngine.Object)this.proximoPunto) == ((UnityEngine.Object)this.puntoEscape1)))
        {
            this.proximoPunto = this.puntoEscape2;
        }
        else
        {
            if ((((UnityEngine.Object)this.proximoPunto) == ((UnityEngine.Object)this.puntoEscape2)))
            {
                this.proximoPunto = this.puntoEscape3;
            }
        }
    }

    /// <summary>
    /// Disables colliders on child objects only. The root collider stays active, so OnTriggerEnter
    /// keeps being called, and the unaVez2 checks stop a second death.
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
            // GetComponentsInChildren also returns the object's own colliders, so they are skipped
            // here.
            if (aCol.gameObject != this.gameObject)
            {
                aCol.enabled = false;
                UnityScript.Lang.UnityRuntimeServices.Update(enumerator, ((object)aCol));
            }
        }
    }

    /// <summary>
    /// Applies the same color from colorDePelo to both pelo and pelo2: 0 gives colorNegro0 and so
    /// on up to 5, which gives colorBlanco5, and any other value leaves them unchanged.
    /// Renderer.material gives each renderer its own material copy, so other people sharing the
    /// asset are not recolored.
    /// </summary>
    public virtual void ColorPelo()
    {
        UnityEngine.Renderer matPelo = this.pelo.GetComponent<UnityEngine.Renderer>();
        int indiceColor = this.colorDePelo;
        if (indiceColor == 0)
        {
            matPelo.material.SetColor("_Color", this.colorNegro0);
            matPelo = this.pelo2.GetComponent<UnityEngine.Renderer>();
            matPelo.material.SetColor("_Color", this.colorNegro0);
        }
        else
        {
            if (indiceColor == 1)
            {
                matPelo.material.SetColor("_Color", this.colorRojo1);
                matPelo = this.pelo2.GetComponent<UnityEngine.Renderer>();
                matPelo.material.SetColor("_Color", this.colorRojo1);
            }
            else
            {
                if (indiceColor == 2)
                {
                    matPelo.material.SetColor("_Color", this.colorAmarillo2);
                    matPelo = this.pelo2.GetComponent<UnityEngine.Renderer>();
                    matPelo.material.SetColor("_Color", this.colorAmarillo2);
                }
                else
                {
                    if (indiceColor == 3)
                    {
                        matPelo.material.SetColor("_Color", this.colorVerde3);
                        matPelo = this.pelo2.GetComponent<UnityEngine.Renderer>();
                        matPelo.material.SetColor("_Color", this.colorVerde3);
                    }
                    else
                    {
                        if (indiceColor == 4)
                        {
                            matPelo.material.SetColor("_Color", this.colorMarron4);
                            matPelo = this.pelo2.GetComponent<UnityEngine.Renderer>();
                            matPelo.material.SetColor("_Color", this.colorMarron4);
                        }
                        else
                        {
                            if (indiceColor == 5)
                            {
                                matPelo.material.SetColor("_Color", this.colorBlanco5);
                                matPelo = this.pelo2.GetComponent<UnityEngine.Renderer>();
                                matPelo.material.SetColor("_Color", this.colorBlanco5);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the same 0 to 5 indexes as ColorPelo, sets both the base and emission colors, and
    /// returns after the first match. Any other value leaves the material as it is.
    /// </summary>
    public virtual void darColorMaletin()
    {
        UnityEngine.Renderer matMaletin = this.maletin.GetComponent<UnityEngine.Renderer>();
        int indiceColor = this.colorDeMaletin;
        if (indiceColor == 0)
        {
            matMaletin.material.SetColor("_Color", this.colorNegro0);
            matMaletin.material.SetColor("_EmissionColor", this.colorNegro0);
            return;
        }
        if (indiceColor == 1)
        {
            matMaletin.material.SetColor("_Color", this.colorRojo1);
            matMaletin.material.SetColor("_EmissionColor", this.colorRojo1);
            return;
        }
        if (indiceColor == 2)
        {
            matMaletin.material.SetColor("_Color", this.colorAmarillo2);
            matMaletin.material.SetColor("_EmissionColor", this.colorAmarillo2);
            return;
        }
        if (indiceColor == 3)
        {
            matMaletin.material.SetColor("_Color", this.colorVerde3);
            matMaletin.material.SetColor("_EmissionColor", this.colorVerde3);
            return;
        }
        if (indiceColor == 4)
        {
            matMaletin.material.SetColor("_Color", this.colorMarron4);
            matMaletin.material.SetColor("_EmissionColor", this.colorMarron4);
            return;
        }
        if (indiceColor == 5)
        {
            matMaletin.material.SetColor("_Color", this.colorBlanco5);
            matMaletin.material.SetColor("_EmissionColor", this.colorBlanco5);
        }
    }

    /// <summary>
    /// Returns the wait for the current target, or 0 if it is none of the four loop points. A wait
    /// of 0 means walking resumes at once and detection returns 0.5 s or 5 s later.
    /// </summary>
    public virtual float cuantoEspero()
    {
        if ((((UnityEngine.Object)this.proximoPunto) == ((UnityEngine.Object)this.punto1)))
        {
            return this.esperaEnPunto1;
        }
        else
        {
            if ((((UnityEngine.Object)this.proximoPunto) == ((UnityEngine.Object)this.punto2)))
            {
                return this.esperaEnPunto2;
            }
            else
            {
                if ((((UnityEngine.Object)this.proximoPunto) == ((UnityEngine.Object)this.punto3)))
                {
                    return this.esperaEnPunto3;
                }
                else
                {
                    if ((((UnityEngine.Object)this.proximoPunto) == ((UnityEngine.Object)this.punto4)))
                    {
                        return this.esperaEnPunto4;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the shared level-lost flag tiempo seconds later; both hit paths pass 1.5.
    /// </summary>
    public virtual IEnumerator perdio(float tiempo)
    {
        yield return new UnityEngine.WaitForSeconds(tiempo);
        vidasYpuntos.perdioNivel = true;
    }

    public virtual void Main()
    {
    }
}
