/*
 * On OnKeyboardSuccess, hides the panels object and opens the exit.
 */
using UnityEngine;

public class Level038 : MonoBehaviour {

	public Exit exit;
	public GameObject panels;

	void OnKeyboardSuccess() {

		panels.SetActive( false );
		exit.open();
	}
}
