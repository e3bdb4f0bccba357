/*
 * Plays a sound on each block placement. Once every child block has its collider disabled, it
 * fires the items animator's "escape" trigger and sound; openExit opens the exit separately.
 */
using UnityEngine;

public class Blocks012 : MonoBehaviour 
{
    public Exit exit;
    public Animator items;

    GameObject[] blocks;

    bool isComplete = false;
	// Use this for initialization
	void Awake () 
    {
        blocks = ExtraManager.Instance.getChildren(this.transform);
	}
    
    public void onBlockPlace()
    {
        if (isComplete) { return; }

        this.audio.Play();

        foreach (GameObject mBlock in blocks)
        {
            // Any block whose collider is still enabled counts as unplaced, so the check stops
            // without completing.
            if (mBlock.collider2D.enabled) { return; }
        }

        complete();
        return;
    }

    void complete()
    {
        items.SetTrigger("escape");
        items.gameObject.audio.Play();
    }

    public void openExit()
    {
        exit.open();
    }
}
