// Stand-in for the Water2D library, written from WaterTester's use of it: a row of surface points
// across the object's width; ObjectEnteredWater pushes the points near it, and each frame the waves
// spread to the neighbours and settle.
using UnityEngine;

public class Water2D : MonoBehaviour
{
	public float width = 10;
	public int points = 21;
	public float spring = 0.02f, damping = 0.04f, spread = 0.05f;
	public float[] heights, speeds;

	void Start()
	{
		heights = new float[points];
		speeds = new float[points];
	}

	float X(int i) => transform.position.x - width / 2 + i * width / (points - 1);

	public void ObjectEnteredWater(Vector3 position, float force, int size, bool splash)
	{
		for (int i = 0; i < points; i++)
			if (Mathf.Abs(X(i) - position.x) <= size) speeds[i] -= force;
	}

	void Update()
	{
		var pull = new float[points];
		for (int i = 1; i < points; i++)
		{
			float difference = spread * (heights[i] - heights[i - 1]);
			pull[i - 1] += difference;
			pull[i] -= difference;
		}
		for (int i = 0; i < points; i++)
		{
			speeds[i] += pull[i] - spring * heights[i] - damping * speeds[i];
			heights[i] += speeds[i];
		}
	}
}
