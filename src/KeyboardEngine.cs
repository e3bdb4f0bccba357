/*
 * Asks for a code on the device keyboard, opened by show() (the scene wires keyboardButton to it).
 * When the keyboard is done with password typed, its object hears OnKeyboardSuccess; a wrong code only
 * closes the keyboard.
 */
using UnityEngine;

public class KeyboardEngine : MonoBehaviour {


	public string password;
	public GameObject keyboardButton;

	private TouchScreenKeyboard keyboard;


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

}
