/*
 * The level's exit door. It opens once, running its "open" animation and sound; while it is set to
 * open by touch, a tap on it opens it.
 */
using UnityEngine;

public class Exit : MonoBehaviour {


	private bool isOpened;
	private bool isTouchToOpen;


	public void open() {
		if(isOpened) return;
		isOpened = true;
		GetComponent<Animator>().SetTrigger("open");
		audio.Play();
	}

	public void openDelayed_05() {
		Invoke("open", 0.5f);
	}

	public void openDelayed_1() {
		Invoke("open", 1f);
	}

	public void openDelayed_2() {
		Invoke("open", 2f);
	}

	private void OnTouchClick() {
		if(isTouchToOpen) open();
	}


	public bool IsTouchToOpen {
		get {
			return isTouchToOpen;
		}
		set {
			isTouchToOpen = value;
		}
	}

}
