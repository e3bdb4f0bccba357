/*
 * Each CoconutBroken used here turns on the next hidden milk object in array order and removes the
 * coconut from the inventory.
 */
using UnityEngine;

public class Milk017 : MonoBehaviour 
{
    public GameObject[] milk;

    public void addMilk()
    {
        for(int i = 0; i < milk.Length; i++)
        {
            if (!milk[i].activeSelf)
            {
                milk[i].SetActive(true);

                // Filling the last slot lets this entity be picked up by click, and further uses
                // show nothing more.
                if (i == milk.Length - 1)
                {
                    this.gameObject.GetComponent<Entity>().clickToPickUp = true;
                }
                break;
            }
        }
    }

    public void OnInventoryClick(Entity entity)
    {
        if (entity.name.Equals("CoconutBroken"))
        {
            addMilk();
            entity.removeFromInventory();
        }
    }
}
