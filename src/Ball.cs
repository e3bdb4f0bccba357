/*
 * Pushes the ball's Rigidbody2D sideways every frame from device tilt. Plays the items animator's
 * sound and fires DropKey when the ball hits an object whose name starts with key.
 */
using UnityEngine;

public class Ball : MonoBehaviour {

	public Animator itemsAnimator;

	private Vector2 moveBallForce;

	private float xAcceleration;

	void Start () {

		moveBallForce = new Vector2();
	}

	void Update () {

		// Tilt x is scaled by 4. A held arrow key replaces it with a fixed ±4, and left is checked
		// first.
		xAcceleration = Input.acceleration.x * 4F;

		if( Input.GetKey( KeyCode.LeftArrow ) ) {

			xAcceleration = -4F;
		} else if ( Input.GetKey( KeyCode.RightArrow ) ) {

			xAcceleration = 4F;
		}

		moveBallForce.Set( xAcceleration, 0F );
		rigidbody2D.AddForce( moveBallForce );

	}

	void OnCollisionEnter2D( Collision2D collision2d ) {

		if( collision2d.gameObject.name.StartsWith( "key" ) ) {

			itemsAnimator.audio.Play();
			itemsAnimator.SetTrigger( "DropKey" );
		}
	}
}
