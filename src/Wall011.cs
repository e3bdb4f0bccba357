/*
 * Counts down screwAmount as screws report unscrewing. At zero it plays its TweenPosition forward
 * and, half a second later, the items audio. screwColliderEnable turns on every screw's collider.
 */
using UnityEngine;

public class Wall011 : MonoBehaviour 
{
    public GameObject items;
    public int screwAmount;
    public Exit exit;

    public GameObject[] screws;

    public void screwColliderEnable()
    {
        foreach (GameObject screw in screws)
        {
            screw.collider2D.enabled = true;
        }
    }

    public void onUnscrew()
    {
        screwAmount--;
        if (screwAmount == 0)
        {
            complete();
        }
    }

    private void complete()
    {
        Invoke("playAudio", 0.5f);
        this.GetComponent<TweenPosition>().PlayForward();
    }

    void playAudio()
    {
        items.audio.Play();
    }
}
