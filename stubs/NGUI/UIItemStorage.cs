/*
 * Replaces part of NGUI (a paid Unity UI package): the numbered item places of its inventory
 * example's bag. Written from the callers in src, not from NGUI's code.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIItemStorage : MonoBehaviour
{
	List<InvGameItem> mItems = new List<InvGameItem>();

	/// <summary>The item at that place, null when empty.</summary>
	public InvGameItem GetItem (int slot)
	{
		return (slot < mItems.Count) ? mItems[slot] : null;
	}

	/// <summary>Puts item (null empties) at that place and returns what was there.</summary>
	public InvGameItem Replace (int slot, InvGameItem item)
	{
		while (mItems.Count <= slot) mItems.Add(null);
		InvGameItem prev = mItems[slot];
		mItems[slot] = item;
		return prev;
	}
}
