/*
 * Start and Update have empty bodies, so this component has no behavior of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class efectoArmaDestello : MonoBehaviour
{
	public efectoArmaDestello()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
