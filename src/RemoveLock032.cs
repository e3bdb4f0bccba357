/*
 * Removes a lock. It disables the lock's collider, drops it to y -4 and enables the hole's
 * collider if a hole is set. When all four cells are set, it plays a sound, hides lock1cell1,
 * raises the cells to y 3 at different speeds and opens the exit two seconds later.
 */
using UnityEngine;

public class RemoveLock032 : MonoBehaviour {

    public GameObject hole;
    public GameObject cell1;
    public GameObject cell2;
    public GameObject cell3;
    public GameObject cell4;
    
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    public void removeLock()
    {
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        TweenPosition.Begin(gameObject, 0.2f, new Vector3(gameObject.transform.localPosition.x, -4, gameObject.transform.localPosition.z));
        if (hole != null)
        {
            hole.GetComponent<BoxCollider2D>().enabled = true;
        }
        // A lock without all four cells set only drops and enables the hole.
        if ((cell1 != null) && (cell2 != null) && (cell3 != null) && (cell4 != null))
        {
            cell2.audio.Play();
            GameObject.Find("lock1cell1").GetComponent<SpriteRenderer>().enabled = false;
			TweenPosition.Begin(cell1, 1f, new Vector3(cell1.transform.localPosition.x, 3, cell1.transform.localPosition.z));
            TweenPosition.Begin(cell2, 1.5f, new Vector3(cell2.transform.localPosition.x, 3, cell2.transform.localPosition.z));
            TweenPosition.Begin(cell3, 0.5f, new Vector3(cell3.transform.localPosition.x, 3, cell3.transform.localPosition.z));
            TweenPosition.Begin(cell4, 3f, new Vector3(cell4.transform.localPosition.x, 3, cell4.transform.localPosition.z));
            // Two seconds is before cell4's three-second tween ends, so the exit opens while that
            // cell is still rising.
            Invoke("OpenDoor", 2);
        }
    }

    void OpenDoor()
    {
        GameObject.Find("Exit").GetComponent<Exit>().open();
    }
}
