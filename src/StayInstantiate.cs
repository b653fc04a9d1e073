using UnityEngine;

public class StayInstantiate : MonoBehaviour {

    public GameObject addObject;
    public Vector3 customPosition;
    bool active;
	// Use this for initialization
	void Start () {
        active = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
       
        // Only the first trigger entry spawns; later entries do nothing. The spawn position is
        // offset by customPosition.
        if (active == false)
        {
            Instantiate(addObject, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z) + customPosition, addObject.transform.rotation);
            active = true;
        }
    }
}
