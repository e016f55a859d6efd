/*
 * Topples a tree when a collider tagged tiranosaurio or ondaExpansiva enters its trigger, and only
 * the blast plays the fall clip. The first falling frame raises a shared sound flag. Every frame
 * after that eases the rotation toward the chosen target.
 */
using System;
using UnityEngine;

[Serializable]
public class efectoArbolSeVoltea : MonoBehaviour
{
	public bool voltearDerecha;

	public bool voltearIzquierda;

	public AudioClip caidaArbol;

	public bool caerse;

	public Transform hastaDer;

	public Transform hastaIzqr;

	public bool unaVez;

	public virtual void Start()
	{
		unaVez = true;
	}

	public virtual void Update()
	{
		if (caerse)
		{
			if (unaVez)
			{
				manejadorSonidosCamara.huboCaidaArbol = true;
				unaVez = false;
			}
			if (voltearDerecha)
			{
				// Each frame closes deltaTime × 1.5 of the remaining gap, which is about 2.5% at
				// 60 fps.
				transform.rotation = Quaternion.Lerp(transform.rotation, hastaDer.rotation, Time.deltaTime * 1.5f);
			}
			if (voltearIzquierda)
			{
				transform.rotation = Quaternion.Lerp(transform.rotation, hastaIzqr.rotation, Time.deltaTime * 1.5f);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "tiranosaurio")
		{
			caerse = true;
		}
		if (collisionInfo.gameObject.tag == "ondaExpansiva")
		{
			GetComponent<AudioSource>().PlayOneShot(caidaArbol, 1f);
			caerse = true;
		}
	}
}
