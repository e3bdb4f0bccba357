/*
 * Shows either the lit or the unlit lamp object, never both.
 */
using UnityEngine;

public class Lamp073: MonoBehaviour {
	public GameObject lampOn;
	public GameObject lampOff;

	public void turnOn () {
		lampOn.SetActive(true);
		lampOff.SetActive(false);
	}

	public void turnOff () {
		lampOn.SetActive(false);
		lampOff.SetActive(true);
	}
}
