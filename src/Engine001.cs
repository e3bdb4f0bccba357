/*
 * Counts the lit boxes the buttons report and opens the exit once three have been reported.
 */
using UnityEngine;

public class Engine001 :  MonoBehaviour{
	
	
	public Exit exit;
	public SpriteRenderer box;
	public Animator plate;
	
	private int boxAmount;
	 
	
	
	public void turnOnBox(int boxNumber) {
		// After success boxAmount is -1, so later reports are ignored, as are box numbers outside
		// 1 to 3.
		if(boxAmount >= 0){
			switch(boxNumber){
				case 1: 
					boxAmount ++;
					checkSolution();
					break;
				case 2:
					boxAmount ++;
					checkSolution();
					break;
				case 3:
						boxAmount ++;
					checkSolution();
					break;
			}	
		}
	}
	
	
	private void checkSolution() {
		if(boxAmount > 0 && boxAmount == 3){
			boxAmount = -1;
			exit.open();
		}
	}
}
