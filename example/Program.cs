// The start: builds the level, then plays it from typed commands, one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Level.Build();
		// One frame before the first status runs every Awake and Start.
		Engine.Frame();
		Status();
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
		Engine.Quit();
	}

	// Runs one command, then prints the status line.
	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float number = 0;
		// A number counts only when there are exactly two words and the second parses as an
		// invariant-culture float. Otherwise the switch gets "" and the line is rejected, so "walk
		// 1.5" works while "walk x" or "walk 1 2" does not.
		bool numbered = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		switch (words.Length == 1 || numbered ? words[0] : "")
		{
		case "enter":
		case "fire1":
		case "fire2":
			// fire1 becomes the button Fire1; Engine.Frame releases pressed buttons, so the press
			// lasts exactly one frame.
			Input.Press(char.ToUpper(words[0][0]) + words[0].Substring(1));
			Engine.Frame();
			break;
		case "walk" when numbered:
			Input.Hold("Vertical", 1);
			// With the motor at 6 units a second, walk 1 is 50 frames of 0.02 s, which is 6 units:
			// one tile.
			Run(number);
			Input.Hold("Vertical", 0);
			break;
		case "turn" when numbered:
			// The mouse axis is held for a single frame, so the number is the whole turn in
			// degrees.
			Input.Hold("Mouse X", number);
			Engine.Frame();
			Input.Hold("Mouse X", 0);
			break;
		case "wait" when numbered:
			Run(number);
			break;
		case "crouch":
		case "stand":
			GameObject.FindGameObjectWithTag("MainCamera").transform.localPosition = new Vector3(0, words[0] == "crouch" ? 0.9f : 1.7f, 0);
			break;
		case "look":
			Look();
			break;
		default:
			Console.WriteLine("unknown command or bad number: " + line);
			// Rejected lines print no status.
			return;
		}
		Status();
	}

	static void Run(float seconds)
	{
		// Seconds become whole frames of Time.deltaTime, rounded: 1.76 gives 88 frames, and zero
		// or a negative count runs none.
		for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
			Engine.Frame();
	}

	// Every tile and its children with their positions; an emitter that emits shows "on".
	static void Look()
	{
		foreach (GameObject tile in GameObject.scene.Where(go => go.name.StartsWith("sol")))
		{
			Console.WriteLine(tile.name + " " + tile.transform.position);
			foreach (Transform child in tile.transform)
			{
				ParticleEmitter emitter = (ParticleEmitter)child.gameObject.GetComponent(typeof(ParticleEmitter));
				Console.WriteLine("  " + child.gameObject.name + " " + child.position + (emitter != null && emitter.emit ? " on" : ""));
			}
		}
	}

	static void Status()
	{
		Transform player = GameObject.Find("First Person Controller").transform;
		string drawn = Screen.drawn.Count == 0 ? "none" : string.Join(", ", Screen.drawn.Select(t => t.name));
		Console.WriteLine("screen: " + drawn + " | player " + player.position + " facing " + player.forward + " | cursor " + (Screen.showCursor ? "shown" : "hidden"));
	}
}
