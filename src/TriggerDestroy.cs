using UnityEngine;

/// <summary>
/// Destroys the linked object on any entering collider; later entries find it already gone.
/// </summary>
public class TriggerDestroy : MonoBehaviour {

	public GameObject gårSönder;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){

		Destroy (gårSönder);

	}

}
