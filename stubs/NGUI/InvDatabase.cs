/*
 * Replaces part of NGUI (a paid Unity UI package): a list of base items of its inventory example,
 * kept on a scene object. Written from the callers in src, not from NGUI's code.
 */
using System.Collections.Generic;
using UnityEngine;

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>The databases of the scene.</summary>
	public static InvDatabase[] list { get { return Object.FindObjectsOfType<InvDatabase>(); } }

	/// <summary>The base item with that id from any database of the scene, or null.</summary>
	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in list)
		{
			foreach (InvBaseItem item in db.items)
			{
				if (item.id == id) return item;
			}
		}
		return null;
	}
}
