/*
 * On touch, swaps the box_cover_1 sprite for box_cover_3 and disables its own collider so the
 * touch works only once. Then it activates and shows the key with its collider, and plays a sound.
 */
using UnityEngine;

public class BoxListener029 : MonoBehaviour {

	GameObject clover;
	GameObject clover2;

	public GameObject key;

	// Use this for initialization
	void Start () {

		clover = GameObject.Find( "box_cover_1" );
		clover2 = GameObject.Find( "box_cover_3" );
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchDown( Vector2 pos ) {

		clover.GetComponent<SpriteRenderer>().enabled = false;
		clover2.GetComponent<SpriteRenderer>().enabled = true;

		GetComponent<BoxCollider2D>().enabled = false;

		key.SetActive( true );
		key.GetComponent<SpriteRenderer>().enabled = true;
		key.GetComponent<BoxCollider2D>().enabled = true;

		audio.Play();
	}
}
