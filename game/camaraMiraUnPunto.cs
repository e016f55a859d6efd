/*
 * Turns this object each frame so its forward axis points at puntoQquieroMirar.
 */
using System;
using UnityEngine;

[Serializable]
public class camaraMiraUnPunto : MonoBehaviour
{
	public Transform puntoQquieroMirar;

	public camaraMiraUnPunto()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.LookAt(puntoQquieroMirar);
	}
}
