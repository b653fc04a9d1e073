using UnityEngine;

/// <summary>
/// Spawns skapa once, at this trigger's position plus customPosition.
/// </summary>
public class TriggerInstantiate : MonoBehaviour {
	//varibler

	public GameObject skapa;
	/// <summary>
	/// When fly is true any collider triggers the spawn; when false only Jackie does.
	/// </summary>
	public bool fly = true;
	public Vector3 customPosition;
	private bool activ;
	public AudioClip activate;
	private string namn;


	// Use this for initialization
	void Start () {
	activ = false;
		// This name lacks the parentheses Unity adds to clones.
		namn = skapa.name + "Clone";
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
				
		if (fly && !activ) {
			//send sound
						audio.PlayOneShot (activate);
						//send position
						Instantiate (skapa, transform.position + customPosition, skapa.transform.rotation);
						// activ makes the spawn one-shot for the lifetime of this component.
						activ = true;
				}
		if (!fly && !activ && other.gameObject.name == "Jackie") {
				//send sound
				audio.PlayOneShot (activate);
				//send position
			
				Instantiate (skapa, transform.position + customPosition, skapa.transform.rotation);
				activ = true;
		}
	}
}
