/*
 * Animates a camera's field of view on a timer: from 80 it narrows toward 15 until 0.7 s, then
 * widens toward 60 between 1 and 1.4 s, while the camera drifts backward. Once bala.leDiApresa is
 * set, it pulls back faster and widens toward 80.
 */
using UnityEngine;

  [System.Serializable]
public class camaraSLOW : MonoBehaviour
{
	
	
	public float fieldCamara;
	public float tiempo;
	public float velocidadField1;
	public float velocidadField2;
	public float velocidadField3;
	
	// Use this for initialization
	public virtual  void Start (){
		fieldCamara = 80;
	}
	
	// Update is called once per frame
	public virtual  void Update (){
		tiempo += Time.deltaTime;
		GetComponent<Camera>().fieldOfView = fieldCamara;
		
		// Each bound is checked before the step, so the view can pass 15 or 60 by up to one
		// frame's step before it stops.
		if(tiempo <= 0.7f && fieldCamara > 15){
			fieldCamara = fieldCamara -   velocidadField1 * Time.deltaTime;
		}
		
		if(tiempo > 1 && tiempo <= 1.4f && fieldCamara < 60){
			fieldCamara = fieldCamara +  velocidadField2 *Time.deltaTime;
		}
		
		
		transform.Translate (0, 0, -0.7f*Time.deltaTime);
		
		
		if(bala.leDiApresa){
			   transform.Translate (0, 0, -2 *Time.deltaTime);
			   
			   if(fieldCamara < 80){
			   	fieldCamara = fieldCamara +  velocidadField3 *Time.deltaTime;
			   }
			  
			   
		}
}
}
