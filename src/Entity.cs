/*
 * An item that can go into the inventory, the children of the scene object named "Inventory", laid
 * out one unit apart. A tap on it in the scene picks it up. An item in the inventory can be dragged
 * with the finger: the object under the finger hears OnInventoryDrag while it moves and
 * OnInventoryClick when it is let go; an item still in the inventory then goes back to its slot.
 */
using UnityEngine;

public class Entity : MonoBehaviour {


	public bool clickToPickUp = true;

	private bool isDrag;
	private Vector3 touchDragStartPos;


	private void OnTouchClick() {
		// The tap that ends a drag from the inventory picks nothing up, even when the item was
		// taken out and left under the finger.
		if(clickToPickUp && !isDrag && !IsInInventory) PickUp();
	}

	private void OnTouchDown(Vector2 pos) {
		isDrag = IsInInventory;
		if(isDrag) touchDragStartPos = transform.position - Camera.main.ScreenToWorldPoint(pos);
	}

	private void OnTouchDrag(Vector2 pos) {
		if(!isDrag) return;
		transform.position = Camera.main.ScreenToWorldPoint(pos) + touchDragStartPos;
		GameObject target = ExtraManager.Instance.hitThroughObject(pos, gameObject);
		if(target) target.SendMessage("OnInventoryDrag", this, SendMessageOptions.DontRequireReceiver);
	}

	private void OnTouchUp(Vector2 pos) {
		if(!isDrag) return;
		GameObject target = ExtraManager.Instance.hitThroughObject(pos, gameObject);
		if(target) target.SendMessage("OnInventoryClick", this, SendMessageOptions.DontRequireReceiver);
		if(IsInInventory) layOut();
	}

	/// <summary>
	/// Puts the item into the inventory and shows it there; false when it was there already.
	/// </summary>
	public bool PickUp() {
		if(IsInInventory) return false;
		transform.parent = inventory;
		gameObject.SetActive(true);
		layOut();
		return true;
	}

	/// <summary>
	/// Takes the item out of the inventory and hides it; the items left close up.
	/// </summary>
	public void removeFromInventory() {
		bool wasInInventory = IsInInventory;
		transform.parent = null;
		gameObject.SetActive(false);
		if(wasInInventory) layOut();
	}

	private static void layOut() {
		Transform inv = inventory;
		for(int i = 0; i < inv.childCount; i++){
			inv.GetChild(i).localPosition = new Vector3(i, 0, 0);
		}
	}

	private static Transform inventory {
		get {
			return GameObject.Find("Inventory").transform;
		}
	}


	public bool IsInInventory {
		get {
			return transform.parent == inventory;
		}
	}

}
