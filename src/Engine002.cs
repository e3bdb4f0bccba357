/*
 * Two arm listeners each take one named arm part from the inventory and show it, and a touch on
 * either arm asks the engine to open. The engine opens only when both of its part objects are
 * active. It then fires the arm, cover and flying-element animations and lets the entry open by
 * touch.
 */
using UnityEngine;

public class Arm1Listener : MonoBehaviour {


	public Engine002 engine;
	public GameObject arm1_1;


	private void OnInventoryClick(Entity entity) {
		if(entity.name == "el_arm1_1"){
			entity.removeFromInventory();
			arm1_1.SetActive(true);
		}
	}

	private void OnTouchUp() {
		engine.openArm();
	}

}

public class Arm2Listener : MonoBehaviour {
	
	
	public Engine002 engine;
	public GameObject arm2_2;
	
	
	private void OnInventoryClick(Entity entity) {
		if(entity.name == "el_arm1_2"){
			entity.removeFromInventory();
			arm2_2.SetActive(true);
		}
	}
	
	private void OnTouchUp() {
		engine.openArm();
	}
	
}


public class Engine002 : MonoBehaviour {
	
	
	public Exit entry;
	public Animator armAnimator;
	public GameObject arm1_1;
	public GameObject arm1_2;
	public Animator cover;
	public Animator flyingElements;
		
	private bool isArmOpened;
	 
	
	
	public void openArm() {
		// isArmOpened makes this happen once; until then the parts are checked again on every
		// touch-up.
		if(!isArmOpened)
			if(arm1_1.activeSelf && arm1_2.activeSelf){
				isArmOpened = true;
				armAnimator.SetTrigger("open");
				cover.SetTrigger("open");
				flyingElements.SetTrigger("collect");
				entry.IsTouchToOpen = true;
			}
	}
	

}
