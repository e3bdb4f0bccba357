/*
 * Turns the liana with horizontal drags. Once it swings far enough either way, it disables its
 * collider and plays a sound.
 */
using UnityEngine;

public class Liana1 : MonoBehaviour {

	Vector3 touchDragStartPos;
	Vector3 oldPosition;

	public float angle1 = 50;
	public float angle2 = -30;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

	}

	void OnTouchDown(Vector2 pos) {

		touchDragStartPos = gameObject.transform.position - Camera.main.ScreenToWorldPoint( pos );
		oldPosition = pos;
	}

	void OnTouchDrag (Vector2 pos) {

		// A disabled collider stops further turning. Each 5 pixels of x drag turns it 1 degree
		// about z.
		if( collider2D.enabled && ! oldPosition.Equals( pos ) ) {

			gameObject.transform.Rotate( new Vector3( 0, 0, ( pos.x - oldPosition.x ) / 5 ) );
			oldPosition = pos;

			// rotation.z is the quaternion z component, so a is 100·sin(angle/2). For example, a
			// 60 degree turn gives z of about 0.5 and a of about 50, which reaches angle1.
			float a =  gameObject.transform.rotation.z * 100;

			if( ( a >= angle1 && a <= 90  ) || a <= angle2 ) {

				gameObject.GetComponent<BoxCollider2D>().enabled = false;
				audio.Play();
			}	
		}
	}

	void OnTouchUp() {

	}
}
