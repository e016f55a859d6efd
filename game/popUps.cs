/*
 * Keeps the exit and settings panels in step with static flags that any script can set. It also
 * shows the daily gift once per run when the daily_gift property is 1. Escape changes the flags
 * only while the store pop-up flag is off.
 */
using UnityEngine;

  [System.Serializable]
public class popUps : MonoBehaviour
{
	

	public GameObject popUpSalir;
	public GameObject popUpSettings;
	public GameObject regaladorDiario;
	public GameObject GPDRbutton;

    [System.NonSerialized]
    public static  bool popUpSalirHabilitado = false;
	[System.NonSerialized]
    public static bool popUpSettingHab= false;
	[System.NonSerialized]
    public static  bool popUpStroeHab = false;
	[System.NonSerialized]
    public static bool popUpRegaloDiario= false;
	[System.NonSerialized]
    public static  bool yaMostreUnaVez =false;
	
	
	
	public virtual  void Start (){
		
		if(!yaMostreUnaVez && AlbeTix.IxviRo.IxviRo.GetInstance().GetIntProperty("daily_gift",0) == 1)
		{
			regaladorDiario.SetActive(true);
			popUpRegaloDiario = true;
			yaMostreUnaVez = true;
		}
	}
	
	
	// Update is called once per frame
	public virtual  void Update (){
		
		
		if(Input.GetKeyDown (KeyCode.Escape)&&!popUpStroeHab) {
			manejadorSonidosCamara.huboCargaArma = true;
			// Escape closes an open exit pop-up; otherwise it opens the exit pop-up if settings is
			// closed, or else closes settings.
			if(popUpSalirHabilitado)popUpSalirHabilitado = false;
			else if(!popUpSettingHab)popUpSalirHabilitado = true;
			else popUpSettingHab = false;
		}
		
		// Both panels are set from the flags on every frame, so if both flags are set, neither
		// panel shows.
		if(popUpSalirHabilitado && !popUpSettingHab)popUpSalir.SetActiveRecursively(true);
		else popUpSalir.SetActiveRecursively(false);
		
		if(popUpSettingHab && !popUpSalirHabilitado){
			popUpSettings.SetActiveRecursively(true);
			if(AlbeTix.IxviRo.IxviRo.GetInstance().isConsentAccepted() == true)GPDRbutton.SetActiveRecursively(true);
			else GPDRbutton.SetActiveRecursively(false);
		} 
		else popUpSettings.SetActiveRecursively(false);
	}
}
