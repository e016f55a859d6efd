/*
 * Drives a UI Text from a localization key or from a saved player value. Start keeps the editor
 * text as the key and shows its translation, with the chapter number appended for chapter labels.
 * Every frame, translated non-chapter labels are refreshed. "Particular" labels instead show the
 * PlayerPrefs value their flags select.
 */
using AlbeTix.IxviRo;
using UnityEngine;
using UnityEngine.UI;

public class Manager_textos:MonoBehaviour
{
    public string caca;

    public string textoInicialStart;

    [SerializeField]
    private Text textoInicial;

    private string textoRecuperado = string.Empty;

    public bool soyTextoParticular;

    public bool soyDineroJugador;

    public bool soyDiamantesJugador;

    public bool soyTrofeosJugador;

    public bool soyNivelSniper;

    public bool soyCapitulo;

    public int numeroCap;

    public static bool actualizacion;

    private void Start()
    {
        // The editor text is kept as the lookup key before it is overwritten. After Start, the
        // Text holds a translation and no longer holds the key.
        textoInicialStart = textoInicial.text;

        if (!soyTextoParticular)
        {
            if (soyCapitulo)
            {
                // The number follows the translated text directly, with no separator added here.
                textoInicial.text = IxviRo.GetInstance().GetLanguageValue(textoInicialStart) + numeroCap.ToString();
            }
            else
            {
                textoInicial.text = IxviRo.GetInstance().GetLanguageValue(textoInicialStart);
            }
        }
        else
        {
            // This shows until the first Update; if no value flag is set, the translation stays.
            textoInicial.text = IxviRo.GetInstance().GetLanguageValue(textoInicialStart);
        }
    }

    private void Update()
    {
        if (!soyTextoParticular)
        {
            // Chapter labels are skipped so the number appended in Start is not replaced by the
            // bare translation.
            if (!soyCapitulo)
            {
                textoInicial.text = IxviRo.GetInstance().GetLanguageValue(textoInicialStart);
                caca = textoInicial.text;
            }
        }
        else
        {
            // These flags are independent. If several are set, the last one assigned
            // (nivelHunter) is what stays shown.
            if (soyDineroJugador)
            {
                // GetInt returns 0 when the key was never saved.
                textoInicial.text = PlayerPrefs.GetInt("dinero").ToString();
            }

            if (soyDiamantesJugador)
            {
                textoInicial.text = PlayerPrefs.GetInt("diamantes").ToString();
            }

            if (soyTrofeosJugador)
            {
                textoInicial.text = PlayerPrefs.GetInt("trofeos").ToString();
            }

            if (soyNivelSniper)
            {
                textoInicial.text = PlayerPrefs.GetString("nivelHunter");
            }
        }
    }
}
