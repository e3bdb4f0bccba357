/*
 * Caches every ItemListener under the placed-items group. After each placement it completes only
 * when all of them have their sprite shown, which plays a sound and triggers "complete".
 */
using UnityEngine;

public class Level066 : MonoBehaviour {
	public Animator animator;
	public GameObject placedItemsGroup;

	private ItemListener[] placedItems;

	private void Awake () {
		placedItems = placedItemsGroup.GetComponentsInChildren<ItemListener>();
	}

	public void onItemPlaced() {
		foreach(ItemListener item in placedItems) {
			// Any hidden sprite means a slot is still empty, so the method returns early without
			// completing.
			if(!item.GetComponent<SpriteRenderer>().enabled) return;
		}
		complete();
	}

	private void complete() {
		this.audio.Play ();
		animator.SetTrigger("complete");
	}
}
