// Stand-in for the Unity engine: the scene and its frames, input, time, gravity, levels and the log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// What the engine's part drives: the live objects and their frames.
	public static class Scene
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();

		// OnLevelWasLoaded after a level load, Start once before a script's first update,
		// FixedUpdate, Update, then the Destroys asked.
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			var scripts = objects.Where(o => o.activeSelf && !doomed.Contains(o))
				.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			if (Application.levelLoaded)
			{
				Application.levelLoaded = false;
				scripts.ForEach(s => s.Call("OnLevelWasLoaded", Application.loadedLevel));
			}
			foreach (var script in scripts.Where(s => !s.started).ToList())
			{
				script.started = true;
				script.Call("Start");
			}
			scripts.ForEach(s => s.Call("FixedUpdate"));
			scripts.ForEach(s => s.Call("Update"));
			objects.RemoveAll(doomed.Contains);
			doomed.Clear();
			Input.down.Clear();
		}

		public static void Reset()
		{
			objects.Clear();
			doomed.Clear();
			Input.held.Clear();
			Input.axes.Clear();
			Time.time = 0;
			Application.loadedLevel = 0;
			Application.levelLoaded = false;
			Application.quitRequested = false;
		}
	}

	public static class Input
	{
		public static readonly HashSet<string> held = new HashSet<string>();
		// Pressed this frame.
		public static readonly HashSet<string> down = new HashSet<string>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(string name) => held.Contains(name);

		public static bool GetKeyDown(string name) => down.Contains(name);

		public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString().ToLower());

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
	}

	public static class Time
	{
		public const float deltaTime = 0.02f;
		public static float time;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static int loadedLevel;
		public static bool quitRequested;
		// The engine's part builds the level's objects before the next frame tells them it loaded.
		internal static bool levelLoaded;

		// No scene is loaded: the level is recorded and the objects not kept are destroyed.
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			levelLoaded = true;
			Scene.objects.RemoveAll(o => !o.keptOnLoad);
		}

		public static void Quit() => quitRequested = true;
	}
}
