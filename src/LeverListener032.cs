/*
 * A lever that lowers a cell. showLever makes it visible and clickable and disables the hole's
 * collider; showHole enables that collider again. The first tap on the visible lever tilts it and
 * slides the cell down to y -1 with a sound. Releasing straightens the lever, and 0.1 seconds
 * later the clover item appears and the lever is deactivated.
 */
using UnityEngine;

public class LeverListener032 : MonoBehaviour {

    public GameObject hole;
    public GameObject cell;
    int step = 0;
    public GameObject EntityClover;

    GameObject cell2;

    // Use this for initialization
    void Start()
    {
        cell2 = GameObject.Find("cell2");
    }

    // Update is called once per frame
    void Update()
    {

    }
    
    public void showLever() {
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
        hole.GetComponent<BoxCollider2D>().enabled = false;
    }
	
	public void showHole() {
		hole.GetComponent<BoxCollider2D>().enabled = true;
	}

    void OnTouchDown(Vector2 pos)
    {
        // step keeps later taps from moving the cell again.
        if (gameObject.GetComponent<SpriteRenderer>().enabled == true && step == 0)
        {
            step = step + 1;
            TweenRotation.Begin(gameObject, 0.2f, Quaternion.Euler(new Vector3(0, 0, 20)));
            TweenPosition.Begin(cell, 1f, new Vector3(cell.transform.localPosition.x, -1, cell.transform.localPosition.z));
            cell2.audio.Play();
        }
    }

    void OnTouchUp()
    {
        TweenRotation.Begin(gameObject, 0.1f, Quaternion.Euler(new Vector3(0, 0, 0)));
		// Every release schedules this, so the lever disappears after its first press and release.
		Invoke("HideClover",0.1f);
    }
	
	void HideClover(){
		EntityClover.GetComponent<SpriteRenderer>().enabled = true;
        EntityClover.GetComponent<BoxCollider2D>().enabled = true;
		gameObject.SetActive(false);
	}

}
