/*
 * Opens the exit when three named entities sit in their target x ranges. It then disables their
 * colliders and slot2's collider so nothing can be moved afterwards.
 */
using UnityEngine;

public class Level49FinishCheck : MonoBehaviour {

	private GameObject entity1;
	private GameObject entity2;
	private GameObject entity3;

	// Use this for initialization
	void Start () {
		entity1 = GameObject.Find ("Entity1");
		entity2 = GameObject.Find ("Entity2");
		entity3 = GameObject.Find ("Entity3");
	}

	public void CheckFinish () {
		Debug.Log ("L1=" + entity1.transform.localPosition.x);
		Debug.Log ("L2=" + entity2.transform.localPosition.x);
		Debug.Log ("L3=" + entity3.transform.localPosition.x);
		// Needs Entity1 x in (0, 1), Entity2 x below 0 and Entity3 x above 1, all as local
		// positions.
		if (entity1.transform.localPosition.x > 0) {
			if (entity1.transform.localPosition.x < 1) {
				if (entity2.transform.localPosition.x < 0) {
					if (entity3.transform.localPosition.x > 1) {
						entity1.collider2D.enabled = false;
						entity2.collider2D.enabled = false;
						entity3.collider2D.enabled = false;
						GameObject.Find ("slot2").GetComponent<BoxCollider2D>().enabled = false;
						GameObject.Find ("Exit").GetComponent<Exit> ().open ();
					}	
				}
			}
		}
	}
}
