/*
 * When this object's trigger meets any collider whose name starts with "Line", the drag listener's
 * collider is disabled and it snaps back to startX, startY; leaving that collider turns it back
 * on.
 */
using UnityEngine;

public class Arrow010 : MonoBehaviour 
{
    public GameObject dragListener;
    public float startX = 0;
    public float startY = 0;

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.name.StartsWith("Line"))
        {
            dragListener.collider2D.enabled = false;
            dragListener.transform.localPosition = new Vector3(startX, startY);
        }   
    }

    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.name.StartsWith("Line"))
        {
            dragListener.collider2D.enabled = true;
        }  
    }
}
