/*
 * Counts the red and green drops added to the bottle and opens the exit the first time both counts
 * match their required values.
 */
using UnityEngine;

public class Engine005  : MonoBehaviour {

	public Exit exit;

	public int requiredDropsRed;
	public int dropsRed;

	public int requiredDropsGreen;
	public int dropsGreen;

	public AudioSource soundDropInBottle;

	private bool isSuccess;

	public void addDrop(bool isRed) {
		if(isRed)
			dropsRed ++;
		else
			dropsGreen ++;
		soundDropInBottle.Play();
		checkSolution();
	}

	private void checkSolution() {
		if(isSuccess)return;
		// The match must be exact, and counts only rise here, so 3 red drops when 2 are required
		// can never succeed.
		if(dropsRed == requiredDropsRed && dropsGreen == requiredDropsGreen){
			isSuccess = true;
			success();
		}
	}

	private void success() {
		exit.open();
		print ("--SUCCESS!");
	}

}
