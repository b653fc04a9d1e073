using UnityEngine;

/// <summary>
/// Moves the object 0.1 units along its local x each frame.
/// </summary>
public class bulletMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Frame-based step: speed varies with frame rate; Translate uses local axes.
        transform.Translate(new Vector3(0.1f, 0.0f, 0.0f));
	}
}
