/*
 * When the object named Jackie enters, iTween scales infoBox up to toSize with an elastic ease
 * over one second, and on exit shrinks it to zero over 0.65 seconds.
 */
using UnityEngine;
using System.Collections;

public class infoTrigger : MonoBehaviour {
	public GameObject infoBox;
	public float toSize;
	Hashtable htEnter=new Hashtable();
	Hashtable htExit=new Hashtable();

	// Use this for initialization
	void Start () {
	
		htEnter.Add("time",1);
		htEnter.Add("easetype",iTween.EaseType.easeOutElastic);
		// toSize is read once here, so later changes to it do not affect the entry scale.
		htEnter.Add("scale",new Vector3(toSize,toSize,toSize));

		htExit.Add("time",0.65);
		htExit.Add("easetype",iTween.EaseType.easeInElastic);
		htExit.Add("scale",new Vector3(0,0,0));


	}
	void OnTriggerEnter(Collider other){
		if(other.gameObject.name == "Jackie"){
			showInfo();
		}
	}
	void OnTriggerExit(Collider other){
		if(other.gameObject.name == "Jackie"){
			hideInfo();
		}
	}
	public void showInfo(){

		iTween.ScaleTo(infoBox,htEnter);

	}
	public void hideInfo(){
		
		iTween.ScaleTo(infoBox,htExit);
		
	}
}
