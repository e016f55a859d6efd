/*
 * Fills a hunt summary text once at Start. It joins the result of GetLanguageValue, ": $ " and an
 * integer read from PlayerPrefs, chosen by the soy flags.
 */
using UnityEngine;
using UnityScript;

[System.Serializable]
public class textos_huntSummary : MonoBehaviour
{
    public UnityEngine.UI.Text texto;
    public string textoString;
    public string textoFinal;
    public bool soyBonus;
    public bool soyRecompensa;
    public bool soyTrofeos;
    public bool soyDiamantes;
    public bool soyTotal;

    public virtual void Start()
    {
        // The Text's inspector content is used as the key before it is overwritten below.
        textoString = AlbeTix.IxviRo.IxviRo.GetInstance().GetLanguageValue(this.texto.text).ToString();

        // The flags are independent, so a later match overwrites an earlier one. A missing
        // PlayerPrefs key gives 0 from GetInt, so the text ends in "$ 0".
        if (soyBonus)
            this.texto.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(textoString, ": $ "), PlayerPrefs.GetInt("bonusDeNivel").ToString());


        if (soyRecompensa)
            this.texto.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(textoString, ": $ "), PlayerPrefs.GetInt("recompensaDeNivel").ToString());


        if (soyTrofeos)
            this.texto.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(textoString, ": $ "), PlayerPrefs.GetInt("trofeosAdar").ToString());


        if (soyDiamantes)
            this.texto.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(textoString, ": $ "), PlayerPrefs.GetInt("diamantesAdar").ToString());


        // The total adds only the bonus and the reward, so 150 + 300 shows "$ 450". Trophies and
        // diamonds are not included.
        if (soyTotal)
            this.texto.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(textoString, ": $ "), (PlayerPrefs.GetInt("bonusDeNivel") + PlayerPrefs.GetInt("recompensaDeNivel")).ToString());


    }

    public virtual void Update()
    {

    }

    void  Main()
    {
    }
}
