/*
 * Walks a dinosaur forward while a constant downward pull is applied through its
 * CharacterController, and destroys it 15 seconds after Start. Clicking it picks a special-area
 * scene from the saved "nivel" value in bands of ten, raises the camera roar flag, calls the
 * IxviRo enter-game and banner methods, then loads that scene.
 */
using UnityEngine;
using System.Collections;
using AlbeTix.IxviRo;

public class allosaurioEscenario : MonoBehaviour {
	
	public float rotationSpeed = 10.0f;
	public float walkSpeed = 0.02f;
	public float gravity = 1.0f;
	public string irAnivelEspecial;
	public Animator anim; 
	
	public void Start(){
		anim=GetComponent<Animator>();
		// The coroutine waits 15 seconds and then destroys the whole GameObject.
		StartCoroutine(desaparecerEn(15));

		anim.SetFloat("velocidad", 3f);
	}	
	
	public void Update() {
		CharacterController controller = GetComponent<CharacterController>();
		
		Vector3 forward = transform.TransformDirection(Vector3.forward);	
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);

		
		controller.Move ( (up*-gravity)* Time.deltaTime);
		
		// Forward speed is 4 × walkSpeed per second, so the default 0.02 gives 0.08 units per
		// second.
		controller.Move ( (forward*4) * walkSpeed* Time.deltaTime);
	}

	public IEnumerator desaparecerEn(int tiempo){
		yield return new WaitForSeconds(tiempo);
		Destroy(gameObject);
		
	}

	
	public void OnMouseDown(){
		// A "nivel" of 40 or more matches no band and leaves irAnivelEspecial as it was; for
		// example, 25 selects AREA3.
		if(PlayerPrefs.GetInt("nivel")<10)
			irAnivelEspecial="LEVELespecialAREA1";

		if(PlayerPrefs.GetInt("nivel")>=10&&PlayerPrefs.GetInt("nivel")<20)
			irAnivelEspecial="LEVELespecialAREA2";

		if(PlayerPrefs.GetInt("nivel")>=20&&PlayerPrefs.GetInt("nivel")<30)
			irAnivelEspecial="LEVELespecialAREA3";

		if(PlayerPrefs.GetInt("nivel")>=30&&PlayerPrefs.GetInt("nivel")<40)
			irAnivelEspecial="LEVELespecialAREA4";



		manejadorSonidosCamara.rugir=true;
		IxviRo.GetInstance().EnterGame();
		Debug.Log("mande banner para arriba y entergame() estoy entrando a nivel linea390 menuNivelesArmaOngui");
		IxviRo.GetInstance().SetBannerPosition(0);
		Application.LoadLevel(irAnivelEspecial);
		
	}
	
}
