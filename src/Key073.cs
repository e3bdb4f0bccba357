/*
 * A keypad key that sends its number to Level073 and shows its renderer only while it is held.
 */
using UnityEngine;

public class Key073 : MonoBehaviour {
	public Level073 level;
	public int number;

	private void OnTouchDown () {
		level.pressKey(number.ToString());
		renderer.enabled = true;
	}

	private void OnTouchUp () {
		renderer.enabled = false;
	}
}
