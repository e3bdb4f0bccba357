/*
 * Asks for a code on the device keyboard, opened by show() or by a tap on keyboardButton.
 * When the keyboard is done with password typed, its object hears OnKeyboardSuccess; a wrong code only
 * closes the keyboard.
 */
using UnityEngine;

public class KeyboardEngine : MonoBehaviour {


	public string password;
	public GameObject keyboardButton;

	private TouchScreenKeyboard keyboard;


	private void Awake() {
		if(keyboardButton) keyboardButton.AddComponent<KeyboardButton>().keyboardEngine = this;
	}

	public void show() {
		keyboard = TouchScreenKeyboard.Open("");
	}

	private void Update() {
		if(keyboard != null && keyboard.done){
			if(keyboard.text == password){
				SendMessage("OnKeyboardSuccess", SendMessageOptions.DontRequireReceiver);
			}
			keyboard = null;
		}
	}


	// Hears the tap on the button from ExtraManager.
	private class KeyboardButton : MonoBehaviour {
		public KeyboardEngine keyboardEngine;

		private void OnTouchClick() {
			keyboardEngine.show();
		}
	}

}
