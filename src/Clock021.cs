/*
 * Turns the clock hand to an hour, 30 degrees clockwise per unit, so 3 means 90 degrees, and plays
 * a sound.
 */
using UnityEngine;

public class Clock021 : MonoBehaviour
{
    public GameObject clockHand;

    public void setTime(int time) {
        TweenRotation.Begin (clockHand, 1f, Quaternion.Euler(new Vector3 (0f, 0f, -time * 30))).method = UITweener.Method.EaseInOut;
	    audio.Play ();
    }
}
