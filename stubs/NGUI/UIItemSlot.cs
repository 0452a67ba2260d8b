// Stands in for NGUI's inventory example: UIItemSlot, the base of a slot that shows and swaps an item.
using UnityEngine;

public abstract class UIItemSlot : MonoBehaviour
{
	/// <summary>The item the slot shows.</summary>
	protected abstract InvGameItem observedItem { get; }

	/// <summary>Puts item in the slot and returns the one it held.</summary>
	protected abstract InvGameItem Replace(InvGameItem item);
}
