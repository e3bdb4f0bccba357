/*
 * Shows exactly one of the locked and unlocked latch objects to match the given state.
 */
using UnityEngine;


public class Latch008 : MonoBehaviour {

	public GameObject latchLocked;
	public GameObject latchUnlocked;

	public void setLocked(bool value) {
		latchLocked.SetActive(value);
		latchUnlocked.SetActive(!value);
	}	
	
	
}
