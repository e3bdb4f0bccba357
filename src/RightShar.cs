/*
 * setColor whitens this shar and disables its collider. When the offRoundL and offRoundR colliders
 * are both off, it opens body1 and fades both shars after 0.2 s, then opens Exit after 1 s.
 */
using UnityEngine;

public class RightShar : MonoBehaviour {

	GameObject shar1;
	GameObject shar2;

	// Use this for initialization
	void Start () {

		shar1 = GameObject.Find( "offRoundL" );
		shar2 = GameObject.Find( "offRoundR" );
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void setColor() {

		gameObject.GetComponent<SpriteRenderer>().color = Color.white;
		gameObject.GetComponent<BoxCollider2D>().enabled = false;

		if( !shar1.GetComponent<BoxCollider2D>().enabled && !shar2.GetComponent<BoxCollider2D>().enabled ) {

			// Invoke finds removeSnake and OpenDoor by these exact strings, so renaming either
			// breaks the sequence.
			Invoke( "removeSnake", 0.2F );
			Invoke( "OpenDoor", 1.0F );
		}

	}

	private void removeSnake() {

		GameObject.Find( "body1" ).GetComponent<Animator>().SetBool( "isOpen", true );
		TweenColor.Begin ( shar1, 1F, new Color( 1f, 1f, 1f, 0f ) );
		TweenColor.Begin ( shar2, 1F, new Color( 1f, 1f, 1f, 0f ) );
	}

	private void OpenDoor() {

		GameObject.Find("Exit").GetComponent<Exit>().open();
	}
}
