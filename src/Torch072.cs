/*
 * A torch that is lit by enabling its particle object, which also disables its collider. isFired
 * reports whether that particle object is active.
 */
using UnityEngine;

public class Torch072 : MonoBehaviour {
	public GameObject fireImg;
	public GameObject fireParticle;

	public void ignite () {
		fireParticle.SetActive (true);
		collider2D.enabled = false;
	}

	public bool isFired () {
		return fireParticle.activeSelf;
	}
}
