/*
 * Scrolls the water along local z at 6 units per second times the total speed multiplier, and
 * stops while the game is paused.
 */
using UnityEngine;

public class GamingWaterMove : MonoBehaviour {

	void FixedUpdate () {
        if (!Global.Instance.IsGamePause)
            transform.Translate(0, 0, 6 * Global.Instance.AddSpeed.getTotalAddSpeed() * Time.fixedDeltaTime);
    }
}
