/*
 * The first touch on a box lights it, plays its sound and reports its number to the engine; later
 * touches do nothing.
 */
using UnityEngine;

public class Button001 : MonoBehaviour {
	
	
	public int boxNumber;
	public GameObject light;
	public Engine001 engine;
		
	private bool isEnabled;
	


	private void OnTouchClick() {
		if(!isEnabled){
			isEnabled = true;
			audio.Play();
			light.SetActive(true);
			engine.turnOnBox(boxNumber);
		}
	}
}
