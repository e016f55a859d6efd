using UnityEngine;

public class canvasDialogosAnul : MonoBehaviour {

	//elemento a desactivar
	public GameObject panelDialogos;
	public GameObject botonTransparente;
	public GameObject botonAvanza;
	public GameObject botonMision;

	// Use this for initialization
	public virtual void Start () {

		// On special missions the dialog panel and its advance buttons are hidden and only the
		// mission button is shown; otherwise the scene layout is left as is.
		if(MANAGER_DATOS.Mision_selec_EsEspecial == true)
			{
			panelDialogos.SetActive(false);
			botonTransparente.SetActive(false);
			botonAvanza.SetActive(false);
			botonMision.SetActive(true);
			}
	}
	
	// Update is called once per frame
	public virtual void Update () {

	}
}
