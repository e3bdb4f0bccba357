/*
 * A tap picks up the object's Entity into the inventory, unless it is locked.
 */
using UnityEngine;

public class PickUpInventory : MonoBehaviour {


	public bool isLocked;


	private void OnTouchClick() {
		if(!isLocked) GetComponent<Entity>().PickUp();
	}

}
