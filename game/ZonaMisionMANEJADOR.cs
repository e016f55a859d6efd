/*
 * Drives one mission marker on the level map. Every frame it compares soyMisionNum with
 * manejadorEscenarioNiveles.nivelActualJugador and sets the rotation of its child shield and floor
 * mark, its check mark and its lights to show a passed, current or locked mission. Markers flagged
 * sonNivelXPlata appear only once their level is reached and can be clicked whenever active. A
 * click, when no pop-up is open, writes the chosen level into
 * manejadorEscenarioNiveles.nivel_selec and the special flag into MANAGER_DATOS, which
 * Manager_botones then reads.
 */
using System;
using UnityEngine;

public class ZonaMisionMANEJADOR : MonoBehaviour
{
	
	/// <summary>
	/// The mission number this marker stands for, compared each frame against the player's current
	/// level.
	/// </summary>
	public int soyMisionNum;

	
	[NonSerialized]
	public static int pertenezcoArea;
	
	/// <summary>
	/// Static, so all markers share one flag. The marker whose number equals the current level
	/// consumes it.
	/// </summary>
	[NonSerialized]
	public static bool ganoNivelNuevo;

	public GameObject explosion;
	
	public GameObject luzVerd1;
	public GameObject luzVerd2;
	public GameObject luzVioleta;
	
	
	
	public virtual void Start (){
		
		
		
	}
	
	public int nivelActual;
	public bool sonNivelXPlata;
	public GameObject efectoToco;
	
	public virtual void Update (){
		
		
		nivelActual = manejadorEscenarioNiveles.nivelActualJugador;
		
		
		// Cleared by the first matching marker, so the explosion spawns once each time the flag is
		// raised. Markers with sonNivelXPlata never consume it.
		if(!sonNivelXPlata && ganoNivelNuevo && soyMisionNum==nivelActual){
				ganoNivelNuevo=false;
				
				manejadorSonidosCamara.huboExplosion=true;
			
				GameObject boomNuevoNivel1;
				
				boomNuevoNivel1=((GameObject)Instantiate(explosion, transform.position, transform.rotation));
				boomNuevoNivel1.name = "boomNuevoNivel";
			

			}
		
		// Children are looked up by name every frame. Each marker needs escudo, tilde and
		// marcaPiso, or the .gameObject access throws.
		GameObject escudo=transform.Find("escudo").gameObject;
		GameObject tilde=transform.Find("tilde").gameObject;
		GameObject marcaPiso=transform.Find("marcaPiso").gameObject;
		
		// The blocks below run in order, and later ones override earlier ones. For a
		// sonNivelXPlata marker 5 at current level 7, this block hides the tick, then the
		// greater-than block shows it again and turns on both luzVerd objects.
		if(sonNivelXPlata && nivelActual>=soyMisionNum){
		
			GameObject luzAbajo=transform.Find("Point light abajo").gameObject;
			luzAbajo.GetComponent<Light>().color=new Color (0.7f,0.2f,0.8f);
			GameObject luzArriba=transform.Find("Point light arriba").gameObject;
			luzArriba.GetComponent<Light>().color=new Color (0.7f,0.2f,0.8f);
			
			
			tilde.SetActive(false);
			
			((rotadorObjeto)escudo.GetComponent(typeof(rotadorObjeto))).rotarEscudo=true;
			((rotadorObjeto)marcaPiso.GetComponent(typeof(rotadorObjeto))).rotarEscudo=true;
			
			
			luzVerd1.SetActive(true);
			luzVerd2.SetActive(true);
			
		}
		//OCULTO EL TILDE PORQUE YA GANÉ EL NIVEL
		if (nivelActual>soyMisionNum){

			if(!sonNivelXPlata){
				((rotadorObjeto)escudo.GetComponent(typeof(rotadorObjeto))).rotarEscudo=false;
				((rotadorObjeto)marcaPiso.GetComponent(typeof(rotadorObjeto))).rotarEscudo=false;
			
				tilde.SetActive(true);
			
				luzVerd1.SetActive(false);
				luzVerd2.SetActive(true);
			}
			else{
				((rotadorObjeto)escudo.GetComponent(typeof(rotadorObjeto))).rotarEscudo=true;
				((rotadorObjeto)marcaPiso.GetComponent(typeof(rotadorObjeto))).rotarEscudo=true;
			
				tilde.SetActive(true);
			
				luzVerd1.SetActive(true);
				luzVerd2.SetActive(true);
			}
			
		}//FIN DE SI YA GANÉ NIVEL
		
		
		if (nivelActual==soyMisionNum){
				
		tilde.SetActive(false);
		
				((rotadorObjeto)escudo.GetComponent(typeof(rotadorObjeto))).rotarEscudo=true;
				((rotadorObjeto)marcaPiso.GetComponent(typeof(rotadorObjeto))).rotarEscudo=true;

				luzVerd1.SetActive(true);
				luzVerd2.SetActive(true);
				
		}
		
		
		// Deactivating the object stops its Update and OnMouseDown. A marker hidden here stays
		// hidden after the level rises unless something else reactivates it.
		if(nivelActual<soyMisionNum){
			if(sonNivelXPlata==true)
				gameObject.SetActive(false);
			else{
				((rotadorObjeto)escudo.GetComponent(typeof(rotadorObjeto))).rotarEscudo=false;
				((rotadorObjeto)marcaPiso.GetComponent(typeof(rotadorObjeto))).rotarEscudo=false;
		
				tilde.SetActive(false);
		
		
				luzVerd1.SetActive(false);
				luzVerd2.SetActive(false);
			
			}
		}
		
	}
	

	public virtual void  OnMouseDown (){
		bool si=true;
		
		// Clicks are ignored while manejadorEscenarioNiveles.hayUnPopUp is true.
		if(!manejadorEscenarioNiveles.hayUnPopUp){
		// Markers with sonNivelXPlata select without a level check, and nivEspArea also records
		// their number.
		if(sonNivelXPlata==si){
			
			
			manejadorEscenarioNiveles.nivel_selec= soyMisionNum;
			
			//le digo a manejador Niveles que se me selecciono num nivel
			MANAGER_DATOS.Mision_selec_EsEspecial=si;
			
			
			
			
			MANAGER_DATOS.nivEspArea=soyMisionNum;
			
			manejadorSonidosCamara.huboSelecNivel=true;
			
			GameObject efectoCapturador;
			
			efectoCapturador=((GameObject)Instantiate(efectoToco, transform.position, transform.rotation));
			efectoCapturador.name = "efectoPresiono";
			
		}
			//le puse else para que solo compare una vez
		else if(manejadorEscenarioNiveles.nivelActualJugador>=soyMisionNum){
			
			
			// Normal markers select only levels already reached, yet Manager_botones enters only
			// the current one.
			manejadorEscenarioNiveles.nivel_selec= soyMisionNum;
			
			//le digo a manejador Niveles que se me selecciono num nivel
			MANAGER_DATOS.Mision_selec_EsEspecial=false;
			
		
			
			manejadorSonidosCamara.huboSelecNivel=true;
			
			GameObject efectoCapturador;
			
			efectoCapturador=((GameObject)Instantiate(efectoToco, transform.position, transform.rotation));
			efectoCapturador.name = "efectoPresiono";
			
		}
			
	}//fin de si hayunPopUp false
}
	
	
}
