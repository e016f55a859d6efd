/*
 * Cycles the scene view through three camera objects each time CanbioZoomEscenario is called,
 * keeping one active and setting the matching label; Start shows the first camera.
 */
using UnityEngine;
using UnityScript;

[System.Serializable]
public class manejadorZoomEscenario : MonoBehaviour
{
    /// <summary>
    /// 0, 1 and 2 select cameraZoom1, 2 and 3 with labels x3, x2 and x1. Start does not reset this
    /// value, so a non-zero value set in the inspector changes where the first press lands.
    /// </summary>
    public int estadoZoom;
    public GameObject cameraZoom1;
    public GameObject cameraZoom2;
    public GameObject cameraZoom3;
    public UnityEngine.UI.Text textoZoom;

    public virtual void Start()
    {
        textoZoom.text = "x3";
        cameraZoom1.SetActive(true);
        cameraZoom2.SetActive(false);
        cameraZoom3.SetActive(false);
    }

    public virtual void Update()
    {
    }

    public virtual void CanbioZoomEscenario()
    {
        // The value is incremented and then wrapped, so from 2 it becomes 3 and then 0, giving the
        // order x3, x2, x1, x3. The switch-sound flag is raised on every call.
        estadoZoom += 1;
        manejadorSonidosCamara.huboSwich = true;

        if (estadoZoom >= 3)
        {
            estadoZoom = 0;
        }

        if (estadoZoom == 0)
        {
            textoZoom.text = "x3";
            cameraZoom1.SetActive(true);
            cameraZoom2.SetActive(false);
            cameraZoom3.SetActive(false);
        }
        if (estadoZoom == 1)
        {
            textoZoom.text = "x2";
            cameraZoom1.SetActive(false);
            cameraZoom2.SetActive(true);
            cameraZoom3.SetActive(false);
        }

        if (estadoZoom == 2)
        {
            textoZoom.text = "x1";
            cameraZoom1.SetActive(false);
            cameraZoom2.SetActive(false);
            cameraZoom3.SetActive(true);
        }

        return;

    }

    void  Main()
    {
    }
}
