// A plain stand-in for the Unity engine, which is not on this machine: only the members that the
// game's scripts and the other stand-ins call. Player.cs beside it runs the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();

		public Transform transform;

		public bool activeSelf { get; private set; }

		public GameObject gameObject { get { return this; } }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Player.behaviours.Add(behaviour);
			return component;
		}

		/// <summary>
		/// Calls the named method, private ones too, on each behaviour of this object.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
				received |= Player.Call(behaviour, methodName, value);
			if (!received)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
		internal bool startCalled;
	}

	public class Transform : Component
	{
		public Vector3 position;
		/// <summary>
		/// Kept as set, so -175 reads back as -175 in this stub, unlike Unity, which returns the
		/// angles in the 0 to 360 range.
		/// </summary>
		public Vector3 eulerAngles;
	}

	public class AudioSource : Component
	{
		public float volume = 1;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color(0, 0, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1); } }
		public static Color gray { get { return new Color(.5f, .5f, .5f); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color grey { get { return gray; } }
		public static Color magenta { get { return new Color(1, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color yellow { get { return new Color(1, .92f, .016f); } }
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Color color;
		public Texture mainTexture;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		/// <summary>
		/// The keys released in this frame.
		/// </summary>
		internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

		public static bool GetKeyUp (KeyCode key)
		{
			return released.Contains(key);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02 s in this stub, unlike Unity, where it is the length of the last frame.
		/// </summary>
		public static readonly float deltaTime = 0.02f;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory only, unlike Unity, which writes PlayerPrefs to disk.
		/// </summary>
		internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString (string key)
		{
			return values.TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString (string key, string value)
		{
			values[key] = value;
		}
	}

	public static class Application
	{
		public static void OpenURL (string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void LoadLevel (int index)
		{
			// The index is ignored and the one scene is built again, unlike Unity, which loads the
			// scene at that build index.
			Player.Load();
		}

		public static void Quit ()
		{
			Console.WriteLine("Application.Quit: the game quits");
			Player.quit = true;
		}
	}

	/// <summary>
	/// Reads an address: a file:// one from disk, any other with HttpClient. A coroutine that
	/// yields it goes on once the text is there.
	/// </summary>
	public class WWW
	{
		internal readonly Task<string> load;

		public WWW (string url)
		{
			load = url.StartsWith("file://") ? Task.FromResult(File.ReadAllText(new Uri(url).LocalPath)) : new HttpClient().GetStringAsync(url);
		}

		public string text { get { return load.Result; } }
	}
}
