using UnityEngine;

public class aaaaaaaaaaaaa : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Play is called every frame; a clip that is already playing continues rather than
		// restarting.
		GetComponent<Animation>().Play("walkBoar");
	}
}
