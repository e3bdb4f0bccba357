/*
 * Gates the exit on three lianas, each counted as cleared once its collider is disabled. Each
 * frame, while the door is not yet open and this object's collider is off, three cleared lianas
 * enable DoorOpen's collider and play the sound. A touch with all three cleared opens Exit,
 * disables DoorOpen and sets isOpenDoor, which ends the per-frame check.
 */
using UnityEngine;

public class EntryOpen : MonoBehaviour {

	GameObject Liana1;
	GameObject Liana2;
	GameObject Liana3;

	bool isOpenDoor = false;

	// Use this for initialization
	void Start () {
		Liana1 = GameObject.Find( "l1" );
		Liana2 = GameObject.Find( "l2" );
		Liana3 = GameObject.Find( "l3" );
	}
	
	// Update is called once per frame
	void Update () {

		if( !isOpenDoor && !gameObject.GetComponent<BoxCollider2D>().enabled ) {

			bool l1 = Liana1.GetComponent<BoxCollider2D>().enabled;
			bool l2 = Liana2.GetComponent<BoxCollider2D>().enabled;
			bool l3 = Liana3.GetComponent<BoxCollider2D>().enabled;

			if( !l1 && !l2 && !l3 ) {

				GameObject.Find( "DoorOpen" ).GetComponent<BoxCollider2D>().enabled = true;
				audio.Play();
			}
		}
	}

	void OnTouchDown( Vector2 pos ) {

		bool l1 = Liana1.GetComponent<BoxCollider2D>().enabled;
		bool l2 = Liana2.GetComponent<BoxCollider2D>().enabled;
		bool l3 = Liana3.GetComponent<BoxCollider2D>().enabled;

		if( !l1 && !l2 && !l3 ) {

			GameObject.Find( "Exit" ).GetComponent<Exit>().open();
			GameObject.Find( "DoorOpen" ).GetComponent<BoxCollider2D>().enabled = false;
			isOpenDoor = true;
		}
	}
}
