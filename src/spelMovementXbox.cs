/*
 * Moves this object with four glide speeds that build while a direction is held and decay when it
 * is released. It also turns Object1 about the vertical axis toward the held direction, five
 * degrees per frame. Start hands the initial angle to a Body component on Object1, so Object1 must
 * carry one.
 */
using UnityEngine;

public class spelMovementXbox : MonoBehaviour {
	
	public string Horizontal;
	public string Vertical;
	public float rotation;
	float gRotaion;
	public float glid = 0.5f;
	public float maxGlid = 20;
	public float minGlid = 0.2f;
	


	float rotaA;
	float rotaB;

	float rGlid;
	float lGlid;
	float fGlid;
	float bGlid;

	public GameObject Object1;

	// Use this for initialization
	void Start () {
		gRotaion = rotation;
		Object1.GetComponent<Body>().snur(gRotaion);
	}

	void Update(){
		rotaB = 0;
		rotaA = 0;
		if (Input.GetAxis (Horizontal) > 0.001) {
			rotaA = 90;
			// Each speed grows by glid per frame while at or below maxGlid, so it can pass maxGlid
			// by up to one glid. It falls by minGlid per frame toward 0 once released.
			if (rGlid <= maxGlid) {
					rGlid = rGlid + glid;
			}
		} else if (rGlid > 0) {
			rGlid = Mathf.Max(rGlid - minGlid, 0);
		}
		
		if (Input.GetAxis (Horizontal) < 0) {
			if (lGlid <= maxGlid) {
					lGlid = lGlid + glid;
			}
			rotaA = 270;
		} else if (lGlid > 0) {
			lGlid = Mathf.Max(lGlid - minGlid, 0);
		}
		if (Input.GetAxis (Vertical) < 0) {
			if (bGlid <= maxGlid) {
					bGlid = bGlid + glid;
			}
			rotaB = 180;
		} else if (bGlid > 0) {
			bGlid = Mathf.Max(bGlid - minGlid, 0);
		}
		if (Input.GetAxis (Vertical) > 0.001) {
			if (fGlid <= maxGlid) {
					fGlid = fGlid + glid;
			}
			rotaB = 360;
		} else if (fGlid > 0) {
			fGlid = Mathf.Max(fGlid - minGlid, 0);
		}


		transform.Translate (Vector3.left * lGlid * Time.deltaTime);
		transform.Translate (Vector3.right * rGlid * Time.deltaTime);
		transform.Translate (Vector3.forward * fGlid * Time.deltaTime);
		transform.Translate (Vector3.back * bGlid * Time.deltaTime);



		//beräkna rotation
		if (rotaA < rotaB && rotaA > 0) {
			if (rotaB == 360 && rotaA == 90){
				rotaB = 0;
			}
			rotation = ((rotaB - rotaA) / 2) + rotaA;
		} else if (rotaB < rotaA && rotaB > 0) {
			rotation = ((rotaA - rotaB) / 2) + rotaB;
		} else if (rotaB > 0) {
			rotation = rotaB;
		} else if (rotaA > 0) {
			rotation = rotaA;
		}
		if (rotation >= 360) {
			rotation = rotation - 360;
		}
		if (rotation <= 0) {
			rotation = rotation + 360;
		}
		if (gRotaion > 360) {
			gRotaion = gRotaion - 360;
		}
		if (gRotaion <= 0) {
			gRotaion = gRotaion + 360;
		}
		if (rotation != gRotaion) {
			// These shifts cross the 360/0 seam the short way. For example, target 315 with
			// current 45 becomes -45, so gRotaion steps down to 40.
			if (rotation <= 360 && rotation >= 270 && gRotaion <= 90) {
				rotation = rotation - 360;
			}
			if (rotation <= 90 && gRotaion >= 270 && gRotaion <= 360) {
				rotation = rotation + 360;
			}
			if (rotation <= gRotaion) {
				gRotaion = gRotaion - 5;
			}else if (rotation >= gRotaion){
				gRotaion = gRotaion + 5;
			}
			modelRota(gRotaion);
		}
		Debug.Log ("ny vinkel " + rotation);
	}
	void modelRota(float rota){
		Object1.transform.rotation = Quaternion.AngleAxis (rota, Vector3.up);
	}
}
