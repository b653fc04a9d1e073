// The start: does Unity's part for the scripts in src/. The first argument names the scene (default
// "level"). Each line of standard input is one step: an optional number of frames (default 1), then
// what is held during them: Axis=value, button and key names, click=X,Y for the left mouse button.
// After each step one line tells what moved, turned or scaled, what appeared or went away, and what
// the GUI drew; the engine's own lines (sounds, logs, levels asked for) come as they happen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	static readonly string[] changes = { "at", "turned", "scaled" };
	static int frame;
	static Dictionary<GameObject, string[]> before;

	public static void Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Open(args.Length > 0 ? args[0] : "level");
		string line;
		while (!Application.quitAsked && (line = Console.ReadLine()) != null)
		{
			int frames = 1;
			Input.axes.Clear();
			Input.held.Clear();
			foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				var pair = word.Split('=');
				if (int.TryParse(word, out var count)) frames = count;
				else if (pair[0] == "click")
				{
					var at = pair[1].Split(',');
					Input.mousePosition = new Vector3(float.Parse(at[0]), float.Parse(at[1]));
					Input.held.Add("mouse0");
				}
				else if (pair.Length == 2) Input.axes[pair[0]] = float.Parse(pair[1]);
				else Input.held.Add(word);
			}
			for (int i = 0; i < frames && !Application.quitAsked; i++)
			{
				Scene.Frame();
				frame++;
				var asked = Application.levelAsked;
				if (asked is int number && number >= 0 && number < Scenes.names.Length) asked = Scenes.names[number];
				if (asked is string name && Scenes.names.Contains(name)) Open(name);
				else if (asked != null) Console.WriteLine("no scene " + asked);
				Application.levelAsked = null;
			}
			Report();
		}
	}

	static void Open(string name)
	{
		Scenes.Load(name);
		Console.WriteLine("scene " + name);
		before = Snapshot();
	}

	static Dictionary<GameObject, string[]> Snapshot() => Scene.objects.ToDictionary(o => o, o => new[]
		{ o.transform.position.ToString(), o.transform.eulerAngles.ToString(), o.transform.localScale.ToString() });

	static void Report()
	{
		var now = Snapshot();
		var said = new List<string>();
		foreach (var (o, state) in now)
			if (!before.TryGetValue(o, out var old)) said.Add($"{o.name} appeared at {state[0]}");
			else said.AddRange(Enumerable.Range(0, 3).Where(k => state[k] != old[k]).Select(k => $"{o.name} {changes[k]} {state[k]}"));
		said.AddRange(before.Keys.Where(o => !now.ContainsKey(o)).Select(o => o.name + " went away"));
		foreach (var water in Scene.objects.Select(o => o.GetComponent<Water2D>()).Where(w => w && w.heights != null))
			said.Add($"{water.gameObject.name} waves up to {water.heights.Max(Math.Abs):F2}");
		Console.WriteLine($"frame {frame}: {(said.Count > 0 ? string.Join("; ", said) : "nothing changed")} | gui: {string.Join("; ", GUI.drawn).Replace('\n', ' ')}");
		before = now;
	}
}
