/*
 * Attaches empty Start and Update callbacks, so it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class generadorDinoCazaEspe : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
