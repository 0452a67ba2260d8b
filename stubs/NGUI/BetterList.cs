// Stands in for NGUI: BetterList, the growable list widgets fill their geometry into.
using System.Collections.Generic;

public class BetterList<T>
{
	List<T> mItems = new List<T>();

	public int size { get { return mItems.Count; } }

	public void Add(T item) { mItems.Add(item); }
}
