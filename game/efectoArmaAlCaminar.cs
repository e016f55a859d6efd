/*
 * Bobs a weapon model around a fixed rest position chosen by its soy flags, faster while the
 * player moves. Other scripts signal movement through the static rotarArma, which Update clears
 * each frame it finds it set. The offset is altoMovimiento times sin(10 * paraSen), added to x, y
 * and z alike so the weapon moves along a diagonal, while the rifle bobs on x only. Start places
 * the weapon once using the serialized paraSen and altoMovimiento, before Update assigns them.
 */
using System;
using UnityEngine;

[Serializable]
public class efectoArmaAlCaminar : MonoBehaviour
{
	public float rotacion;

	[NonSerialized]
	public static bool rotarArma;

	public float rotacionMax;

	public float paraSen;

	public bool soyRifle;

	public bool soyCarabina;

	public bool soySniper;

	public bool soyAmetralladoraM16;

	public bool soyAmetralladoraConMira;

	public bool soySniper2;

	public bool soySniper3;

	public bool soySniper5;

	public bool soySniper6;

	public bool soyRifleClasico1;

	public bool soyRifleModerno1;

	public float altoIde;

	public float altoMoviendo01;

	public float altoMoviendo03;

	public float altoMovimiento;

	public efectoArmaAlCaminar()
	{
	}

	public virtual void Start()
	{
		// Idle amplitude is 0.008 and moving amplitude 0.01.
		altoIde = 0.008f;
		altoMoviendo01 = 0.01f;
		altoMoviendo03 = 0.01f;
		// The flags are checked independently here and in Update, so if several are set the last
		// one in this order decides the position.
		if (soySniper)
		{
			transform.localPosition = new Vector3(-0.19f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.061f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.7f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soyCarabina)
		{
			transform.localPosition = new Vector3(-0.281f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.211f + altoMovimiento * Mathf.Sin(10 * paraSen), 1.148f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soyRifle)
		{
			transform.localPosition = new Vector3(-0.412f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.376f, 0.79f);
		}

		if (soyAmetralladoraM16)
		{
			transform.localPosition = new Vector3(-0.149f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.097f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.52f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soyAmetralladoraConMira)
		{
			transform.localPosition = new Vector3(-0.141f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.202f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.619f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soySniper2)
		{
			transform.localPosition = new Vector3(-0.194f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.185f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.49f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soySniper3)
		{
			transform.localPosition = new Vector3(-0.177f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.178f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.71f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soySniper5)
		{
			transform.localPosition = new Vector3(-0.267f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.184f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.111f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soySniper6)
		{
			transform.localPosition = new Vector3(-0.214f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.132f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.505f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soyRifleClasico1)
		{
			transform.localPosition = new Vector3(-0.164f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.11f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.65f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soyRifleModerno1)
		{
			transform.localPosition = new Vector3(-0.17f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.157f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.57f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}
	}

	public virtual void Update()
	{
		// paraSen returns to 0 once it passes 10, keeping the sine argument small.
		if (!(paraSen <= 10f))
		{
			paraSen = 0f;
		}

		// rotarArma is static and shared, so the first weapon updated in a frame clears it and the
		// others see false until it is set again.
		if (rotarArma == true)
		{
			altoMovimiento = altoMoviendo03;
			rotarArma = false;
			// Moving advances paraSen at 1 per second, giving a bob period of 2π/10, about 0.63
			// seconds; idle advances it at 0.06 per second, a period of about 10.5 seconds.
			paraSen = paraSen + Time.deltaTime;
		}
		else
		{
			paraSen = paraSen + 0.06f * Time.deltaTime;
			altoMovimiento = altoIde;
		}

		// With amplitude 0.01 the sniper swings between -0.2 and -0.18 on x, and its y and z shift
		// by the same amount in step.
		if (soySniper)
		{
			transform.localPosition = new Vector3(-0.19f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.061f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.7f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soyCarabina)
		{
			transform.localPosition = new Vector3(-0.281f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.211f + altoMovimiento * Mathf.Sin(10 * paraSen), 1.148f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		// Only x bobs for the rifle; y and z stay at -0.376 and 0.79.
		if (soyRifle)
		{
			transform.localPosition = new Vector3(-0.412f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.376f, 0.79f);
		}

		if (soyAmetralladoraM16)
		{
			transform.localPosition = new Vector3(-0.149f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.097f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.52f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soyAmetralladoraConMira)
		{
			transform.localPosition = new Vector3(-0.141f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.202f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.619f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soySniper2)
		{
			transform.localPosition = new Vector3(-0.194f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.185f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.49f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soySniper3)
		{
			transform.localPosition = new Vector3(-0.177f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.178f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.71f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soySniper5)
		{
			transform.localPosition = new Vector3(-0.267f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.184f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.111f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soySniper6)
		{
			transform.localPosition = new Vector3(-0.214f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.132f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.505f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soyRifleClasico1)
		{
			transform.localPosition = new Vector3(-0.164f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.11f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.65f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		if (soyRifleModerno1)
		{
			transform.localPosition = new Vector3(-0.17f + altoMovimiento * Mathf.Sin(10 * paraSen), -0.157f + altoMovimiento * Mathf.Sin(10 * paraSen), 0.57f + altoMovimiento * Mathf.Sin(10 * paraSen));
		}

		// rotacion falls by 10 per second while it is zero or more, so it ends on the first value
		// below zero and stays there.
		if (!(rotacion < 0f))
		{
			rotacion = rotacion - 10 * Time.deltaTime;
		}
	}
}
