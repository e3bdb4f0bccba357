/*
 * Reveals a hidden number when the loupe is dragged over it, making it interactive and draggable
 * with a sound.
 */
using UnityEngine;

public class Number063  : MonoBehaviour
{
	void OnInventoryDrag (Entity entity) {
		// The renderer check means the reveal happens once; later loupe drags do nothing.
		if(!renderer.enabled && entity.name == "loupe") {
			renderer.enabled = true;
			GetComponent<InteractionItem>().isActive = true;
			GetComponent<DragListener>().isTouch = true;
			audio.Play ();
		}

	}
}
