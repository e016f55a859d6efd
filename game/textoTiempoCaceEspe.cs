/*
 * Shows manejadorEscenarioNiveles.tiempCacerEspe every frame with one decimal, for example 12.3.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class textoTiempoCaceEspe : MonoBehaviour {

	public Text MiTexto;
	public string texto;

	void Start () {
	}

	void Update () {
		texto = manejadorEscenarioNiveles.tiempCacerEspe.ToString ("F1");
		MiTexto.text = texto;
	}
}
