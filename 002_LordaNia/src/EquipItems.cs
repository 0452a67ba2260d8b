/*
 * On Start, resolves each configured ID through InvDatabase, builds a game item with random
 * quality and a level in the base item's range, and equips it, adding InvEquipment if absent.
 */
using UnityEngine;

/// <summary>
/// Simple script that equips a list of items on Start().
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();
			int rng = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(id, baseItem);
					// The integer overload of Random.Range excludes its upper bound, so quality is
					// drawn from 0 through 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, rng);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		// This also runs when no IDs are set, so the component always removes itself after its
		// first Start.
		Destroy(this);
	}
}
