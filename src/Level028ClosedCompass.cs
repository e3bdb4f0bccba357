/*
 * Closed compass that shakes when tapped. A tap plays the Shake animation and blocks further taps
 * until doShake is called. doShake counts the shake and sets Hide from the fourth shake on.
 * showOpened turns on the opened compass and starts Level028 at the W step.
 */
using UnityEngine;

public class Level028ClosedCompass : MonoBehaviour {
    public ObjectEvents openedCompassEvents;
    public Animator openedCompassAnimator;
    public Level028 level;
    Vector3 dragFrom;
    int shakesCounter;
    bool isLocked;

    // Use this for initialization
    void Start () {
        shakesCounter = 0;
        isLocked = false;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void showOpened()
    {
        openedCompassEvents.turnOn();
        openedCompassAnimator.SetTrigger("ShowLightenW");
        level.currentTrigger = "ShowLightenW";
    }

    public void doShake()
    {
        shakesCounter++;
        if (shakesCounter > 3)
        {
            gameObject.GetComponent<Animator>().SetTrigger("Hide");
        }
        isLocked = false;
    }

    void OnTouchUp()
    {
        if (!isLocked)
        {
            isLocked = true;
            gameObject.GetComponent<Animator>().SetTrigger("Shake");
        }
    }

}
