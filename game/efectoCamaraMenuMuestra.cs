/*
 * Slides a menu or scene camera back and forth along x around a fixed point picked by its soy
 * flags. numero rises by 0.2 per second, so x swings 0.7 units to each side of its base over a
 * full cycle of about 31.4 seconds, while y and z stay fixed.
 */
using System;
using UnityEngine;

[Serializable]
public class efectoCamaraMenuMuestra : MonoBehaviour
{
	public float numero;

	public bool soyMenuMuestraCiervo;

	public bool soyMenu1;

	public bool soyMenu0;

	public bool soyArmeria;

	public bool soyEscena1;

	public bool soyEscena2;

	public bool soyEscena3;

	public bool soyEscena4;

	public bool soyEscena6;

	public bool soyEscena2_4;

	public efectoCamaraMenuMuestra()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		numero = numero + 0.2f * Time.deltaTime;
		if (soyMenuMuestraCiervo)
		{
			transform.position = new Vector3(8.9f + 0.7f * Mathf.Cos(numero), 0.46f, -9);
		}

		if (soyMenu0)
		{
			transform.position = new Vector3(3.276f + 0.7f * Mathf.Cos(numero), 2.904f, -11.784f);
		}

		if (soyMenu1)
		{
			transform.position = new Vector3(33.4f + 0.7f * Mathf.Cos(numero), 4.48f, -11.19f);
		}

		if (soyArmeria)
		{
			transform.position = new Vector3(7.71f + 0.7f * Mathf.Cos(numero), -0.8f, 9.46f);
		}

		// The menu and armory flags set the world position, while the scene flags set the position
		// relative to the parent; if several flags are set, the last one checked wins.
		if (soyEscena1)
		{
			transform.localPosition = new Vector3(-1.37f + 0.7f * Mathf.Cos(numero), 1.8f, -7.27f);
		}

		if (soyEscena2)
		{
			transform.localPosition = new Vector3(-1.65f + 0.7f * Mathf.Cos(numero), 2.53f, -6.31f);
		}

		if (soyEscena3)
		{
			transform.localPosition = new Vector3(-1.65f + 0.7f * Mathf.Cos(numero), 1.23f, -6.55f);
		}

		if (soyEscena4)
		{
			transform.localPosition = new Vector3(0.1655f + 0.7f * Mathf.Cos(numero), 2.249f, -6.605f);
		}

		if (soyEscena6)
		{
			transform.localPosition = new Vector3(0.32f + 0.7f * Mathf.Cos(numero), 4.05f, -7.63f);
		}

		if (soyEscena2_4)
		{
			transform.localPosition = new Vector3(-2.02f + 0.7f * Mathf.Cos(numero), 5.31f, -4.79f);
		}
	}
}
