using UnityEngine;

public class loadSceneTrigger : MonoBehaviour {



	public string scene;
	bool inside;


	/// <summary>
	/// Runs each physics step while inside; Update then loads the scene on a press made while in the area.
	/// </summary>
	void OnTriggerStay(Collider other){
		inside = true;
	}

	void OnTriggerExit(Collider other){
		inside = false;
	}

	void Update(){


				if (inside && Input.GetButtonDown ("Fire2")) {
						Application.LoadLevel (scene);
				}


	}




}
