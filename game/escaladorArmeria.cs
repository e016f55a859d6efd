using UnityEngine;

public class escaladorArmeria : MonoBehaviour {

	//se instancian las imagenes que google cardboard elimina vignete
	public GameObject fondoArmaNormal;
	public GameObject fondoArmaResol43;

	// Use this for initialization
	public virtual void Start () {

		var ancho=0.0f;
		var alto=0.0f;

		var resoldivid = 0.0f;

		ancho = Screen.width;
		alto = Screen.height;

		// 1.34 separates 4:3 screens (about 1.33) from wider ones; e.g. 1024x768 gives 1.33 and
		// switches to the 4:3 layout.
		resoldivid = 1.34f;

		Debug.Log("ancho: "+ancho.ToString()+"alto:"+alto.ToString()+"ancho/alto: "+ (ancho/alto).ToString() );

		if( (ancho/alto) > resoldivid ) //resol de 16:9 = 381;
			{
			//maximo
			}
			else
			{
			// Narrow screens shrink the armory to 0.15 and swap in the 4:3 background.
			transform.localScale = new Vector3(0.15f,0.15f,0.15f);//minimo
			fondoArmaNormal.SetActive(false);//arma desactivada
			fondoArmaResol43.SetActive(true);//arma 4:3 activa
			}

	
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
}
