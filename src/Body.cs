using UnityEngine;

public class Body : MonoBehaviour {

	private float angle;
	// Use this for initialization
	void Start () {
		// Sets global gravity for every rigidbody in the scene, not only this object.
		Physics.gravity = new Vector3 (0,-300f,0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Replaces the rotation with a yaw of the given degrees around world up.
	/// </summary>
	public void snur(float rotaion){
		angle = rotaion;
		transform.rotation = Quaternion.AngleAxis(angle,Vector3.up);
	}
}
