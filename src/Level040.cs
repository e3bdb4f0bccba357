/*
 * Counts turnOnLamp calls and opens the exit on the second call and on any later one.
 */
using UnityEngine;

public class Level040 : MonoBehaviour {

	public Exit exit;

	private int lampAmount = 0;

	public void turnOnLamp() {

		lampAmount++;
		
		if( lampAmount >= 2 ) {
						
			exit.open();
		}

	}


}
