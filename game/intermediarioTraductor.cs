/*
 * An empty component: its constructor, Start and Update contain no code.
 */
using System;
using UnityEngine;

[Serializable]
public class intermediarioTraductor : MonoBehaviour
{
	public intermediarioTraductor()
	{
	}

	 void Start()
	{
	}

	 void Update()
	{
	}
}
