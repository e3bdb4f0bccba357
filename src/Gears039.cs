/*
 * Spins the child gears only once all are visible, and opens the exit 1 s after they first all
 * show.
 */
using UnityEngine;

public class Gears039 : MonoBehaviour {

	public Exit exit;

	private GameObject[] gears;

	private bool isComplete;

	void Awake () {

		gears = ExtraManager.Instance.getChildren( this.transform );
	}

	void FixedUpdate() {

		for( int a = 0; a < gears.Length; a++ ) {
		
			GameObject gear = gears[ a ];

			// Any hidden gear returns at once, so no gear spins and checkSolution is not reached
			// until every gear shows.
			if( !gear.renderer.enabled ) {

				return;
			}

			// Odd indices turn -1 degree per physics step and even ones +1. Names longer than 7
			// characters turn at half speed.
			bool isLeft = !( ( a % 2 ) == 0 );
			float rotateZ = 1 * ( isLeft ? -1 : 1 );
			if( gear.name.Length > 7 ) {
				rotateZ *= 0.5f;
			}
			gear.transform.Rotate( 0, 0, rotateZ );
		}

		checkSolution();

	}

	private void checkSolution() {

		if( isComplete ) {

			return;
		}

		foreach( GameObject gear in gears ) {

			if( !gear.renderer.enabled ) {

				return;
			}
		}

		// isComplete makes the sound and the delayed open run once.
		isComplete = true;
		this.audio.Play();
		this.Invoke( "complete", 1F );
	}

	private void complete() {

		exit.open();
	}
}
