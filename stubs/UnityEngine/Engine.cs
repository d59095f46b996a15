// Stand-in for the Unity host: Engine runs the frames (the stand-in's own class), with time,
// input, the console and coroutine waits.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
		static readonly HashSet<(Collider, BoxCollider)> inside = new HashSet<(Collider, BoxCollider)>();
		static readonly List<(IEnumerator routine, float at)> waits = new List<(IEnumerator, float)>();

		// Runs one frame: Awake, Start, triggers, Update, coroutines, OnGUI; then time moves on and
		// pressed buttons are released.
		public static void Frame()
		{
			MonoBehaviour[] all = Object.FindObjectsOfType(typeof(MonoBehaviour)).Cast<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour b in all.Where(awoken.Add))
				Send(b, "Awake");
			foreach (MonoBehaviour b in all.Where(b => b.enabled && started.Add(b)))
				Send(b, "Start");
			Triggers();
			foreach (MonoBehaviour b in all.Where(b => b.enabled))
				Send(b, "Update");
			(IEnumerator routine, float at)[] due = waits.Where(w => w.at <= Time.time + 0.001f).ToArray();
			waits.RemoveAll(due.Contains);
			foreach (var w in due)
				Resume(w.routine);
			Screen.drawn.Clear();
			foreach (MonoBehaviour b in all.Where(b => b.enabled))
				Send(b, "OnGUI");
			Time.frames++;
			Input.Release(false);
		}

		// Turns every behaviour off and empties the scene, input and time.
		public static void Quit()
		{
			foreach (MonoBehaviour b in Object.FindObjectsOfType(typeof(MonoBehaviour)))
				b.enabled = false;
			GameObject.scene.Clear();
			awoken.Clear();
			started.Clear();
			inside.Clear();
			waits.Clear();
			Screen.drawn.Clear();
			Screen.showCursor = true;
			Input.Release(true);
			Time.frames = 0;
		}

		// Each trigger box that holds a character controller's position sends OnTriggerEnter on the
		// first frame and OnTriggerStay after, to the controller object's behaviours.
		static void Triggers()
		{
			foreach (CharacterController body in Object.FindObjectsOfType(typeof(CharacterController)))
				foreach (BoxCollider box in Object.FindObjectsOfType(typeof(BoxCollider)).Cast<BoxCollider>().Where(c => c.isTrigger))
				{
					Vector3 p = Quaternion.Inverse(box.transform.rotation) * (body.transform.position - box.transform.position) - box.center;
					if (Mathf.Abs(p.x) > box.size.x / 2 || Mathf.Abs(p.y) > box.size.y / 2 || Mathf.Abs(p.z) > box.size.z / 2)
					{
						inside.Remove((body, box));
						continue;
					}
					string message = inside.Add((body, box)) ? "OnTriggerEnter" : "OnTriggerStay";
					foreach (MonoBehaviour b in body.gameObject.components.OfType<MonoBehaviour>().ToArray())
						Send(b, message, box);
				}
		}

		// Calls a message by name, private or public, if the behaviour has it.
		internal static void Send(Behaviour target, string message, params object[] args) =>
			target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);

		// Runs a coroutine to its next wait.
		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				waits.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		internal static int frames;

		public static float deltaTime => 0.02f;

		public static float time => frames * deltaTime;
	}

	public static class Input
	{
		static readonly HashSet<string> pressed = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

		// The host's part: press a button for the next frame, or hold an axis.
		public static void Press(string buttonName) => pressed.Add(buttonName);

		public static void Hold(string axisName, float value) => axes[axisName] = value;

		internal static void Release(bool axesToo)
		{
			pressed.Clear();
			if (axesToo)
				axes.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogError(object message) => Console.Error.WriteLine(message);
	}
}
