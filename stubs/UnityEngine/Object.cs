// Stand-in for the Unity engine, not Unity itself: objects, components, transforms and the messages
// that scripts get, enough for src/ to compile unchanged and run frame by frame (see Scene.cs).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null and tests false, as in Unity.
		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override string ToString() => name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var from = (GameObject)original;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = from.transform.localScale;
			// Only the object's own components are copied, each as a shallow memberwise copy, and
			// its children are not, unlike Unity, which copies the whole hierarchy.
			foreach (var c in from.components)
			{
				var clone = (Component)c.MemberwiseClone();
				if (clone is MonoBehaviour b) b.started = false;
				copy.Attach(clone);
			}
			return copy;
		}

		// Removed at the end of the frame.
		public static void Destroy(Object o) => Scene.doomed.Add(o);
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			Scene.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			(c as MonoBehaviour)?.Send("Awake");
			return c;
		}

		/// <summary>
		/// Transform is not in the component list, so GetComponent&lt;Transform&gt;() gives null
		/// here, unlike Unity, which returns the object's transform.
		/// </summary>
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string message, params object[] args)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Send(message, args);
		}

		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public static GameObject Find(string name) => Scene.objects.FirstOrDefault(o => o.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.objects.Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public AudioSource audio => gameObject.audio;
		public Camera camera => gameObject.camera;
		public Rigidbody rigidbody => gameObject.rigidbody;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

		// Calls the script's own method of that name, private or public, if it has one; an exception
		// is printed and the frame goes on.
		internal void Send(string message, params object[] args)
		{
			var key = (GetType(), message);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try { method?.Invoke(this, args); }
			catch (TargetInvocationException e)
			{
				Scene.Print($"{e.InnerException.GetType().Name}: {e.InnerException.Message} ({GetType().Name}.{message})");
			}
		}
	}

	public class Transform : Component
	{
		Vector3 place;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// Rotation and scale stay the object's own and do not reach its children, unlike Unity,
		/// where a parent's rotation and scale carry to them.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// World position; children follow their parent's moves.
		public Vector3 position
		{
			get => place;
			set
			{
				var moved = value - place;
				place = value;
				foreach (var child in children) child.position += moved;
			}
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 forward => rotation * Vector3.forward;

		public void Translate(Vector3 translation) => position += rotation * translation;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}
}
