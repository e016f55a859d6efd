/*
 * Each Update schedules the object's removal destruirEn seconds ahead and, while avanzar is set,
 * moves it forward at velocidad units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class destruirObjetoEn : MonoBehaviour
{
	public bool avanzar;

	public float velocidad;

	public float destruirEn;

	public destruirObjetoEn()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Object.Destroy(gameObject, destruirEn);
		if (avanzar)
		{
			transform.Translate(0f, 0f, velocidad * Time.deltaTime);
		}

		return;
	}
}
