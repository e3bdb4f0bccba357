/*
 * Collects three parts used on the rifle, Bullets, Gunpowder and Stick, in any order, and removes
 * each from the inventory as it is used.
 */
using UnityEngine;

public class Rifle019 : MonoBehaviour
{

    bool isBullets = false;
    bool isGunpowder = false;
    bool isStick = false;

    void OnInventoryClick(Entity entity)
    {
        if (entity.name.Equals("Bullets"))
        {
            isBullets = true;
            entity.removeFromInventory();
        }
        else if (entity.name.Equals("Gunpowder"))
        {
            isGunpowder = true;
            entity.removeFromInventory();
        }
        else if (entity.name.Equals("Stick"))
        {
            isStick = true;
            entity.removeFromInventory();
        }

        // Once all three are in, the PickUpInventory lock is lifted; this check runs on every use,
        // including uses of other items.
        if (isBullets && isGunpowder && isStick)
        {
            GetComponent<PickUpInventory>().isLocked = false;
        }
    }
}
