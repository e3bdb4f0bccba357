/*
 * Swaps a fly from its alive sprite object to its dead one.
 */
using UnityEngine;

public class Fly071 : MonoBehaviour {
	public GameObject fly_alive;
	public GameObject fly_dead;

	public void kill () {
		fly_alive.SetActive (false);
		fly_dead.SetActive (true);
	}
}
