/*
 * The game's touch input and scene helpers. Each frame it turns the finger (the mouse button) into
 * messages to the object touched: OnTouchDown, OnTouchDrag while it moves, OnTouchUp, and
 * OnTouchClick when released over the same object. OnTouchDragForced goes to whatever object is
 * under the moving finger. Every message carries the screen point.
 */
using UnityEngine;

public class ExtraManager : MonoBehaviour {


	private static ExtraManager instance;

	private GameObject touchedObject;
	private Vector2 lastPos;


	/// <summary>
	/// The scene's manager; a scene without one gets a new one.
	/// </summary>
	public static ExtraManager Instance {
		get {
			if(!instance){
				instance = FindObjectOfType<ExtraManager>();
				if(!instance) instance = new GameObject("ExtraManager").AddComponent<ExtraManager>();
			}
			return instance;
		}
	}

	private void Update() {
		Vector2 pos = Input.mousePosition;
		if(Input.GetMouseButtonDown(0)){
			touchedObject = hit(pos, true);
			lastPos = pos;
			send(touchedObject, "OnTouchDown", pos);
		} else if(Input.GetMouseButton(0) && pos != lastPos){
			lastPos = pos;
			send(touchedObject, "OnTouchDrag", pos);
			send(hit(pos, true), "OnTouchDragForced", pos);
		}
		if(Input.GetMouseButtonUp(0)){
			GameObject released = touchedObject;
			touchedObject = null;
			// Whether the finger is still over the object is decided before it hears OnTouchUp.
			bool isOver = released && released == hit(pos, true);
			send(released, "OnTouchUp", pos);
			if(isOver) send(released, "OnTouchClick", pos);
		}
	}

	private void send(GameObject go, string message, Vector2 pos) {
		if(go) go.SendMessage(message, pos, SendMessageOptions.DontRequireReceiver);
	}

	public GameObject[] getChildren(Transform t) {
		GameObject[] children = new GameObject[t.childCount];
		for(int i = 0; i < children.Length; i++){
			children[i] = t.GetChild(i).gameObject;
		}
		return children;
	}

	/// <summary>
	/// The front-most object with a collider at pos, a screen point when isScreenPoint is true and
	/// a world point otherwise; null when there is none.
	/// </summary>
	public GameObject hit(Vector2 pos, bool isScreenPoint) {
		if(isScreenPoint) pos = Camera.main.ScreenToWorldPoint(pos);
		Collider2D c = Physics2D.OverlapPoint(pos);
		return c ? c.gameObject : null;
	}

	/// <summary>
	/// The front-most object with a collider at the screen point other than obj, as if obj were not
	/// there.
	/// </summary>
	public GameObject hitThroughObject(Vector2 screenPos, GameObject obj) {
		foreach(Collider2D c in Physics2D.OverlapPointAll(Camera.main.ScreenToWorldPoint(screenPos))){
			if(c.gameObject != obj) return c.gameObject;
		}
		return null;
	}

}
