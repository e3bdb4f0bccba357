/*
 * A piece of garbage that disappears when the matching rat is used on it: black for Meet, red for
 * Cheese, white for Bag. Level023 then checks whether any garbage is left.
 */
using UnityEngine;

public class Garbage023 : MonoBehaviour{

	public Level023 level;
	
	void OnInventoryClick(Entity entity) {
		if (entity.name == "RatBlack" && gameObject.name.StartsWith("Meet")) {
			gameObject.SetActive(false);
			level.OnRemoveGarbage();
			entity.audio.Play();
		}
		else if (entity.name == "RatRed" && gameObject.name.StartsWith("Cheese")) {
			gameObject.SetActive(false);
			level.OnRemoveGarbage();
			entity.audio.Play();
		}
		else if (entity.name == "RatWhite" && gameObject.name.StartsWith("Bag")) {
			gameObject.SetActive(false);
			level.OnRemoveGarbage();
			entity.audio.Play();
		}
	}

}
