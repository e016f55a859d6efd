/*
 * Drives the in-game HUD from static state held on BOTONERACAMARA, disparadorJugador and
 * vidasYpuntos, and writes back into that state when UI buttons call its handlers. Start reads the
 * saved weapon choice from PlayerPrefs into BOTONERACAMARA.armaNumero and shows that weapon's
 * reticle and panels. It then sets the zoom range for that weapon and, after a short delay, raises
 * the canvas-replacement flag. Update copies the shared values into text fields and button
 * visibility every frame and hands panel selection to estadoCanvas. The button handlers only set
 * static fields on other classes, and cambiarEstadoZoom maps the scrollbar onto the current
 * weapon's zoom range.
 */
using UnityEngine;
using System.Collections;
using UnityScript;

[System.Serializable]
public class manejadorCANVASingame : MonoBehaviour
{
    public GameObject panelEstadoApuntando;
    public GameObject panelEstadoNormal;
    public GameObject panelInfrarrojo;
    public GameObject panelDistanciaTarget;
    public GameObject panelScroll;
    public GameObject mira1;
    public GameObject mira2;
    public GameObject mira3;
    public GameObject mira4;
    public GameObject mira5;
    public GameObject mira6;
    public GameObject binoculares;
    public GameObject botonBinoculares;
    public GameObject botonDisparar;
    public GameObject botonDispararOscuro;
    public UnityEngine.UI.Text textoTiempoInfra;
    public UnityEngine.UI.Text zoom;
    /// <summary>
    /// Snapshot of BOTONERACAMARA.estado taken at the start of each Update, so the aiming check in
    /// estadoCanvas compares against this frame's copy.
    /// </summary>
    public string estadoLocal;
    public UnityEngine.UI.Text textoDistancia;
    public UnityEngine.UI.Scrollbar scrollBar;
    /// <summary>
    /// Upper and lower zoom bounds used by cambiarEstadoZoom. Start sets them to 25..60 and then
    /// ajustarZoomA_Arma may replace them.
    /// </summary>
    public float valorMayorZoom;
    public float valorMenorZoom;

    public virtual void Start()
    {
        // The binocular button appears only when the stored string is exactly "SI". Any other
        // value, including a missing key, hides it.
        if (PlayerPrefs.GetString("binocularComprado") == "SI")
            botonBinoculares.SetActive(true);
        else
            botonBinoculares.SetActive(false);

        // This must run before ajustarZoomA_Arma, because it sets the armaNumero that
        // ajustarZoomA_Arma reads.
        this.habilitarMiraDeArma();
        
        // These defaults are weapon 1's range. They stay in place for weapon numbers 2, 3, 4, 10,
        // 11 or any other value, because ajustarZoomA_Arma only matches 1 and 5 through 9.
        this.valorMenorZoom = 25;
        this.valorMayorZoom = 60;
        this.ajustarZoomA_Arma();

        this.StartCoroutine(this.avisarQueReemplazoGUI());

        return;
    }

    public virtual void Update()
    {

        estadoLocal = BOTONERACAMARA.estado;
        // "f2" formats to two decimals, so 3.14159 shows as "3.14".
        textoTiempoInfra.text = BOTONERACAMARA.barraInfrarrojo.ToString("f2");

        this.estadoCanvas();

        if(disparadorJugador.presaDetectada == true)
        {
            // "F1" rounds to one decimal, so a distance of 123.456 shows as "123.5".
            textoDistancia.text= disparadorJugador.distanciaPresa.ToString("F1");
            panelDistanciaTarget.SetActive(true);
        }
        else
            panelDistanciaTarget.SetActive(false);

        zoom.text = BOTONERACAMARA.scrollZoom.ToString("f1");

        // Exactly one of the two fire buttons is active each frame: the normal one when firing is
        // enabled, and the dark one otherwise.
        if (BOTONERACAMARA.botonDispHabilitado==true)
        {
            botonDisparar.SetActive(true);
            botonDispararOscuro.SetActive(false);
        }
        else
        {
            botonDisparar.SetActive(false);
            botonDispararOscuro.SetActive(true);
        }
        return;
    }

