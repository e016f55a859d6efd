using UnityEngine;

public class animaCiervoMenu : MonoBehaviour {
	
	public bool soyCiervoOrejon;
	public bool soyCiervo1, soyCiervo2, soyCiervo3;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// A soyCiervo1 deer walks; the others idle.
		if (soyCiervo1){
			GetComponent<Animation>().Play("walk");
		}
		else if (soyCiervoOrejon){
			GetComponent<Animation>().Play("idle");
		}
		else{
			GetComponent<Animation>().Play("idle1");
		}
	}
}
