/*
 * Holds one inspector flag, soyCandadoMision; its Start and Update are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class imagenesCanvas : MonoBehaviour
{
	public bool soyCandadoMision;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
