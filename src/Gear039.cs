/*
 * Using requiredGear on it removes that entity from the inventory, disables the collider, shows
 * the gear and plays a sound.
 */
using UnityEngine;

public class Gear039 : MonoBehaviour {

	public Entity requiredGear;

	void OnInventoryClick( Entity entity ) {

		if( entity.Equals( requiredGear ) ) {

			entity.removeFromInventory();
			gameObject.collider2D.enabled = false;
			renderer.enabled = true;
			gameObject.audio.Play();
		}
	}
}
