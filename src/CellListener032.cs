/*
 * Opens a cell door on touch. If lock1 is set and still above y -2.9, nothing happens. Otherwise a
 * door below y 1 plays the door sound, enables the key's collider and scales to a mirrored x of
 * -0.3.
 */
using UnityEngine;

public class CellListener032 : MonoBehaviour
{
    public GameObject key;
    public GameObject lock1;
    public GameObject DoorAudio;

    // Use this for initialization
    void Start()
    {
        DoorAudio = GameObject.Find("DoorAudio");
    }

    // Update is called once per frame
    void Update()
    {

    }
    
    void OnTouchDown(Vector2 pos) {
        if (lock1 != null)
            if (lock1.transform.position.y > -2.9f) {
                return;
            }
        if (gameObject.transform.position.y < 1) {
            DoorAudio.audio.Play();
            key.GetComponent<BoxCollider2D>().enabled = true;
            TweenScale.Begin(gameObject, 0.4f, new Vector3(-0.3f, 1f, 1f));
        }
    }

}
