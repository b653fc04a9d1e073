using UnityEngine;

public class triggerExit : MonoBehaviour {
	/// <summary>
	/// Runs each physics step while inside, so quitting needs a press made while in the area.
	/// </summary>
	void OnTriggerStay(Collider other) {
	
		if (Input.GetButtonDown("Fire2")) {
			Application.Quit();
		}
	}
}
