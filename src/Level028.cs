/*
 * Compass puzzle. While the opened compass is active, device tilt sets the arrow rotation every
 * frame. Bringing the arrow's z angle into the window for the current step moves through eight
 * directions: W, S, NE, SW, N, SE, NW, E. Each step sets the matching animator trigger and plays a
 * sound, and the last step opens the exit and hides the compass.
 */
using UnityEngine;

public class Level028 : MonoBehaviour {

    public string currentTrigger;
    public GameObject arrow;
    Quaternion rotation;
    float z;
    public Animator openedCompassAnimator;
    bool isDoorOpened;
    // Use this for initialization
    void Start()
    {
        rotation = new Quaternion();
        isDoorOpened = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (!isDoorOpened && arrow.transform.parent.gameObject.activeSelf)
        {
            // Tilt is scaled by frame time and written into the quaternion's x and y; the z euler
            // angle read back from it is what the windows below test.
            rotation.Set(Input.acceleration.x * Time.deltaTime, Input.acceleration.y * Time.deltaTime, 0, 0);
        arrow.transform.localRotation = rotation;
            z = rotation.eulerAngles.z;

            // Each window spans 20 degrees around a bearing with exclusive ends; for example, W
            // accepts 260 to 280.
            if ((currentTrigger.Equals("ShowLightenW")) && (z < 280 && z > 260)) {
            currentTrigger = "ShowLightenS";
            openedCompassAnimator.SetTrigger(currentTrigger);
            audio.Play ();
            } else if ((currentTrigger.Equals("ShowLightenS")) && (z < 190 && z > 170)) {
            currentTrigger = "ShowLightenNE";
            openedCompassAnimator.SetTrigger(currentTrigger);
            audio.Play ();
            } else if ((currentTrigger.Equals("ShowLightenNE")) && (z < 55 && z > 35)) {
            currentTrigger = "ShowLightenSW";
            openedCompassAnimator.SetTrigger(currentTrigger);
            audio.Play ();
            } else if ((currentTrigger.Equals("ShowLightenSW")) && (z < 235 && z > 215)) {
            currentTrigger = "ShowLightenN";
            openedCompassAnimator.SetTrigger(currentTrigger);
            audio.Play ();
            } else if ((currentTrigger.Equals("ShowLightenN")) && ((z < 360 && z > 350) || (z < 10 && z > 0))) {
            currentTrigger = "ShowLightenSE";
            openedCompassAnimator.SetTrigger(currentTrigger);
            audio.Play ();
            } else if ((currentTrigger.Equals("ShowLightenSE")) && (z < 145 && z > 125)) {
            currentTrigger = "ShowLightenNW";
            openedCompassAnimator.SetTrigger(currentTrigger);
            audio.Play ();
            } else if ((currentTrigger.Equals("ShowLightenNW")) && (z < 325 && z > 305)) {
            currentTrigger = "ShowLightenE";
            openedCompassAnimator.SetTrigger(currentTrigger);
            audio.Play ();
            } else if ((currentTrigger.Equals("ShowLightenE")) && (z < 100 && z > 80)) {
            GameObject.Find("Exit").GetComponent<Exit>().open();
            openedCompassAnimator.SetTrigger("HideOpenedCompass");
			// Stops all further tilt handling once the exit has opened.
			isDoorOpened = true;
        }
    }
    }
}
