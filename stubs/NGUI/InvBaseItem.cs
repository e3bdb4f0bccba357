/*
 * Replaces part of NGUI (a paid Unity UI package): the kind of item of its inventory example, as
 * the example's database lists it. Written from the callers in src, not from NGUI's code.
 */
using UnityEngine;

public class InvBaseItem
{
	/// <summary>Where an item is worn; InvAttachmentPoint and UIEquipmentSlot name one.</summary>
	public enum Slot
	{
		None,
		Weapon,
		Shield,
		Body,
		Shoulders,
		Bracers,
		Boots,
		Trinket,
	}

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel;
	public int maxItemLevel;
	/// <summary>The model shown at the attachment points of the slot while an item of this kind is equipped.</summary>
	public GameObject attachment;
}
