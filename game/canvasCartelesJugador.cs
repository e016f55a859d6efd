/*
 * Shows the innocent-hit sign once, when vidasYpuntos raises its flag. Shows the hit-received sign
 * whenever the static meDieron flag is set; Start resets that flag.
 */
using UnityEngine;

[System.Serializable]
public class canvasCartelesJugador : MonoBehaviour {
	
	public GameObject cartelInocenteHerido;
	public GameObject cartelDisparoRecibido;
  public static bool meDieron;
 public bool unaVez;
 public bool unaVez1;
  public void Start () {
  	meDieron = false;
  	unaVez=true;
  	unaVez1=true;
  }
  public void Update () {
  
			if(vidasYpuntos.habCartelInocente && unaVez){
					unaVez=false;
					cartelInocenteHerido.SetActive(true);}
			
			
			if(meDieron ){
				cartelDisparoRecibido.SetActive(true);
				unaVez1=false;}
			    
  	
  }
}//class
