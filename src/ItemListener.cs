/*
 * A place for the InteractionItem of the same name. While isTouch is set, an item let go over it is
 * taken: this object's sprite shows instead of the item, and onItemPlaced goes up to the level.
 */
using UnityEngine;

public class ItemListener : MonoBehaviour {


	public bool isTouch;


	public void place(InteractionItem item) {
		if(!isTouch || item.name != name) return;
		GetComponent<SpriteRenderer>().enabled = true;
		item.gameObject.SetActive(false);
		SendMessageUpwards("onItemPlaced", SendMessageOptions.DontRequireReceiver);
	}

}
