/*
 * Equips a newly generated, randomly chosen item on the assigned InvEquipment each time this
 * object receives OnClick.
 */
using UnityEngine;

/// <summary>
/// This script will create and assign a random item from the database to the target equipment component.
/// Attach it to a button that will have the stated function when you click on the button.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		// Does nothing when no target is set or when the first database holds no items.
		if (equipment == null) return;

		// Items are drawn only from the first database in InvDatabase.list.
		System.Collections.Generic.List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		// Item quality determines the color. Earned is the last "un-lucky" color. Anything beyond that is lucky.
		int max = (int)InvGameItem.Quality.Lucky;
		
		// Pick a random base item
		int rndIndex = Random.Range(0, items.Count);
		// The random index into that list is also passed to InvGameItem as its ID.
		InvBaseItem baseItem = items[rndIndex];

		// Create a new equippable item
		InvGameItem item = new InvGameItem(rndIndex, baseItem);

		// Random quality and level
		item.quality = (InvGameItem.Quality)Random.Range(0, max);
		// The quality above comes from 0 to 11, since the int Random.Range excludes max; the level
		// is drawn between the base item's minimum and maximum.
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

		// Equip this new item
		equipment.Equip(item);
	}
}
