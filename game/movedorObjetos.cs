/*
 * Moves the object at velocidad units per second along every enabled local axis, so several flags
 * give a diagonal path. If destruirLuego is set, the object is destroyed destruirEn seconds after
 * Start.
 */
using System;
using UnityEngine;

[Serializable]
public class movedorObjetos : MonoBehaviour {

    public bool destruirLuego;
    public float destruirEn;
    public bool moverEnX;
    public bool moverEnY;
    public bool moverEnZ;
    public float velocidad;
    // Use this for initialization
    void Start () {

        if(destruirLuego)
            Destroy(gameObject, destruirEn);
	}

    // Update is called once per frame
    void Update () {
        if(moverEnX)
            transform.Translate(velocidad * Time.deltaTime, 0, 0);
        if (moverEnY)
            transform.Translate(0, velocidad * Time.deltaTime, 0);
        if (moverEnZ)
            transform.Translate(0, 0, velocidad * Time.deltaTime);
    }
}
