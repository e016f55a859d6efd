using UnityEngine;

/// <summary>
/// Empty behaviour with no runtime effect.
/// </summary>
public class aaaaborrardespues : MonoBehaviour{
	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
