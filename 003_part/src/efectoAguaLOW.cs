using System;
using UnityEngine;

[Serializable]
public class efectoAguaLOW : MonoBehaviour
{
	public float escala;

	public efectoAguaLOW()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		escala = escala + Time.deltaTime;
		// The offsets are added to the scale every frame rather than set, so they accumulate.
		transform.localScale = transform.localScale + new Vector3(Mathf.Sin(escala) * 0.1f, 0f, Mathf.Sin(escala * 2) * 0.02f);
	}
}
