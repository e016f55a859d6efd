/*
 * Only holds inspector references: three GUI skins, an area size and a black texture. Start and
 * Update are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class fadeInFadeOut : MonoBehaviour
{
	public GUISkin menuSkin;

	public GUISkin menuSkinLetraChica;

	public GUISkin skinGANONIVEL;

	public float areaWidth;

	public float areaHeight;

	public Texture negro;

	public fadeInFadeOut()
	{
	}

	 void Start()
	{
	}

	 void Update()
	{
	}
}
