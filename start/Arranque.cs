// The start: does the engine's part of starting the game. It creates a scene's objects in code (the
// scenes themselves are not in the project), loads the first scene, runs frames and prints the log,
// the scene loaded and what the main menu drew.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using AlbeTix.IxviRo;
using AlbeTix.IxviRo.CrossPromotion;

public static class Arranque
{
	// Gives every empty texture, skin and sound field of a component a blank placeholder named after the field.
	public static T Marcadores<T>(T componente) where T : Component
	{
		foreach (FieldInfo campo in componente.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (campo.GetValue(componente) != null) continue;
			if (campo.FieldType == typeof(Texture) || campo.FieldType == typeof(Texture2D)) campo.SetValue(componente, new Texture2D { name = campo.Name });
			else if (campo.FieldType == typeof(GUISkin)) campo.SetValue(componente, new GUISkin { name = campo.Name });
			else if (campo.FieldType == typeof(AudioClip)) campo.SetValue(componente, new AudioClip { name = campo.Name });
		}
		return componente;
	}

	public static T Objeto<T>(string nombre) where T : Component
	{
		return Marcadores(new GameObject(nombre).AddComponent<T>());
	}

	// menu0, the loading scene: the ad bridge, cross-promotion, the data keeper, the sound player and the loading screen.
	public static void EscenaDeCarga()
	{
		Objeto<IxviRo>("IxviRo");
		Objeto<CrossPromotionManager>("CrossPromotionManager");
		Objeto<MANAGER_DATOS>("MANAGER_DATOS");
		GameObject sonidos = new GameObject("manejadorSonidosCamara");
		AudioSource audio = sonidos.AddComponent<AudioSource>();
		Marcadores(sonidos.AddComponent<manejadorSonidosCamara>()).audio1 = audio;
		menu0 carga = Objeto<menu0>("menu0");
		carga.areaWidth = 1280;
		carga.areaHeight = 800;
		carga.habDeteccionLenguaje = true;
	}

	// menu1, the main menu.
	public static void EscenaMenu1()
	{
		menu1 menu = Objeto<menu1>("menu1");
		menu.areaWidth = 1280;
		menu.areaHeight = 800;
	}

	public static void Main()
	{
		Engine.RegisterScene("menu0", EscenaDeCarga);
		Engine.RegisterScene("menu1", EscenaMenu1);
		Engine.LoadFirstScene("menu0");
		for (int frame = 0; frame < 600 && Application.loadedLevelName == "menu0"; frame++)
			Engine.RunFrame();
		Console.WriteLine("Scene loaded: " + Application.loadedLevelName);
		if (Application.loadedLevelName != "menu1")
			return;
		Engine.RunFrame();
		Console.WriteLine("Main menu drew:");
		foreach (GUI.Drawn dibujo in GUI.drawn.Where(d => d.kind != "Texture"))
			Console.WriteLine("  " + dibujo);
	}
}
