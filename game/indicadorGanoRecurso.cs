/*
 * Shows a short reward banner: Start plays a sound cue, shows each trophy, money or diamond image
 * whose "mostrar" counter is above zero, and resets that counter to 0 so each reward is shown
 * once. The whole object hides itself after 2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class indicadorGanoRecurso : MonoBehaviour {
	[System.NonSerialized]
	public static bool activar;
	public GameObject imagenDinero;
	public GameObject imagenTrofeo;
	public GameObject imagenDiamante;

	void Start () {
		StartCoroutine(apagarCanvasEn(2f));

	manejadorSonidosCamara.huboExplosion = true;
	
		if (PlayerPrefs.GetInt ("mostrarTrofeo") > 0) {
			imagenTrofeo.SetActive(true);
			PlayerPrefs.SetInt("mostrarTrofeo",0);
		}
		if (PlayerPrefs.GetInt ("mostrarDinero") > 0){
			imagenDinero.SetActive(true);
			PlayerPrefs.SetInt("mostrarDinero",0);
		}
		if (PlayerPrefs.GetInt ("mostrarDiamante")>0){
			imagenDiamante.SetActive(true);
			PlayerPrefs.SetInt("mostrarDiamante", 0);
		}

	}


	void Update () {

	}
		
	public IEnumerator apagarCanvasEn(float tiempo){
		yield return new WaitForSeconds(tiempo);
		gameObject.SetActive(false);


	}
	/// <summary>
	/// Not started here; when it runs, it hides the three images and resets the pending trophy,
	/// money and diamond prefs.
	/// </summary>
	public IEnumerator apagarImagenesEn(float tiempo1){	
		yield return new WaitForSeconds(tiempo1);
		imagenTrofeo.SetActive (false);	
		imagenDinero.SetActive (false);	
		imagenDiamante.SetActive (false);	

		PlayerPrefs.SetInt("trofeosAcobrar",0);
		PlayerPrefs.SetInt("dineroAcobrar",0);	
		PlayerPrefs.SetString("ganoDiamantes","NO");
	}

}
