using UnityEngine;

public class triggerExit : MonoBehaviour {
	bool inside;
	/// <summary>
	/// Runs each physics step while inside; Update then quits on a press made while in the area.
	/// </summary>
	void OnTriggerStay(Collider other) {
		inside = true;
	}

	void OnTriggerExit(Collider other) {
		inside = false;
	}

	void Update() {
		if (inside && Input.GetButtonDown("Fire2")) {
			Application.Quit();
		}
	}
}
