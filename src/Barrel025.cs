/*
 * One barrel in the cover-matching puzzle. A cover sitting as its child makes it closed, and cover
 * drops and taps go to the shared Barrels025 with this barrel's index.
 */
using UnityEngine;

public class Barrel025 : MonoBehaviour {
	public Barrels025 barrels;
	public int index;

	public bool isClosed {
		get {
			return transform.childCount > 0;
		}
	}
	
	public GameObject getCover {
		get {
			return transform.GetChild(0).gameObject;
		}
	}
	
	void OnInventoryClick(Entity entity) {
		if (!isClosed && entity.name.StartsWith("Cover")) {
			// The cover number is the last character of the item name, so that character must be a
			// digit or int.Parse throws.
			int coverIndex = int.Parse(entity.name.Substring(entity.name.Length - 1, 1));
			barrels.closeBarrel(index, coverIndex);
		}
	}
	
	void OnTouchClick() {
		if (isClosed) {
			GameObject cover = getCover;
			int coverIndex = int.Parse(cover.name.Substring(cover.name.Length - 1, 1));
			barrels.openBarrel(index, coverIndex);
		}
	}
}
