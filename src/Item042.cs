/*
 * Starts shifted by moveBy, then takes two tool uses in order. Oil moves it back half of moveBy.
 * Hammer moves it back the other half, marks it placed and notifies the level.
 */
using UnityEngine;

public class Item042 : MonoBehaviour {

	public Vector3 moveBy;

	private bool isOiled;

	public bool isPlaced;

	public Level042 level;

	void Awake() {

		gameObject.transform.Translate( moveBy );
	}

	void OnInventoryClick(Entity entity) {

		// Hidden items ignore tools.
		if( ! renderer.enabled ) {

			return;
		}

		if( !isOiled ) {

			if( entity.name == "oil" ) {

				isOiled = true;
				transform.Translate( -moveBy / 2F );
				entity.audio.Play();
			}
		} else if ( !isPlaced ) {

			if( entity.name == "hammer" ) {
				
				isPlaced = true;
				transform.Translate( -moveBy / 2F );
				entity.audio.Play();
				level.onPlaceItem();				
			}	
		}
	}

	/// <summary>
	/// Marks the item placed without moving it back.
	/// </summary>
	public void place() {
		isPlaced = true;
	}

}
