/*
 * Spins a bullet object while bala.leDiApresa is false. With soyContenedorCamara set, it turns on
 * Y only until its timer reaches 2 seconds. After the flag turns true, it spins in reverse on Y.
 */
using UnityEngine;

  [System.Serializable]
public class rotadorBala : MonoBehaviour
{
	public bool rotarEnX;
	public bool rotarEnY;
	public bool rotarEnZ;
	public float velocidadRota;
	
	public float contadorBloqRo;
	public bool soyContenedorCamara;
	
	
	// Use this for initialization
	public virtual  void Start (){
	
	}
	
	// Update is called once per frame
	public virtual  void Update (){
		
		if(!bala.leDiApresa){
		
			if(soyContenedorCamara ){
				if(contadorBloqRo <2){
					contadorBloqRo = contadorBloqRo + 1 * Time.deltaTime;
					
					transform.Rotate(0,1*velocidadRota*Time.deltaTime,0) ;
				}
			}else{
	       		if(rotarEnX)transform.Rotate(0,0,(velocidadRota*Time.deltaTime)) ;
	       		if(rotarEnY)transform.Rotate(0, (velocidadRota*Time.deltaTime),0) ;
	       		if(rotarEnZ)transform.Rotate((velocidadRota*Time.deltaTime),0,0) ;
			}	
		}else{
			// After the hit it turns at half speed in the opposite direction, so 100 becomes −50
			// degrees per second.
			transform.Rotate(0,-0.5f*velocidadRota*Time.deltaTime,0) ;
		}
		
	}

}
