/*
 * An item the player moves about the scene (with a DragListener). Let go while active over an
 * object whose ItemListener takes it, it is placed there.
 */
using UnityEngine;

public class InteractionItem : MonoBehaviour {


	public bool isActive;


	private void OnTouchUp(Vector2 pos) {
		if(!isActive) return;
		GameObject target = ExtraManager.Instance.hitThroughObject(pos, gameObject);
		if(!target) return;
		ItemListener listener = target.GetComponent<ItemListener>();
		if(listener) listener.place(this);
	}

}
