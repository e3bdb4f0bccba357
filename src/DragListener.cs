/*
 * While isTouch is set and its collider is on, the object follows the finger, keeping the offset
 * from where it was touched.
 */
using UnityEngine;

public class DragListener : MonoBehaviour {


	public bool isTouch;

	private Vector3 touchDragStartPos;


	private void OnTouchDown(Vector2 pos) {
		if(isTouch) touchDragStartPos = transform.position - Camera.main.ScreenToWorldPoint(pos);
	}

	private void OnTouchDrag(Vector2 pos) {
		if(isTouch && collider2D.enabled) transform.position = Camera.main.ScreenToWorldPoint(pos) + touchDragStartPos;
	}

}
