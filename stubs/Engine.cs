// Stand-in for the game engine's core (UnityEngine): objects and components, their lifecycle and
// messages, coroutines, the clock, scene loading and trigger overlaps. Physics and rendering are
// not rebuilt; a frame runs the scripts' messages in the engine's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && !this; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		/// <summary>
		/// Destruction happens at once here: the object counts as destroyed and its components are
		/// removed immediately, unlike Unity, which destroys objects after the current Update loop.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (o is GameObject go) go.DestroyTree();
			else if (o is Component c && c) { c.destroyed = true; c.gameObject.components.Remove(c); }
		}
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.transform.root.gameObject.keep = true;
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Clone(original as GameObject ?? ((Component)original).gameObject);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Awaken(copy.GetComponentsInChildren<Component>(true));
			return original is Component oc ? copy.GetComponent(oc.GetType()) : copy;
		}
		public static Object[] FindObjectsOfType(Type type)
		{
			Object[] found = Engine.Scene.Where(g => g.activeInHierarchy).SelectMany<GameObject, Object>(g => type == typeof(GameObject)
				? new Object[] { g } : g.components.Where(type.IsInstanceOfType)).ToArray();
			var typed = (Object[])Array.CreateInstance(type, found.Length);
			found.CopyTo(typed, 0);
			return typed;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep, isPrefab;
		bool activeSelfValue = true;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform(this);
			Engine.Scene.Add(this);
		}

		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy { get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes here, and no OnEnable or OnDisable message is sent, unlike Unity,
		/// which sends them to the object's scripts when it is activated or deactivated.
		/// </summary>
		public void SetActive(bool value) { activeSelfValue = value; }

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public Component GetComponentInChildren(Type type) { return GetComponentsInChildren<Component>().FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return transform.SelfAndDescendants().Where(t => includeInactive || t.gameObject.activeInHierarchy)
				.SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.Attach(this);
			if (!Engine.Loading && !isPrefab) Engine.Awaken(new[] { c });
			return c;
		}

		public void SendMessage(string method) { SendMessage(method, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (var c in components.OfType<MonoBehaviour>().ToList())
				received |= Engine.Send(c, method, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver on " + name);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		/// <summary>
		/// The name is compared whole, so a path such as "a/b" matches nothing here, unlike Unity,
		/// which also takes a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Engine.Scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }

		internal void DestroyTree()
		{
			foreach (Transform t in transform.SelfAndDescendants().ToList())
			{
				t.gameObject.destroyed = true;
				foreach (var c in t.gameObject.components) c.destroyed = true;
				Engine.Scene.Remove(t.gameObject);
			}
			transform.parent = null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; private set; }
		/// <summary>
		/// The component's name is copied once, when it is attached, so renaming the object later
		/// does not change it, unlike Unity, where a component's name is always its object's name.
		/// </summary>
		internal void Attach(GameObject go) { gameObject = go; name = go.name; go.components.Add(this); }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal float wakeAt;
		internal bool done;
	}

	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string method, object value = null) { return Engine.Call(this, method, value) as Coroutine; }
		public static void print(object message) { Debug.Log(message); }
	}

	/// <summary>The frame loop, the scene list and message delivery.</summary>
	public static class Engine
	{
		public static float FrameTime = 0.02f;
		public static readonly List<GameObject> Scene = new List<GameObject>();
		internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
		static readonly List<MonoBehaviour> ToStart = new List<MonoBehaviour>();
		static readonly HashSet<(Collider, Collider)> Touching = new HashSet<(Collider, Collider)>();
		public static readonly List<string> SceneNames = new List<string>();
		public static readonly Dictionary<string, Action> Builders = new Dictionary<string, Action>();
		public static readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();
		public static string PendingLevel;
		public static bool Loading;
		static float fixedTime;

		/// <summary>Delivers a message to one script; a coroutine method is started. False when it has no such method.</summary>
		internal static bool Send(MonoBehaviour c, string method, object value)
		{
			MethodInfo m = Method(c.GetType(), method, value);
			if (m == null) return false;
			Call(c, m, value);
			return true;
		}
		internal static object Call(MonoBehaviour c, string method, object value)
		{
			MethodInfo m = Method(c.GetType(), method, value);
			return m == null ? null : Call(c, m, value);
		}
		/// <summary>A script's exception is logged and the frame goes on, as in the engine.</summary>
		static object Call(MonoBehaviour c, MethodInfo m, object value)
		{
			object result;
			try { result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { Debug.LogError(c.GetType().Name + "." + m.Name + ": " + e.InnerException); return null; }
			return result is IEnumerator routine ? StartCoroutine(c, routine) : result;
		}
		static readonly Dictionary<(Type, string, Type), MethodInfo> Methods = new Dictionary<(Type, string, Type), MethodInfo>();
		static MethodInfo Method(Type type, string name, object value)
		{
			var key = (type, name, value?.GetType());
			if (!Methods.TryGetValue(key, out MethodInfo found)) Methods[key] = found = FindMethod(type, name, value);
			return found;
		}
		static MethodInfo FindMethod(Type type, string name, object value)
		{
			var all = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(m => m.Name == name).ToList();
			return all.FirstOrDefault(m => m.GetParameters().Length == 1 && (value == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
				?? all.FirstOrDefault(m => m.GetParameters().Length == 0);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			Coroutines.Add(co);
			Step(co);
			return co;
		}
		static void Step(Coroutine co)
		{
			while (!co.done)
			{
				if (!co.owner || co.stack.Count == 0) { co.done = true; return; }
				IEnumerator e = co.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception error) { Debug.LogError(co.owner.GetType().Name + " coroutine: " + error); co.done = true; return; }
				if (!more) { co.stack.Pop(); continue; }
				switch (e.Current)
				{
					case WaitForSeconds w: co.wakeAt = Time.time + w.seconds; return;
					case IEnumerator inner: co.stack.Push(inner); continue;
					case Coroutine other: co.wakeAt = float.NaN; co.stack.Push(WaitFor(other)); return;
					default: co.wakeAt = Time.time; return;
				}
			}
		}
		static IEnumerator WaitFor(Coroutine other) { while (!other.done) yield return null; }

		/// <summary>Runs Main and Awake on new components at once, and queues their Start.</summary>
		internal static void Awaken(IEnumerable<Component> components)
		{
			foreach (var c in components.OfType<MonoBehaviour>().ToList())
			{
				if (!c) continue;
				Send(c, "Main", null);
				if (c) Send(c, "Awake", null);
				ToStart.Add(c);
			}
		}

		/// <summary>Builds a prefab for Resources.Load: kept out of the scene, its scripts not woken.</summary>
		public static void RegisterPrefab(Func<GameObject> build)
		{
			Loading = true;
			try
			{
				GameObject prefab = build();
				foreach (Transform t in prefab.transform.SelfAndDescendants()) { Scene.Remove(t.gameObject); t.gameObject.isPrefab = true; }
				Prefabs[prefab.name] = prefab;
			}
			finally { Loading = false; }
		}

		/// <summary>Empties the engine: no objects, coroutines or input, the clock at zero.</summary>
		public static void Reset()
		{
			foreach (var go in Scene.Where(g => g.transform.parent == null).ToList()) go.DestroyTree();
			Coroutines.Clear();
			ToStart.Clear();
			Touching.Clear();
			PendingLevel = null;
			Time.time = fixedTime = 0;
			Time.timeScale = 1;
			Input.Held.Clear();
			Input.Axes.Clear();
			Network.Reset();
		}

		public static void LoadScene(string name)
		{
			foreach (var go in Scene.Where(g => !g.keep && g.transform.parent == null).ToList()) go.DestroyTree();
			Coroutines.RemoveAll(c => !c.owner);
			Touching.Clear();
			Application.loadedLevelName = name;
			Application.loadedLevel = SceneNames.IndexOf(name);
			int before = Scene.Count;
			Loading = true;
			try { Builders[name](); } finally { Loading = false; }
			Awaken(Scene.Skip(before).SelectMany(g => g.components).ToList());
			RunStarts();
		}

		static void RunStarts()
		{
			var batch = ToStart.ToList();
			ToStart.Clear();
			foreach (var c in batch)
				if (c && c.enabled && c.gameObject.activeInHierarchy && !c.started) { c.started = true; Send(c, "Start", null); }
				else if (c && !c.started) ToStart.Add(c);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return Scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>()
				.Where(c => c.enabled && c.started).ToList();
		}

		/// <summary>One frame: physics steps, triggers, Update, coroutines, OnGUI, then a pending load.</summary>
		public static void Frame()
		{
			RunStarts();
			float dt = FrameTime * Time.timeScale;
			Time.deltaTime = dt;
			fixedTime += dt;
			while (fixedTime >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedTime -= Time.fixedDeltaTime;
				foreach (var c in Live()) if (c) Send(c, "FixedUpdate", null);
				Triggers();
			}
			Time.time += dt;
			foreach (var c in Live()) if (c) Send(c, "Update", null);
			foreach (var c in Live()) if (c) Send(c, "LateUpdate", null);
			// Coroutines resume here after LateUpdate, unlike Unity, which resumes those waiting
			// on null or WaitForSeconds after Update and before LateUpdate.
			foreach (var co in Coroutines.ToList())
				if (!co.done && (float.IsNaN(co.wakeAt) || co.wakeAt <= Time.time + 1e-5f)) Step(co);
			Coroutines.RemoveAll(c => c.done);
			GUI.Pass(Live());
			Input.EndFrame();
			if (PendingLevel != null)
			{
				string level = PendingLevel;
				PendingLevel = null;
				LoadScene(level);
			}
		}

		static void Triggers()
		{
			var colliders = Scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider>().Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider, Collider)>();
			// Only box colliders act as triggers here, and a trigger meeting a plain collider
			// fires even when neither has a Rigidbody, unlike Unity, which sends trigger messages
			// only when at least one of the two has one.
			foreach (var trigger in colliders.Where(c => c.isTrigger && c is BoxCollider))
				foreach (var other in colliders)
					if (other != trigger && other.transform.root != trigger.transform.root && trigger.Contains(other)
						&& (!other.isTrigger || other.attachedRigidbody) && !now.Contains((other, trigger)))
						now.Add((trigger, other));
			foreach (var pair in now) Touch(pair, Touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var pair in Touching.Where(p => !now.Contains(p)).ToList()) Touch(pair, "OnTriggerExit");
			Touching.Clear();
			Touching.UnionWith(now);
		}
		static void Touch((Collider trigger, Collider other) pair, string message)
		{
			if (!pair.trigger || !pair.other) return;
			Receivers(pair.trigger).ForEach(g => g.SendMessage(message, pair.other, SendMessageOptions.DontRequireReceiver));
			Receivers(pair.other).ForEach(g => g.SendMessage(message, pair.trigger, SendMessageOptions.DontRequireReceiver));
		}
		static List<GameObject> Receivers(Collider c)
		{
			var list = new List<GameObject> { c.gameObject };
			var body = c.attachedRigidbody;
			if (body && body.gameObject != c.gameObject) list.Add(body.gameObject);
			return list;
		}

		/// <summary>Copies an object tree and its components' fields, pointing references inside the tree at the copies.</summary>
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(original, null, map);
			foreach (var pair in map.Where(p => p.Key is Component).ToList())
				foreach (FieldInfo f in Fields(pair.Key.GetType()))
					if (f.GetValue(pair.Value) is Object target && map.TryGetValue(target, out Object mapped)) f.SetValue(pair.Value, mapped);
			return copy;
		}
		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { tag = source.tag };
			go.SetActive(source.activeSelf);
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var copy = (Component)Activator.CreateInstance(c.GetType());
				// Every instance field down to Component is copied, private and unserialized ones
				// included, unlike Unity, which copies only serialized fields and gives the rest
				// their defaults.
				foreach (FieldInfo f in Fields(c.GetType())) f.SetValue(copy, f.GetValue(c));
				copy.Attach(go);
				if (copy is MonoBehaviour mb) mb.started = false;
				map[c] = copy;
			}
			foreach (Transform child in source.transform.Children()) CloneTree(child.gameObject, go.transform, map);
			return go;
		}
		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (; type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}
	}
}
