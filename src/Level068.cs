/*
 * A bug-killing level. Each shake drops a free Bug068 from one of three cocoons, never the same
 * cocoon twice in a row. Each kill is counted, and the exit opens once the required number is
 * reached and no bug is left alive.
 */
using UnityEngine;

public class Level068 : MonoBehaviour {
	public Exit exit;
	public int requiredBugs;

	private int killedBugs;
	public GameObject[] cocoons;
	public Bug068[] bugs;
	private int prevSlot;

	private void OnShake () {
		// Spawning stops once enough bugs are killed, but live bugs already on screen must still
		// be killed.
		if (killedBugs >= requiredBugs) {
			return;
		}
		Bug068 bug = null;
		// Takes the first inactive bug in the array; if all bugs are on screen, this shake spawns
		// nothing.
		foreach (Bug068 b in bugs) {
			if (!b.isActive) {
				bug = b;
				break;
			}
		}
		if (!bug) {
			return;
		}
		// The integer Random.Range(0, 3) gives 0, 1 or 2; the loop redraws until the slot differs
		// from prevSlot. Because prevSlot starts at 0, the first drop never uses cocoon 0.
		int slot = Random.Range (0, 3);
		for (; slot == prevSlot; slot = Random.Range (0, 3)) {}
		prevSlot = slot;
		GameObject cocoon = cocoons[slot];
		drop (cocoon, bug);
	}

	private void drop (GameObject cocoon, Bug068 bug) {
		// The bug is first snapped to the cocoon position, keeping its own z depth, and then
		// tweened over 0.5 seconds to a random landing spot.
		setBugPos (bug.gameObject, cocoon);
		Vector3 newPos = bug.gameObject.transform.localPosition;
		newPos.x = Random.Range (newPos.x - 0.5f, newPos.x + 0.5f);
		// This picks a landing y between -2.4 and -2.
		newPos.y = Random.Range (-2f, -2.4f);
		TweenPosition.Begin (bug.gameObject, 0.5f, newPos);
		bug.create ();
	}

	private void setBugPos (GameObject bug, GameObject cocoon) {
		Vector3 newpos = cocoon.transform.localPosition;
		newpos.z = bug.transform.localPosition.z;
		bug.transform.localPosition = newpos;
	}

	public void onKillBug () {
		killedBugs++;
		// Reaching the kill count is not enough on its own; completion waits until the last live
		// bug is killed.
		if (killedBugs >= requiredBugs) {
			foreach (Bug068 bug in bugs) {
				if (bug.isAlive) {
					return;
				}
			}
			complete ();
		}
	}

	private void complete () {
		audio.Play ();
		exit.openDelayed_05 ();
	}
}
