/*
 * Flies an owl straight ahead through its CharacterController at 4 × velocidadVuelo units per
 * second while playing the slow wing-beat clip. The scenery owl also destroys itself 10 seconds
 * after Start.
 */
using System;
using UnityEngine;

[Serializable]
public class lechusa : MonoBehaviour
{
	public bool soyBuhoEscenario;

	public bool soyBuhoPresa;

	public float velocidadVuelo;

	public lechusa()
	{
	}

	 void Start()
	{
		if (soyBuhoEscenario)
		{
			UnityEngine.Object.Destroy(base.gameObject, 10f);
		}
	}

	 void Update()
	{
		CharacterController controller = base.GetComponent<CharacterController>();
		Vector3 forward = base.transform.TransformDirection(Vector3.forward);
		if (soyBuhoEscenario)
		{
			base.GetComponent<Animation>().Play("Owl_Flying_Wing_Beat_Slow");
			controller.Move(4f * forward * velocidadVuelo * Time.deltaTime);
		}
		// With both flags set, the move runs twice per frame, doubling the speed.
		if (soyBuhoPresa)
		{
			base.GetComponent<Animation>().Play("Owl_Flying_Wing_Beat_Slow");
			controller.Move(4f * forward * velocidadVuelo * Time.deltaTime);
		}
	}
}
