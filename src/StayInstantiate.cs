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
            Instantiate(addObject, this.transform.position + customPosition, addObject.transform.rotation);
            active = true;
        }
    }
}
