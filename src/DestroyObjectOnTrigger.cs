/*
 * Destroys any game object that enters this object's trigger collider.
 */
using UnityEngine;

public class DestroyObjectOnTrigger : MonoBehaviour {
	
	void OnTriggerEnter(Collider _collider)
	{
		Destroy(_collider.gameObject);
	}
}
