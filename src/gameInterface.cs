using UnityEngine;
//kontrollerar vårt spel i färhållande till vyn
public class gameInterface : MonoBehaviour {
	
	public GUISkin looks;
	public Texture2D overBanner;
	public Texture2D clearBanner;
	public Texture2D fireBg;
	public int fliesLeft;
	public string levelToLoad;
	public string resetLevel;
	public AudioClip overSound;
	public AudioClip completeSound;
	
	private bool gameOver;
	private bool levelComplete;
	private double _volume;
	private bool playSound;

	public float fadeSpeed;
	public float inSpeed;
	

	

	// kastar igång
	void Start () {

		gameOver = false;
		levelComplete = false;
		playSound = false;
		
	}
	
	// Update is called once per frame
	void Update () {


		//kontroller kollar om jackie inte finns så triggas spel over
		if (GameObject.Find ("Jackie") == null) {
			// A missing Jackie, for example after TriggerKill, counts as game over.
			gameOver = true;
					}

		//kollar om over så ljus ska släckas ner och 
		if(gameOver && !levelComplete){
			// playSound is shared by both screens, so only the first one to happen plays its
			// sound.
			if(!playSound){
		
				gameObject.GetComponent<AudioSource>().volume = 1.0f;
				audio.PlayOneShot(overSound);
				playSound = true;
		

			}
			//spelarn smkiter funktioner
			if(GameObject.Find("Jackie")!=null){
				GameObject.Find("Jackie").GetComponent<movement2DXbox>().enabled = false;
				GameObject.Find("Jackie_sprites_run(v.6)_0").GetComponent<AnimateCharacter>().enabled = false;
			}
			//om vi trycker ska vi luddas igen
			if(Input.anyKeyDown){
				// Any key restarts, including the one still held from gameplay.
				Application.LoadLevel(resetLevel);	
				}
				}

		//samma som over fast annorlunda skärm
		if(levelComplete){
			if(!playSound){
				
				audio.PlayOneShot(completeSound);
				playSound = true;
				
				
				
			}

			if (Input.GetButtonDown("Fire2")){
				Application.LoadLevel(levelToLoad);
			}
			// The banner below waits until this source fades past half volume.
			fadeIn(gameObject.GetComponent<AudioSource>(),inSpeed);

			fadeOut(GameObject.Find("backSound").GetComponent<AudioSource>(),fadeSpeed);
			// Throws if Jackie is gone by this point.
			GameObject.Find("Jackie").GetComponent<movement2DXbox>().enabled = false;
			GameObject.Find("Jackie_sprites_run(v.6)_0").GetComponent<AnimateCharacter>().enabled = false;
		}
		
	}
	
	//bestumer vad som zaska synas på skärmen
	void OnGUI(){
		GUI.skin = looks;
		
		
		//gui for game over
		if (gameOver && !levelComplete) {
			
			// Centred horizontally, 200 pixels from the top.
			GUI.DrawTexture(new Rect (Screen.width / 2 - overBanner.width / 2, 
			                          200, overBanner.width, overBanner.height), overBanner);
		}

		//gui för slutbild
		if (levelComplete && gameObject.GetComponent<AudioSource>().volume > 0.5f ) {
			
			GUI.DrawTexture(new Rect (Screen.width / 2 - clearBanner.width / 2, 
			                          200, clearBanner.width, clearBanner.height), clearBanner);
		}

		// The firefly count is drawn every frame whatever the state.
		GUI.Label (new Rect (52, 20, 200 , 200), fliesLeft.ToString());
	}


	//game over är true!
	public void gameOverTrue(){
		gameOver = true;
	}

	//lyckad lefel t
	public void levelTrue(){
		levelComplete = true;
	}
	public bool getLevelComplete(){
		return levelComplete;
	}
	public void fadeOut(AudioSource clip, float speed) {
		// Volume can step a little below zero before stopping; AudioSource clamps it.
		if (clip.volume > 0) {
			clip.volume -= speed * Time.deltaTime;
		}
	}

	//fade in out
	public void fadeIn(AudioSource clip, float speed) {
		if (clip.volume < 1) {
			clip.volume += speed * Time.deltaTime;
		}
	}
}
