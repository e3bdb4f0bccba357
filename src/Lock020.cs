/*
 * Using key1 removes it from the inventory, hides this lock and the locked chest, and shows the
 * open chest along with key2.
 */
using UnityEngine;

public class Lock020 : MonoBehaviour 
{
    public GameObject chestLock, chestUnlock, key2;
	
    void OnInventoryClick(Entity entity)
    {
        if (entity.name.Equals("key1"))
        {
            entity.removeFromInventory();

            this.gameObject.SetActive(false);
            chestLock.SetActive(false);
            chestUnlock.SetActive(true);
            key2.SetActive(true);
        }
    }
}
