// Stand-in for the game engine's (UnityEngine) value types, transform, clock, saved preferences,
// scene loading, input and the plain components (colliders, bodies, cameras, lights, audio,
// render flags). They hold the values the scripts set and read; nothing is drawn or simulated.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && this == v; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		/// <summary>Unsigned angle in degrees between two directions.</summary>
		public static float Angle(Vector2 a, Vector2 b)
		{
			float d = a.magnitude * b.magnitude;
			return d == 0 ? 0 : (float)(Math.Acos(Mathf.Clamp((a.x * b.x + a.y * b.y) / d, -1, 1)) * 180 / Math.PI);
		}
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y); }
	}

	/// <summary>A rotation kept as Euler angles; it is carried, not applied.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		/// <summary>
		/// The Euler angles are blended one by one, so the result can differ from Unity, which
		/// interpolates the rotations themselves.
		/// </summary>
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) { return new Quaternion { eulerAngles = Vector3.Lerp(a.eulerAngles, b.eulerAngles, t) }; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static float Clamp01(float v) { return Clamp(v, 0, 1); }
		public static float Abs(float v) { return Math.Abs(v); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		public static int Range(int min, int max) { return source.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static readonly List<string> Lines = new List<string>();
		public static void Log(object message) { Write(Convert.ToString(message, CultureInfo.InvariantCulture)); }
		public static void LogError(object message) { Write("error: " + message); }
		static void Write(string line) { Lines.Add(line); Console.WriteLine(line); }
	}

	public static class Time
	{
		public static float time, deltaTime = 0.02f, timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum RuntimePlatform { Android, IPhonePlayer, LinuxPlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel = -1;
		public static string loadedLevelName = "";
		public static readonly List<string> OpenedUrls = new List<string>();
		/// <summary>Loads at the end of the frame; a scene outside the build is refused with a logged error.</summary>
		public static void LoadLevel(string name)
		{
			if (!Engine.Builders.ContainsKey(name)) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return; }
			Engine.PendingLevel = name;
		}
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.SceneNames.Count) { Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings."); return; }
			Engine.PendingLevel = Engine.SceneNames[index];
		}
		/// <summary>
		/// The address is only logged and recorded, and nothing is opened, unlike Unity, which
		/// opens it with the system's handler.
		/// </summary>
		public static void OpenURL(string url) { OpenedUrls.Add(url); Debug.Log("open url " + url); }
	}

	/// <summary>Typed values in memory; Save writes them to the file that PLAYERPREFS_FILE names, read back at start.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> Values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		public static string FilePath = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static int GetInt(string key, int fallback = 0) { return Values.TryGetValue(key, out object v) && v is int i ? i : fallback; }
		public static float GetFloat(string key, float fallback = 0) { return Values.TryGetValue(key, out object v) && v is float f ? f : fallback; }
		public static string GetString(string key, string fallback = "") { return Values.TryGetValue(key, out object v) && v is string s ? s : fallback; }
		public static void DeleteAll() { Values.Clear(); }
		public static void DeleteKey(string key) { Values.Remove(key); }

		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t"
				+ Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
		public static void Load()
		{
			Values.Clear();
			if (!File.Exists(FilePath)) return;
			foreach (string[] f in File.ReadAllLines(FilePath).Select(l => l.Split('\t', 3)).Where(f => f.Length == 3))
				Values[f[0]] = f[1] == "int" ? int.Parse(f[2], CultureInfo.InvariantCulture)
					: f[1] == "float" ? float.Parse(f[2], CultureInfo.InvariantCulture) : (object)f[2];
		}
	}

	public enum KeyCode { None, Space, Escape, N }
	public enum TouchPhase { Began }
	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Keys, axes, mouse and touches as the start's commands set them.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>(), Down = new HashSet<KeyCode>(), Up = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
		public static readonly HashSet<int> MouseHeld = new HashSet<int>();
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static bool GetKey(KeyCode key) { return Held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Up.Contains(key); }
		public static float GetAxis(string axis) { return Axes.TryGetValue(axis, out float v) ? v : 0; }
		public static bool GetMouseButton(int button) { return MouseHeld.Contains(button); }
		public static void Press(KeyCode key) { Held.Add(key); Down.Add(key); }
		public static void Release(KeyCode key) { Held.Remove(key); Up.Add(key); }
		internal static void EndFrame() { Down.Clear(); Up.Clear(); }
	}

	/// <summary>The prefabs that the start registers by name.</summary>
	public static class Resources
	{
		public static Object Load(string name)
		{
			if (Engine.Prefabs.TryGetValue(name, out GameObject prefab)) return prefab;
			// A missing name is logged as an error here, unlike Unity, whose Resources.Load just
			// returns null.
			Debug.LogError("no prefab " + name);
			return null;
		}
	}

	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }
	public static class Screen
	{
		public static int width = 800, height = 480, sleepTimeout = SleepTimeout.SystemSetting;
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		Transform parentValue;
		public Vector3 localPosition, localScale = Vector3.one;
		public Quaternion localRotation;

		internal Transform(GameObject go) { Attach(go); }
		public Transform parent
		{
			get { return parentValue; }
			set
			{
				Vector3 world = position;
				parentValue?.children.Remove(this);
				parentValue = value;
				value?.children.Add(this);
				position = world;
			}
		}
		public Transform root { get { return parentValue == null ? this : parentValue.root; } }
		public Vector3 position
		{
			// World position is the sum of the local positions up the chain, and parent rotation
			// and scale are ignored, unlike Unity, which applies them.
			get { return parentValue == null ? localPosition : parentValue.position + localPosition; }
			set { localPosition = parentValue == null ? value : value - parentValue.position; }
		}
		/// <summary>
		/// The rotation is only this transform's own local rotation, not combined with its parents'
		/// rotations as in Unity.
		/// </summary>
		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
		public Vector3 eulerAngles { get { return localRotation.eulerAngles; } set { localRotation.eulerAngles = value; } }
		/// <summary>
		/// Only direct children are matched by whole name here, unlike Unity, which also follows a
		/// path such as "a/b".
		/// </summary>
		public Transform Find(string name) { return children.FirstOrDefault(c => c.gameObject.name == name); }
		/// <summary>
		/// The point is ignored and the position never moves, and the axis times the angle is
		/// simply added to the Euler angles, unlike Unity, which turns the position around the
		/// point as well.
		/// </summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle) { eulerAngles += axis * angle; }
		internal IEnumerable<Transform> Children() { return children.ToList(); }
		internal IEnumerable<Transform> SelfAndDescendants() { return new[] { this }.Concat(children.ToList().SelectMany(c => c.SelfAndDescendants())); }
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) if (t.gameObject.rigidbody) return t.gameObject.rigidbody; return null; }
		}
		/// <summary>The world box the collider fills: its object's place, plus the box's centre and size.</summary>
		internal virtual (Vector3 min, Vector3 max) Box() { return (transform.position, transform.position); }
		internal bool Contains(Collider other)
		{
			var (a0, a1) = Box();
			var (b0, b1) = other.Box();
			return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y && a0.z <= b1.z && b0.z <= a1.z;
		}
	}
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override (Vector3 min, Vector3 max) Box()
		{
			Vector3 c = transform.position, half = Vector3.Scale(size, transform.localScale) / 2;
			return (c - half, c + half);
		}
	}

	public class WheelCollider : Collider
	{
		public float suspensionDistance = 0.2f;
		public JointSpring suspensionSpring;
	}
	public struct JointSpring { public float damper; }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool isKinematic;
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string property, float value) { floats[property] = value; }
		public float GetFloat(string property) { return floats.TryGetValue(property, out float v) ? v : 0; }
	}
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Renderer : Component { public bool enabled = true; }
	public class ParticleEmitter : Component { public bool emit = true; }
	public class Projector : Behaviour { }
	public class GUIText : Behaviour { public string text = ""; }

	public enum LightShadows { None, Hard }
	public class Light : Behaviour { public LightShadows shadows; }

	public class Camera : Behaviour
	{
		public float[] layerCullDistances = new float[32];
		/// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);
			}
		}
		public static Camera mainCamera { get { return main; } }
		/// <summary>
		/// The ray starts at the screen point as given and has a zero direction, unlike Unity,
		/// which projects the point through the camera.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p) { return new Ray { origin = p }; }
	}

	public class AudioClip : Object { }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute, isPlaying;
		public float volume = 1, pitch = 1;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
	public class AudioListener : Behaviour { }

	public struct Ray { public Vector3 origin, direction; }
	public struct RaycastHit { public Collider collider; }
	public static class Physics
	{
		/// <summary>No geometry is simulated, so a ray hits nothing.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit) { hit = new RaycastHit(); return false; }
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray, out hit); }
	}

	/// <summary>The Android bridge: records the calls it is given.</summary>
	public class AndroidJavaObject
	{
		public static readonly List<string> Calls = new List<string>();
		public readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }
		public void CallStatic(string method, params object[] args) { Calls.Add(className + "." + method); }
		public T GetStatic<T>(string field) where T : class
		{
			// Only a request for an AndroidJavaObject gets a value, a new object named after the
			// field, and any other type gives null, unlike Unity, which reads the Java field.
			return typeof(T) == typeof(AndroidJavaObject) ? new AndroidJavaObject(className + "." + field) as T : null;
		}
	}
	public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }
}
