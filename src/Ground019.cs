/*
 * Using the Rag on the ground removes it from the inventory, parents it here at the local origin,
 * sets isRagPlaced and enables the cork's collider so the cork can be clicked.
 */
using UnityEngine;

public class Ground019 : MonoBehaviour 
{
    public bool isRagPlaced = false;
    public GameObject cork;
    void OnInventoryClick(Entity entity)
    {
        if (entity.name.Equals("Rag"))
        {
            isRagPlaced = true;

            entity.removeFromInventory();

            entity.gameObject.SetActive(true);
            entity.transform.parent = this.gameObject.transform;
            entity.transform.localPosition = new Vector3();
            cork.collider2D.enabled = true;
        }
    }
}
