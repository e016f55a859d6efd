/*
 * Lets a one-finger drag move the map camera. Start places the object at the scene marker named
 * camaraPosicion plus the saved level. Update turns each moved touch into CharacterController
 * motion, except while manejadorEscenarioNiveles.hayUnPopUp is set. Screen size is read only once,
 * in Start.
 */
using UnityEngine;

  [System.Serializable]
public class movedorTouchMapa : MonoBehaviour
{
	
    public float alturaPantalla ;
	public GameObject ubicacionActualCamara;
	
	public GUISkin menuSkin ;
	
	public float velocidadRocacion;
	public float pitch ;
	public float yaw ; 
	public float comienzoZonaMuertaH; 
	public float posicionTouchX;
	public float posicionTouchY;
	public float AnchoPantalla;
     public float speed = 0.1f;
	 public float posX;
	 public float posY;
	 public bool activoDebug = false;
	 public float deltax; 
	 public float deltay; 
	 public int nivelActual;
	
	// Use this for initialization
	public virtual  void Start (){
		
		alturaPantalla= Screen.height;
		
		nivelActual = PlayerPrefs.GetInt("nivel");
		
		// With nivel 3 this looks up "camaraPosicion3"; if no object has that name, Find returns
		// null and the next line throws.
		ubicacionActualCamara = GameObject.Find("camaraPosicion"+nivelActual);
		transform.position = ubicacionActualCamara.transform.position;
		
		AnchoPantalla = Screen.width;
		
		// Width bands set where a right-edge strip starts. For example, 1080 px is below 1300 and
		// at least 900, so the strip starts at 1080 − 140 = 940.
		if(AnchoPantalla>=2200)comienzoZonaMuertaH =AnchoPantalla-300;
		if(AnchoPantalla<2200 && AnchoPantalla>= 1300)comienzoZonaMuertaH = AnchoPantalla-200;
		if(AnchoPantalla<1300 && AnchoPantalla>= 900)comienzoZonaMuertaH = AnchoPantalla-140;
		if(AnchoPantalla<1300 && AnchoPantalla>= 900)comienzoZonaMuertaH = AnchoPantalla-140;
		if(AnchoPantalla<=900)comienzoZonaMuertaH = AnchoPantalla-50;
		
		
		
		posX=0;
		posY=0;
		deltax = 3;
		
		
	}
	
	// Update is called once per frame
	public virtual  void Update (){
		
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		
		
		var forward =  transform.TransformDirection (Vector3.forward);
		var right =  transform.TransformDirection (Vector3.right);
		var up =  transform.TransformDirection (Vector3.up);
		
		
		 if(!manejadorEscenarioNiveles.hayUnPopUp){
			if ( Input.touchCount >0 ) {
				if(Input.GetTouch(0).phase == TouchPhase.Moved){
					Vector2 deltaTouch = Input.GetTouch(0).deltaPosition;
					Vector2 posicionTouch =   Input.GetTouch (0).position;
					
					deltax = deltaTouch.x;
					deltay =  deltaTouch.y;
					posX = posicionTouch.x;
					posY = posicionTouch.y;
					
					// Only touches above the bottom quarter move the camera; on a 1920-high
					// screen, y must be at least 480. Dragging up moves it backward and dragging
					// right moves it left, each scaled by the pixel delta and the frame time.
					if(posicionTouch.y >=alturaPantalla*0.25f){
						
						controller.Move(-2*forward *Time.deltaTime*deltaTouch.y);
						controller.Move(-2*right*Time.deltaTime*deltaTouch.x);
					}
					
					
				}
				
				
				
				
			}
		}
		
		
		
		
		
	}
}
