/*
 * When every slot shows its on indicator, marks the items placed, which locks the slots, and shows
 * the keyboard; a keyboard success then opens the exit.
 */
using UnityEngine;

public class Engine007 : MonoBehaviour {


	public Exit exit;
	public KeyboardEngine keyboard;
	public GameObject invElements;
	public Element007[] elements;

	private bool isItemsPlaced;

	private void Awake() {
		invElements.SetActive(true);
	}

	public bool checkSuccess(){
		// After the first success this returns false, so the keyboard is shown only once.
		if(isItemsPlaced) return false;
		foreach(Element007 el in elements){
			if(!el.isOn()) return false;
		}
		isItemsPlaced = true;
		keyboard.show();
		keyboard.keyboardButton.SetActive(true);
		return true;
	}

	private void OnKeyboardSuccess() {
		success();
	}

	private void success() {
		exit.open();
	}


	public bool IsItemsPlaced {
		get {
			return isItemsPlaced;
		}
	}

}
