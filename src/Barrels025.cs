/*
 * Moves covers between the inventory and the barrels, then checks for a solution. closeBarrel puts
 * a cover's placed copy under a barrel and removes the inventory item; openBarrel reverses this
 * until the puzzle is solved. The puzzle is solved when barrels 0 to 2 each hold the cover whose
 * last name digit equals their index, which shows the key group and plays its sound.
 */
using UnityEngine;

public class Barrels025 : MonoBehaviour {
	public GameObject[] barrels;
	public GameObject[] covers;
	public GameObject[] coversPlaced;
	public GameObject keyGroup;
	public Exit exit;
	
	bool isComplete;

	public void closeBarrel(int barelIndex, int coverIndex) {
		// Parenting the placed cover under the barrel is what makes that barrel's isClosed true.
		coversPlaced[coverIndex].transform.parent = barrels[barelIndex].transform;
		coversPlaced[coverIndex].transform.localPosition = Vector3.zero;
		coversPlaced[coverIndex].SetActive(true);
		covers[coverIndex].GetComponent<Entity>().removeFromInventory();
		checkSolution();
	}

	public void openBarrel(int barelIndex, int coverIndex) {
		if (isComplete)
			return;
		covers[coverIndex].transform.parent = barrels[barelIndex].transform;
		covers[coverIndex].transform.localPosition = Vector3.zero;
		covers[coverIndex].GetComponent<Entity>().PickUp();
		coversPlaced[coverIndex].transform.parent = gameObject.transform;
		coversPlaced[coverIndex].SetActive(false);
	}
	
	public void checkSolution() {
		// Only the first three barrels are checked, and any open or mismatched barrel ends the
		// check.
		for (int i = 0; i < 3; i ++) {
			Barrel025 barrel = barrels[i].GetComponent<Barrel025>();
			if (!barrel.isClosed)
				return;
			int coverIndex = int.Parse(barrel.getCover.name.Substring(barrel.getCover.name.Length - 1, 1));
			if (coverIndex != i)
				return;
		}
		keyGroup.SetActive(true);
		keyGroup.audio.Play ();
		isComplete = true;
	}
}
