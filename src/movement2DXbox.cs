/*
 * Moves a character controller sideways and vertically. Rightward and leftward speeds grow
 * multiplicatively under input and are braked on the ground, a timed jump sets vertical speed, and
 * Move applies both each frame. Fire3 fires a fly, and touching a platform parents the character
 * to it.
 */
using UnityEngine;

public class movement2DXbox : MonoBehaviour {

	/// <summary>
	/// Rightward and leftward speeds are kept separately, and movement uses their difference.
	/// </summary>
	private float hFart;
	private float vFart;

	public GameObject fluga;

	public float maxHastighet;
	public float broms;
	public float luftBroms;
	public float acceleration;
	public float luftAcceleration;
	public float neråtFart;
	public float neråtAcceleration;
	public float minHoppHöjd;
	public float uppDiAcceleration;

	public AudioClip shootSound, jumpSound, gather;

	private float uppTid;
	private float upp;
	private float gPosition;
	private float yPosition;

	private float g;
	private float face;
	private bool isActive;
	private bool jumpActive;

	private CharacterController cc;

	// Use this for initialization
	void Start () {
		cc = GetComponent<CharacterController>();
		gPosition = transform.position.y;
		isActive = false;
		face = 1;
		jumpActive = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Gå till höger
		if(Input.GetAxis("Horizontal") > 0.1) {
			// Speed is raised to 1 first so that multiplying can grow it from zero. With
			// acceleration 1.2 it goes 1, 1.2, 1.44 until it passes maxHastighet.
			if(hFart < 1){
				hFart = 1;
			}
			face = 1;
			transform.rotation = Quaternion.AngleAxis(0,Vector3.up);
			if(hFart <= maxHastighet && cc.isGrounded) {
				hFart *= acceleration;
			} else if (hFart <= maxHastighet) {
				hFart *= luftAcceleration;
			}
		} else if (hFart > 1 && cc.isGrounded) {
			// Without input, braking happens only on the ground, so in the air a speed above 1 is
			// kept. Any speed at or below 1 drops to zero.
			hFart *= broms;
		} else if(hFart <= 1) {
			hFart = 0;
		}
		
		// Gå till vänster
		if(Input.GetAxis("Horizontal") < -0.1) {
			if(vFart < 1){
				vFart = 1;
			}
			face = -1;
			transform.rotation = Quaternion.AngleAxis(180,Vector3.up);
			if(vFart <= maxHastighet && cc.isGrounded) {
				vFart *= acceleration;
			} else if (vFart <= maxHastighet) {
				vFart *= luftAcceleration;
			}
		} else if (vFart > 1 && cc.isGrounded) {
			vFart *= broms;
		} else if(vFart <= 1) {
			vFart = 0;
		}
		
		// Hoppa
		if(cc.isGrounded && Input.GetButtonDown("Fire1")) {
			// uppTid is the jump window in seconds. Holding Fire1 keeps lift until it runs out,
			// and after release lift continues only while more than 0.15 remains.
			uppTid = 0.4f;
			g = minHoppHöjd;
			audio.PlayOneShot(jumpSound);
		} else if (Input.GetButton("Fire1") && uppTid > 0) {
			// Öka höjden
			g = minHoppHöjd;
			uppTid -= Time.deltaTime;
			g *= uppDiAcceleration;
		} else if (uppTid > 0.15) {
			g = minHoppHöjd;
			uppTid -= Time.deltaTime;
			g *= uppDiAcceleration;
		} else if (uppTid <= 0.15 && uppTid > 0) {
			uppTid = 0;
		} else if (gPosition == transform.position.y || Mathf.Abs(cc.velocity.y) < 3) {
			// Fall speed resets when height is unchanged or vertical velocity is small. Otherwise,
			// while descending, g is multiplied by neråtAcceleration each frame.
			g = -neråtFart;
			uppTid = 0;
		} else if (gPosition < transform.position.y) {
			g = -neråtFart;
			
		} else if (gPosition > transform.position.y) {
			g *= neråtAcceleration;
		}

		gPosition = transform.position.y;
		cc.Move(new Vector3((hFart - vFart)*Time.deltaTime  ,Time.deltaTime * g ,0));

		// A fly is fired only when fins() is false, no shot is active and flies remain. setActive
		// clears the flag.
		if(Input.GetButtonDown("Fire3") && !fluga.GetComponent<firefly>().fins() && !isActive && GameObject.Find ("Interface").GetComponent<gameInterface>().fliesLeft>0)
		{
			audio.PlayOneShot(shootSound);
			Instantiate(fluga, transform.position+new Vector3(face,0,0), Quaternion.AngleAxis(270,Vector3.forward));
			GameObject.Find ("Interface").GetComponent<gameInterface>().fliesLeft--;
			isActive = true;
		}
	}

	void OnCollisionEnter(Collision other) {
		if(other.gameObject.name == "fly(Clone)") {
			audio.PlayOneShot(gather);
		}
	}

	public void setActive() {
		isActive = false;
	}

	public bool getActive() {
		return isActive;
	}
	
	void OnTriggerEnter (Collider t) {
		Debug.Log("On trigger enter in " + gameObject.name);
		if(t.gameObject.tag == "Platform"){
			// Parenting makes the character follow the platform's transform until it exits the
			// trigger.
			gameObject.transform.parent = t.gameObject.transform;
			Debug.Log("Parented");
		}
	}
	
	void OnTriggerExit (Collider t) {
		Debug.Log("On trigger exit in " + gameObject.name);
		if(t.gameObject.tag == "Platform"){
			gameObject.transform.parent = null;
			Debug.Log("Unparented");
		}
	}
}
