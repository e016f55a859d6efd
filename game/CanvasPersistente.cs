using UnityEngine;

public class CanvasPersistente : MonoBehaviour {
	
	public bool noDestruirNunca;
	
	// Use this for initialization
	
	void Start () {
	
		// Only when the flag is set does the object survive scene loads; otherwise it is destroyed
		// with its scene.
		if (noDestruirNunca){
			DontDestroyOnLoad(transform.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
