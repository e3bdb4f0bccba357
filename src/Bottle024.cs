/*
 * A shootable bottle. When the gun is loaded, using the pistol on a standing bottle frees its
 * physics body, throws it up with random force and spin, and tells Bottles024. reset puts it back.
 */
using UnityEngine;

public class Bottle024 : MonoBehaviour {
	public bool isPlaced;
	public Bottles024 bottles;
	
	Vector3 startPos;
	
	public void Awake() {
		isPlaced = true;
		// Saves the local start position that reset restores.
		startPos = transform.localPosition;
	}
	

	void OnInventoryClick(Entity entity) {
		if (!isPlaced || !bottles.isGunLoaded) {
			return;
		}
		if (entity.name == "Pistol") {
			entity.audio.Play ();
			isPlaced = false;
			rigidbody2D.isKinematic = false;
			rigidbody2D.AddForce (new Vector2(Random.Range(-50, 50), Random.Range(100, 200)));
			rigidbody2D.AddTorque (Random.Range(-50, 50));
			bottles.onBottleRemove();
		}
	}
	
	public void reset() {
		isPlaced = true;
		transform.localPosition = startPos;
		transform.localRotation = Quaternion.Euler(0, 0, 0);
		rigidbody2D.isKinematic = true;
		gameObject.SetActive(true);
	}
}
