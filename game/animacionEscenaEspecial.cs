/*
 * Runs a scripted death for this character. Ordinary instances run a timed sequence from Start.
 * The instance marked soyEscena29 instead dies when another script sets the static matarMensajero
 * flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class animacionEscenaEspecial : MonoBehaviour {
	
	 public Animator anim;
	 public GameObject sangre;
	 public AudioClip disparo;
	 public AudioClip gritoHombre;
	 public bool soyEscena29;
	 public static bool matarMensajero;
	
	// Use this for initialization
	public void Start () {
		anim = GetComponent<Animator>();
		
		// Scene 29 instances skip the timed sequence and wait for the static flag in Update
		// instead.
		if(soyEscena29)return;
		
		StartCoroutine(secuencia());
	}
	
	// Update is called once per frame
	public void Update () {
		if(matarMensajero && soyEscena29){
		// The flag is static, so clearing it here consumes it for every instance, and only the
		// first soyEscena29 object whose Update sees it reacts.
		matarMensajero=false;
		 anim.SetTrigger("muere");
		GameObject newSangre = Instantiate(sangre, transform.position, transform.rotation) as GameObject;
		newSangre.name = "sangre";
		GetComponent<AudioSource>().PlayOneShot(gritoHombre, 0.2f);}
	}//Update
	
	public IEnumerator secuencia(){
		 yield return new WaitForSeconds (2);
		 
		 manejadorSonidosCamara.huboDisparo = true;
		    GetComponent<AudioSource>().PlayOneShot (disparo, 1);
		    anim.SetTrigger("muere");
		    GameObject newSangre = Instantiate(sangre, transform.position, transform.rotation) as GameObject;
		    newSangre.name = "sangre";
		    
		    // A second blood effect follows 0.3 seconds after the first, then the scream plays 0.1
		    // seconds later.
		    yield return new WaitForSeconds (0.3f);
		    
		    GameObject newSangre1 = Instantiate(sangre, transform.position, transform.rotation) as GameObject;
		    newSangre1.name = "sangre";
		    
		    yield return new WaitForSeconds (0.1f);
		    GetComponent<AudioSource>().PlayOneShot (gritoHombre, 0.2f);
	}
	
}//class
