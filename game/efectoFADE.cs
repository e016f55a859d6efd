using UnityEngine;
using System.Collections;

public class efectoFADE : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		FadeMe(); // call the void we created to fade the menu
	}
	
	// Fades in
	public void FadeMe()
	{
		
		StartCoroutine(DoFadeIn());
		
	}
	
	// Fades out
	public void FadeMeOut()
	{
		StartCoroutine(DoFadeOut());
	}
	
	/// <summary>
	/// Lowers alpha by 3 per second, so from 1 it reaches 0 in about a third of a second. Then it
	/// stops taking clicks.
	/// </summary>
	IEnumerator DoFadeIn()
	{
		CanvasGroup canvasGroup = GetComponent<CanvasGroup>();
		while (canvasGroup.alpha > 0)
		{
			canvasGroup.alpha -= Time.deltaTime*3;
			yield return null;
		}
		canvasGroup.interactable = false;
		canvasGroup.blocksRaycasts = false;
		yield return null;
	}
	
	/// <summary>
	/// Raises alpha back to 1 at the same rate, then takes clicks again.
	/// </summary>
	IEnumerator DoFadeOut()
	{
		CanvasGroup canvasGroup = GetComponent<CanvasGroup>();
		
		while (canvasGroup.alpha < 1)
		{
			canvasGroup.alpha += Time.deltaTime*3;
			yield return null;
		}
		
		canvasGroup.interactable = true;
		canvasGroup.blocksRaycasts = true;
		
		yield return null;
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
