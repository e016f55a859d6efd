using UnityEngine;

/// <summary>
/// Empty placeholder behaviour with no runtime effect.
/// </summary>
public class aaaINFO : MonoBehaviour {
	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
