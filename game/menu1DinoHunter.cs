/*
 * Sets up the main menu. On start it reports the screen and an experiment id through the IxviRo
 * instance, resets the time scale and seeds PlayerPrefs defaults. Its public methods, called from
 * the UI, set static flags in onClicSniper, popUps and manejadorSTOREiap, and other scripts read
 * those flags to show or hide the store pop-up.
 */
using UnityEngine;
using UnityEngine.UI;
using AlbeTix.IxviRo;

  [System.Serializable]
public class menu1DinoHunter : MonoBehaviour
{
	
	public float tiempoCartel = 0;
	public bool cobroDinero;
	public bool cobroDiamante;

    /// <summary>
    /// Because it is static, it keeps its value across scene loads within one run. That limits the
    /// "menu principal" event to one send per run, while the other events go out on every Start.
    /// </summary>
    [System.NonSerialized]
    public static bool saveEventUnaVez = false;

	
   
    public virtual  void  Start (){
		
        Debug.Log("SaveScreen() en start de menu1DinoHunter");
        AlbeTix.IxviRo.IxviRo.GetInstance().SaveScreen("Main Menu");

        Debug.Log("SaveCustomDimension(1,experimenId) en start de menu1DinoHunter");
        Debug.Log("SaveEvent egment ID, Identified,experimentId, 1) en start de menu1DinoHunter");
        string experimenId = null;

        experimenId = AlbeTix.IxviRo.IxviRo.GetInstance().GetStringProperty("experiment_id", "defaultd");


        AlbeTix.IxviRo.IxviRo.GetInstance().SaveCustomDimension(1, experimenId);
        AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent("Segment ID", "Identified", experimenId, 1);

        if (!saveEventUnaVez)
        {

            saveEventUnaVez = true;
            
            Debug.Log("google_iap_store.cs >> SEGMENT ID MENU1 SaveEvent() de boxit");
            AlbeTix.IxviRo.IxviRo.GetInstance().SaveEvent( "Segment ID", "Identified", "menu principal", 1);

        }

        // Set back to 1 so that any time scale left by a previous scene does not carry into the
        // menu.
        Time.timeScale = 1;

        manejadorLuzInfrarrojo.deshabilitarRelampago = false;
	// First-run defaults: the sniper is marked owned and selected. The level starts at 1, because
	// GetInt returns 0 for a missing key. An empty area string seeds the area, language and sound
	// settings together.
	if( PlayerPrefs.GetString("sniperComprado") != "SI"){
            PlayerPrefs.SetString("sniperComprado","SI");
		PlayerPrefs.SetString("armaSeleccionada", "sniper");
		
	}
	   
	if(PlayerPrefs.GetInt("nivel")==0)PlayerPrefs.SetInt("nivel",1);
	   
	 if(PlayerPrefs.GetString("area")==string.Empty){
         PlayerPrefs.SetString("area","CALIFORNIA");
         PlayerPrefs.SetString("lenguaje","ingles");
         PlayerPrefs.SetString("fxSound","SI");
         PlayerPrefs.SetString("musica","SI");
		
	}
}
public virtual  void Update (){
	
	if(Input.GetKeyDown (KeyCode.Escape)) {
		onClicSniper.popUpPrendido =false;
		
	}
	
	
}
public virtual  void prenderPopUpRewardVideo (){
	popUps.popUpStroeHab = true;
	
    // If either check fails, irDirectoAstore is raised before the store pop-up flag is set.
    if (AlbeTix.IxviRo.IxviRo.GetInstance().IsRewardedAdAvailableToShow() == false || AlbeTix.IxviRo.IxviRo.GetInstance().GetIntProperty("rewarded_ad_available", 0)==0)
    {
        manejadorSTOREiap.irDirectoAstore = true;
    }
	
	onClicSniper.popUpPrendido = true;
	manejadorSTOREiap.mostrarPopUpStore = true;
	
}
public virtual  void habilitoDeteccion (){
	onClicSniper.popUpPrendido = false;
	
}
public virtual  void revokeConsent (){
	
	
	
}
public virtual  void revokeConsentYes (){
	
}
public virtual  void Main (){
}

}
