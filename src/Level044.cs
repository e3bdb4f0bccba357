/*
 * Counts button presses 0.3 s after each presButton call, playing the button sound. The exit opens
 * on the second press.
 */
using UnityEngine;

public class Level044 : MonoBehaviour {

	public Exit exit;

	public AudioSource buttonSound;

	private int buttonAmount;

	public void presButton() {

		// Invoke finds pressButtonInvoke by name.
		Invoke( "pressButtonInvoke", 0.3F );

	}

	private void pressButtonInvoke() {

		buttonSound.Play();
		buttonAmount++;
		
		if( buttonAmount == 2 ) {

			complete();
		}

	}

	private void complete() {

		exit.open();
	}

}
