using UnityEngine;

public class creditsGoBack : MonoBehaviour {

	public string scene;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.anyKeyDown)
		{
			// Any key or mouse button press loads the target scene.
			Application.LoadLevel(scene);
		}
	}
}
