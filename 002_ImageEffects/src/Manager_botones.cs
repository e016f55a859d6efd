using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Manager_botones : MonoBehaviour {
	
	public Manager_botones () {}
	public void clickEnBotonPlay () {
		
		StartCoroutine(salirHaciaMapa());

	}
	/// <summary>
	/// The load is requested before the one-second wait.
	/// </summary>
	IEnumerator salirHaciaMapa() {
		Application.LoadLevel("muestraEscenario");
		yield return new WaitForSeconds(1);
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
