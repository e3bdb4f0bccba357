/*
 * On each touch, plays a sound and swaps this bag's sprite with bag2's sprite. SnakesPutInBug
 * records the snake as inside only while this sprite is hidden, meaning bag2 is showing. After
 * that, the next touch shows this sprite again, calls openDelayed_05 on Exit and slides the bag
 * away.
 */
using UnityEngine;

public class BagOpen : MonoBehaviour {

	GameObject bag2;
	GameObject snake;

	/// <summary>
	/// Set only by SnakesPutInBug. Once true, a visible bag no longer swaps to bag2.
	/// </summary>
	bool snakesInBag = false;

	// Use this for initialization
	void Start () {

		bag2 = GameObject.Find( "bag2" );
		snake = GameObject.Find( "Entity" );
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown( Vector2 pos ) {

		audio.Play();

		if( GetComponent<SpriteRenderer>().enabled ) {

			if( !snakesInBag ) {

				GetComponent<SpriteRenderer>().enabled = false;
				bag2.GetComponent<SpriteRenderer>().enabled = true;
			}
		}
		else {

			// Hidden sprite means bag2 is showing, so this swaps back. With the snake inside, it
			// also tweens the bag 2 units right and 0.5 down from its current local position over
			// 0.5 s.
			GetComponent<SpriteRenderer>().enabled = true;
			bag2.GetComponent<SpriteRenderer>().enabled = false;

			if( snakesInBag ) {

				GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();

				TweenPosition.Begin( gameObject, 0.5f, new Vector3( gameObject.transform.localPosition.x + 2, gameObject.transform.localPosition.y - 0.5f, gameObject.transform.localPosition.z ) );
			}
		}
	}

	public void snakeShow() {

		snake.GetComponent<SpriteRenderer>().enabled = true;
		snake.GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find( "snakes" ).SetActive( false );

	}

	public void SnakesPutInBug() {

		if( !GetComponent<SpriteRenderer>().enabled ) {

			snakesInBag = true;
			snake.SetActive( false );
		}
	}
}
