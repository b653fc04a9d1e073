// Stand-in for the Unity engine, not Unity itself: time, input set by the host, and what the engine
// would show or play, printed as one line and kept in Scene.log (or, for what is drawn, in GUI.drawn).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime = 0.02f;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum KeyCode { B, Space }

	public static class Input
	{
		// Set by the host: axis values, and the names held down (buttons, KeyCode names, "mouse0").
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> held = new HashSet<string>();
		public static Vector3 mousePosition;
		static HashSet<string> heldBefore = new HashSet<string>();

		public static float GetAxis(string name) => axes.TryGetValue(name, out var value) ? value : 0;
		public static float GetAxisRaw(string name) => GetAxis(name);
		public static bool GetButton(string name) => held.Contains(name);
		// True only on the frame that a press starts.
		public static bool GetButtonDown(string name) => held.Contains(name) && !heldBefore.Contains(name);
		public static bool GetKey(KeyCode key) => GetButton(key.ToString());
		public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
		public static bool GetMouseButtonDown(int button) => GetButtonDown("mouse" + button);
		public static bool anyKeyDown => held.Any(name => !heldBefore.Contains(name));

		internal static void Next() => heldBefore = new HashSet<string>(held);

		internal static void Clear()
		{
			axes.Clear();
			held.Clear();
			heldBefore.Clear();
			mousePosition = Vector3.zero;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		// What the scripts asked for, for the host: a level's name or number, and whether to quit.
		public static object levelAsked;
		public static bool quitAsked;

		public static void LoadLevel(string name) => Ask(name);
		public static void LoadLevel(int index) => Ask(index);

		static void Ask(object level)
		{
			Scene.Print("load level: " + level);
			levelAsked = level;
		}

		public static void Quit()
		{
			Scene.Print("quit");
			quitAsked = true;
		}

		public static void OpenURL(string url) => Scene.Print("open url " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Scene.Print("log " + message);
	}

	public static class Gizmos
	{
		public static void DrawWireCube(Vector3 center, Vector3 size) => GUI.drawn.Add($"wire cube {size} at {center}");
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		float level = 1;

		public float volume
		{
			get => level;
			set => level = Math.Clamp(value, 0f, 1f);
		}

		public void PlayOneShot(AudioClip clip) => Scene.Print($"sound {clip?.name} ({gameObject.name})");
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	// Keeps its parameters and the state that the host plays; it makes no transitions of its own.
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		int state;

		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetTrigger(string name) => parameters[name] = true;
		public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && value;
		public void Play(string stateName) => state = StringToHash(stateName);
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { nameHash = state };

		public static int StringToHash(string name)
		{
			int hash = 17;
			foreach (char c in name) hash = hash * 31 + c;
			return hash;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.camera).FirstOrDefault(c => c);

		// For an orthographic camera of this size on a screen of Screen's width and height.
		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			float unit = 2 * orthographicSize / Screen.height;
			var at = transform.position;
			return new Vector3(at.x + (point.x - Screen.width / 2f) * unit, at.y + (point.y - Screen.height / 2f) * unit, at.z + point.z);
		}
	}

	public class Light : Behaviour
	{
		public float range = 10;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public class GUISkin : Object { }

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		// What OnGUI and the gizmos drew in the last frame.
		public static readonly List<string> drawn = new List<string>();

		public static void Label(Rect position, string text) => drawn.Add("label " + text);
		public static void DrawTexture(Rect position, Texture2D image) => drawn.Add($"texture {image.name} at {position.x},{position.y}");
	}

	// Nothing is laid out: labels are recorded, and a button is pressed on a frame when the left
	// mouse button goes down.
	public static class GUILayout
	{
		public static void Label(string text) => GUI.drawn.Add("label " + text);

		public static bool Button(string text)
		{
			GUI.drawn.Add("button " + text);
			return Input.GetMouseButtonDown(0);
		}

		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
	}
}
