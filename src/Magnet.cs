/*
 * While a touch on the magnet is held, from OnTouchDown to OnTouchUp, pushes ballBody upward with
 * 8 units of force each frame.
 */
using UnityEngine;

public class Magnet : MonoBehaviour {

	public Rigidbody2D ballBody;

	private bool isMagnetPowerActivated;

	void Start () {

		isMagnetPowerActivated = false;
	}

	void Update () {

		if( isMagnetPowerActivated ) {

			ballBody.AddForce( new Vector2( 0F, 8F ) );
		}
	}

	void OnTouchDown( Vector2 pos ) {

		isMagnetPowerActivated = true;
	}

	void OnTouchUp() {

		isMagnetPowerActivated = false;
	}
}
