/*
 * Moves a weapon model: while the player aims and has not lost the level, its local position
 * traces a small sway circle, and a recoil value kicks it back and then decays. fuerzaPatada is
 * static, so one value set elsewhere drives every instance at once.
 */
using UnityEngine;

public class aPatea : MonoBehaviour {
	
	public bool efectoActivado = false;
	public bool efectoEsRotacion = false;
	public bool efectoEsMovimiento = false;
	public bool soyRifleDBS = false;
	
	[System.NonSerializedAttribute]
	public static float fuerzaPatada = 0.0f;
	
	public float efectoSway;
	public float velocidadSway;
	public float amplitudSway;

	
	void Start () {
		velocidadSway = 1.3f;
		amplitudSway = 0.07f;
	}
	
	
	// Update is called once per frame
	void Update () {
		if(BOTONERACAMARA.estoyApuntando && !vidasYpuntos.perdioNivel){
			efectoSway += velocidadSway* Time.deltaTime;
			if(efectoSway >= 100){
				efectoSway = 0;
			}
			transform.localPosition = new Vector3(amplitudSway*Mathf.Cos(efectoSway),amplitudSway*Mathf.Sin(efectoSway),amplitudSway*Mathf.Cos(efectoSway));
		}	
		
		
		// Decays 5 units per second and clamps at 0: a kick of 2 is gone after 0.4 seconds.
		if(fuerzaPatada >= 0.0f){
			fuerzaPatada -= 5*Time.deltaTime;
		}
		if(fuerzaPatada < 0){ 
			fuerzaPatada = 0;
		}
		if(efectoActivado){
			if(soyRifleDBS){
				transform.localEulerAngles = new Vector3(273 - fuerzaPatada, 0,0);
			}
			else{
				if(efectoEsMovimiento){
					transform.localPosition = new Vector3(0, fuerzaPatada, 0);
				}
				if(efectoEsRotacion){
					transform.localEulerAngles = new Vector3(-fuerzaPatada, 0,0);
				}
			}
		}
		
	}
}
