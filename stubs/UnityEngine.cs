// Stand-in for the Unity engine: the members that the game's scripts and the host call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// Unlike Unity, which clones the whole object with its components, this gives an empty
		/// GameObject named with (Clone) at the position and ignores the rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => new GameObject(original.name + "(Clone)") { transform = { position = position } };
		public static void DontDestroyOnLoad(Object target) => Application.kept.Add(target);
	}

	public class GameObject : Object
	{
		internal List<Component> components = new();
		public Transform transform;
		public string tag;
		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Application.objects.Add(this);
		}
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Gives null when no object has the tag; Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Application.objects.FirstOrDefault(o => o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T[] GetComponentsInChildren<T>() => gameObject.components.OfType<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public List<Transform> children = new();
	}

	public class MonoBehaviour : Component
	{
		internal static List<(MonoBehaviour target, string method, float time)> invokes = new();
		internal bool started;
		public void Invoke(string methodName, float time) => invokes.Add((this, methodName, Time.realtimeSinceStartup + time));
		internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 up = new(0, 1, 0);
		public static Vector3 operator -(Vector3 v) => new(-v.x, -v.y, -v.z);
		public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>
		/// Always misses here, unlike Unity, which tests the ray against scene colliders.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			return false;
		}
	}

	public static class Random
	{
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time
	{
		public static float realtimeSinceStartup;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static bool escape;
		/// <summary>
		/// Ignores the key: any key reads as the Escape flag set for the frame.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => escape;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static Dictionary<string, Action> scenes = new();
		public static List<GameObject> objects = new();
		internal static HashSet<Object> kept = new();
		public static void Quit() => Environment.Exit(0);
		public static void LoadLevel(string name)
		{
			objects.RemoveAll(o => !kept.Contains(o));
			int count = objects.Count;
			scenes[name]();
			foreach (var behaviour in objects.Skip(count).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
				behaviour.Call("Awake");
		}
		public static void Frame(float seconds, bool escape)
		{
			Time.realtimeSinceStartup += seconds;
			Input.escape = escape;
			foreach (var behaviour in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				if (!behaviour.started)
					behaviour.Call("Start");
				behaviour.started = true;
				behaviour.Call("Update");
			}
			foreach (var call in MonoBehaviour.invokes.Where(i => i.time <= Time.realtimeSinceStartup).ToList())
			{
				MonoBehaviour.invokes.Remove(call);
				call.target.Call(call.method);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
