using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Simple example script showing how a single random item gets equipped.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// We will create our item from the first database that we find
		List<InvBaseItem> items = InvDatabase.list[0].items;
		// An empty first database equips nothing.
		if (items.Count == 0) return;

		// The integer Random.Range excludes its upper bound, so quality is 0 to 11.
		int rng = 12;

		// Randomized item
		int dbIndex = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[dbIndex];
		// The item's index in the first database's list is used as its ID.
		InvGameItem item = new InvGameItem(dbIndex, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, rng);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

		// Finally, equip the generated item.
		equipment.Equip(item);
	}
}
