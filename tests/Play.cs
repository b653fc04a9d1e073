// Test helpers: the example's scenes, input and frames through the Unity stand-in.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>
	/// Load resets the clock and the frame time to 0.02 s, so frame counts in the tests become
	/// seconds at 50 frames a second. Any deltaTime a test sets lasts until the next Load.
	/// </summary>
	public static void Load(string scene)
	{
		Scenes.Load(scene);
		Time.time = 0;
		Time.deltaTime = 0.02f;
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Scene.Frame();
	}

	public static void Hold(params string[] names)
	{
		// Hold replaces the whole set of held inputs, so Hold() with no names releases all of
		// them.
		Input.held.Clear();
		Input.held.UnionWith(names);
	}

	public static GameObject Find(string name) => GameObject.Find(name);
	public static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();
	public static Vector3 At(string name) => Find(name).transform.position;
	public static void Put(string name, float x, float y) => Find(name).transform.position = new Vector3(x, y, 0);
	/// <summary>
	/// Near passes when the vector is within 0.001 of the point, and shows the actual vector when
	/// it fails.
	/// </summary>
	public static void Near(float x, float y, float z, Vector3 actual) =>
		Assert.True(Vector3.Distance(new Vector3(x, y, z), actual) < 1e-3f, actual.ToString());
	public static bool Said(string line) => Scene.log.Contains(line);
}
