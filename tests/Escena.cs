// The tests' one helper: a fresh launch of the game (engine, preferences, plugin and the game's
// static flags reset), and running frames until a condition holds.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Escena
{
	public static void Nueva()
	{
		Debug.echo = false;
		Engine.Reset();
		com.bridadex.IxviRo.Reset();
		foreach (Type tipo in typeof(menu0).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
		{
			foreach (FieldInfo campo in tipo.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!campo.IsLiteral && !campo.IsInitOnly)
					campo.SetValue(null, campo.FieldType.IsValueType ? Activator.CreateInstance(campo.FieldType) : null);
			if (tipo.TypeInitializer != null)
				Reinicia(tipo.TypeInitializer);
		}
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
}
