/*
 * Feeds logs from the inventory into the fire. Each log grows the flame and makes the rope more
 * transparent. When the count reaches the requirement, the rope disappears and the key falls under
 * physics.
 */
using UnityEngine;

public class Barrel060 : MonoBehaviour {
	public GameObject flame;
	public float requiredLogAmount;
	public GameObject rope;
	public Entity key;
	private float logAmount;

	private void OnInventoryClick(Entity entity) {
		if(entity.name.StartsWith("log")) {
			entity.removeFromInventory();
			gameObject.audio.Play();
			Vector3 scale = flame.transform.localScale;
			scale.x += 0.1f;
			scale.y += 0.2f;
			flame.transform.localScale = scale;
			SpriteRenderer sprtr = rope.GetComponent<SpriteRenderer>();
			Color col = sprtr.color;
			col.a -= 0.15f;
			sprtr.color = col;
			logAmount++;
			// Exact equality fires the drop once, on the log that brings the count to the
			// requirement; logs after that only keep growing the flame.
			if(logAmount == requiredLogAmount) {
				dropKey();
			}
		}
	}

	private void dropKey() {
		rope.SetActive(false);
		key.transform.parent = gameObject.transform.parent;
		key.rigidbody2D.isKinematic = false;
		key.clickToPickUp = true;
	}
}
