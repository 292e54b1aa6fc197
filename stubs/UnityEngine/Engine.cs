// Stand-in for Unity's runtime services (Time, Application, Screen, Input, the camera ray and
// physics raycast, Debug, PlayerPrefs, inspector attributes), part of the host engine that cannot
// run here. The host (the start example or a test) sets what a device would give.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Seconds since the first frame step; advanced by EngineLoop.</summary>
		public static float time;
		/// <summary>Seconds of the current frame.</summary>
		public static float deltaTime;
	}

	public enum RuntimePlatform
	{
		WindowsPlayer = 2,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static string streamingAssetsPath = System.IO.Path.Combine(Environment.CurrentDirectory, "StreamingAssets");

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	/// <summary>Unity's own key numbers, of the keys that the project names.</summary>
	public enum KeyCode
	{
		Escape = 27,
		KeypadMultiply = 268,
		KeypadMinus = 269,
		KeypadPlus = 270,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		Home = 278,
		End = 279,
		RightShift = 303,
		LeftControl = 306,
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// What the device reports. The host sets keys, buttons, the mouse position (from the bottom
	/// left), touches and acceleration; the frame step takes them as the frame's state, and the
	/// Down and Up forms are true only in the frame in which the state changed.
	/// </summary>
	public static class Input
	{
		static readonly HashSet<int> heldKeys = new HashSet<int>();
		static HashSet<int> frameKeys = new HashSet<int>();
		static HashSet<int> lastFrameKeys = new HashSet<int>();

		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;

		/// <summary>Host side: a key or, with MouseButton, a mouse button goes down or up.</summary>
		public static void SetKey(KeyCode key, bool down)
		{
			if (down) heldKeys.Add((int)key); else heldKeys.Remove((int)key);
		}

		public static void SetMouseButton(int button, bool down)
		{
			SetKey((KeyCode)(MouseButtonBase + button), down);
		}

		const int MouseButtonBase = 323;

		internal static void BeginFrame()
		{
			lastFrameKeys = frameKeys;
			frameKeys = new HashSet<int>(heldKeys);
		}

		public static bool GetKey(KeyCode key) { return frameKeys.Contains((int)key); }
		public static bool GetKeyDown(KeyCode key) { return frameKeys.Contains((int)key) && !lastFrameKeys.Contains((int)key); }
		public static bool GetKeyUp(KeyCode key) { return !frameKeys.Contains((int)key) && lastFrameKeys.Contains((int)key); }

		public static bool GetMouseButton(int button) { return GetKey((KeyCode)(MouseButtonBase + button)); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown((KeyCode)(MouseButtonBase + button)); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp((KeyCode)(MouseButtonBase + button)); }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
	}

	public class Camera : Behaviour
	{
		public static Camera main = new Camera();

		/// <summary>A ray from the screen point straight into the scene.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = position, direction = new Vector3(0, 0, 1) };
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>A box around its transform's position: center and size in screen units.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Holds(Vector3 p)
		{
			Vector3 c = transform.position;
			float cx = c.x + center.x, cy = c.y + center.y;
			return Math.Abs(p.x - cx) <= size.x / 2 && Math.Abs(p.y - cy) <= size.y / 2;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The first active box collider that holds the ray's screen point.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			BoxCollider box = ColliderAt(ray.origin);
			hitInfo.collider = box;
			return box != null;
		}

		internal static BoxCollider ColliderAt(Vector3 point)
		{
			foreach (GameObject go in GameObject.all.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box != null && box.enabled && box.Holds(point)) return box;
			}
			return null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	/// <summary>
	/// Values by key. Save writes them to PlayerPrefs.json in folder (the working folder unless the
	/// host or a test sets another); the first use in a run reads that file back.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string folder = Environment.CurrentDirectory;

		static Dictionary<string, object> current;

		static Dictionary<string, object> values
		{
			get
			{
				if (current == null)
				{
					current = new Dictionary<string, object>();
					if (System.IO.File.Exists(file))
					{
						// JSON gives whole numbers as long and others as double: back to int and float.
						foreach (KeyValuePair<string, object> p in Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(System.IO.File.ReadAllText(file)))
						{
							current[p.Key] = p.Value is long l ? (int)l : p.Value is double d ? (float)d : p.Value;
						}
					}
				}
				return current;
			}
		}

		static string file { get { return System.IO.Path.Combine(folder, "PlayerPrefs.json"); } }

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }

		public static void Save()
		{
			System.IO.Directory.CreateDirectory(folder);
			System.IO.File.WriteAllText(file, Newtonsoft.Json.JsonConvert.SerializeObject(values));
		}

		public static void SetString(string key, string value) { values[key] = value; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }

		public static string GetString(string key) { return Get(key, string.Empty); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }

		static T Get<T>(string key, T missing)
		{
			return values.TryGetValue(key, out object v) && v is T t ? t : missing;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height) { }
	}
}
