/*
 * Replaces part of NGUI (a paid Unity UI package): the base of its inventory example's item slots.
 * Written from the callers in src, not from NGUI's code. A click swaps the item the pointer
 * carries, one for all slots, with the slot's.
 */
using UnityEngine;

public abstract class UIItemSlot : MonoBehaviour
{
	/// <summary>The item the pointer carries between slots, null when it carries none.</summary>
	public static InvGameItem draggedItem;

	/// <summary>The item in the slot.</summary>
	protected abstract InvGameItem observedItem { get; }

	/// <summary>Puts item (null empties) in the slot and returns what it held, or item itself when the slot refuses it.</summary>
	protected abstract InvGameItem Replace (InvGameItem item);

	/// <summary>Empty-handed: picks the slot's item up. Carrying: puts it down and carries what the slot hands back.</summary>
	void OnClick ()
	{
		if (draggedItem != null) draggedItem = Replace(draggedItem);
		else if (observedItem != null) draggedItem = Replace(null);
	}
}
