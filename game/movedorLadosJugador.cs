using UnityEngine;

/// <summary>
/// Moves the player sideways while a walk button is held: the buttons raise moverIzquierda or
/// moverDerecha on every frame they are held, and each Update lowers them again.
/// </summary>
public class movedorLadosJugador : MonoBehaviour
{
	public static bool moverIzquierda;
	public static bool moverDerecha;

	public float velocidad = 3;

	public virtual void Update (){
		Vector3 movimiento = Vector3.zero;
		if (moverIzquierda)
			movimiento -= transform.right * velocidad * Time.deltaTime;
		if (moverDerecha)
			movimiento += transform.right * velocidad * Time.deltaTime;

		CharacterController controller = GetComponent<CharacterController>();
		if (controller != null)
			controller.Move(movimiento);
		else
			transform.position += movimiento;

		moverIzquierda = false;
		moverDerecha = false;
	}
}
