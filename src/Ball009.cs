/*
 * Each trigger contact with an object whose name starts with "Cell" is passed to the level's
 * pressButton.
 */
using UnityEngine;

public class Ball009 : MonoBehaviour 
{
    public Level009 level;

    void OnTriggerEnter2D(Collider2D coll)
    {
        string name = coll.gameObject.name;

        if (name.StartsWith("Cell"))
        {
            level.pressButton(coll.gameObject);
        }
    }
}
