/*
 * Spins the object about the chosen local axes at velocidadRot degrees per second, but only while
 * rotarEscudo is set; 90 gives a quarter turn each second.
 */
using UnityEngine;

  [System.Serializable]
public class rotadorObjeto : MonoBehaviour
{
	public bool rotarEnX;
	public bool rotarEnY;
	public bool rotarEnZ;
	public float velocidadRot;
	
	public bool rotarEscudo;
	// Use this for initialization
	public virtual  void Start (){
		
		
		
	}
	
	// Update is called once per frame
	public virtual  void Update (){
		if(rotarEscudo){	
       			if(rotarEnX)transform.Rotate((velocidadRot*Time.deltaTime),0,0) ;
	       		if(rotarEnY)transform.Rotate(0, (velocidadRot*Time.deltaTime),0) ;
	       		if(rotarEnZ)transform.Rotate(0,0,(velocidadRot*Time.deltaTime)) ;
			}	
	}
}
