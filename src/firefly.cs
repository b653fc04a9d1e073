using UnityEngine;

/// <summary>
/// Steerable firefly: flies forward along its local up while the right stick sets the heading.
/// </summary>
public class firefly : MonoBehaviour {

	public GameObject explosion;
	public AudioClip regenerate;
	public float flugFart = 5;
	public float flugRotation = 4;
	private float rotaA;
	private float rotaB;
	private float rotation;
	private float gRotaion;
	public float flugBost;
	float mine;
	float distens;
	
	bool är;
	bool isAdded;
	Vector3 center;
	float katet;
	float vi;
	float fart;
	
	
	void Start () {
		// Initial heading is Jackie's yaw plus 90 degrees.
		mine = GameObject.Find("Jackie").transform.eulerAngles.y+90;
		modelRota (mine);
		är = true;
		fart = flugFart;
		isAdded = false;
	}
	
	void Update () {
		
		// fart keeps the base speed so releasing the trigger drops the boost.
		flugFart = fart;

		//flugbooster 
		if(Input.GetAxis("trigger") > 0.001){
						// Any trigger press above 0.001 switches to flugBost speed.
						flugFart=flugBost;
				}
		
		

		// rotera2 is used; rotera is not called in this file.
		rotation = rotera2 ();
		
		//gör så roteringen blir rätt
		
		if (rotation >= 180) {
			rotation -= 360; 
		}
		if(rotation<=-180){
			rotation+=360;
		}	
		if (gRotaion >= 180) {
			gRotaion -= 360; 
		}
		if(gRotaion<=-180){
			gRotaion+=360;
		}	
		if (rotation != gRotaion) {
			//roterar	
			
			if(Mathf.Sqrt(rotation*rotation)+Mathf.Sqrt(gRotaion*gRotaion)>180){
				if(rotation<0 && gRotaion>0){
					rotation+=360;
				}
				if(rotation>0 && gRotaion<0){
					rotation-=360;
				}
			}		
			if(rotation<=gRotaion){
				gRotaion-=flugRotation;
			}
			else if(rotation>=gRotaion){
				gRotaion+=flugRotation;
			}
			
			//snapp till rätt vinkel
			if(Mathf.Abs(rotation-gRotaion)<flugRotation){
				// Snapping within one step ends oscillation around the target.
				gRotaion=rotation;
			}
			modelRota (gRotaion);
		}
		// Applied every frame so the transform always matches gRotaion.
		modelRota (gRotaion);
		
		
		//acceleration
		transform.Translate (new Vector3(0, flugFart*Time.deltaTime, 0));

	}

	//roterar objektet
	
	void modelRota(float rota){
		
		transform.rotation = Quaternion.AngleAxis(rota,Vector3.back);
		
	}

	
	//rotering via högerspak mot högter (true spak) 
	float rotera () {
		är = true;
		
		//vektormatte för att koda vinkel
		center = Vector3.Lerp(new Vector3(Input.GetAxis("hx"),Input.GetAxis("hy")),new Vector3(0,1),0.5f);
		katet=Vector3.Distance(new Vector3(Input.GetAxis("hx"),Input.GetAxis("hy")),center);
		// Chord half-length through asin gives half the angle from up; doubled and turned to
		// degrees.
		vi=Mathf.Asin(katet)*Mathf.Rad2Deg*2.0f;
		if(Input.GetAxis("hx")<=0.0f){vi*=-1;}
		
		
		//kollar om magniud av spaken är stor nog
		if(Mathf.Sqrt(Input.GetAxis("hx")*Input.GetAxis("hx"))+Mathf.Sqrt(Input.GetAxis("hy")*Input.GetAxis("hy"))>=0.8){
			mine = vi;
			return vi;
		}
		return mine;
	}
	
	float rotera2 () {
		är = true;
		// Normalising by stick length lets any tilt, not only full, give the correct angle.
		distens = Vector3.Distance(new Vector3(Input.GetAxis("hx"),Input.GetAxis("hy")),Vector3.zero);
		center = Vector3.Lerp(new Vector3(Input.GetAxis("hx"),Input.GetAxis("hy")),new Vector3(0,distens),0.5f);
		katet=Vector3.Distance(new Vector3(Input.GetAxis("hx"),Input.GetAxis("hy")),center);
		// With the stick centred, distens is 0 and this divides zero by zero; the result is used
		// only past the magnitude check.
		vi=Mathf.Asin(katet/distens)*Mathf.Rad2Deg*2.0f;
		if(Input.GetAxis("hx")<=0.0f){vi*=-1;}
		
		//kollar om magniud av spaken är stor nog
		if(Mathf.Sqrt(Input.GetAxis("hx")*Input.GetAxis("hx"))+Mathf.Sqrt(Input.GetAxis("hy")*Input.GetAxis("hy"))>=0.5	){
			mine = vi;
			return vi;
		}
		return mine;
	}
	
	//för animations skull
	public bool fins(){
		
		return(är);
		
	}
	
	
	//bstäm krock med jackie 
	void OnCollisionEnter(Collision collision){
		
		
	// Jackie blir aktiv igen
			GameObject.Find ("Jackie").GetComponent<movement2DXbox>().setActive();

		//kollar om nä jackia då blir hon aktiver igen och spelare blir auktiv
		if (collision.gameObject.name == "Jackie") {
						// isAdded stops a second collision in the same frame from counting twice.
						if (!isAdded) {	
								//addera värdet på flugor
								GameObject.Find("Interface").GetComponent<gameInterface>().fliesLeft ++;
								isAdded = true;
								}
			
					} else {
				Instantiate(explosion,transform.position,Quaternion.identity);
						}
		//kolla om gur over ska sättas på
		if(GameObject.Find("Interface").GetComponent<gameInterface>().fliesLeft == 0){
			GameObject.Find("Interface").GetComponent<gameInterface>().gameOverTrue();
		}

		// The firefly is destroyed on any collision.
		Destroy (gameObject);
	}
}
