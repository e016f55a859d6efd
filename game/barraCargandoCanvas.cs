using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class barraCargandoCanvas : MonoBehaviour {
    public GameObject barra;


	// Use this for initialization
	void Start () {


    }

    // Update is called once per frame
    void Update () {
        // A count of 12 fills the bar; for example, 6 gives half width.
        barra.transform.localScale = new Vector2(menu0.contador/12, 1);


    }
}
