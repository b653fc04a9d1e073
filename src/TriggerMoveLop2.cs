/*
 * Once anything stays in the trigger, swings linkedObject around its start along cosine curves
 * with amplitude distensX horizontally and distensY vertically, and keeps swinging after the
 * trigger is left.
 */
using UnityEngine;

public class TriggerMoveLop2 : MonoBehaviour {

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
			
			// Each pass moves 1% toward the target on one axis while holding the other axis at its
			// current offset from startPos.
			linkedObject.transform.position=Vector3.Lerp(linkedObject.transform.position,startPos+Vector3.right*Mathf.Cos(Time.time*speed)*distensX+Vector3.up*(linkedObject.transform.position.y-startPos.y),0.01f);
			linkedObject.transform.position=Vector3.Lerp(linkedObject.transform.position,startPos+Vector3.up*Mathf.Cos(Time.time*speed)*distensY+Vector3.right*(linkedObject.transform.position.x-startPos.x),0.01f);
			
		}
		
	}
	void OnTriggerStay(Collider other) {
		triggerActive = true;
	}
	
	void OnTriggerExit(Collider other) {
		
		
	}
}
