/*
 * Equips one generated item for each configured ID when the object starts, then removes itself.
 */
using UnityEngine;

/// <summary>
/// Simple script that randomly equips items.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	/// <summary>
	/// Item IDs to hard-equip. Numerical IDs are used simply because they result in smaller saved data than text-based IDs.
	/// </summary>

	public int[] itemIDs;

	void Start ()
	{
		// With no IDs nothing is equipped, but the component is still destroyed below.
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			// Adds an InvEquipment when the object has none, so none has to be set up beforehand.
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			int max = (int)InvGameItem.Quality.Lucky;
			
			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(id, baseItem);
					// The int overload of Random.Range excludes its upper bound, so quality is one
					// of 0 to 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, max);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		// Destroys only this component, not the game object, so the equipping runs once.
		Destroy(this);
	}
}
