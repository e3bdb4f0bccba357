using UnityEngine;

public class RightHead : MonoBehaviour {

	GameObject headL2;
	GameObject entityShar;

	// Use this for initialization
	void Start () {

		headL2 = GameObject.Find( "headR2" );
		headL2.SetActive( false );

		entityShar = GameObject.Find( "EntityShar2" );
		entityShar.SetActive( false );
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Reveals the right-side second head and ball; the collider is disabled so this happens only
	/// once.
	/// </summary>
	void OnTouchDown( Vector2 pos ) {

		gameObject.transform.GetComponent<BoxCollider2D>().enabled = false;
		gameObject.transform.GetComponent<SpriteRenderer>().enabled = false;
		audio.Play();

		headL2.SetActive( true );
		entityShar.SetActive( true );
	}
}
