/*
 * Appends pressed digits to solution and compares it with password once the lengths match; a match
 * hides the hint and shows the password sprite, and a keyboard success opens the entry.
 */
using UnityEngine;

public class Engine004 : MonoBehaviour {
	
	public Exit entry;
	
	public string password;
	public string resetButtonNumber;
	public GameObject hint;
	public GameObject passwordSprite;
	public AudioSource soundError;
	public AudioSource soundOk;
	
	public string solution;

	private bool isPasswSuccess;


	public void pressButton(string number) {
		if (isPasswSuccess) return;
		print ("press button: " + number);
		solution += number;
		if (solution.Length == password.Length){
			if(solution.Equals(password))
				passwordSuccess();
			else{
				// A wrong full-length entry restarts from the last press: password 1234 and input
				// 1235 leave solution at 5.
				solution = number;
				soundError.Play();
			}
		} else if(number == resetButtonNumber){
			solution = number;
		}
	}

	private void passwordSuccess (){
		isPasswSuccess = true;
		hint.SetActive (false);
		passwordSprite.SetActive(true);
	}

	void OnKeyboardSuccess() {
		entry.open();
	}

}
