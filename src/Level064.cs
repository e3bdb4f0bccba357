/*
 * Counts placed idol parts, and on the eighth one plays a sound and triggers the animator's
 * RemoveIdols state. openTheDoor then opens the exit.
 */
using UnityEngine;

public class Level064 : MonoBehaviour {
	private int partsPlaced;

	private void Start () {
		partsPlaced = 0;
	}

	private void Update () {

	}

	public void addIdolsPart() {
		partsPlaced++;
		// The check uses >= so that any call past eight retriggers the sound and animation.
		if(partsPlaced >= 8) {
			this.audio.Play();
			gameObject.GetComponent<Animator>().SetTrigger("RemoveIdols");
		}
	}

	public void openTheDoor() {
		GameObject.Find("Exit").GetComponent<Exit>().open();
	}
}
