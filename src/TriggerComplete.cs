using UnityEngine;

/// <summary>
/// Level completes only when the entering collider's CharacterController is grounded.
/// </summary>
public class TriggerComplete : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		// Any entering object without a CharacterController is passed over.
		if (other.gameObject.GetComponent<CharacterController>() != null && other.gameObject.GetComponent<CharacterController>().isGrounded){
			GameObject.Find("Interface").GetComponent<gameInterface>().levelTrue();
		}

	}
}
