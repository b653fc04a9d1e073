using UnityEngine;

public class test : MonoBehaviour {
	public GameObject go;
		// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Raw axis gives -1, 0 or 1, so each frame moves a fixed 0.4 units.
		if (Input.GetAxisRaw("Horizontal") != 0) {
			transform.Translate (new Vector3(Input.GetAxisRaw("Horizontal")*0.4f, 0, 0));
		}
		if (Input.GetKeyDown(KeyCode.Space)) {
			this.shoot();
		}
		// Moves the referenced object every frame; shoot copies it at this position, and the
		// copies do not move with it.
		go.transform.Translate (new Vector3(0.1f, 0, 0));
	}

	void shoot(){
		Instantiate(go, transform.position, Quaternion.identity);
	}
}
