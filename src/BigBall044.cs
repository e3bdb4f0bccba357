/*
 * Applies the inspector-set force to the Rigidbody2D each time addForce is called.
 */
using UnityEngine;

public class BigBall044 : MonoBehaviour {

	public Vector2 force;
	
	public void addForce() {

		GetComponent<Rigidbody2D>().AddForce( force );
	}

}
