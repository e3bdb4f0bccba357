/*
 * Keeps at most one model as a child of this transform, built from the prefab last passed to
 * Attach.
 */
using UnityEngine;

/// <summary>
/// Very simple script that sticks its own prefab to its position. So long as the item's prefab isn't assigned, there
/// is nothing to detach first.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot;
	
	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Create a visible prefab attached to the game object.
	/// </summary>

	public GameObject Attach (GameObject prefab)
	{
		// Passing the same prefab again returns the existing child without rebuilding it; a
		// different prefab, null included, destroys the current child first.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			if (mChild != null) Destroy(mChild);

			if (mPrefab != null)
			{
				Transform t = transform;
				mChild = Instantiate(mPrefab, t.position, t.rotation) as GameObject;
				
				Transform ct = mChild.transform;
				ct.parent = t;
				// Resetting the local transform after parenting puts the model exactly on the
				// point, aligned with it and at local scale one, whatever the prefab's own
				// settings.
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
