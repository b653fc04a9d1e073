using UnityEngine;

public class lantern : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Always returns the same fixed count, whatever the object's state.
	/// </summary>
	public int antalFlugår(){
		return 100;
	}
}
