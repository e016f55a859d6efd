using System;
using System.Collections;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using UnityEngine;

[Serializable]
public class efectoSeleccionNivel : MonoBehaviour
{
	public float time;

	/// <summary>
	/// The scale shrinks over 4 s from (1.5, 2, 1.9) to (0.15, 0.23, 0.17); time/4 goes from 1 to
	/// 0.
	/// </summary>
	public virtual void Start()
	{
		transform.rotation = Quaternion.identity;
		time = 4f;
		StartCoroutine(achicar());
	}

	/// <summary>
	/// Once Start's shrink is over, the object is destroyed 0.5 s later; Update then stops, so
	/// these coroutines start only once.
	/// </summary>
	public virtual void Update()
	{
		if (time > 0f) return;
		enabled = false;
		StartCoroutine(achicar());
		StartCoroutine(destruirEn(0.5f));
	}

	public virtual IEnumerator achicar()
	{
		while (time > 0f)
		{
			time -= Time.deltaTime;
			transform.localScale = Vector3.Lerp(new Vector3(0.15f, 0.23f, 0.17f), new Vector3(1.5f, 2f, 1.9f), time / 4f);
			yield return null;
		}
	}

	public virtual IEnumerator destruirEn(object tiempo)
	{
		yield return new WaitForSeconds(RuntimeServices.UnboxSingle(tiempo));
		UnityEngine.Object.Destroy(gameObject);
	}
}
