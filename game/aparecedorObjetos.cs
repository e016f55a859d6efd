using UnityEngine;

[System.Serializable]
public class aparecedorObjetos : MonoBehaviour {
	
	//variables seteadas
	public GameObject objeto1;
	public GameObject objeto2;
	public GameObject objeto3;
	public GameObject objeto4;
	public GameObject objeto5;
	
	[Header ("=== Variables para setear =====")]
	public bool aparicionAleatoria; //activar o desactivar
	[Tooltip("este valor es la cantidad de segundos antes de hacer aparecer el primer objeto (solo la primera vez)")]
	public float tiempoPrimerSalida;
	[Tooltip("este valor es el tiempo minimo entre vez y vez que se genere el objeto, a este valor se suma un valor aleatorio entre rangoInf y rangoSup")]
	public float tiempoBaseCadaVez;//es un tiempo minimo entre cuando aparece un objeto y otro
	[Tooltip("valor minimo para el rango aleatorio (en segundos) dejar en cero")]
	public float rangoInf;//el valor minimo entre cuando aparece un objeto y otro
	[Tooltip("valor maximo para el rango aleatorio (en segundos)")]
	public float rangoSup;//ele valor maximo que se genera para que aaparezca un objeto
	
	//numeros aleatorios
	[Header ("=== Variables de funcionamiento =====")]
	public float numAleatorio;
	public float tiempo;
	public int contadorObjeto;//lleva la cuenta de los objetos que se deben instanciar
	
	
	
  public void Start () {
  		//es el que controla cuando aparece un objeto, pero es aleatorio en cuanto al objeto
  		contadorObjeto=0;
	  // The random extra delay for the first spawn after the initial wait.
	  numAleatorio = Random.Range(rangoInf, rangoSup);
	  
  }
  
  public void Update () {
  
  	//primera vez
  	if(tiempoPrimerSalida>=0){
  		tiempoPrimerSalida-=Time.deltaTime;
  	}else{
  		//otras
  		tiempo += Time.deltaTime;
	  	// A spawn happens when the elapsed time passes the base time plus the current random
	  	// extra, e.g. 3 plus 1.4 gives 4.4 seconds.
	  	if(tiempo <= tiempoBaseCadaVez + numAleatorio ){
		}else{
			   tiempo=0;
			   numAleatorio = Random.Range(rangoInf,rangoSup);//aqui se mete el valor aleatorio para el sig objeto a agenerar
			  
			  
			   contadorObjeto+=1;//contador para saber cual instanciar
			   // The counter cycles 1,2,3,4,1..., so objeto5 is never chosen and the switch never
			   // gets 0 or 5.
			   if(contadorObjeto>=5)contadorObjeto=1;//si llega tiempos resetea
			   aparecerObjeto(contadorObjeto);
			}//else
  	}//1
  	
	
  }//Up
  
  public void aparecerObjeto(int valor){
  		GameObject objeto = null;//esto es para que no me de esos errores de que no esta asociado nada
	  	switch (valor){
				  	case (1):
					  	objeto = objeto1;
					  	break;
				  	case (2):
					  	objeto = objeto2;
					  	break;
				  	case (3):
					  	objeto = objeto3;
					  	break;
				  	case (4):
					  	objeto = objeto4;
					  	break;  	
			    }//swicth
	  	// The new object takes this spawner's position and rotation.
	  	GameObject newObjeto = Instantiate(objeto, transform.position, transform.rotation) as GameObject;
  }
  
}
