using UnityEngine;

/// <summary>
/// The level map's manager. It takes the player's level from "nivel" (1 to 40 on the map) and
/// selects that mission as a normal one, gives the area of the selected level and how much of that
/// area is done, names the selected mission, counts down the missing-gem notice and the
/// special-hunt time, and after a won hunt has the new level's marker play its explosion.
/// </summary>
public class manejadorEscenarioNiveles : MonoBehaviour
{
	public static int nivel_selec;
	public static int nivelActualJugador;
	public static int area_selec;
	public static string texto_nivel_selec;
	public static int porcentaje;
	public static bool hayUnPopUp;
	public static float tiempoFaltaDiamante;
	public static float tiempCacerEspe;

	// Name of each mission, from mission 1 to 40.
	public string[] nombresMisiones;
	public GameObject cartelFaltaDiamante;

	public virtual void Start (){
		nivelActualJugador = Mathf.Clamp(PlayerPrefs.GetInt("nivel"), 1, 40);
		nivel_selec = nivelActualJugador;
		MANAGER_DATOS.Mision_selec_EsEspecial = false;
		// A won hunt leaves "ganoNuevoNivel" = "SI": the new level's marker plays its explosion once.
		if (PlayerPrefs.GetString("ganoNuevoNivel") == "SI") {
			ZonaMisionMANEJADOR.ganoNivelNuevo = true;
			PlayerPrefs.SetString("ganoNuevoNivel", "NO");
		}
	}

	public virtual void Update (){
		// Ten missions an area: level 23 is in area 3; a player on level 13 has done 20% of area 2,
		// all of area 1 and none of area 3.
		area_selec = (nivel_selec - 1) / 10 + 1;
		porcentaje = Mathf.Clamp(nivelActualJugador - 1 - (area_selec - 1) * 10, 0, 10) * 10;
		if (nombresMisiones != null && nivel_selec >= 1 && nivel_selec <= nombresMisiones.Length)
			texto_nivel_selec = nombresMisiones[nivel_selec - 1];

		if (tiempoFaltaDiamante > 0)
			tiempoFaltaDiamante -= Time.deltaTime;
		if (cartelFaltaDiamante != null)
			cartelFaltaDiamante.SetActive(tiempoFaltaDiamante > 0);

		if (tiempCacerEspe > 0)
			tiempCacerEspe = Mathf.Max(0, tiempCacerEspe - Time.deltaTime);
	}
}
