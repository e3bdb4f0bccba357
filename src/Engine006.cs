/*
 * Opens the entry when the keyboard reports success.
 */
using UnityEngine;

public class Engine006 : MonoBehaviour {


	public Exit entry;


	void OnKeyboardSuccess() {
		entry.open();
	}

}
