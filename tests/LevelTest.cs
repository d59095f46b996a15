using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scene is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, builds the level and runs its first frame, with the
// console kept in output.
public abstract class LevelTest
{
	protected readonly StringWriter output = new StringWriter();

	protected LevelTest()
	{
		Engine.Quit();
		Console.SetOut(output);
		Level.Build();
		Engine.Frame();
	}

	// Typed commands, as the example reads them.
	protected static void Play(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	protected static Transform Get(string name) => GameObject.Find(name).transform;

	// A -0.0 reads as 0.0.
	protected static string At(string name) => Get(name).position.ToString().Replace("-0.0", "0.0");

	protected static string Drawn() => string.Join(", ", UnityEngine.Screen.drawn.Select(t => t.name));

	protected int Count(string line) => output.ToString().Split(Environment.NewLine).Count(l => l == line);
}
