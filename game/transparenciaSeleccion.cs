/*
 * Highlights the current choice on a settings screen by toggling frame objects each frame from
 * PlayerPrefs. In the flags role, it reads the integer lenguaje and turns on one of seven frames.
 * In the music or sound role, it reuses marcoEn and marcoEs as the off and on frames.
 */
using UnityEngine;

  [System.Serializable]
public class transparenciaSeleccion : MonoBehaviour
{
	/// <summary>
	/// The three role flags are independent. If more than one is set, each block runs and the last
	/// one decides the state of marcoEn and marcoEs.
	/// </summary>
	public bool soyBanderas;
	public bool soyBotMusica;
	public bool soyBotSound;
	
	
	
	public GameObject marcoEn ;
	public GameObject marcoEs ;
	public GameObject marcoPt ;
	public GameObject marcoDe ;
	public GameObject marcoRu ;
	public GameObject marcoFr ;
	public GameObject marcoIt ;
	
	public virtual  void Start (){
		
	}

	public virtual  void Update (){
		
		if( soyBanderas ){
			
			// Codes 1 to 7 map to the En, Es, Pt, It, Fr, De and Ru frames in that order; each
			// block turns its frame on and the other six off. Any other value, including 0 for a
			// missing key, leaves all frames as they were.
			if( PlayerPrefs.GetInt("lenguaje") == 1 ){
				marcoEn.SetActiveRecursively(true);
				marcoEs.SetActiveRecursively(false);
				marcoPt.SetActiveRecursively(false);
				marcoIt.SetActiveRecursively(false);
				marcoFr.SetActiveRecursively(false);
				marcoDe.SetActiveRecursively(false);
				marcoRu.SetActiveRecursively(false);
				
			}
			
			if( PlayerPrefs.GetInt("lenguaje") == 2 ){
				marcoEn.SetActiveRecursively(false);
				marcoEs.SetActiveRecursively(true);
				marcoPt.SetActiveRecursively(false);
				marcoIt.SetActiveRecursively(false);
				marcoFr.SetActiveRecursively(false);
				marcoDe.SetActiveRecursively(false);
				marcoRu.SetActiveRecursively(false);
				
			}
			
			if( PlayerPrefs.GetInt("lenguaje") == 3 ){
				marcoEn.SetActiveRecursively(false);
				marcoEs.SetActiveRecursively(false);
				marcoPt.SetActiveRecursively(true);
				marcoIt.SetActiveRecursively(false);
				marcoFr.SetActiveRecursively(false);
				marcoDe.SetActiveRecursively(false);
				marcoRu.SetActiveRecursively(false);
			}
			
			if( PlayerPrefs.GetInt("lenguaje") == 4 ){
				marcoEn.SetActiveRecursively(false);
				marcoEs.SetActiveRecursively(false);
				marcoPt.SetActiveRecursively(false);
				marcoIt.SetActiveRecursively(true);
				marcoFr.SetActiveRecursively(false);
				marcoDe.SetActiveRecursively(false);
				marcoRu.SetActiveRecursively(false);
			}
			
			if( PlayerPrefs.GetInt("lenguaje") == 5 ){
				marcoEn.SetActiveRecursively(false);
				marcoEs.SetActiveRecursively(false);
				marcoPt.SetActiveRecursively(false);
				marcoIt.SetActiveRecursively(false);
				marcoFr.SetActiveRecursively(true);
				marcoDe.SetActiveRecursively(false);
				marcoRu.SetActiveRecursively(false);
			}
			
			if( PlayerPrefs.GetInt("lenguaje") == 6 ){
				marcoEn.SetActiveRecursively(false);
				marcoEs.SetActiveRecursively(false);
				marcoPt.SetActiveRecursively(false);
				marcoIt.SetActiveRecursively(false);
				marcoFr.SetActiveRecursively(false);
				marcoDe.SetActiveRecursively(true);
				marcoRu.SetActiveRecursively(false);
			}
			
			if( PlayerPrefs.GetInt("lenguaje") == 7 ){
				marcoEn.SetActiveRecursively(false);
				marcoEs.SetActiveRecursively(false);
				marcoPt.SetActiveRecursively(false);
				marcoIt.SetActiveRecursively(false);
				marcoFr.SetActiveRecursively(false);
				marcoDe.SetActiveRecursively(false);
				marcoRu.SetActiveRecursively(true);
			}
			
		}
		
		
		if( soyBotMusica ){
			// Music "SI" lights marcoEs and "NO" lights marcoEn; any other string leaves both
			// unchanged.
			if( PlayerPrefs.GetString("musica") == ( "SI" ) ){
				marcoEn.SetActiveRecursively(false);
				marcoEs.SetActiveRecursively(true);
				
			}
			
			if( PlayerPrefs.GetString("musica") == ( "NO" ) ){
				marcoEn.SetActiveRecursively(true);
				marcoEs.SetActiveRecursively(false);
				
			}
		}
		
		if( soyBotSound ){
			// The fxSound key uses the same mapping: "SI" shows marcoEs and "NO" shows marcoEn.
			if( PlayerPrefs.GetString("fxSound") == ( "SI" ) ){
				marcoEn.SetActiveRecursively(false);
				marcoEs.SetActiveRecursively(true);
				
			}
			
			if( PlayerPrefs.GetString("fxSound") == ( "NO" ) ){
				marcoEn.SetActiveRecursively(true);
				marcoEs.SetActiveRecursively(false);
				
			}
		}
		
		
	}	
}
