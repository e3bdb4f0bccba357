/*
 * Each shake fires the next star-drop trigger, up to three, and a keyboard success opens the
 * entry.
 */
using UnityEngine;

public class Engine003 : MonoBehaviour {
		
	public Exit entry;
	public Animator stars;

	private int shakeCount;

	void OnShake() {
		shakeCount++;
		if(shakeCount <= 3){
			stars.SetTrigger ("dropStars"+shakeCount);
		}
	}

	void OnKeyboardSuccess() {
		entry.open();
	}
}
