using UnityEngine;

/// <summary>
/// The store pop-up. Raising mostrarPopUpStore shows it, on the store panel when irDirectoAstore
/// is raised too and else on the rewarded-video offer. It sells nothing by itself.
/// </summary>
public class manejadorSTOREiap : MonoBehaviour
{
	public static bool mostrarPopUpStore;
	public static bool irDirectoAstore;

	public GameObject popUpStore;
	public GameObject panelStore;
	public GameObject panelVideo;

	public virtual void Update (){
		if (mostrarPopUpStore){
			popUpStore.SetActive(true);
			panelStore.SetActive(irDirectoAstore);
			panelVideo.SetActive(!irDirectoAstore);
			mostrarPopUpStore = false;
			irDirectoAstore = false;
		}
	}

	/// <summary>
	/// Lowers every flag its openers raised with it, so Escape works again on those screens.
	/// </summary>
	public virtual void cerrarPopUpStore (){
		manejadorSonidosCamara.huboCargaArma = true;
		popUpStore.SetActive(false);
		popUps.popUpStroeHab = false;
		menuArmeria.mostrandoPopUpStore = false;
		onClicSniper.popUpPrendido = false;
	}
}
