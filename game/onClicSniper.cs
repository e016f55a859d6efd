/*
 * Toggles a menu between its buttons and a clothing purchase popup when this object is clicked,
 * and fires the matching camera animation trigger. Clicks are ignored while the static
 * popUpPrendido is true, and for 1.5 seconds after each accepted click.
 */
using UnityEngine;
using System.Collections;
using UnityScript;

[System.Serializable]
public class onClicSniper : MonoBehaviour
{

    public int estado;
    public Animator anim;
    public Animator anim2;
    public GameObject camara;
    public bool deteccionHabilitada;
    /// <summary>
    /// Static, so it is shared by every instance. It is only read here, and while it is true,
    /// clicks do nothing.
    /// </summary>
    public static bool popUpPrendido;
    public GameObject botonesMenu;
    public GameObject popUpCompraRopa;

    public virtual void Start()
    {
        this.deteccionHabilitada = true;
        // The camera's Animator replaces whatever was assigned to anim in the inspector.
        anim = (Animator)this.camara.GetComponent(typeof(Animator));
        estado = 0;
    }

    public virtual void Update()
    {

    }

    public virtual void OnMouseOver()
    {

        // OnMouseOver runs every frame while the cursor is over the collider, but
        // GetMouseButtonDown is true only on the press frame, so one click is handled once.
        if (Input.GetMouseButtonDown(0) && !popUpPrendido && this.deteccionHabilitada)
        {
            this.deteccionHabilitada = false;
            this.StartCoroutine(this.volverHabilitar());

            // A value of 0 means the menu buttons are showing. Each accepted click flips between
            // the popup and the menu.
            if (estado == 0)
            {
                botonesMenu.SetActiveRecursively(false);
                popUpCompraRopa.SetActiveRecursively(true);
                anim.SetTrigger("ir_hacia_sniper");
                estado = 1;
            }
            else
            {
                botonesMenu.SetActiveRecursively(true);
                popUpCompraRopa.SetActiveRecursively(false);
                anim.SetTrigger("vuelve_menu");
                estado = 0;
            }

        }
    }

    public virtual IEnumerator volverHabilitar()
    {

        yield return new WaitForSeconds(1.5f);

        this.deteccionHabilitada = true;

    }

    void  Main()
    {
    }
}
