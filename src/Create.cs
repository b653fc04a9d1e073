/*
 * Pressing sp1A spawns an iceBlock 5 units above and distance units behind the player while
 * iceAmount lasts, refilling one block every 10 seconds up to maxAmount.
 */
using UnityEngine;

public class Create : MonoBehaviour {

	public GameObject player;
	private bool isPressed;
	public GameObject iceBlock;
	public int iceAmount;
	public int maxAmount;
	private float regTime;
	public float distance;

	void Start () {
	isPressed = false;
		regTime = 10.0f;
	}
	void Update () {
	
		if (Input.GetButtonDown ("sp1A")) {		
				
						if (!isPressed && iceAmount > 0) {
								Instantiate (iceBlock, new Vector3 (player.transform.position.x, player.transform.position.y + 5, player.transform.position.z) - player.transform.forward * distance, player.transform.rotation);
								isPressed = true;
								iceAmount -= 1;
						}

		} else {
				// isPressed resets on any frame without a fresh press, so each press spawns at
				// most one block.
				isPressed = false;

				}
		Regenerate ();
	}

	void Regenerate(){
		if (iceAmount < maxAmount) {
						regTime -= Time.deltaTime;
				}
		if (regTime <= 0.0f) {
						iceAmount += 1;
						regTime = 10.0f;
				} 		
	}
}