    public virtual void estadoCanvas()
    {

        // When the toolbar is hidden, or the level is won, lost or showing the exit prompt, both
        // main panels are switched off. Binoculars and the infrared panel are not touched on those
        // paths and keep their last state.
        if (false == BOTONERACAMARA.ocultarBotonera)
        {
            if (false == vidasYpuntos.ganoNivel && false == vidasYpuntos.perdioNivel && false == vidasYpuntos.cartelSalir)
            {
                if (estadoLocal == "apuntando")
                {
                    panelEstadoApuntando.SetActive(true);
                    panelEstadoNormal.SetActive(false);

                    // The infrared panel needs a non-negative bar and a weapon from the same set
                    // that gets a reticle in habilitarMiraDeArma. A bar of exactly 0 still shows
                    // it.
                    if (!(BOTONERACAMARA.barraInfrarrojo < 0) &&
                        (1 == BOTONERACAMARA.armaNumero ||
                        5 == BOTONERACAMARA.armaNumero ||
                        6 == BOTONERACAMARA.armaNumero ||
                        7 == BOTONERACAMARA.armaNumero ||
                        8 == BOTONERACAMARA.armaNumero || 
                        9 == BOTONERACAMARA.armaNumero))//las de francotirador
                    {
                        panelInfrarrojo.SetActive(true);
                    }
                    else
                    {
                        panelInfrarrojo.SetActive(false);
                    }
                }
                else if (BOTONERACAMARA.estado == "usandoBinoculares")
                {
                    // This branch tests the live BOTONERACAMARA.estado rather than the snapshot in
                    // estadoLocal, and it hides both main panels while the binocular overlay is
                    // shown.
                    binoculares.SetActive(true);
                    panelEstadoApuntando.SetActive(false);
                    panelEstadoNormal.SetActive(false);
                }
                else
                {
                    // Any state string other than the two above falls here and restores the normal
                    // panel.
                    panelEstadoApuntando.SetActive(false);
                    panelEstadoNormal.SetActive(true);
                    binoculares.SetActive(false);
                }
            }
            else
            {
                panelEstadoApuntando.SetActive(false);
                panelEstadoNormal.SetActive(false);
            }
        }
        else
        {
            panelEstadoApuntando.SetActive(false);
            panelEstadoNormal.SetActive(false);
        }
        return;

    }

    public virtual void botonMira()
    {
        // Only the shared state changes here. The panels switch on the next Update, through the
        // snapshot and estadoCanvas.
        BOTONERACAMARA.estado = "apuntando";
        return;
    }

    public virtual void botonMiraReturn()
    {
        BOTONERACAMARA.estado = "normal";
        return;
    }

    public virtual void botonMoverIzq()
    {
        // Every call adds 0.2 to the camera x value and one frame's deltaTime to the footstep
        // timer, so the totals grow with the number of calls; ten calls add 2.0 to x.
        efectoArmaAlCaminar.rotarArma = true;
        movedorLadosJugador.moverIzquierda = true;
        efectoCamaraCamina.x += 0.2f;
        BOTONERACAMARA.tiempoHastRuidoPaso += Time.deltaTime;

        return;
    }

    public virtual void botonMoverDer()
    {
        efectoArmaAlCaminar.rotarArma = true;
        movedorLadosJugador.moverDerecha = true;
        efectoCamaraCamina.x += 0.2f;
        BOTONERACAMARA.tiempoHastRuidoPaso += Time.deltaTime;

        return;
    }



    /// <summary>
    /// This mirrors prenderInfra. Both set huboSwichInfra, so the switch flag is raised in either
    /// direction; only the bar-shrink flag and the effect and light flags differ.
    /// </summary>
    public virtual void apagarInfra()
    {
        BOTONERACAMARA.achicarBarraInfra = false;
        manejadorSonidosCamara.huboSwichInfra = true;
        efectoRayosXTextura.hacerComun = true;
        manejadorLuzInfrarrojo.desactivar = true;
        return;
    }

    public virtual void prenderInfra()
    {
        BOTONERACAMARA.achicarBarraInfra = true;
        manejadorSonidosCamara.huboSwichInfra = true;
        efectoRayosXTextura.hacerTransparente = true;
        manejadorLuzInfrarrojo.activar = true;
        return;
    }

    public virtual IEnumerator avisarQueReemplazoGUI()
    {
        // The flag is raised 0.3 seconds after Start, not in the same frame.
        yield return new WaitForSeconds(0.3f);

        //se supone que a esta altura se ejecuta el menu start de la cámara y cambia de canvas
        BOTONERACAMARA.hayCanvasReemplazo = true;
    }

    public virtual void cambiarEstadoZoom()
    {
        // Linear mapping of the scrollbar's 0..1 value onto the range. For weapon 8 (5..60) at 0.5
        // it gives 5 + 55 × 0.5 = 32.5, which Update shows as "32.5".
        BOTONERACAMARA.scrollZoom = valorMenorZoom + (valorMayorZoom - valorMenorZoom) * scrollBar.value;//según el zoom máximo / minimo que tenga cada arma
    }

