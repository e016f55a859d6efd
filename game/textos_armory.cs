/*
 * Shows one stat of the weapon selected in menuArmeria on a UI Text, chosen by the soy flags.
 * Start passes the Text's initial content to GetLanguageValue and keeps the result. After 0.2
 * seconds have accumulated, Update rewrites the text every frame as that result, ": " and the
 * stat.
 */
using UnityEngine;
using UnityScript;

[System.Serializable]
public class textos_armory : MonoBehaviour
{

    public UnityEngine.UI.Text texto;
    public string textoString;
    public string textoFinal;
    public bool soyZoom;
    public bool soySpeed;
    public bool soyPower;
    public bool soyStability;
    public bool soyNombreArma;
    public bool soyCostoArma;
    /// <summary>
    /// Accumulates deltaTime until it passes 0.2 and then stops growing, so the rewriting continues
    /// every frame afterwards.
    /// </summary>
    public float timer;
    public virtual void Start()
    {
        // This must read the Text before Update overwrites it, so the value set in the inspector
        // is the key that gets passed in.
        textoString = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue(this.texto.text).ToString();
    }

    public virtual void Update()
    {
        // At 60 frames per second, the text starts updating at about the 13th frame.
        if (timer > 0.2f)
        {

            // The flags are independent. If several are set, the last matching assignment wins,
            // and the name and cost flags show the bare value with no prefix.
            if (soyZoom)
                this.texto.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(textoString, ": "), menuArmeria.zoomArma.ToString());

            if (soySpeed)
                this.texto.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(textoString, ": "), menuArmeria.velocidadArma.ToString());

            if (soyPower)
                this.texto.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(textoString, ": "), menuArmeria.poderArma.ToString());

            if (soyStability)
                this.texto.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(textoString, ": "), menuArmeria.estabilidadArma.ToString());

            if (soyNombreArma)
                this.texto.text = menuArmeria.nombreArma.ToString();

            if (soyCostoArma)
                this.texto.text = menuArmeria.costoArma.ToString();
        }
        else
        {
            timer += UnityEngine.Time.deltaTime;
        }
    }

    void  Main()
    {
    }
}
