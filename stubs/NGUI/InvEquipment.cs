/*
 * Replaces part of NGUI (a paid Unity UI package): what a character of its inventory example wears,
 * one item a slot, shown at the InvAttachmentPoints among the object's children. Written from the
 * callers in src, not from NGUI's code.
 */
using System.Collections.Generic;
using UnityEngine;

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>Puts the item in its base item's slot; returns what was there.</summary>
	public InvGameItem Equip (InvGameItem item)
	{
		return Replace(item.baseItem.slot, item);
	}

	/// <summary>
	/// Puts item (null empties) in the slot and returns what was there; an item of another slot is
	/// refused and handed back. The slot's attachment points then show the new item's model.
	/// </summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;

		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;

		foreach (InvAttachmentPoint point in GetComponentsInChildren<InvAttachmentPoint>())
		{
			if (point.slot == slot) point.Attach(item != null ? item.baseItem.attachment : null);
		}
		return prev;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot)
	{
		InvGameItem item;
		return mItems.TryGetValue(slot, out item) ? item : null;
	}
}
