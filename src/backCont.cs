/*
 * Moves this background a relatio fraction of the way from its start toward the camera each frame,
 * offset by startX and startY, and grows its scale by the camera's orthographic size times
 * zoomBack.
 */
using UnityEngine;

public class backCont : MonoBehaviour {


	public float zoomBack = 0.5f;

	public GameObject spelare1;
	
	public float relatio = 0.9f;
	
	
	public float startY;
	
	public float startX;
	private Vector3 startPos = Vector3.zero;
	public GameObject cameran;
	private Vector3 startSize;
	
	
	// Use this for initialization
	void Start () {
			startPos = transform.position;
		startSize = transform.localScale;
		
		

		
	}
	
	
	void Update () {
		// relatio 1 locks the background to the camera and 0 leaves it fixed; the default 0.9 lets
		// it lag behind slightly.
		transform.position = new Vector3 (startPos.x - (startPos.x - cameran.transform.position.x) * relatio +startX , 
		                                 startPos.y - (startPos.y - cameran.transform.position.y) * relatio +startY, transform.position.z);
		
		
		if(spelare1.GetComponent<movement2DXbox>().getActive()){
			transform.localScale = new Vector3(startSize.x+cameran.camera.orthographicSize*zoomBack ,startSize.y+cameran.camera.orthographicSize*zoomBack ,startSize.z);
		}else{
			transform.localScale = new Vector3(startSize.x+cameran.camera.orthographicSize*zoomBack ,startSize.y+cameran.camera.orthographicSize*zoomBack ,startSize.z);
		}
	}	
}
