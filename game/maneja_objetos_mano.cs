using UnityEngine;

/// <summary>
/// Holds references to objects in the target's hand; they are only assigned in the inspector.
/// </summary>
[System.Serializable]
public class maneja_objetos_mano : MonoBehaviour {

	[Header("Objetos En mano de objetivo")]	
	[Header("Tipo de objetos: (selec uno)")]	
	public GameObject portafolios;		
	public GameObject sobre;
	public GameObject arma;

	// Use this for initialization
	public void  Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	}
}
