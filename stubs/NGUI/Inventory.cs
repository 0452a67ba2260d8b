// Stands in for NGUI's inventory example: item templates, item instances, item databases and equipment.
using System.Collections.Generic;
using UnityEngine;

/// <summary>An item template of a database.</summary>
[System.Serializable]
public class InvBaseItem
{
	/// <summary>Where an item is worn; an equipment holds one item per slot.</summary>
	public enum Slot { None }

	public int id;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 1;
}

/// <summary>One item made from a template.</summary>
[System.Serializable]
public class InvGameItem
{
	/// <summary>Quality grade, from 0 up.</summary>
	public enum Quality { }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem bi)
	{
		this.id = id;
		baseItem = bi;
	}
}

/// <summary>A list of item templates; every enabled database can be searched.</summary>
public class InvDatabase : MonoBehaviour
{
	static List<InvDatabase> mList = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>The enabled databases.</summary>
	public static InvDatabase[] list { get { return mList.ToArray(); } }

	void OnEnable() { if (!mList.Contains(this)) mList.Add(this); }
	void OnDisable() { mList.Remove(this); }

	/// <summary>The template with this id in any enabled database; null when none has it.</summary>
	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase db in mList)
			foreach (InvBaseItem item in db.items)
				if (item != null && item.id == id) return item;
		return null;
	}
}

/// <summary>The items a character wears, one per slot.</summary>
public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>Puts the item in its template's slot; returns the item it replaced.</summary>
	public InvGameItem Equip(InvGameItem item)
	{
		if (item == null || item.baseItem == null) return null;
		return Replace(item.baseItem.slot, item);
	}

	/// <summary>Puts item (or nothing, for null) in the slot; returns the item it held.</summary>
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		InvGameItem prev = GetItem(slot);
		if (item != null) mItems[slot] = item; else mItems.Remove(slot);
		return prev;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		InvGameItem item;
		return mItems.TryGetValue(slot, out item) ? item : null;
	}
}
