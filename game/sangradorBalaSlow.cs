/*
 * Ends a bullet's flight with blood effects. Either a hit on an object tagged presa or the static
 * destruirYsangrar flag spawns a collider, a blood burst and a stain at the bullet's position and
 * rotation. The bullet is then destroyed 0.1 s later.
 */
using UnityEngine;

  [System.Serializable]
public class sangradorBalaSlow : MonoBehaviour
{
	public GameObject sangreBala;
	public GameObject manchaSangre;
	public GameObject colisionadorBalaJug;

    [System.NonSerialized]
    public static bool destruirYsangrar  ;
	// Use this for initialization
	public virtual  void Start (){
		// Start clears the static flag, so a request raised before this bullet starts is dropped.
		destruirYsangrar = false;
		
	}
	
	// Update is called once per frame
	public virtual  void Update (){
		
		if(destruirYsangrar){
			// Cleared first so the spawn runs once. Because the flag is static, whichever instance
			// updates first consumes it.
			destruirYsangrar = false;
			
			var colisionadorBala = (GameObject)Instantiate(colisionadorBalaJug,transform.position,transform.rotation);
			colisionadorBala.name = "colisionadorBalaJug";
			
			var sangreBalaSlowMotion = (GameObject)Instantiate(sangreBala,transform.position,transform.rotation);
			sangreBalaSlowMotion.name = "chispazoSlow";
			
			var mancha = (GameObject)Instantiate(manchaSangre,transform.position,transform.rotation);
			mancha.name = "manche";
		
		
			Destroy(gameObject,0.1f);
		}
	}
	
	
	public virtual  void OnTriggerEnter ( Collider collisionInfo  ){
		
		if(collisionInfo.gameObject.tag =="presa") {
		
			var colisionadorBala = (GameObject)Instantiate(colisionadorBalaJug,transform.position,transform.rotation);
			colisionadorBala.name = "colisionadorBalaJug";
			
			var sangreBalaSlowMotion = (GameObject)Instantiate(sangreBala,transform.position,transform.rotation);
			sangreBalaSlowMotion.name = "chispazoSlow";
			
			var mancha = (GameObject)Instantiate(manchaSangre,transform.position,transform.rotation);
			mancha.name = "manche";
			
		
		
			Destroy(gameObject,0.1f);
		}
	}
}
