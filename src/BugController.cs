/*
 * Moves the key through two collisions. Hitting key shrinks it, parents it to the bug and enables
 * the start collider. Hitting start restores the key, calls PickUp on its Entity and fades the bug
 * and round. After 2 s, it deactivates both and enables OpenDoor's collider.
 */
using UnityEngine;

public class BugController : MonoBehaviour {


	Rigidbody2D rigidbody2D;
	Vector2 oldPosition;
	GameObject round;
	GameObject key;
	bool isCollize = false;

	// Use this for initialization
	void Start () {

		rigidbody2D = gameObject.GetComponent<Rigidbody2D>();
		key = GameObject.Find( "key" );
		round = GameObject.Find( "round" );

	}
	
	// Update is called once per frame
	void Update () {


	}

	void OnCollisionEnter2D( Collision2D collision ) {

		if( collision.gameObject.name == "key" ) {

			TweenScale.Begin( key, 0.5f, new Vector3( 0.5f, 0.5f, 0.5f ) );
			// The key is moved first, then parented, so it rides with the bug. Its collider is
			// turned off so it cannot trigger this branch again while carried.
			key.transform.position = gameObject.transform.position;
			key.transform.parent = gameObject.transform;
			key.GetComponent<BoxCollider2D>().enabled = false;
			// The start collider is enabled only here, once the key is carried.
			GameObject.Find( "start" ).GetComponent<BoxCollider2D>().enabled = true;
			key.audio.Play();
		}

		if( collision.gameObject.name == "start" ) {

			key.GetComponent<SpriteRenderer>().enabled = true;
			key.GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find( "start" ).GetComponent<BoxCollider2D>().enabled = false;
			key.transform.localScale = new Vector3( 1, 1, 1 );
			key.GetComponent<Entity>().PickUp();
			TweenColor.Begin( round, 1.0f, new Color( 1, 1, 1, 0 ) );
			TweenColor.Begin( gameObject, 1.0f, new Color( 1, 1, 1, 0 ) );
			// The 2 s delay outlasts the 1 s fades. Invoke finds DisabelRound by this exact
			// string.
			Invoke( "DisabelRound", 2.0f );

		}
	}

	private void DisabelRound() {

		gameObject.SetActive( false );
		round.SetActive( false );
		GameObject.Find( "OpenDoor").GetComponent<BoxCollider2D>().enabled = true;
	}

	void OnTouchDown(Vector2 pos) {

		oldPosition = pos;
	}
	
	void OnTouchDrag (Vector2 pos) {

	}

	void OnTouchUp() {

	}
}
