// The tests' one helper: a fresh launch of the game (engine, preferences, plugin and the game's
// static flags reset), and running frames until a condition holds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Escena
{
	// Every static field's value at launch (the first read runs its initializer, which a type runs once only).
	static Dictionary<FieldInfo, object> iniciales;

	public static void Nueva()
	{
		Debug.echo = false;
		Debug.log.Clear();
		Engine.Reset();
		com.bridadex.IxviRo.Reset();
		iniciales = iniciales ?? typeof(menu0).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(c => !c.IsLiteral && !c.IsInitOnly).ToDictionary(c => c, c => c.GetValue(null));
		foreach (var inicial in iniciales)
			inicial.Key.SetValue(null, inicial.Value);
	}

	// Runs a static constructor again (reflection's Invoke does not run one that has already run).
	static void Reinicia(ConstructorInfo cctor)
	{
		var metodo = new System.Reflection.Emit.DynamicMethod("reinicia", null, Type.EmptyTypes, cctor.DeclaringType, true);
		System.Reflection.Emit.ILGenerator il = metodo.GetILGenerator();
		il.Emit(System.Reflection.Emit.OpCodes.Call, cctor);
		il.Emit(System.Reflection.Emit.OpCodes.Ret);
		((Action)metodo.CreateDelegate(typeof(Action)))();
	}

	// Runs frames until the condition holds, at most for the given seconds; answers whether it held.
	public static bool Hasta(Func<bool> condicion, float segundos = 10)
	{
		for (float t = 0; t < segundos && !condicion(); t += Engine.frameTime)
			Engine.RunFrame();
		return condicion();
	}

	// Presses, at its centre, the n-th thing drawn last frame with this text or texture name, and runs a frame.
	public static void Pulsar(string nombre, int cual = 0)
	{
		GUI.Drawn dibujo = GUI.drawn.Where(d => d.text == nombre).ElementAtOrDefault(cual);
		Assert.True(dibujo != null, nombre + " is not on screen");
		Input.Click(dibujo.rect.center.x, dibujo.rect.center.y);
		Engine.RunFrame();
	}

	public static bool Dibujado(string nombre) { return GUI.drawn.Any(d => d.text == nombre); }
}
