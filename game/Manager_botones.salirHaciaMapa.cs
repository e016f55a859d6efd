/*
 * Coroutine for the button manager that loads the map scene, then waits one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public partial class Manager_botones : MonoBehaviour {
	
	public Manager_botones () {}
	IEnumerator salirHaciaMapa() {
		Application.LoadLevel("muestraEscenario");
		yield return new WaitForSeconds(1);
	}
}
