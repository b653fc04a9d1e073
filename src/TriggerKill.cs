using UnityEngine;

/// <summary>
/// Destroys whatever enters, including the player.
/// </summary>
public class TriggerKill : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){

		Destroy (other.gameObject);


	}
}
