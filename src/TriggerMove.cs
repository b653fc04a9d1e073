/*
 * Eases linkedObject toward startPos+target while anything stays in the trigger, and back to
 * startPos after it leaves unless lockMove holds it at the target.
 */
using UnityEngine;

public class TriggerMove : MonoBehaviour {



	public GameObject linkedObject;
	public float speed;
	private Vector3 startPos; 
	private bool triggerActive;
	public Vector3 target;
	public bool lockMove;
	public AudioClip activeSound;
	// Use this for initialization
	void Start () {

		startPos = linkedObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (triggerActive) {
			// Lerping by deltaTime*speed covers a fraction of the remaining gap each frame, so the
			// object slows as it nears its goal.
			linkedObject.transform.position = Vector3.Lerp(linkedObject.transform.position,startPos+target,Time.deltaTime*speed);

			}
		else {
			linkedObject.transform.position = Vector3.Lerp(linkedObject.transform.position,startPos,Time.deltaTime*speed);


		}
	}
	void OnTriggerEnter(Collider other) {

		//send sound
		audio.PlayOneShot (activeSound);

	}

	void OnTriggerStay(Collider other) {
		triggerActive = true;
			
	}

	void OnTriggerExit(Collider other) {
		if (!lockMove) {
						triggerActive = false;
				}

	}
}
