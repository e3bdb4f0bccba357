/*
 * Makes the exit touch-openable once no active Garbage023 remains under trash; hidden garbage is
 * not returned by GetComponentsInChildren.
 */
using UnityEngine;

public class Level023 : MonoBehaviour {
	
	public Exit exit;
	public GameObject trash;

	public void OnRemoveGarbage() {
		Garbage023[] garbage = trash.GetComponentsInChildren<Garbage023>();
		print(garbage.Length);
		if (garbage.Length > 0)
			return;
		complete();
	}

	public void complete() {
		exit.IsTouchToOpen = true;
	}


}
