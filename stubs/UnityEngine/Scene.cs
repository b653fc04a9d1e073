// Stand-in for the Unity engine, not Unity itself: the scene that a host builds, one frame per call of
// Scene.Frame, and plain box physics for colliders, character controllers and their messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Scene
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		// The object selected in the editor: it gets OnDrawGizmosSelected each frame.
		public static GameObject selected;
		internal static readonly List<Object> doomed = new List<Object>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static float ahead;

		public static void Print(string line)
		{
			Console.WriteLine(line);
			log.Add(line);
		}

		// An object kept out of the scene, for Instantiate.
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name);
			objects.Remove(prefab);
			return prefab;
		}

		public static void Clear()
		{
			objects.Clear();
			doomed.Clear();
			touching.Clear();
			ahead = 0;
			log.Clear();
			selected = null;
			Input.Clear();
			Application.levelAsked = null;
			Application.quitAsked = false;
			GUI.drawn.Clear();
			RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f);
		}

		public static void Frame()
		{
			foreach (var b in Behaviours().Where(b => b.enabled && !b.started))
			{
				b.started = true;
				b.Send("Start");
			}
			// Physics steps every Time.fixedDeltaTime, as many as the frame's time holds: none in a short frame.
			for (ahead += Time.deltaTime; ahead >= Time.fixedDeltaTime; ahead -= Time.fixedDeltaTime) Touch();
			foreach (var b in Behaviours()) if (b.enabled && b.started) b.Send("Update");
			GUI.drawn.Clear();
			foreach (var b in Behaviours()) if (b.enabled && b.started) b.Send("OnGUI");
			if (selected) selected.SendMessage("OnDrawGizmosSelected");
			foreach (var o in doomed.ToList()) Remove(o);
			doomed.Clear();
			Input.Next();
			Time.time += Time.deltaTime;
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		internal static List<Collider> Colliders() => objects.SelectMany(o => o.components.OfType<Collider>()).ToList();

		static void Remove(Object o)
		{
			o.destroyed = true;
			if (o is Component c) c.gameObject.components.Remove(c);
			if (!(o is GameObject g)) return;
			objects.Remove(g);
			g.transform.parent = null;
			foreach (var child in g.transform.children.ToList()) Remove(child.gameObject);
		}

		// Overlapping boxes: where either is a trigger both objects get OnTriggerEnter, Stay and Exit,
		// where neither is both get OnCollisionEnter once.
		static void Touch()
		{
			var colliders = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));
			foreach (var (a, b) in now)
			{
				bool first = !touching.Contains((a, b));
				if (a.isTrigger || b.isTrigger)
				{
					if (first) Tell(a, b, "OnTriggerEnter");
					Tell(a, b, "OnTriggerStay");
				}
				else if (first)
				{
					a.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = b.gameObject });
					b.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = a.gameObject });
				}
			}
			foreach (var (a, b) in touching)
				if (!now.Contains((a, b)) && a && b && a.gameObject && b.gameObject && (a.isTrigger || b.isTrigger))
					Tell(a, b, "OnTriggerExit");
			touching = now;
		}

		static void Tell(Collider a, Collider b, string message)
		{
			a.gameObject.SendMessage(message, b);
			b.gameObject.SendMessage(message, a);
		}
	}

	// A box of its size around its object's position, scaled by it.
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public bool isTrigger;

		internal Vector3 Half() => new Vector3(size.x * transform.localScale.x, size.y * transform.localScale.y, size.z * transform.localScale.z) * 0.5f;

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position, reach = Half() + other.Half();
			return Math.Abs(d.x) < reach.x - 1e-4f && Math.Abs(d.y) < reach.y - 1e-4f && Math.Abs(d.z) < reach.z - 1e-4f;
		}
	}

	public class CharacterController : Collider
	{
		public bool isGrounded;
		public Vector3 velocity;

		// Moves by the motion; moving down onto a solid collider stops on its top.
		public void Move(Vector3 motion)
		{
			Vector3 start = transform.position, to = start + motion, half = Half();
			isGrounded = false;
			if (motion.y < 0)
				foreach (var c in Scene.Colliders())
				{
					if (c == this || c.isTrigger) continue;
					Vector3 p = c.transform.position, other = c.Half();
					float top = p.y + other.y;
					if (Math.Abs(to.x - p.x) < half.x + other.x && Math.Abs(to.z - p.z) < half.z + other.z
						&& start.y - half.y >= top - 1e-3f && to.y - half.y < top)
					{
						to.y = top + half.y;
						isGrounded = true;
					}
				}
			transform.position = to;
			velocity = (to - start) / Time.deltaTime;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}
}
