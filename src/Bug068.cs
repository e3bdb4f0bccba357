/*
 * A tappable bug that Level068 spawns and reuses. create resets it to a live, growing state with a
 * random spin speed, and a touch kills it. Killing swaps to the dead sprite and reports the kill
 * back to the level.
 */
using UnityEngine;

public  class Bug068 : MonoBehaviour {
	public Level068 level;
	public GameObject bugLive;
	public GameObject bugDead;

	private bool alive;

	private void OnTouchDown () {
		kill ();
	}

	public void create () {
		alive      = true;
		gameObject.SetActive (true);
		collider2D.enabled = true;
		bugDead.SetActive (false);
		bugLive.SetActive (true);
		TweenScale bugCreatingTween = bugLive.GetComponent<TweenScale> ();
		bugCreatingTween.ResetToBeginning ();
		bugCreatingTween.PlayForward ();
		// Each spawn gets a spin duration between 0.4 and 0.8 seconds, so bugs do not rotate in
		// step.
		float duration = Random.Range (0.4f, 0.8f);
		bugLive.GetComponent<TweenRotation> ().duration = duration;
	}

	private void kill () {
		alive = false;
		// Turning off the collider stops a dead bug from being tapped again and counted twice.
		collider2D.enabled = false;
		bugLive.SetActive (false);
		bugDead.SetActive (true);
		// The scale is reset before replaying the tween so that a reused bug starts its death
		// animation from full size.
		bugDead.transform.localScale = Vector3.one;
		bugDead.GetComponent<TweenScale> ().ResetToBeginning ();
		bugDead.GetComponent<TweenScale> ().PlayForward ();

        level.onKillBug ();
	}

	public void disable (){
		gameObject.SetActive (false);
	}

	/// <summary>
	/// isActive is used by the level to find a free bug to reuse, while isAlive tells whether a
	/// spawned bug still needs killing.
	/// </summary>
	public bool isActive {
		get {
			return gameObject.activeSelf;
		}
	}

	public bool isAlive {
		get {
			return alive;
		}
	}
}
