/*
 * Hides any object whose name starts with Bottle when it enters this trigger.
 */
using UnityEngine;

public class Trash024 : MonoBehaviour {
	
	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.gameObject.name.StartsWith("Bottle")) {
			collider.gameObject.SetActive(false);
		}
	}
}
