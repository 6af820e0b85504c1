// Stand-in for the Unity engine, not the engine: the objects and components that the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object {
	public virtual string name { get; set; }

	// A copy of the object with a copy of each component and its field values, live in the scene.
	public static GameObject Instantiate(GameObject original) {
		var copy = new GameObject(original.name + "(Clone)");
		copy.transform = (Transform)original.transform.MemberwiseClone();
		copy.transform.gameObject = copy;
		foreach (var c in original.components) {
			var k = (Component)c.MemberwiseClone();
			k.gameObject = copy;
			if (k is MonoBehaviour b)
				b.started = false;
			copy.components.Add(k);
		}
		return copy;
	}
}

public class GameObject : Object {
	internal List<Component> components = new List<Component>();
	public Transform transform;
	public bool activeSelf { get; private set; } = true;

	public GameObject(string name) {
		this.name = name;
		transform = new Transform { gameObject = this };
		Engine.objects.Add(this);
	}

	// An object under an inactive parent is inactive too.
	public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	public void SetActive(bool value) {
		activeSelf = value;
	}

	public T AddComponent<T>() where T : Component, new() {
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}

	public T GetComponent<T>() {
		foreach (var c in components) {
			if (c is T t)
				return t;
		}
		return default;
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public override string name { get => gameObject.name; set => gameObject.name = value; }

	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component {
	public Vector3 localScale = new Vector3(1, 1, 1);
	public Vector3 position;
	public Transform parent;
}

public class MonoBehaviour : Component {
	internal bool started;

	public void StartCoroutine(string methodName) {
		Engine.Run((IEnumerator)Call(methodName));
	}

	public static void print(object message) {
		Debug.Log(message);
	}

	// Calls the script's own method of that name, if it has one.
	internal object Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Camera : Component {
	public static Camera main => Engine.objects.Find(o => o.activeInHierarchy && o.GetComponent<Camera>() != null)?.GetComponent<Camera>();
}

public class Animation : Component {
	public bool isPlaying => false;	// no clips here
}

public class AudioSource : Component {
	public AudioClip clip;
	public float volume = 1;
	double until;

	// Plays for the clip's length in real time: the time scale does not stop sound.
	public void Play() {
		until = Engine.real + (clip == null ? 0 : clip.length);
	}

	public bool isPlaying => Engine.real < until;
}

public class AudioClip : Object {
	public float length = 1;	// one second of silence
}

public class GUIText : Component {
	public string text;
	public int fontSize;
	public Color color;
}

public class GUITexture : Component {
	public Color color;
}

public class Renderer : Component {
	public Material material;
}

public class SpriteRenderer : Renderer {
	public Sprite sprite;
}

public class Sprite : Object { }

public class Material : Object { }

public class WaitForSeconds {
	public float seconds;

	public WaitForSeconds(float seconds) {
		this.seconds = seconds;
	}
}

public record struct Vector3(float x, float y, float z) {
	public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
}

public record struct Color(float r, float g, float b, float a);
