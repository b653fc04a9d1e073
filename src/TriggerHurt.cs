using UnityEngine;

/// <summary>
/// Knocks entering objects back; for Jackie it also stops camera follow and plays a sound.
/// </summary>
public class TriggerHurt : MonoBehaviour {

	public AudioClip hurt;
	Vector3 startPos;
	/// <summary>
	/// When true the trigger is pinned to its start position every frame.
	/// </summary>
	public bool unmovebel = true;
	// Use this for initialization
	void Start () {
	
		startPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (unmovebel) {
			transform.position=startPos;
				}

	}
	void OnTriggerEnter(Collider other) {

		// The firefly clone is skipped so it is not knocked back.
		if (other.gameObject.name != "fly(Clone)") {

			// send object flying
			other.transform.position += new Vector3(0,2,-5);

			//turn off camera follow
			if (other.gameObject.name == "Jackie") {

			// Camera follow stays off once disabled here.
			GameObject.Find("Main Camera").GetComponent<cameraCont>().enabled = false;
			audio.PlayOneShot(hurt);

				}
		}
	}
}
