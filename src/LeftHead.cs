/*
 * Start finds headL2 and EntityShar1 while they are still active, since Find skips inactive
 * objects, then hides them and keeps the references. Touching this head hides it, disables its
 * collider, plays a sound and activates both.
 */
using UnityEngine;

public class LeftHead : MonoBehaviour {

	GameObject headL2;
	GameObject entityShar;

	// Use this for initialization
	void Start () {

		headL2 = GameObject.Find( "headL2" );
		headL2.SetActive( false );

		entityShar = GameObject.Find( "EntityShar1" );
		entityShar.SetActive( false );
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown( Vector2 pos ) {

		GetComponent<BoxCollider2D>().enabled = false;
		GetComponent<SpriteRenderer>().enabled = false;
		audio.Play();

		headL2.SetActive( true );
		entityShar.SetActive( true );
	}
}
