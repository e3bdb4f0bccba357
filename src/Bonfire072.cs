/*
 * Handles a bonfire built from inventory items. Four wood items show the woods pile, and flint
 * lights the flame only once that pile is visible. checkComplete opens the exit once both torches
 * report fire.
 */
using UnityEngine;

public class Bonfire072 : MonoBehaviour {
	public Exit exit;
	public GameObject woods;
	public GameObject flame;
	public Torch072 torch0;
	public Torch072 torch1;

	private int woodsAmount;
	private int woodsRequirement = 4;

	private void OnInventoryClick (Entity entity) {
		if(entity.name.StartsWith("wood")) {
			entity.removeFromInventory();
			woodsAmount++;
			// The pile appears on the fourth wood exactly; extra wood is still removed from the
			// inventory.
			if(woodsAmount == woodsRequirement) {
				woods.SetActive(true);
			}
		} else if (woods.activeSelf && entity.name == "flint") {
			fire ();
		}
	}

	private void fire() {
		flame.SetActive (true);
	}

	public void checkComplete () {
		print ("0: " + torch0.isFired());
		print ("0: " + torch1.isFired());
		if (torch0.isFired () && torch1.isFired ())
        {
            complete();
        }
			
	}

	private void complete () {
		// Turning off this collider and the flame's collider stops further clicks on the finished
		// bonfire.
		collider2D.enabled = false;
		flame.collider2D.enabled = false;
		exit.open ();
	}
}
