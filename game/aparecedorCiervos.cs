/*
 * Shows one of four deer, rotating through them across plays. On the first Update only, if
 * vidasYpuntos.avisoSoyNivelPlata is set, the slot saved under lugarAparece is activated, the
 * other three are deactivated, and the next slot is saved.
 */
using UnityEngine;

public class aparecedorCiervos : MonoBehaviour {
		
	public GameObject ciervo1, ciervo2, ciervo3, ciervo4 ; //de nivel plata
	public bool unaVez;
	
	
	void Start () {
		unaVez = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(unaVez == true){
			unaVez = false;
			if(vidasYpuntos.avisoSoyNivelPlata == true){
				if(PlayerPrefs.GetInt("lugarAparece") == 0){
					PlayerPrefs.SetInt("lugarAparece", 1);
				}
				
				if(PlayerPrefs.GetInt("lugarAparece") == 1){
					ciervo1.SetActiveRecursively(true);
					ciervo2.SetActiveRecursively(false);
					ciervo3.SetActiveRecursively(false);
					ciervo4.SetActiveRecursively(false);
				}
				if(PlayerPrefs.GetInt("lugarAparece") == 2){
					ciervo1.SetActiveRecursively(false);
					ciervo2.SetActiveRecursively(true);
					ciervo3.SetActiveRecursively(false);
					ciervo4.SetActiveRecursively(false);
				}
				if(PlayerPrefs.GetInt("lugarAparece") == 3){
					ciervo1.SetActiveRecursively(false);
					ciervo2.SetActiveRecursively(false);
					ciervo3.SetActiveRecursively(true);
					ciervo4.SetActiveRecursively(false);
				}
				if(PlayerPrefs.GetInt("lugarAparece") == 4){
					ciervo1.SetActiveRecursively(false);
					ciervo2.SetActiveRecursively(false);
					ciervo3.SetActiveRecursively(false);
					ciervo4.SetActiveRecursively(true);
					PlayerPrefs.SetInt("lugarAparece", 0);
				}
				
				// Cycle example: a saved 2 shows ciervo2 and saves 3; a saved 4 shows ciervo4, is
				// reset to 0 and saves 1. A missing key reads 0 and is treated as 1; a value above
				// 4 matches no branch and keeps growing.
				PlayerPrefs.SetInt("lugarAparece", PlayerPrefs.GetInt("lugarAparece") + 1);
			}
		}
	}
}
