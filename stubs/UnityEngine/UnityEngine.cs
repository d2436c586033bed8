// A plain stand-in for the Unity engine, which can't run here: only the members that the scripts,
// the example and the tests call. It keeps the objects of one scene, draws nothing and plays no sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

public class Object {
	public string name;

	public static T[] FindObjectsOfType<T> () where T : Object {
		return GameObject.scene.Concat<Object>(GameObject.scene.SelectMany(g => g.components)).OfType<T>().ToArray();
	}
}

public class GameObject : Object {
	internal static List<GameObject> scene = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	public string tag;
	public Transform transform;

	public AudioSource audio { get { return GetComponent<AudioSource>(); } }

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		scene.Add(this);
	}

	public T AddComponent<T> () where T : Component, new() {
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }

	public static GameObject FindGameObjectWithTag (string tag) { return scene.Find(g => g.tag == tag); }

	// Calls the named method, private ones too, on every script of this object that has it.
	public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
		// The options argument is not used, so RequireReceiver with no matching method does
		// nothing here, while Unity logs an error.
		foreach (Component component in components) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}
}

public class Component : Object {
	public GameObject gameObject;

	public Transform transform { get { return gameObject.transform; } }
	public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }

	public void SendMessage (string methodName) { gameObject.SendMessage(methodName); }
}

public class MonoBehaviour : Component { }

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation;
	List<Transform> children = new List<Transform>();

	public Vector3 forward { get { return rotation.forward; } }

	public void SetParent (Transform parent) { parent.children.Add(this); }
	public Transform GetChild (int index) { return children[index]; }
	public void Translate (Vector3 translation) { position += translation; }
}

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

	public static Vector3 up { get { return new Vector3(0, 1, 0); } }

	public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
}

// Keeps only the direction looked along.
public struct Quaternion {
	internal Vector3 forward;

	/// <summary>
	/// The upwards argument is ignored here, while Unity also uses it to set the roll.
	/// </summary>
	public static Quaternion LookRotation (Vector3 forward, Vector3 upwards) { return new Quaternion { forward = forward }; }
}

/// <summary>
/// A fixed 0.02 seconds for every frame here, while Unity measures the time since the last frame.
/// </summary>
public static class Time { public static float deltaTime = 0.02f; }

public static class Debug {
	public static void Log (object message, Object context = null) { Console.WriteLine(message); }
}

public class Sprite : Object { }

public class Renderer : Component { public bool enabled = true; }

public class SpriteRenderer : Renderer { public Sprite sprite; }

public class AudioSource : Component {
	public bool isPlaying;

	public void Play () { isPlaying = true; }
	public void Stop () { isPlaying = false; }
}

public class Collider2D : Component { }
