/*
 * Pressing B spends a punch that destroys every object tagged "Target" within playerRange in front
 * of the player, and spent punches come back over time.
 */
using UnityEngine;

public class Attack : MonoBehaviour {

	public GameObject player;
	GameObject[] targets;
	public float playerRange;
	private int hasPunch;
	private int currPunch;
	private float regTime;
	// Use this for initialization
	void Start () {
	hasPunch = 1;
	currPunch = 1;
	regTime = 3.0f;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey (KeyCode.B) && currPunch > 0) {
				attackTarget ();
			currPunch -=1;
				}
		Regenerate ();
	}

	void attackTarget(){

		targets = GameObject.FindGameObjectsWithTag ("Target");
		foreach (GameObject g in targets) {
			float dist = Vector3.Distance (g.transform.position, player.transform.position);
			Vector3 dir = ( g.transform.position - player.transform.position ).normalized;
			// A positive dot product means the target lies in the half-space ahead of the player's
			// forward vector.
			float direction = Vector3.Dot (dir, player.transform.forward);
				
			if (dist < playerRange && direction > 0) {
					Destroy (g);
				}

		}

	}


	void Regenerate(){

				// The timer only runs while punches are missing, so the first refill takes 3
				// seconds and later ones take 1.5.
				if (currPunch < hasPunch) {
						regTime -= Time.deltaTime;
				}
				if (regTime <= 0.0f) {
						currPunch += 1;
						regTime = 1.5f;
				} 
	}
	public int getPunch(){
		return currPunch;
	}

}
