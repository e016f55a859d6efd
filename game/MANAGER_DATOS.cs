using System;
using System.Globalization;
using UnityEngine;




/// <summary>
/// Lives across scene loads and carries the player's mission choice to the next scene through
/// static fields.
/// </summary>
public class MANAGER_DATOS : MonoBehaviour {
		
	//config para guardar cosas
	public int mision;
	public string area;
	public string mision_text;
	
	
	//este va a contener el avalor que necesitamos
	[NonSerialized]
	public static int Mision_Selec_Jugador;//valor que toma en la otra escena
	[NonSerialized]
	public static bool Mision_selec_EsEspecial;//true si le tocó la moneda
	[NonSerialized]
	public static int Num_Mision_Especial;//valor que toma en la otra escena
	[NonSerialized]
	public static int nivEspArea;//valor que toma en la otra escena
	[NonSerialized]
	public static string areaDeJugador;//valor que toma en la otra escena
	[NonSerialized]
	public static string misionJugador_texto;//valor que toma en la otra escena
	[NonSerialized]
	public static bool pagar_Recompensa_diria;
	
	
	public virtual void Start (){
		// Each scene load that contains this object runs Start on a new copy, which also survives,
		// so copies can pile up.
		DontDestroyOnLoad(transform.gameObject);//para que al cargar otra escena no sale de memoria este obj
		
		
		tiempoDedeUltIngreso();
		
		
	}


	public virtual void Update (){
		
	}
	
	
	public virtual void  tiempoDedeUltIngreso (){
		
		string fechaUltIng= null;
		
		DateTime fechaULting= default(DateTime);
		
		DateTime fechaActual= default(DateTime);
		
	
		// First run: stores now, so the daily reward is not paid on the very first launch.
		if (PlayerPrefs.GetString("FechaUltimoAcceso")==string.Empty) {                       
			PlayerPrefs.SetString("FechaUltimoAcceso", DateTime.Now.ToString("o"));
		}
		
		fechaUltIng = PlayerPrefs.GetString("FechaUltimoAcceso");
		
		// The date is written and read back in the round-trip format, the same in every culture; a
		// date saved before in the device's own format still reads while that format is unchanged.
		fechaULting = DateTime.Parse(fechaUltIng, CultureInfo.CurrentCulture, DateTimeStyles.RoundtripKind);
		
		
		fechaActual = DateTime.Now;
		
	
		// Days counts whole 24-hour spans, so 23 hours after the last stamp pays nothing. The
		// stamp only moves when a reward is due.
		if (fechaActual.Subtract(fechaULting).Days >= 1) {
			pagar_Recompensa_diria=true;
			PlayerPrefs.SetString("FechaUltimoAcceso", DateTime.Now.ToString("o"));
			
			
			
		}
	}


	
}
