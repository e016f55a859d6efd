using UnityEngine;
using System.Collections;

public class generadorFuegosArt : MonoBehaviour {

	public bool habGenerarFuego;//para que genere cada 8 segundos
	public GameObject fuegoArtificial;//fuego a generar



	// Use this for initialization
	public virtual void Start () {
	
	habGenerarFuego = true;	
	}
	
	// Update is called once per frame
	public virtual void Update () {

		// The flag stops a new coroutine from starting every frame; only one firework waits at a
		// time.
		if(habGenerarFuego)
			{
			habGenerarFuego = false;
			StartCoroutine(generarFuego () );//generamos el prefab de la explosion en nuestra posicion
			}
	}

	//genera el fuego artificial
	public virtual IEnumerator generarFuego ()
	{
		// The int Range gives a 0 to 7 second wait, so fireworks can spawn back to back.
		yield return new WaitForSeconds( Random.Range (0, 8));

		manejadorSonidosCamara.huboExplosion = true;//activo 1 vez la siguiente vez que la volvamos a activar habra otro boom

		GameObject fuegoArt = (GameObject)Instantiate(fuegoArtificial, transform.position, transform.rotation);
		fuegoArt.name = "fuegoArtificial";
		// Re-enabling here lets Update schedule the next firework.
		habGenerarFuego = true;
	}
	
}
