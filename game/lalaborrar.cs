/*
 * Empty component with one bool field, lele; both of its methods are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class lalaborrar : MonoBehaviour
{
	public bool lele;

	public lalaborrar()
	{
	}

	 void Start()
	{
	}

	 void Update()
	{
	}
}
