/*
 * Kills the octopus once no enabled tentacle is left under tentacles. It then moves under items,
 * its head tweens down to y -3.5, and the exit becomes touch-openable.
 */
using UnityEngine;

public class octopus022 : MonoBehaviour {

	public GameObject head;
	public Exit exit;
	public GameObject tentacles;
	public GameObject items;

	bool isKilled;

	public void onLossTentacle() {
		if (isKilled)
			return;
		// Cut tentacles are moved to items, so this list holds only tentacles still attached.
		Tentacle022[] tentacles2 = tentacles.GetComponentsInChildren<Tentacle022>();
		foreach (Tentacle022 tentacle in tentacles2) {
			if (!tentacle.isDisabled)
				return;
		}
		kill();
	}

	void kill() {
		isKilled = true;
		gameObject.transform.parent = items.transform;
		Vector3 pos = head.transform.localPosition;
		pos.y = -3.5f;
		pos.z = -0.1f;
		TweenPosition.Begin(head, 1f, pos).method = UITweener.Method.EaseIn;
		exit.IsTouchToOpen = true;
	}
	
}
