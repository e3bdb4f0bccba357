/*
 * Drops a monitor onto a cell. Touch down sets its z to -0.1, and release looks for what lies
 * under the touch, ignoring this object. On an "oscillograph" object the monitor swaps places with
 * that cell's first child, both tween to the local point (0, 0, -0.1), and the level rechecks.
 */
using UnityEngine;

public class monitor015 : MonoBehaviour 
{
    public Level015 level;

    void OnTouchDown()
    {
        Vector3 pos = gameObject.transform.localPosition;
        pos.z = -0.1f;

        gameObject.transform.localPosition = pos;
    }

    void OnTouchUp(Vector2 pos)
    {
        GameObject hitObject = ExtraManager.Instance.hitThroughObject(pos, gameObject);

        if (hitObject && hitObject.name.StartsWith("oscillograph"))
        {
            //Cell!
            GameObject parent = hitObject.transform.parent.gameObject;
            // The cell's current first child moves to this monitor's old parent, so the two
            // exchange cells.
            GameObject child = parent.transform.GetChild(0).gameObject;

            child.transform.parent = gameObject.transform.parent;
            TweenPosition.Begin(child, 0.5f, new Vector3(0, 0, -0.1f));

            gameObject.transform.parent = parent.transform;
            TweenPosition.Begin(gameObject, 0.5f, new Vector3(0, 0, -0.1f));

            level.onMonitorPlace();
        }
        else
        {
            // Missing a cell puts the monitor back at the center of its current cell.
            gameObject.transform.localPosition = new Vector3(0, 0, -0.1f);
        }
    }
}
