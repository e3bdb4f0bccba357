/*
 * Cutting a tentacle with the sword marks it disabled, moves it under items, bounces it down to
 * local y -1.6 and tells the octopus.
 */
using UnityEngine;

public class Tentacle022 : MonoBehaviour {
	
	public octopus022 octopus;
	public GameObject items;
	public bool isDisabled;

	void OnInventoryClick(Entity entity) {
		if (entity.name == "sword") {
			isDisabled = true;
			gameObject.transform.parent = items.transform;
			float bottomEdge = -1.6f;
			Vector3 pos = gameObject.transform.localPosition;
			pos.y = bottomEdge;
			TweenPosition.Begin (gameObject, 0.8f, pos).method = UITweener.Method.BounceIn;
			octopus.onLossTentacle();
			entity.audio.Play ();
		}
	}
}
