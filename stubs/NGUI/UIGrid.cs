// Stands in for NGUI: UIGrid, which lays its active children out in cells.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
	public enum Arrangement { Horizontal, Vertical }

	public enum Sorting { None }

	/// <summary>Horizontal fills a row before the next one; Vertical fills a column first.</summary>
	public Arrangement arrangement = Arrangement.Horizontal;

	/// <summary>Children are taken in hierarchy order.</summary>
	public Sorting sorting = Sorting.None;

	/// <summary>Cells per row (or column); 0 puts them all on one line.</summary>
	public int maxPerLine;

	public float cellWidth = 200f;
	public float cellHeight = 200f;

	/// <summary>
	/// Puts the i-th active child at column x, row y: x * cellWidth to the right and y * cellHeight
	/// down of the grid's origin, keeping each child's z.
	/// </summary>
	public void Reposition()
	{
		Transform myTrans = transform;
		List<Transform> children = new List<Transform>();
		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (t != null && t.gameObject.activeSelf) children.Add(t);
		}

		int x = 0, y = 0;
		foreach (Transform t in children)
		{
			float z = t.localPosition.z;
			t.localPosition = (arrangement == Arrangement.Horizontal)
				? new Vector3(cellWidth * x, -cellHeight * y, z)
				: new Vector3(cellWidth * y, -cellHeight * x, z);

			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}
}
