using UnityEngine;

public class loadSceneTrigger : MonoBehaviour {



	public string scene;


	/// <summary>
	/// GetButtonDown inside OnTriggerStay can miss presses on frames with no physics step.
	/// </summary>
	void OnTriggerStay(Collider other){


				if (Input.GetButtonDown ("Fire2")) {
						Application.LoadLevel (scene);
				}


	}




}
