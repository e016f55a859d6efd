/*
 * Fills a UI Text each frame from manejadorEscenarioNiveles, based on which role flags are set. It
 * can show the area number, the mission number within its area, the mission title with a lock,
 * tick or diamond icon, or the area percentage. If several flags are set, later blocks overwrite
 * the text. Start fetches the localized locked label once.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using AlbeTix.IxviRo; 

	[System.Serializable]
public class textoMisiones : MonoBehaviour
{
	
	public bool soyNumMision;
	public bool soyTextoMision;
	public bool soyPorcentajeArea;
	public bool soyNumeroArea;
	public Text MiTexto;
	public string textoMision ;
	public GameObject candadito;
	public GameObject tilde;
	public GameObject diamante;
	public string locked;
	
	public virtual  void  Start ()
	{
		locked = IxviRo.GetInstance().GetLanguageValue("_locked");
	}

	public virtual  void  Update ()
	{
		var verdadero = true;
		if(soyNumeroArea){
			// Levels come in blocks of ten: nivel_selec 23 gives area "3", and the next block
			// shows mission 23 − 20 = 3. Values above 40 leave the previous text.
			if(manejadorEscenarioNiveles.nivel_selec<=10)textoMision = "1";
			if(manejadorEscenarioNiveles.nivel_selec>10 && manejadorEscenarioNiveles.nivel_selec<=20)textoMision = "2";
			if(manejadorEscenarioNiveles.nivel_selec>20 && manejadorEscenarioNiveles.nivel_selec<=30)textoMision = "3";
			if(manejadorEscenarioNiveles.nivel_selec>30 && manejadorEscenarioNiveles.nivel_selec<=40)textoMision = "4";
			
			MiTexto.text = textoMision; 
		}
		
		if(soyNumMision){
			//texto de numero de misiones izquierda del popup de objetivo
			if(manejadorEscenarioNiveles.nivel_selec<=10)textoMision = (manejadorEscenarioNiveles.nivel_selec).ToString();
			if(manejadorEscenarioNiveles.nivel_selec>10 && manejadorEscenarioNiveles.nivel_selec<=20)textoMision = (manejadorEscenarioNiveles.nivel_selec-10).ToString();
			if(manejadorEscenarioNiveles.nivel_selec>20 && manejadorEscenarioNiveles.nivel_selec<=30)textoMision = (manejadorEscenarioNiveles.nivel_selec-20).ToString();
			if(manejadorEscenarioNiveles.nivel_selec>30 && manejadorEscenarioNiveles.nivel_selec<=40)textoMision = (manejadorEscenarioNiveles.nivel_selec-30).ToString();
			
			MiTexto.text = textoMision; 
		}
		
		if(soyTextoMision)
			if(manejadorEscenarioNiveles.nivelActualJugador >= manejadorEscenarioNiveles.nivel_selec){		
				textoMision = manejadorEscenarioNiveles.texto_nivel_selec;
				MiTexto.text = textoMision;
				
				candadito.SetActiveRecursively(false);
				tilde.SetActiveRecursively(false);
				diamante.SetActiveRecursively(false);
				
				//texto de misiones aceptada nombre de mision es espeial??
				if(MANAGER_DATOS.Mision_selec_EsEspecial == verdadero){
					diamante.SetActiveRecursively(true);
				}
				
				//texto si la mision se completo
				if(manejadorEscenarioNiveles.nivelActualJugador > manejadorEscenarioNiveles.nivel_selec){		
						
					if(MANAGER_DATOS.Mision_selec_EsEspecial == verdadero){
						diamante.SetActiveRecursively(true);
					}
					else tilde.SetActiveRecursively(true);
				}
				
			}else {//si la mision no esta habilitada texto de candado mision bloqueada
				// Locked missions show the label fetched in Start, with only the padlock visible.
				textoMision = locked;
				MiTexto.text = textoMision;
				candadito.SetActiveRecursively(true);
				tilde.SetActiveRecursively(false);
				diamante.SetActiveRecursively(false);
			}
		
		if(soyPorcentajeArea){
			textoMision = manejadorEscenarioNiveles.porcentaje+"%"; 
			MiTexto.text = textoMision;
		}
	}
	
	public virtual  void  actualizarTexto (){
		
	}
}
