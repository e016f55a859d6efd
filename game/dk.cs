/*
 * Chooses the background for the screen's shape when the scene starts, logging the width, the
 * height and their ratio first.
 */
using UnityEngine;
using UnityScript;

[System.Serializable]
public class dk : MonoBehaviour
{

    public GameObject fondoNormal;
    public GameObject fondoResol43;

    /// <summary>
    /// Switches to the 4:3 background when width/height is at most 1.34.
    /// </summary>
    public virtual void Start()
    {
        float anchoPantallaPartida;
        anchoPantallaPartida = 0;
        float alto;
        alto = 0;
        float relacionMaxima;
        relacionMaxima = 0;
        anchoPantallaPartida = Screen.width;
        alto = Screen.height;
        relacionMaxima = 1.34f;

        // The Boo op_Addition calls join the pieces with no separators, so the width runs straight
        // into "alto:".
        Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("ancho: ", anchoPantallaPartida.ToString()), "alto:"), alto.ToString()), "ancho/alto: "), (anchoPantallaPartida / alto).ToString()));
        //para que sea mas cuadradao ponemos 1.34f (4/3)
        if (!(anchoPantallaPartida / alto > relacionMaxima))
        {
            // Reached for 1024x768 (1.33) but not for 1280x800 (1.6); 0/0 gives NaN, which fails
            // the comparison and so also lands here. Outside this branch neither background is
            // changed from its scene state.
            fondoNormal.SetActive(false);
            fondoResol43.SetActive(true);
        }


    }

    public virtual void Update()
    {

    }

    void  Main()
    {

    }
}
