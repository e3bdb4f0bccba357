/*
 * Touching a door toggles its lock and latch, plays a sound and has the level recheck.
 */
using UnityEngine;


public class Door008 : MonoBehaviour {

	public Level008 level;
	public Latch008 latch;
	public bool isLocked;



	private void OnTouchDown() {
		isLocked = !isLocked;
		latch.setLocked(isLocked);
		audio.Play();
		level.checkSolution();
	}
}
