/*
 * Drives a CharacterController from the horizontal axis and the Jump button, with gravity and a
 * jump cooldown counted in frames. It also tracks health, which reloads the current scene once it
 * reaches zero or below. Powerups add health, jump strength, scale and points.
 */
using UnityEngine;

public class pleyer : MonoBehaviour {
	public float maxHealth;
	float health;
	public float speed;
	public float gravety;
	public float jump;
	int conter;
	int points;

	float time;
	public float jumpP;

	bool up;

	Vector3 dir;

	CharacterController cc;

	// Use this for initialization
	void Start () {
		time = 0;
		conter = 0;
		points = 0;
		health = maxHealth;
		cc = GetComponent<CharacterController>();
	}
	
	// Update is called once per frame
	void Update () {
		if (cc.isGrounded){
			dir = new Vector3(Input.GetAxis("Horizontal"), 0, 0);
			dir = dir*speed;
			up = false;
			// A jump needs time back at 0. It adds jumpP, which is counted down by one on each
			// grounded frame, this one included.
			if (Input.GetButton("Jump") && time == 0) {
				dir.y = jump;
				time = time + jumpP;
				up = true;
			}
			if (time > 0){
				time = time - 1;
			}
		}else{
			// One extra jump is allowed in the air, on a new press after a grounded jump set up.
			if (Input.GetButtonDown("Jump") && up) {
				dir.y = jump;
				up = false;
			}
			dir.x = Input.GetAxis("Horizontal");
			dir.x = dir.x*speed;
		}
		dir.y = dir.y - gravety*Time.deltaTime;
		cc.Move(dir*Time.deltaTime);
	}

	public void takeDamege (float damege){
		health = health - damege;
		if (health <= 0){
			kill();
		}
	}
	public void kill(){
		Application.LoadLevel(Application.loadedLevel);
	}

	public void powerup(float _health, float _jump, float _scale, int _points){
		conter = conter+1;
		// Healing goes through takeDamege with a negated amount, so a negative _health can trigger
		// kill.
		takeDamege(-_health);
		jump = jump + _jump;
		transform.localScale = new Vector3(transform.localScale.x*_scale, transform.localScale.y*_scale, 1);
		points = points + _points;
	}

	void OnGUI() {
		GUI.Label(new Rect(10,10, 100, 100), health + "/" + maxHealth);
	
	}
}
