/*
 * Lifts the object with a speed multiplied by acce every frame and widens its Light range by acce
 * each frame.
 */
using UnityEngine;

public class SolFölja : MonoBehaviour {

	public float acce;
	public Color ljusi;
	Color startFärg;
	private float t;
	private float a = 1.6f;
	// Use this for initialization
	void Start () {
		startFärg = RenderSettings.ambientLight;
		t = 0;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.up * Time.deltaTime*a);
		a *= acce;
		gameObject.GetComponent<Light> ().range += acce;
		if (transform.position.y > 30) {

			// Above height 30 the ambient light blends toward ljusi and reaches it at 50; y=40
			// gives t=0.5.
			t=(transform.position.y-30)*0.05f;
			RenderSettings.ambientLight=Color.Lerp(startFärg,ljusi,t);
		}

	}
}
