/*
 * A dragged drop that, when released over the bottle, adds its colour to the engine and hides
 * itself.
 */
using UnityEngine;

public class Drop005 : MonoBehaviour {

	public Engine005 engine;
	public GameObject bottle;
	public bool isRed;

	private void OnTouchDown() {
		audio.Play ();
	}

	private void OnTouchUp() {
		Vector2 pos = gameObject.transform.localPosition;
		// The drop's own collider is turned off around the hit test so it isn't in the way.
		collider2D.enabled = false;
		GameObject hit = ExtraManager.Instance.hit(pos, false);
		collider2D.enabled = true;
		if(hit && hit.Equals(bottle)){
			engine.addDrop(isRed);
			gameObject.SetActive(false);
		}
	}
}
