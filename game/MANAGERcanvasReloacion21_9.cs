using UnityEngine;

[System.Serializable]
public class MANAGERcanvasReloacion21_9 : MonoBehaviour {
	
	public GameObject canvasNormal;
	public GameObject canvasAlargado;
	public void Start () {
		float relacion;
		
		// Screen.width and Screen.height are ints, so one is cast for the ratio: 2340x1080 gives 2.17.
		relacion= (float)Screen.width/Screen.height;
		
		if(relacion>=1.9f){
			canvasNormal.SetActive(false);
			canvasAlargado.SetActive(true);
		}
		
		Debug.Log("ancho:"+Screen.width+"  alto:"+Screen.height+"____relacion:"+(Screen.width/Screen.height));
	}
	
	public void Update () {
		
	}
}
