/*
 * Start finds headR2 and EntityShar2 while they are still active, since Find skips inactive
 * objects, then hides them. Touching this head hides it, disables its collider, plays a sound and
 * activates both.
 */
using UnityEngine;

public class RightHead : MonoBehaviour {

	GameObject headR2;
	GameObject entityShar;

	// Use this for initialization
	void Start () {

		headR2 = GameObject.Find( "headR2" );
		headR2.SetActive( false );

		entityShar = GameObject.Find( "EntityShar2" );
		entityShar.SetActive( false );
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown( Vector2 pos ) {

		gameObject.transform.GetComponent<BoxCollider2D>().enabled = false;
		gameObject.transform.GetComponent<SpriteRenderer>().enabled = false;
		audio.Play();

		headR2.SetActive( true );
		entityShar.SetActive( true );
	}
}
