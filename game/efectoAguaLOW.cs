using System;
using UnityEngine;

[Serializable]
public class efectoAguaLOW : MonoBehaviour
{
	public float escala;

	private Vector3 escalaInicial;

	public efectoAguaLOW()
	{
	}

	public virtual void Start()
	{
		escalaInicial = transform.localScale;
	}

	public virtual void Update()
	{
		escala = escala + Time.deltaTime;
		// The wave's offsets are added to the scale the water started with.
		transform.localScale = escalaInicial + new Vector3(Mathf.Sin(escala) * 0.1f, 0f, Mathf.Sin(escala * 2) * 0.02f);
	}
}
