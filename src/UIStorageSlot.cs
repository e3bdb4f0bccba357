/*
 * Binds a UI item slot to one numbered slot of a UIItemStorage, reading and swapping items through
 * it.
 */
using UnityEngine;

/// <summary>
/// Simple universal script that connects its item slot with the inventory.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	/// <summary>
	/// Index passed to the storage's GetItem and Replace; with storage unset the slot shows nothing
	/// and hands back any item given to it.
	/// </summary>
	public int slot;

	/// <summary>
	/// Observed item is whatever's in the bag's slot.
	/// </summary>

	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	/// <summary>
	/// Replace the item within's slot.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item) { return (storage != null) ? storage.Replace(slot, item) : item; }
}
