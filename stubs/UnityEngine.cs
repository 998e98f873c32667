// Plain stand-in for the Unity engine (the engine is not rebuilt): only the members the scripts in src/ call,
// plus what a driver needs to feed them. No physics, drawing or sound.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class GameObject {
	public static List<GameObject> all = new List<GameObject>();
	public string name;
	public Transform transform;
	List<Component> components = new List<Component>();

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		all.Add(this);
	}
	public static GameObject Find(string name) => all.Find(o => o.name == name);
	public T AddComponent<T>() where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public Renderer renderer => GetComponent<Renderer>();
	public void SendMessage(string methodName) {
		foreach (Component component in components) {
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A method returning IEnumerator is run to its end here in one go, with its yields
			// ignored; in Unity a coroutine Start resumes over later frames.
			if (method?.Invoke(component, null) is IEnumerator routine) while (routine.MoveNext()) { }
		}
	}
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public AudioSource audio => GetComponent<AudioSource>();
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	/// <summary>
	/// Removes the object from the list at once; Unity's Destroy takes effect only after the
	/// current Update loop.
	/// </summary>
	public static void Destroy(GameObject obj) => GameObject.all.Remove(obj);
}

public class MonoBehaviour : Component { }

public class Transform : Component {
	public Vector3 position;
	public Vector3 localScale = new Vector3(1, 1, 1);
	public List<Transform> children = new List<Transform>();
	public Transform GetChild(int index) => children[index];
	public Transform FindChild(string name) => children.Find(c => c.gameObject.name == name);
}

public class Rigidbody : Component {
	public Vector3 torque;
	public void AddTorque(Vector3 added) => torque = torque + added;
}

public class AudioSource : Component {
	public float pitch = 1;
	public bool isPlaying;
	public void Play() => isPlaying = true;
}

public class Renderer : Component {
	public Material material = new Material();
}

public class Material {
	public Color color;
}

public struct Color {
	public float r, g, b, a;
	public static implicit operator Color(Vector4 v) => new Color { r = v.x, g = v.y, b = v.z, a = v.w };
}

public struct Vector4 {
	public float x, y, z, w;
	public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 right => new Vector3(1, 0, 0);
	public static Vector3 forward => new Vector3(0, 0, 1);
	public static float Distance(Vector3 a, Vector3 b) => (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
	public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
	public override string ToString() => $"({x}, {y}, {z})";
}

public static class Mathf {
	public static float PingPong(float t, float length) => length - System.Math.Abs(t % (length * 2) - length);
}

public static class Random {
	static System.Random generator = new System.Random();
	public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
}

public static class Time {
	public static float timeSinceLevelLoad;
}

public enum KeyCode { Y, N }

public static class Input {
	public static HashSet<string> keysDown = new HashSet<string>();
	public static Dictionary<string, float> axes = new Dictionary<string, float>();
	public static bool anyKeyDown => keysDown.Count > 0;
	public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key.ToString());
	public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class PlayerPrefs {
	static Dictionary<string, int> values = new Dictionary<string, int>();
	public static void SetInt(string key, int value) => values[key] = value;
	public static int GetInt(string key) => values.GetValueOrDefault(key);
	public static bool HasKey(string key) => values.ContainsKey(key);
	/// <summary>
	/// Does nothing, and values live only in memory for the process, so they carry from one test to
	/// the next; Unity's Save writes them to disk.
	/// </summary>
	public static void Save() { }
}

public class AsyncOperation { }

public static class Application {
	public static int loadedLevel;
	// Loaded by the driver after the current step; -1 for none.
	public static int levelToLoad = -1;
	public static void LoadLevel(int index) => levelToLoad = index;
	public static AsyncOperation LoadLevelAsync(int index) { LoadLevel(index); return new AsyncOperation(); }
}

public static class Debug {
	public static void Log(object message) => System.Console.WriteLine(message);
}

}
