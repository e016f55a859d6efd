/*
 * Keeps a persistent controller, surviving scene loads, for an infrared light and lightning.
 * Static activar and desactivar are one-shot requests consumed in Update; deshabilitarRelampago
 * holds the lightning off. A timer triggers double flashes, and relampagoPrendido is mirrored onto
 * the lightning object each frame while manejadorSonidosCamara.huboTrueno requests thunder.
 */
using UnityEngine;
using System.Collections;

public class manejadorLuzInfrarrojo : MonoBehaviour {
	public static bool activar;
	public static bool desactivar;
	
	public static bool deshabilitarRelampago;
	
	
	public GameObject luz;
	public GameObject relampago;
	public bool relampagoPrendido;
	
	public float tiempoEntreRelampagos;
	public float tiempo;
	public float variacion;
	
	

	void  Start () {
	variacion=0;
	
	
	
	StartCoroutine(relampaguear());
		DontDestroyOnLoad(transform.gameObject);
		
		relampago.SetActiveRecursively (false);
		luz.SetActiveRecursively (false);
		
		
	}

	void  Update () {
		if (activar==true) {
			activar=false;
			luz.SetActiveRecursively (true);
		}
		if (desactivar==true) {
			desactivar=false;
			luz.SetActiveRecursively (false);
		}
		
		if (deshabilitarRelampago) relampago.SetActiveRecursively (false);
		if (deshabilitarRelampago==false) {
			tiempo+=Time.deltaTime;
				// variacion alternates 0 and 7, so with tiempoEntreRelampagos 10 flashes come
				// after 10 s, then 17 s, then 10 s.
				if (tiempoEntreRelampagos+variacion<tiempo){
					
					if (variacion==0)
					variacion=7;else variacion=0;
					
					tiempo=0;
					
					StartCoroutine(relampagoX2());
					}
			
			if (relampagoPrendido) relampago.SetActiveRecursively (true);else relampago.SetActiveRecursively (false);
		}
	}
	
	

		
	/// <summary>
	/// Each loaded scene requests the light off.
	/// </summary>
	public void  OnLevelWasLoaded ( int level  ){
	
		desactivar=true;
	}

	
	IEnumerator relampaguear() {

	relampagoPrendido=true;
	
	manejadorSonidosCamara.huboTrueno=true;
	
	yield return new WaitForSeconds(0.2f);
	relampagoPrendido=false;
	}
	
	IEnumerator relampagoX2() {
	
	
	relampagoPrendido=true;
	yield return new WaitForSeconds(0.1f);
	relampagoPrendido=false;
	yield return new WaitForSeconds(0.2f);
	relampagoPrendido=true;
	yield return new WaitForSeconds(0.1f);
	relampagoPrendido=false;
	
	
	yield return new WaitForSeconds(1f);
	manejadorSonidosCamara.huboTrueno=true;
	yield return new WaitForSeconds(0.6f);
	manejadorSonidosCamara.huboTrueno=true;
	}
	
	
	

	
	
}
