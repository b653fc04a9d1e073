/*
 * While something is inside the trigger, turns rotera about the back axis toward vinkel degrees by
 * fart per frame, and after exit back toward its starting z angle if roteraBack is set.
 */
using UnityEngine;

public class TriggerRotation : MonoBehaviour {

	public GameObject rotera;
	public float vinkel;
	public float fart;
	public bool roteraBack;
	bool activ;
	Vector3 startPos;
	private float rotation;
	private float gRotaion;
	// Use this for initialization
	void Start () {
		activ = false;
		startPos = rotera.transform.eulerAngles;
		Debug.Log("rota");   
	}

	
	// Update is called once per frame
	void Update () {
		if(activ){rotation=vinkel;}else if(roteraBack){rotation=startPos.z;}
		//gör så roteringen blir rätt
		if(rotation>=180){rotation-=360;}
		if(rotation<=-180){rotation+=360;}
		if(gRotaion>=180){gRotaion-=360;}
		if(gRotaion<=-180){gRotaion+=360;}
		if(rotation!=gRotaion){
			//roterar
			if(Mathf.Sqrt(rotation*rotation)+Mathf.Sqrt(gRotaion*gRotaion)>180){
				if(rotation<0 && gRotaion>0){rotation+=360;}
				if(rotation>0 && gRotaion<0){rotation-=360;}

			}
			if(rotation<=gRotaion){
				gRotaion-=fart;

			}
			else if(rotation>=gRotaion){
				gRotaion+=fart;

			}

			//snapp till rätt vinkel
			if(Mathf.Abs(rotation-gRotaion)<fart){ 
				gRotaion=rotation;

			}
			modelRota(gRotaion);
		}
		modelRota(gRotaion);

	}
	void OnTriggerEnter(Collider other) {
		activ = true;	
	}


	void OnTriggerExit(Collider other) {

		activ = false;
				
	}
	//roterar objektet
	void modelRota(float rota){
		
		rotera.transform.rotation = Quaternion.AngleAxis(rota,Vector3.back);
		
	}

}
