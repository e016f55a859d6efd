/*
 * Each time this component starts, it advances a counter for each enabled area, saved in
 * PlayerPrefs and cycling 1, 2, 3, 1. That value picks which prisoner objects to switch on and
 * after which delay. Start runs one block for each area flag set to true. The blocks are
 * independent, so with several flags set, each counter advances and each block schedules its own
 * coroutines, with numNivel keeping the last value read. The four liberarPreso coroutines share
 * one pattern: wait the given seconds, then activate their object. Nothing here deactivates an
 * object, so one that is already active stays active and its delay has no visible effect.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class generadorPresos : MonoBehaviour {

	/// <summary>
	/// Each flag set to true makes Start advance that area's own saved counter and schedule that
	/// area's prisoners.
	/// </summary>
	public bool soyNivelArea1 ;
	public bool soyNivelArea2 ;
    public bool soyNivelArea3;
    public bool soyNivelArea4;

    public GameObject preso1;
	public GameObject preso2;
	public GameObject preso3;
    public GameObject preso4;

    /// <summary>
    /// Delays in seconds passed to the liberarPreso coroutines. Each area's switch picks which
    /// delay goes to which prisoner, so one prisoner may wait on another's delay; for example, area
    /// 3 case 1 gives prisoner 1 the second delay.
    /// </summary>
    public float tiempoPreso1Aparece;
	public float tiempoPreso2Aparece;
	public float tiempoPreso3Aparece;

	public int numNivel;

	public  void Start () {
		if(soyNivelArea1 ==true){
			 // GetInt returns 0 for a key never saved, so the first run stores 1. A saved 3
			 // becomes 4 here, the next line resets it to 1, and case 1 runs. The value is saved
			 // before the switch, so every start moves on one level even if the coroutines never
			 // finish.
			 PlayerPrefs.SetInt("nivEspArea1",PlayerPrefs.GetInt("nivEspArea1")+1);
			if( PlayerPrefs.GetInt("nivEspArea1")>3){ PlayerPrefs.SetInt("nivEspArea1",1); }
			numNivel =PlayerPrefs.GetInt("nivEspArea1");
			
			switch (numNivel) {
					case 1:
							StartCoroutine(liberarPreso1(tiempoPreso1Aparece));
							;break;
					case 2:
                            StartCoroutine(liberarPreso2(tiempoPreso1Aparece));
                            ;break;
					case 3:
							StartCoroutine(liberarPreso3(tiempoPreso1Aparece));
							;break;
				}	
		}
		if(soyNivelArea2 ==true){
			 // Same cycle as area 1, but each case releases two prisoners, both after
			 // tiempoPreso1Aparece; for example, a saved 1 becomes 2 and prisoners 2 and 3 appear.
			 PlayerPrefs.SetInt("nivEspArea2",PlayerPrefs.GetInt("nivEspArea2")+1);
			if( PlayerPrefs.GetInt("nivEspArea2")>3){ PlayerPrefs.SetInt("nivEspArea2",1); }
			numNivel =PlayerPrefs.GetInt("nivEspArea2");
			switch (numNivel) {
					case 1:
							StartCoroutine(liberarPreso1(tiempoPreso1Aparece));
							StartCoroutine(liberarPreso2(tiempoPreso1Aparece));
							
							;break;
					case 2:
							StartCoroutine(liberarPreso2(tiempoPreso1Aparece));
							StartCoroutine(liberarPreso3(tiempoPreso1Aparece));
						
							;break;
					case 3:
							StartCoroutine(liberarPreso3(tiempoPreso1Aparece));
							StartCoroutine(liberarPreso1(tiempoPreso1Aparece));
						
							;break;
				}	
		}
		if(soyNivelArea3 ==true){
			 PlayerPrefs.SetInt("nivEspArea3",PlayerPrefs.GetInt("nivEspArea3")+1);
			if( PlayerPrefs.GetInt("nivEspArea3")>3){ PlayerPrefs.SetInt("nivEspArea3",1); }
			numNivel =PlayerPrefs.GetInt("nivEspArea3");
			switch (numNivel) {
					case 1:
							StartCoroutine(liberarPreso1(tiempoPreso2Aparece));
							StartCoroutine(liberarPreso2(tiempoPreso3Aparece));
							StartCoroutine(liberarPreso3(tiempoPreso1Aparece));
						
							;break;
					case 2:
							StartCoroutine(liberarPreso1(tiempoPreso1Aparece));
							StartCoroutine(liberarPreso2(tiempoPreso1Aparece));
							StartCoroutine(liberarPreso3(tiempoPreso3Aparece));
						
							;break;
					case 3:
							StartCoroutine(liberarPreso1(tiempoPreso2Aparece));
							StartCoroutine(liberarPreso2(tiempoPreso3Aparece));
							StartCoroutine(liberarPreso3(tiempoPreso2Aparece));
							;break;
				}	
		}
        // Only this block uses preso4, releasing it after tiempoPreso2Aparece in every case,
        // alongside the same three-prisoner timings as area 3.
        if(soyNivelArea4 ==true){
			 PlayerPrefs.SetInt("nivEspArea4",PlayerPrefs.GetInt("nivEspArea4")+1);
			if( PlayerPrefs.GetInt("nivEspArea4")>3){ PlayerPrefs.SetInt("nivEspArea4",1); }
			numNivel =PlayerPrefs.GetInt("nivEspArea4");
			switch (numNivel) {
					case 1:
							StartCoroutine(liberarPreso1(tiempoPreso2Aparece));
							StartCoroutine(liberarPreso2(tiempoPreso3Aparece));
							StartCoroutine(liberarPreso3(tiempoPreso1Aparece));
                            StartCoroutine(liberarPreso4(tiempoPreso2Aparece));
							;break;
					case 2:
							StartCoroutine(liberarPreso1(tiempoPreso1Aparece));
							StartCoroutine(liberarPreso2(tiempoPreso1Aparece));
							StartCoroutine(liberarPreso3(tiempoPreso3Aparece));
                            StartCoroutine(liberarPreso4(tiempoPreso2Aparece));
							;break;
					case 3:
							StartCoroutine(liberarPreso1(tiempoPreso2Aparece));
							StartCoroutine(liberarPreso2(tiempoPreso3Aparece));
							StartCoroutine(liberarPreso3(tiempoPreso2Aparece));
                            StartCoroutine(liberarPreso4(tiempoPreso2Aparece));
							;break;
				}	
		}
	}

	public void Update () {
	}

	/// <summary>
	/// Each coroutine waits on its own timer, so several can run at once and prisoners given the
	/// same delay appear together.
	/// </summary>
	public IEnumerator liberarPreso1(float tiempo) {		
		yield return new WaitForSeconds (tiempo);
		preso1.SetActive(true);
	}

	public IEnumerator liberarPreso2(float tiempo) {
		yield return new WaitForSeconds (tiempo);
		preso2.SetActive(true);
	}

	public IEnumerator liberarPreso3(float tiempo) {
		yield return new WaitForSeconds (tiempo);
		preso3.SetActive(true);
	}
    public IEnumerator liberarPreso4(float tiempo) {
        yield return new WaitForSeconds(tiempo);
        preso4.SetActive(true);
    }
} 
