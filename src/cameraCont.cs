/*
 * Picks each frame what the orthographic camera follows: the midpoint to a "SolFölj(Clone)" object
 * if one exists, the midpoint between spelare1 and "fly(Clone)" while Jackie's movement2DXbox
 * reports active, the fly's last position for 0.8 seconds after, and otherwise spelare1 alone.
 * Zoom widens with the distance between tracked points and shrinks back toward startSize in
 * zoomBack steps.
 */
using UnityEngine;

public class cameraCont : MonoBehaviour {

	public float followSpeed = 0.5f;
	
	public float startZ = 20;

	public float zoomBack = 0.5f;

	public float maxZoom=40;

	public GameObject spelare1;
	
	public float zoom;
	private GameObject spelare2;
	bool spona = true;
	
	public float startY;
	
	public float startX;
	private Vector3 startPos = Vector3.zero;

	public float caracterZoom;
	private float startSize;
	private float distance;
	private Vector3 followThis;
	private Vector3 center;
	private Vector3 destroyed;
	private float timer;

	void Start () {
		startPos = transform.position;
			startSize = camera.orthographicSize;
		
	}
	
	
	void Update () {

		//följ solen om den finns
		if (GameObject.Find ("SolFölj(Clone)")) {

						GameObject sol = GameObject.Find ("SolFölj(Clone)");
						Vector3 npos = Vector3.Lerp (spelare1.transform.position, sol.transform.position, 0.5f);
						distance = Vector3.Distance (spelare1.transform.position, sol.transform.position);
						followThis = new Vector3 (npos.x + startX, npos.y + startY, startPos.z);

						// Beyond 70 units from the sun object the camera holds both its position
						// and zoom.
						if(distance<70){
			transform.position = Vector3.Lerp (transform.position, followThis, Time.deltaTime * followSpeed);
						}
						if(distance<70){
			camera.orthographicSize = Mathf.Lerp (camera.orthographicSize, startSize + (distance * zoomBack), 0.5f);
						}


		}else if (	GameObject.Find("Jackie").GetComponent<movement2DXbox>().getActive()) {
			//om flugan är aktiv
			spelare2 = GameObject.Find("fly(Clone)");		
			//bestäm center på kameran, safeguard så kamera inte är för lång borta från spelare1
			if(distance<maxZoom){center = Vector3.Lerp (spelare1.transform.position, spelare2.transform.position, 0.5f);}
			else if(0.5f-(distance-maxZoom)/150> 0.2){center = Vector3.Lerp (spelare1.transform.position, spelare2.transform.position,0.5f-(distance-maxZoom)/150);}
			else{Destroy(spelare2);spelare1.GetComponent<movement2DXbox>().setActive();}

				
			//gör disgtans till flugan
			distance = Vector3.Distance (spelare1.transform.position, spelare2.transform.position);
			followThis = new Vector3 (center.x + startX, center.y + startY, startPos.z);
				
			transform.position = Vector3.Lerp (transform.position, followThis, Time.deltaTime * followSpeed);
			// spona starts true, so size first climbs by zoomBack per frame past
			// startSize+distance; after that it is set to startSize+distance*zoomBack, so
			// startSize 10, distance 20, zoomBack 0.5 climbs past 30 and then settles at 20.
			if (camera.orthographicSize < startSize + distance && spona){
				camera.orthographicSize+=zoomBack;
			}else if(distance<maxZoom) {
				//zooma
				spona = false;
				camera.orthographicSize = startSize + (distance * zoomBack);
			}
			// Each frame with the fly active re-arms the 0.8-second hold and records the fly's
			// position for the next branch.
			timer = 0.8f;
			destroyed = spelare2.transform.position;
		}else if(timer > 0){ timer -= Time.deltaTime;
			// Past maxZoom the weight 0.5-(distance-maxZoom)/150 pulls the center toward spelare1;
			// maxZoom 40 and distance 70 give 0.3.
			if(distance<maxZoom){center = Vector3.Lerp (spelare1.transform.position, destroyed, 0.5f);}
			else if(0.5f-(distance-maxZoom)/150> 0.2){center = Vector3.Lerp (spelare1.transform.position, destroyed,0.5f-(distance-maxZoom)/150);}

			distance = Vector3.Distance (spelare1.transform.position, destroyed);
			followThis = new Vector3 (center.x + startX, center.y + startY, startPos.z);
			transform.position = Vector3.Lerp (transform.position, followThis, Time.deltaTime*followSpeed);
			if(distance<maxZoom)camera.orthographicSize=Mathf.Lerp(camera.orthographicSize,startSize + (distance*zoomBack), 0.3f);


		}
		else {

			if (camera.orthographicSize > startSize) {
						camera.orthographicSize -= zoomBack;
				}

			followThis = new Vector3 (spelare1.transform.position.x + startX, spelare1.transform.position.y + startY, startPos.z);
			transform.position = Vector3.Lerp (transform.position, followThis, Time.deltaTime * followSpeed);
				}
	}

}
