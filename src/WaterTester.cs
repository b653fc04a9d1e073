/*
 * On each left click, this either spawns objectToInstantiate at the cursor with a random spin and
 * size, or, when none is set, sends a splash of force and size into water at that point.
 */
using UnityEngine;

public class WaterTester : MonoBehaviour
{
    public Water2D water;
    public float force;
    public int size;
    public GameObject objectToInstantiate;
	
	void Awake()
	{

	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			Vector3 mousePosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, water.transform.position.z-transform.position.z));
			
			if(objectToInstantiate != null)
			{
				// create the object
				GameObject o = Instantiate(objectToInstantiate, mousePosition + Vector3.forward*10.0f, Quaternion.identity) as GameObject;
				o.transform.eulerAngles = new Vector3(0, -180, Random.Range(0, 360));
				o.transform.localScale = Vector3.one * Random.Range(0.5f, 1.3f);
				// Mass follows scale: scale 0.5 gives 0.1, scale 1.3 gives 1, and scale 0.9 gives
				// 0.55.
				o.rigidbody.mass = Mathf.Lerp(0.1f, 1, Mathf.InverseLerp(0.5f, 1.3f, o.transform.localScale.x));
			}
			else
			{
				water.ObjectEnteredWater(mousePosition, force, size, true);
			}
		}
	}
}
