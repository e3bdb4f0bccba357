/*
 * Binds a UI item slot to one slot of an InvEquipment: the slot shows what is equipped there and
 * swaps items through the equipment.
 */
using UnityEngine;

/// <summary>
/// Very simple script that connects its own item slot with the target equipment Slot.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// Observed item is simply the one in the equipment's slot.
	/// </summary>

	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	/// <summary>
	/// Combat system's stats should change after the equipment's slot gets changed.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no equipment set, the incoming item is handed back unchanged and nothing is stored.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
