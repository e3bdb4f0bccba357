/*
 * Tracks dress slots under dressPlaced. Placing the suit enables every slot's collider except
 * "suit_dressed". Each dress placement completes the level once all slot colliders are disabled,
 * which fires the "complete" animation; openExit opens the exit separately.
 */
using UnityEngine;

public class Level013 : MonoBehaviour 
{
    public Exit exit;
    public GameObject dressPlaced;

    private GameObject[] dressPlacedArray;

    void Awake()
    {
        dressPlacedArray = ExtraManager.Instance.getChildren(dressPlaced.transform);
    }

    public void onSuitPlace()
    {
        dressPlaced.audio.Play();

        foreach (GameObject dress in dressPlacedArray)
        {
            if (dress.name == "suit_dressed") { continue; }

            dress.collider2D.enabled = true;
        }
    }

    public void OnDressPlace()
    {
        dressPlaced.audio.Play();
       foreach(GameObject dress in dressPlacedArray)
        {
           // A slot whose collider is still enabled is not filled yet, so a single one is enough
           // to stop.
           if(dress.collider2D.enabled) { return; }
       }

        complete();
        return;
    }

    void complete()
    {
        this.GetComponent<Animator>().SetTrigger("complete");
        this.audio.Play();
    }

    public void openExit()
    {
        exit.open();
    }
}
