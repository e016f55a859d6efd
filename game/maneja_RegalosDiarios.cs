/*
 * Runs the daily-gift and special-gift popups, keeping all progress in PlayerPrefs strings. Start
 * saves the gift unlock dates on the first launch, then, once per application run, checks which
 * daily gift is due and whether the special gift should be offered. A due gift is shown by a
 * coroutine that waits two seconds and raises muestraPopUpRegalo, which Update reads every frame
 * to leave only the matching gift button unblocked. cobrarRegalo pays a gift and records it as
 * collected, which later checks test.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Globalization;

[System.Serializable]
public class maneja_RegalosDiarios : MonoBehaviour {


	
	 public GameObject bloqueaBoton1;
	 public GameObject bloqueaBoton2;
	 public GameObject bloqueaBoton3;
	 public GameObject bloqueaBoton4;
	 /// <summary>
	 /// Index of the due daily gift, 0 to 3 for gifts 1 to 4; Update hides blocker estado+1 and
	 /// shows the other three. If several checks pass, the last value set wins.
	 /// </summary>
	 public int estado ;
	 public GameObject popUp ;
	 public bool muestraPopUpRegalo ;
	 [System.NonSerializedAttribute]
	 public static bool yaMostreUnaVez =false;
	 public bool regaloEspecialHabilitado ;
	 public GameObject popUpEspecial ;
	// Use this for initialization
	 public void  Start () {
		
		Debug.Log(">>>>>>>>ENTRE EN REGALADOR en menu1>REGALADORdiario>maneja_RegalosDiarios.js ");
		estado = 0;
		seteoInicial();
		if(!yaMostreUnaVez){
			
			decideRegaloDiario();
			if(PlayerPrefs.GetString("regaloEspecialCobrado") != "SI"){
				decidoSiRegaloEspecial();
			}else{
				Debug.Log("YA HICE EL REGALO ASI QUE NO VUELVO A MOSTRAR");
			}
			
		}
		
	}
	
	// Update is called once per frame
	public void  Update () {
		if(Input.GetKeyDown( KeyCode.Escape )) {
			
			popUp.SetActive(false);
			manejadorSonidosCamara.huboSwich=true;
			popUpEspecial.SetActive(false);
			
		}
		// The special-gift coroutine also sets muestraPopUpRegalo, so once it runs this branch is
		// taken, with estado as left by decideRegaloDiario (0 if no daily gift was due).
		if(muestraPopUpRegalo == true){
			switch (estado) {
				case 0:
						
						bloqueaBoton1.SetActive(false);
						bloqueaBoton2.SetActive(true);
						bloqueaBoton3.SetActive(true);
						bloqueaBoton4.SetActive(true);
						;break;
				case 1:
						bloqueaBoton1.SetActive(true);
						bloqueaBoton2.SetActive(false);
						bloqueaBoton3.SetActive(true);
						bloqueaBoton4.SetActive(true);
						;break;
				case 2:
						bloqueaBoton1.SetActive(true);
						bloqueaBoton2.SetActive(true);
						bloqueaBoton3.SetActive(false);
						bloqueaBoton4.SetActive(true);
						;break;
				case 3:
						bloqueaBoton1.SetActive(true);
						bloqueaBoton2.SetActive(true);
						bloqueaBoton3.SetActive(true);
						bloqueaBoton4.SetActive(false);
						;break;
					}	
			}else{
			if(regaloEspecialHabilitado == true){
				popUpEspecial.SetActive(true);
				
			}
			
		}
	}

	public void  seteoInicial () {
		// A missing key reads as an empty string, so the dates are written only on the first
		// launch and never moved afterwards. For example, a first launch at 10:00 unlocks gift 2
		// from 10:00 the next day, gift 3 a day later, and gift 4 five days after that launch.
		if(PlayerPrefs.GetString("FechaPrimerAcceso2") == string.Empty){
			Debug.Log(">>>>>>>>>> SETEO FECHAS REGALOS DIARIOS - UNICA VEZ <<<<<<<<<<<<<<< maneja_RegalosDiarios.js ");
			Debug.Log(">>>>>>>>>> fechas de regalos1 2 3 4 ");
			// Dates are stored and read back in the round-trip format, the same in every culture; a
			// date stored before in the device's own format still reads while that format is unchanged.
			PlayerPrefs.SetString("FechaPrimerAcceso2",System.DateTime.Now.ToString("o"));
			System.DateTime fechaActual= System.DateTime.Now;
			PlayerPrefs.SetString("regalo2fecha",fechaActual.AddHours(24).ToString("o"));
			
			PlayerPrefs.SetString("regalo3fecha",fechaActual.AddHours(48).ToString("o"));
			
			PlayerPrefs.SetString("regalo4fecha",fechaActual.AddHours(120).ToString("o"));
			 
		}
		
	}

	public void  decideRegaloDiario () {
		yaMostreUnaVez = true;
		Debug.Log(">>>>>>>>>> chequeo y decido si entrego regalo diario  <<<<<<<<<<< maneja_RegalosDiarios.js ");
		// Gift 1 is offered on every launch until it is collected, with no date check.
		if(PlayerPrefs.GetString("regalo1Cobrado") != "SI"){
			estado = 0;
			StartCoroutine(mostrarPopUp());
		}
		
		// The stored unlock time minus now is zero or negative once that time has passed. Each
		// later gift also needs the previous gift collected and itself uncollected, so
		// neighbouring checks never both pass. Parse throws FormatException on an empty or
		// unreadable string, which also skips the special-gift check in Start.
		TimeSpan diferencia = (System.DateTime.Parse(PlayerPrefs.GetString("regalo2fecha"), CultureInfo.CurrentCulture, DateTimeStyles.RoundtripKind)).Subtract( System.DateTime.Now );
		Debug.Log("diferencia"+ diferencia.ToString() );
		if(diferencia.TotalSeconds <=0 && PlayerPrefs.GetString("regalo1Cobrado") == "SI" && PlayerPrefs.GetString("regalo2Cobrado") != "SI" ){
			estado = 1;
			StartCoroutine(mostrarPopUp());
		}
		TimeSpan diferencia2=   (System.DateTime.Parse(PlayerPrefs.GetString("regalo3fecha"), CultureInfo.CurrentCulture, DateTimeStyles.RoundtripKind)).Subtract( System.DateTime.Now );
		Debug.Log("diferencia2"+ diferencia2.ToString() );
		if(diferencia2.TotalSeconds <=0 && PlayerPrefs.GetString("regalo2Cobrado") == "SI" && PlayerPrefs.GetString("regalo3Cobrado") != "SI" ){
			estado = 2;
			StartCoroutine(mostrarPopUp());
		}
		TimeSpan diferencia3=   (System.DateTime.Parse(PlayerPrefs.GetString("regalo4fecha"), CultureInfo.CurrentCulture, DateTimeStyles.RoundtripKind)).Subtract( System.DateTime.Now );
		Debug.Log("diferencia3"+ diferencia3.ToString() );
		if(diferencia3.TotalSeconds <=0 && PlayerPrefs.GetString("regalo3Cobrado") == "SI" && PlayerPrefs.GetString("regalo4Cobrado") != "SI" ){
			estado = 3;
			StartCoroutine(mostrarPopUp());
		}
			
		
		
	}

	public IEnumerator mostrarPopUp() {
		// After the wait, the static flags popUps.popUpRegaloDiario and
		// manejadorSonidosCamara.huboSwichInfra are raised. Each started coroutine repeats these
		// steps.
		yield return new WaitForSeconds(2);
		popUps.popUpRegaloDiario = true;
		manejadorSonidosCamara.huboSwichInfra = true;
		muestraPopUpRegalo = true;
		popUp.SetActive(true);
		
	}

	public IEnumerator mostrarPopUpRegEspecial() {
		yield return new WaitForSeconds(2);
		manejadorSonidosCamara.huboSwichInfra = true;
		muestraPopUpRegalo = true;
		popUpEspecial.SetActive(true);
		regaloEspecialHabilitado = true;
		
	}

	/// <summary>
	/// Numbers 1 to 5 add to the saved dinero and diamantes and mark that gift collected; 5 is the
	/// special gift, and any other number only sets manejadorSonidosCamara.compra. This method does
	/// not close the popup, and calling it twice pays twice.
	/// </summary>
	public void  cobrarRegalo (int numero) {
		manejadorSonidosCamara.compra = true;
		switch (numero) {
				case 1:
                    PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + 50);

				PlayerPrefs.SetString("regalo1Cobrado","SI");
                    
						;break;
				case 2:
                    PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + 150);
                    PlayerPrefs.SetInt("diamantes",  PlayerPrefs.GetInt("diamantes")+1);
				PlayerPrefs.SetString("regalo2Cobrado","SI");
						;break;
				case 3:
                    PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + 250);
                    PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") + 2);
					PlayerPrefs.SetString("regalo3Cobrado","SI");
						;break;
				case 4:
                    PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + 350);
                    PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") + 3);
					PlayerPrefs.SetString("regalo4Cobrado","SI");
						;break;
				case 5:
                    PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + 1000);
                    PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") + 10);
					PlayerPrefs.SetString("regaloEspecialCobrado","SI");
						;break;
			}
	}
	
	public void  decidoSiRegaloEspecial () {
		Debug.Log(">>>>>>>>ENTRE EN DECIDO REGALO ESPECIAL");
		// The special gift needs more than seven days between two checks, because each check
		// before the stored date pushes it to now plus seven days. A check on day 0 stores day 7,
		// day 3 moves it to day 10, and day 12 shows the popup. The date is then left as is, so
		// the popup returns each run until gift 5 is collected.
		if(PlayerPrefs.GetString("FechaParaRegaloEsp") == string.Empty){
			PlayerPrefs.SetString("FechaParaRegaloEsp", System.DateTime.Now.AddDays(7).ToString("o"));
			Debug.Log(" PRIMERA VEZ, ACUMULO FECHA PARA  PROXIMA ENTRADA HOY >>"+ System.DateTime.Now.ToString()+" + 7 DIAS >>"+PlayerPrefs.GetString("FechaParaRegaloEsp"));
			
		}else{    
			System.DateTime fechaAComparar = System.DateTime.Parse(PlayerPrefs.GetString("FechaParaRegaloEsp"), CultureInfo.CurrentCulture, DateTimeStyles.RoundtripKind);
			Debug.Log("COMPARO SI PASO EL TIEMPO PARA REGALO ESPECIAL  HOY >>" +System.DateTime.Now.ToString()+"FECHA PARA REGALO"+ PlayerPrefs.GetString("FechaParaRegaloEsp"));
			if(fechaAComparar < System.DateTime.Now   ){ 
				Debug.Log("PASO EL TIEMPO > MUESTRO POPUP REGALO ESPECIAL");
				StartCoroutine(mostrarPopUpRegEspecial());
 			}else{
				Debug.Log("TODAVIA NO SE HABIA CUMPLIDO EL TIEMPO, VUELVO A GUARDAR FECHA DE HOY + 7 DIAS >>"+System.DateTime.Now.AddDays(7).ToString() );	
				PlayerPrefs.SetString("FechaParaRegaloEsp", System.DateTime.Now.AddDays(7).ToString("o"));			
			}
		}
	}
}
