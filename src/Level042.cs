/*
 * Each Item042 placement calls onPlaceItem. Once all items are placed, the items and the shadow
 * fade with a bounce over 2 s, then the container hides and the exit opens. Flying items start
 * inactive, and each shake activates the next one. placeTorso flags the torso and enables touch on
 * every item.
 */
using UnityEngine;

public class Level042 : MonoBehaviour {

	public Exit exit;

	public GameObject placedItems;
	public InteractionItem[] flyingItems;

	private Item042[] items;

	public GameObject shadow;

	public bool isTorsoPlaced;
	private bool isEndShake;

	void Awake() {

		// Items are collected once here, so onPlaceItem checks only these.
		items = placedItems.GetComponentsInChildren<Item042>();

		foreach( InteractionItem item in flyingItems ) {

			item.gameObject.SetActive( false );
		}
		
	}

	public void onPlaceItem() {

		// Any unplaced item stops the check, so complete runs only on the last placement.
		foreach( Item042 item in items ) {

			if( !item.isPlaced ) {
				return;
			}
		}

		complete();
	}

	private void complete() {

		audio.Play();

		foreach( Item042 item in items ) {

			TweenColor tween = TweenColor.Begin( item.gameObject, 2F, new Color( 1, 1, 1, 0 ) );
			tween.method = UITweener.Method.BounceIn;
		}

		TweenColor tween1 = TweenColor.Begin( shadow.gameObject, 2F, new Color( 1, 1, 1, 0 ) );
		tween1.method = UITweener.Method.BounceIn;

		// Invoke finds openExit by name. Its 2 s delay matches the fade length.
		Invoke( "openExit", 2F );
	}

	private void openExit() {

		placedItems.SetActive( false );
		exit.open();
	}

	public void placeTorso() {

		isTorsoPlaced = true;

		foreach( Item042 item in items ) {

			item.gameObject.GetComponent<ItemListener>().isTouch = true;
		}

	}


	void OnShake() {

		for( int i = 0; i < flyingItems.Length; i++) {

			InteractionItem item = flyingItems[ i ];

			// Shown slots are set to null. Unity's bool conversion skips null or destroyed
			// entries, so each shake reveals exactly one new item.
			if( item && !item.gameObject.activeSelf ) {

				placedItems.audio.Play();
				flyingItems[ i ] = null;
				item.gameObject.SetActive( true );
				return;
			}
		}

		// Reached only on a shake that finds no hidden item left. It removes the ShakeListener
		// component.
		Destroy( GetComponent<ShakeListener>() );
	}
}
