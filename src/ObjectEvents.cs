/*
 * Entry points that switch its object, for the levels and animation events.
 */
using UnityEngine;

public class ObjectEvents : MonoBehaviour {


	public void turnOn() {
		gameObject.SetActive(true);
	}

}
