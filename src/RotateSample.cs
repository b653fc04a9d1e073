using UnityEngine;

/// <summary>
/// Starts a looping ping-pong rotation; nothing here stops it, so it runs until the object goes
/// away.
/// </summary>
public class RotateSample : MonoBehaviour {
	void Start () {
        // Rotate the player along the x-axis .25 units to each side back and forth over and over after waiting a bit.
        iTween.RotateBy(gameObject, iTween.Hash("x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
    }
}
