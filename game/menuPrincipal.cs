using UnityEngine;

/// <summary>
/// A menu panel that menuPrincipalManager opens and closes: IsOpen shows or hides it.
/// </summary>
public class menuPrincipal : MonoBehaviour
{
	public bool IsOpen
	{
		get { return gameObject.activeSelf; }
		set { gameObject.SetActive(value); }
	}
}
