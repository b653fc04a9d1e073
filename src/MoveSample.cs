using UnityEngine;

/// <summary>
/// Starts a looping ping-pong move on its own object; the tween runs without further calls.
/// </summary>
public class MoveSample : MonoBehaviour {
	void Start () {
        // Move the player along the x-axis 2 units to the right back and forth over and over after waiting a bit.
        iTween.MoveBy(gameObject, iTween.Hash("x", 2, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", .1));
    }
}
