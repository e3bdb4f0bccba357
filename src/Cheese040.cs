/*
 * Turns off this object's PolygonCollider2D when disableCollider is called.
 */
using UnityEngine;

public class Cheese040 : MonoBehaviour {

	public void disableCollider() {

		GetComponent<PolygonCollider2D>().enabled = false;
	}

}
