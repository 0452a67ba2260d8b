// Stands in for NGUI: UIDrawCall, the batch a panel draws its widgets with (here only its render queue).
using System.Collections.Generic;

public class UIDrawCall
{
	const int firstQueue = 3000;

	static List<UIDrawCall> mActive = new List<UIDrawCall>();

	UIPanel mPanel;

	internal static UIDrawCall Create(UIPanel panel)
	{
		UIDrawCall dc = new UIDrawCall();
		dc.mPanel = panel;
		mActive.Add(dc);
		return dc;
	}

	/// <summary>Panels draw in depth order from queue 3000 on, one queue each.</summary>
	public int renderQueue
	{
		get
		{
			int rank = 0;
			foreach (UIPanel p in UIPanel.list)
				if (p != mPanel && p.depth < mPanel.depth) ++rank;
			return firstQueue + rank;
		}
	}

	/// <summary>Drops the draw calls of panels that are no longer enabled.</summary>
	public static void ReleaseInactive()
	{
		for (int i = mActive.Count - 1; i >= 0; --i)
		{
			UIDrawCall dc = mActive[i];
			if (dc.mPanel == null || !UIPanel.list.Contains(dc.mPanel))
			{
				if (dc.mPanel != null) dc.mPanel.ForgetDrawCall();
				mActive.RemoveAt(i);
			}
		}
	}
}
