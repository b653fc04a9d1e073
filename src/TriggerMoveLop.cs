using UnityEngine;

/// <summary>
/// Once touched, swings the linked object on a sine path around its start point and never stops.
/// </summary>
public class TriggerMoveLop : MonoBehaviour {

	public GameObject linkedObject;
	public float speed;
	private Vector3 startPos; 
	private bool triggerActive;
	public float distensX;
	public float distensY;
	Vector3 bo;

	bool moveB;
	// Use this for initialization
	void Start () {
		triggerActive = false;
		startPos = linkedObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {

		if (triggerActive) {

			// Both lerps use 0.01 per frame, so the object trails the path and its speed depends
			// on frame rate.
			linkedObject.transform.position=Vector3.Lerp(linkedObject.transform.position,startPos+Vector3.right*Mathf.Sin(Time.time*speed)*distensX+Vector3.up*(linkedObject.transform.position.y-startPos.y),0.01f);
			// Each lerp keeps the other axis where it is.
			linkedObject.transform.position=Vector3.Lerp(linkedObject.transform.position,startPos+Vector3.up*Mathf.Sin(Time.time*speed)*distensY+Vector3.right*(linkedObject.transform.position.x-startPos.x),0.01f);

				}

	}
	/// <summary>
	/// Nothing resets triggerActive, so motion continues after the collider leaves.
	/// </summary>
	void OnTriggerStay(Collider other) {
		triggerActive = true;
	}
	
	void OnTriggerExit(Collider other) {

		
	}
}
