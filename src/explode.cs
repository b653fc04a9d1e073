using UnityEngine;

/// <summary>
/// Plays the death sound once, then removes itself after 2 seconds.
/// </summary>
public class explode : MonoBehaviour {
	//fadear orm flugan exlpoderar osv

	float timer;
	public AudioClip death; 
	private bool soundActive;
	
	//start
	void Start () {
		soundActive = false;
		timer = 2.0f;
	}
	
	//abstoppning sekvens
	void Update () {
		// Sound is played on the first Update rather than in Start.
		if (!soundActive) {
						audio.PlayOneShot(death);
						soundActive = true;
				}
		timer -= Time.deltaTime;
		if(timer<0){ 
			Destroy(gameObject);
		}
	}
}
