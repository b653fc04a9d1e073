/*
 * Draws floatingArea as a wire box around the object while it is selected.
 */
using UnityEngine;

public class FloatingObject : MonoBehaviour {
	public Vector3 floatingArea;
	
	void OnDrawGizmosSelected() {
		Gizmos.DrawWireCube(transform.position, floatingArea);
	}
}
