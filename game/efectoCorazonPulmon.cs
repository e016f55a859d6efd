/*
 * Makes an object pulse in scale around the scale it had at Start, with rate and size chosen by
 * its flags. Each frame, every animal flag that is set advances the shared phase contador and
 * rewrites localScale from a sine of it. The lung branch advances 3 per second with a 0.5 offset,
 * and the heart branch advances 10 per second.
 */
using System;
using UnityEngine;

[Serializable]
public class efectoCorazonPulmon : MonoBehaviour
{
	public float contador;

	public bool soyPulmon;

	public bool soyCorazon;

	public bool deCiervoViejo;

	public bool deCiervitoOrejon;

	public bool deOso;

	public bool deJabali;

	public Vector3 valorEscala;

	public efectoCorazonPulmon()
	{
	}

	 void Start()
	{
		valorEscala = base.transform.localScale;
	}

	 void Update()
	{
		if (soyPulmon)
		{
			if (deCiervitoOrejon)
			{
				contador += 3 * Time.deltaTime;
				// With a rest scale of 1, the lung ranges from 0.9 to 1.1 on each axis. With two
				// animal flags set, contador advances twice per frame, and the scale written by
				// the later branch is the one kept.
				base.transform.localScale = new Vector3(valorEscala.x + 0.1f * Mathf.Sin(contador + 0.5f), valorEscala.y + 0.1f * Mathf.Sin(contador + 0.5f), valorEscala.z + 0.1f * Mathf.Sin(contador + 0.5f));
			}
			if (deCiervoViejo)
			{
				contador += 3 * Time.deltaTime;
				base.transform.localScale = new Vector3(valorEscala.x + 0.02f * Mathf.Sin(contador + 0.5f), valorEscala.y + 0.02f * Mathf.Sin(contador + 0.5f), valorEscala.z + 0.02f * Mathf.Sin(contador + 0.5f));
			}
			if (deOso)
			{
				contador += 3 * Time.deltaTime;
				base.transform.localScale = new Vector3(valorEscala.x + 0.1f * Mathf.Sin(contador + 0.5f), valorEscala.y + 0.1f * Mathf.Sin(contador + 0.5f), valorEscala.z + 0.1f * Mathf.Sin(contador + 0.5f));
			}
			if (deJabali)
			{
				contador += 3 * Time.deltaTime;
				base.transform.localScale = new Vector3(valorEscala.x + 0.1f * Mathf.Sin(contador + 0.5f), valorEscala.y + 0.1f * Mathf.Sin(contador + 0.5f), valorEscala.z + 0.1f * Mathf.Sin(contador + 0.5f));
			}
		}
		if (soyCorazon)
		{
			if (deCiervitoOrejon)
			{
				contador += 10 * Time.deltaTime;
				// The heart swings z by 0.05 but x and y by 0.03, so it stretches most along z.
				base.transform.localScale = new Vector3(valorEscala.x + 0.03f * Mathf.Sin(contador), valorEscala.y + 0.03f * Mathf.Sin(contador), valorEscala.z + 0.05f * Mathf.Sin(contador));
			}
			if (deCiervoViejo)
			{
				contador += 10 * Time.deltaTime;
				base.transform.localScale = new Vector3(valorEscala.x + 0.015f * Mathf.Sin(contador), valorEscala.y + 0.015f * Mathf.Sin(contador), valorEscala.z + 0.015f * Mathf.Sin(contador));
			}
			if (deOso)
			{
				contador += 10 * Time.deltaTime;
				base.transform.localScale = new Vector3(valorEscala.x + 0.03f * Mathf.Sin(contador), valorEscala.y + 0.03f * Mathf.Sin(contador), valorEscala.z + 0.05f * Mathf.Sin(contador));
			}
			if (deJabali)
			{
				contador += 10 * Time.deltaTime;
				base.transform.localScale = new Vector3(valorEscala.x + 0.03f * Mathf.Sin(contador), valorEscala.y + 0.03f * Mathf.Sin(contador), valorEscala.z + 0.05f * Mathf.Sin(contador));
			}
		}
		// Resets once contador passes 30. Since 30 is not a whole number of cycles, the heart's
		// sine steps from about -0.99 to 0 on that frame.
		if (!(contador <= 30f))
		{
			contador = 0f;
		}
	}
}
