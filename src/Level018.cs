/*
 * Decides when the flag puzzle is solved: after each flag release, every barrel must hold a flag
 * marked isRightFlag. When they do, it plays a sound, stops further dragging, starts the final
 * animation and half a second later opens the object named "Exit".
 */
using UnityEngine;

public class Level018 : MonoBehaviour 
{
    
    public GameObject[] targetPositions;
    public Barrel[] barrels;
    public Animator elementsAnimator;
    public bool isFlagsActive;
    private bool isDoorReadyToOpen;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void checkFlagsOnBarrels()
    {
        isDoorReadyToOpen = true;
        foreach (Barrel barrel in barrels)
        {
            // An empty barrel or a wrong flag is enough to keep the door shut.
            if (barrel.flag == null || (barrel.flag && !barrel.flag.GetComponent<Flag>().isRightFlag))
            {
                isDoorReadyToOpen = false;
            }
        }

        if (isDoorReadyToOpen)
        {
            this.audio.Play();
            isFlagsActive = false;
            elementsAnimator.SetTrigger("PlayFinalAnimation");
            Invoke("open", 0.5f);
        }
    }

    private void open()
    {
        GameObject.Find("Exit").GetComponent<Exit>().open();
    }
}
