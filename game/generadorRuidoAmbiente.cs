/*
 * Plays ambient traffic sounds through this object's AudioSource: a passing-car clip whenever a
 * collider tagged "vehiculo" enters the trigger while the fxSound preference is "SI", and, when
 * hacerRuidoBocina is set, a horn sequence started once in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class generadorRuidoAmbiente : MonoBehaviour {

	public AudioClip ruidoAutoPasando ;
	public bool hacerRuidoBocina;
	public AudioClip ruidoBocina;

	// Use this for initialization
	public void  Start () {
		if(hacerRuidoBocina)
		StartCoroutine(ruidoBocina1());
	}
	
	// Update is called once per frame
	public void  Update () {
	}

	public void OnTriggerEnter (  Collider collisionInfo   ) {
		if((PlayerPrefs.GetString("fxSound") == "SI") && collisionInfo.gameObject.tag == "vehiculo"){ 
			GetComponent<AudioSource>().PlayOneShot(ruidoAutoPasando, 1);
		}
		
	}

	/// <summary>
	/// The horn plays at about 0, 7, 7.3 and 14.3 seconds, then stops, and it does not check
	/// fxSound.
	/// </summary>
	public IEnumerator ruidoBocina1() {
		GetComponent<AudioSource>().PlayOneShot(ruidoBocina, 1);
		
		yield return new WaitForSeconds(7);
		GetComponent<AudioSource>().PlayOneShot(ruidoBocina, 1);
		yield return new WaitForSeconds(0.3f);
		GetComponent<AudioSource>().PlayOneShot(ruidoBocina, 1);
		yield return new WaitForSeconds(7);
		GetComponent<AudioSource>().PlayOneShot(ruidoBocina, 1);
	}


}
