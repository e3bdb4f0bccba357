/*
 * Using the Hammer on the sanded coconut resets its animator, hides it, shows the broken coconut
 * under the items object at a fixed spot and plays the break sound.
 */
using UnityEngine;

public class CoconutSand017 : MonoBehaviour 
{
    public Level017 level;
    public GameObject coconutBrocken;
    public GameObject items;

    void OnInventoryClick(Entity entity)
    {
        print("click");
        if (entity.name.Equals("Hammer"))
        {
            gameObject.GetComponent<Animator>().SetTrigger("reset");
            gameObject.SetActive(false);
            // Reparenting first makes (-0.65, -2.5) a position relative to the items object.
            coconutBrocken.transform.parent = items.transform;
            coconutBrocken.transform.localPosition = new Vector3(-0.65f, -2.5f);
            coconutBrocken.SetActive(true);
            level.playBreack();
        }
    }
}
