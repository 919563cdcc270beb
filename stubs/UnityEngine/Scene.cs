// Stand-in for the Unity engine (not Unity itself): the scene of GameObjects, their components,
// Find, Instantiate, Destroy, SendMessage and the frame loop that the host program drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string object_name;
		internal bool destroyed;

		public virtual string name { get => object_name; set => object_name = value; }

		public static bool operator ==(Object a, Object b)
		{
			bool a_null = a is null || a.destroyed, b_null = b is null || b.destroyed;
			return a_null || b_null ? a_null && b_null : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object o ? this == o : other is null && destroyed;
		public override int GetHashCode() => base.GetHashCode();

		// Copies the GameObject and its components with their public fields into the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1))
				copy.components.Add(c.Clone(copy));
			return copy;
		}

		// The object leaves the scene at the end of the frame, and compares equal to null from then on.
		public static void Destroy(Object obj)
		{
			// Unity's Destroy of a component removes just that component; this stub always queues
			// the whole GameObject that holds it.
			Scene.to_destroy.Add(obj as GameObject ?? (obj as Component).gameObject);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Scene.objects.Add(this);
		}

		// A prefab: an object kept out of the scene, to be copied by Instantiate.
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name);
			Scene.objects.Remove(prefab);
			return prefab;
		}

		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		public Light light => GetComponent<Light>();
		public AudioSource audio => GetComponent<AudioSource>();

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null);
		/// <summary>
		/// Where no component has the method, this stub does nothing, while Unity's default
		/// SendMessage logs an error for a message without a receiver.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToList())
			{
				MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
				if (m != null)
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}

		/// <summary>
		/// Unity reads a name holding '/' as a path through the hierarchy; this stub only compares
		/// the whole name with each object's name.
		/// </summary>
		public static GameObject Find(string name) => Scene.objects.FirstOrDefault(o => o.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.objects.Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public Camera camera => gameObject.camera;
		public Light light => gameObject.light;
		public AudioSource audio => gameObject.audio;
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		/// <summary>
		/// Unity's Instantiate also copies serialized private fields and child objects; this stub
		/// copies public fields only.
		/// </summary>
		internal virtual Component Clone(GameObject target)
		{
			var copy = (Component)Activator.CreateInstance(GetType());
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				f.SetValue(copy, f.GetValue(this));
			copy.gameObject = target;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public static void print(object message) => Console.WriteLine(message);
	}

	// The engine's own work: the objects of the loaded scene and the frames it plays.
	public static class Scene
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> to_destroy = new List<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Clear()
		{
			foreach (GameObject o in objects)
				Gone(o);
			objects.Clear();
			to_destroy.Clear();
		}

		// One frame: Start for each script not yet started, then Update, then OnGUI, each on the
		// enabled scripts in the order they entered the scene; destroyed objects leave at the end.
		public static void Frame()
		{
			Time.frameCount++;
			GUI.drawn.Clear();
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour s in scripts.Where(s => !s.started && s.enabled && !s.destroyed))
			{
				s.started = true;
				Call(s, "Start");
			}
			foreach (MonoBehaviour s in scripts.Where(s => s.started && s.enabled && !s.destroyed))
				Call(s, "Update");
			foreach (MonoBehaviour s in scripts.Where(s => s.started && s.enabled && !s.destroyed))
				Call(s, "OnGUI");
			foreach (GameObject o in to_destroy.ToList())
			{
				objects.Remove(o);
				Gone(o);
			}
			to_destroy.Clear();
		}

		static void Gone(GameObject o)
		{
			o.destroyed = true;
			foreach (Component c in o.components)
				c.destroyed = true;
		}

		static void Call(MonoBehaviour s, string name)
		{
			if (!methods.TryGetValue((s.GetType(), name), out MethodInfo m))
				methods[(s.GetType(), name)] = m = s.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			m?.Invoke(s, null);
		}
	}
}
