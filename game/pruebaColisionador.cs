using UnityEngine;

  [System.Serializable]
public class pruebaColisionador : MonoBehaviour
{
	// Use this for initialization
	public virtual  void Start (){
	
	}
		
	
	// Update is called once per frame
	public virtual  void Update (){
		
		
	}
	
	public virtual  void OnTriggerEnter ( Collider collisionInfo  ){
		
		if(collisionInfo.gameObject.tag =="presa") {
			
		}
	}
}
