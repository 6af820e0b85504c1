// Stand-in for the Unity engine, not the engine: the player loop that builds scenes and calls the
// scripts, and the engine's static services. It draws nothing and plays no sound.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public static class Engine {
	public static List<GameObject> objects = new List<GameObject>();
	public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
	internal static double now, real;	// game time and real time
	internal static string pending;
	static List<(IEnumerator e, float due)> routines = new List<(IEnumerator, float)>();

	// A fresh engine: no scene, no saved values, time at 0.
	public static void Reset() {
		objects.Clear();
		routines.Clear();
		PlayerPrefs.values.Clear();
		now = real = 0;
		Time.timeScale = 1;
		pending = null;
	}

	// One frame: Start where not started yet, Update, the coroutines due, then a pending level load.
	public static void Frame(float seconds) {
		now += seconds * Time.timeScale;
		real += seconds;
		for (int i = 0; i < objects.Count; i++) {
			foreach (var b in Behaviours(objects[i])) {
				if (!b.started) {
					b.started = true;
					b.Call("Start");
				}
			}
		}
		foreach (var o in objects.ToArray()) {
			foreach (var b in Behaviours(o))
				b.Call("Update");
		}
		var due = routines.FindAll(r => r.due <= Time.time);
		routines.RemoveAll(r => r.due <= Time.time);
		due.ForEach(r => Run(r.e));
		if (pending != null) {
			objects.Clear();
			routines.Clear();
			Application.loadedLevelName = pending;
			pending = null;
			scenes[Application.loadedLevelName]();
		}
	}

	public static void Click(string name) {
		var o = objects.Find(g => g.activeInHierarchy && g.name == name);
		if (o != null) {
			foreach (var b in Behaviours(o))
				b.Call("OnMouseDown");
		}
	}

	// Runs a coroutine up to its next yield.
	internal static void Run(IEnumerator e) {
		if (e.MoveNext())
			routines.Add((e, Time.time + ((WaitForSeconds)e.Current).seconds));
	}

	static IEnumerable<MonoBehaviour> Behaviours(GameObject o) {
		foreach (var c in o.components.ToArray()) {
			if (c is MonoBehaviour b && o.activeInHierarchy)
				yield return b;
		}
	}
}

public static class Time {
	public static float timeScale = 1;
	public static float time => (float)Engine.now;
}

public static class Application {
	public static string loadedLevelName;
	// True from LoadLevel until the load takes effect at the end of the frame.
	public static bool isLoadingLevel => Engine.pending != null;

	public static void LoadLevel(string name) {
		Engine.pending = name;
	}
}

// Kept in memory for the run.
public static class PlayerPrefs {
	internal static Dictionary<string, object> values = new Dictionary<string, object>();

	public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
	public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
	public static void SetInt(string key, int value) => values[key] = value;
	public static void SetString(string key, string value) => values[key] = value;
}

public static class Resources {
	// The art is missing: a blank placeholder named after the path's last part.
	public static T Load<T>(string path) where T : Object, new() => new T { name = path.Substring(path.LastIndexOf('/') + 1) };
}

public static class Random {
	static System.Random random = new System.Random();

	public static int Range(int min, int max) => random.Next(min, max);
	// Both ends in.
	public static float Range(float min, float max) => (float)(min + (max - min) * (random.Next(int.MaxValue) / (double)(int.MaxValue - 1)));
}

public static class Debug {
	public static void Log(object message) {
		Console.Error.WriteLine(message);
	}
}

public static class Screen {
	public static int width => 1170;	// a fixed window
}