    public virtual void ajustarZoomA_Arma()
    {
        // These are independent ifs, and each weapon number matches at most one. The upper bound
        // is 60 in every case, and only the lower bound differs.
        if (BOTONERACAMARA.armaNumero == 1)
        {
            this.valorMenorZoom = 25;
            this.valorMayorZoom = 60;
        }

        if (5 == BOTONERACAMARA.armaNumero)//ametralladora
        {
            this.valorMenorZoom = 20;
            this.valorMayorZoom = 60;
        }

        if (6 == BOTONERACAMARA.armaNumero)//sniper2
        {
            this.valorMenorZoom = 15;
            this.valorMayorZoom = 60;
        }

        if (7 == BOTONERACAMARA.armaNumero)//sniper3
        {
            this.valorMenorZoom = 13;
            this.valorMayorZoom = 60;
        }

        if (8 == BOTONERACAMARA.armaNumero)//sniper5
        {
            this.valorMenorZoom = 5;
            this.valorMayorZoom = 60;
        }

        if (9 == BOTONERACAMARA.armaNumero)//sniper6
        {
            this.valorMenorZoom = 10;
            this.valorMayorZoom = 60;
        }
    }

    public virtual void habilitarMiraDeArma()
    {
        // Each check reads PlayerPrefs again. An unrecognised string leaves armaNumero at whatever
        // value it already held.
        if (PlayerPrefs.GetString("armaSeleccionada") == "sniper")
            BOTONERACAMARA.armaNumero = 1;
        if (PlayerPrefs.GetString("armaSeleccionada") == "carabina")
            BOTONERACAMARA.armaNumero = 2;
        if (PlayerPrefs.GetString("armaSeleccionada") == "rifle")
            BOTONERACAMARA.armaNumero = 3;
        if (PlayerPrefs.GetString("armaSeleccionada") == "sniper4")
            BOTONERACAMARA.armaNumero = 4;

        if (PlayerPrefs.GetString("armaSeleccionada") == "ametralladoraConMira")
            BOTONERACAMARA.armaNumero = 5;
        if (PlayerPrefs.GetString("armaSeleccionada") == "sniper2")
            BOTONERACAMARA.armaNumero = 6;
        if (PlayerPrefs.GetString("armaSeleccionada") == "sniper3")
            BOTONERACAMARA.armaNumero = 7;
        if (PlayerPrefs.GetString("armaSeleccionada") == "sniper5")
            BOTONERACAMARA.armaNumero = 8;
        if (PlayerPrefs.GetString("armaSeleccionada") == "sniper6")
            BOTONERACAMARA.armaNumero = 9;


        if (PlayerPrefs.GetString("armaSeleccionada") == "rifleCalsico1")
            BOTONERACAMARA.armaNumero = 10;

        if (PlayerPrefs.GetString("armaSeleccionada") == "rifleModerno1")
            BOTONERACAMARA.armaNumero = 11;

        // Only weapons 1 and 5 to 9 get a reticle, the infrared panel and the zoom scroll. Weapon
        // 7 uses mira5 and weapon 8 uses mira4, so the reticle number does not follow the weapon
        // order.
        if (BOTONERACAMARA.armaNumero == 1)
        {
            mira1.SetActive(true);
            panelInfrarrojo.SetActive(true);
            panelScroll.SetActive(true);
        }

        if (5 == BOTONERACAMARA.armaNumero)//ametralladora
        {
            mira2.SetActive(true);
            panelInfrarrojo.SetActive(true);
            panelScroll.SetActive(true);
        }

        if (6 == BOTONERACAMARA.armaNumero)//sniper2
        {
            mira3.SetActive(true);
            panelInfrarrojo.SetActive(true);
            panelScroll.SetActive(true);
        }

        if (7 == BOTONERACAMARA.armaNumero)//sniper3
        {
            mira5.SetActive(true);
            panelInfrarrojo.SetActive(true);
            panelScroll.SetActive(true);
        }

        if (8 == BOTONERACAMARA.armaNumero)//sniper5
        {
            mira4.SetActive(true);
            panelInfrarrojo.SetActive(true);
            panelScroll.SetActive(true);
        }

        if (9 == BOTONERACAMARA.armaNumero)//sniper6
        {
            mira6.SetActive(true);
            panelInfrarrojo.SetActive(true);
            panelScroll.SetActive(true);
        }
    }

    void  Main()
    {
    }

}
