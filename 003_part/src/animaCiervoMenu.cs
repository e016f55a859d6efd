using UnityEngine;

public class animaCiervoMenu : MonoBehaviour {
	
	public bool soyCiervoOrejon;
	public bool soyCiervo1, soyCiervo2, soyCiervo3;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// For a soyCiervo1 deer, the idle calls below run later in the same frame and replace
		// walk.
		if (soyCiervo1){
			GetComponent<Animation>().Play("walk");
		}
		
		if (soyCiervoOrejon){
			GetComponent<Animation>().Play("idle");
		}
		else{
			GetComponent<Animation>().Play("idle1");
		}
	}
}
