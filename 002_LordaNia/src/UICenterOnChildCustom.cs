/*
 * Keeps one child of this object centred in the parent UIScrollView's panel by springing the panel
 * toward it. Recenter picks the target: during a drag, a horizontal screen delta beyond
 * nextPageThreshold steps one page from the current index, clamped to the ends; otherwise it takes
 * the child nearest the panel centre, shifted by the scroll momentum. CenterOn converts the target
 * into a panel-local offset and starts a SpringPanel, whose finish commits mTgtIdx into mCrrIdx.
 * Update retries the first centring each frame until it succeeds, refreshes CTouch and, on a touch
 * push, records the nearest child as current. The first Recenter call hooks OnDragFinished into
 * the scroll view and its scroll bars, so ending a drag recentres.
 */
using System;
using UnityEngine;
using SydeRel;

[AddComponentMenu("NGUI/Interaction/Center Panel On Child Custom")]
public class UICenterOnChildCustom : MonoBehaviour
{
	// *************************************************
	// 公開関数群
	// *************************************************

	private const float __nextPageThreshold = 0.04f;

	public float springStrength = 8f;

	public bool useGlobalValue = true;
	public float nextPageThreshold = __nextPageThreshold;

	/// <summary>
	/// Set by a page step in Recenter and cleared at the start of the next Update.
	/// </summary>
	public bool IsChangePage { get; private set; }

	/// <summary>
	/// センタリングしたオブジェクト
	/// </summary>
	public GameObject centeredObject { get { return mCenteredObject; } }
	/// <summary>センタリング開始時のイベント</summary>
	public Action onStartCenterOn;
	/// <summary>
	/// Passed on to each spring, and also invoked directly from Update whenever a touch is pushed.
	/// </summary>
	public SpringPanel.OnFinished onFinished;

	private UIScrollView mDrag;
	private GameObject mCenteredObject;
	/// <summary>
	/// mCrrIdx is the committed page; mTgtIdx is the page being sprung to until the spring
	/// finishes.
	/// </summary>
	private int mCrrIdx;
	private int mTgtIdx;
	/// <summary>
	/// Holds the frame of the last Recenter run, so Recenter works at most once per frame.
	/// </summary>
	private int mRecenterOldFrameCount;
	private bool mInitUpdate;

	void OnEnable()
	{
		// Clearing this makes Update retry centring in case this early call fails, for example
		// because the panel is not ready yet.
		mInitUpdate = false;
		Recenter();
	}

	void OnDragFinished()
	{
		if (enabled) Recenter();
	}

	void Awake()
	{
		if (useGlobalValue)
		{
			nextPageThreshold = __nextPageThreshold;
		}
	}

	void Update()
	{
		IsChangePage = false;
		//Update初回時の自動センタリング
		if(!mInitUpdate)
		{
			CTouch.init();
			// Clearing the frame guard lets the retry run even if OnEnable already recentred in
			// this same frame.
			mRecenterOldFrameCount = 0;
			if (Recenter()) mInitUpdate = true;
		}
		// タッチ情報更新
		CTouch.process();
		if (CTouch.isTouchPush())
		{
			// Page steps count from the child under the finger at touch-down; GetNearCenterIndex
			// also zeroes the scroll momentum.
			int idx = GetNearCenterIndex();
			if (idx >= 0)
				mCrrIdx = idx;

			if (onFinished != null)
				onFinished();
		}
	}

	int GetNearCenterIndex()
	{
		// パネル中央に最も近い子のインデックスを求める
		var trans = base.transform;
		Vector3[] corners = mDrag.panel.worldCorners;
		Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;
		Vector3 pickPos;
		// Example: momentum (0.5,0,0) and momentumAmount 35 give an offset of 0.5 × 3.5 = 1.75, so
		// the pick point is 1.75 units left of centre.
		pickPos = panelCenter - mDrag.currentMomentum * (mDrag.momentumAmount * 0.1f);
		// Zeroed after being read, so each call uses up the current momentum.
		mDrag.currentMomentum = Vector3.zero;

		// Returns -1 only when there are no children.
		float min = float.MaxValue;
		int tgtIdx = -1;
		for (int i = 0, imax = trans.childCount; i < imax; ++i)
		{
			Transform t = trans.GetChild(i);
			float sqrDist = Vector3.SqrMagnitude(t.position - pickPos);

			if (sqrDist < min)
			{
				min = sqrDist;
				tgtIdx = i;
			}
		}
		return tgtIdx;
	}

	/// <summary>
	/// Keeps the threshold non-negative so that the two opposite-sign comparisons in Recenter stay
	/// consistent.
	/// </summary>
	void OnValidate() { nextPageThreshold = Mathf.Abs(nextPageThreshold); }

	/// <summary>
	/// センタリング、再センタリングする
	/// </summary>
	public bool Recenter()
	{
		if (mDrag == null)
		{
			mDrag = NGUITools.FindInParents<UIScrollView>(gameObject);

			if (mDrag == null)
			{
				Debug.LogWarning(GetType() + " requires " + typeof(UIScrollView) + " on a parent object in order to work", this);
				enabled = false;
				return false;
			}

			// Plain assignment, so any handler already on the scroll view or its scroll bars is
			// replaced.
			mDrag.onDragFinished = OnDragFinished;

			if (mDrag.horizontalScrollBar != null)
				mDrag.horizontalScrollBar.onDragFinished = OnDragFinished;

			if (mDrag.verticalScrollBar != null)
				mDrag.verticalScrollBar.onDragFinished = OnDragFinished;
		}

		if (mDrag.panel == null)	{ return false; }
		if (transform.childCount <= 0)	{ return false; }

		// A second call in the same frame returns false without moving the panel.
		if (mRecenterOldFrameCount == Time.frameCount)	{ return false; }
		mRecenterOldFrameCount = Time.frameCount;

		var trans = base.transform;

		int tgtIdx = -1;

		// ページ送り判断
		if (nextPageThreshold > 0.0f && UICamera.currentTouch != null && UIButtonOnClick.IsAllActive && CTouch.isDragMode())
		{
			Vector3 vd = CTouch.getScrPosDelta();
			if (vd.x > nextPageThreshold)
			{
				mTgtIdx = mCrrIdx - 1;
				if (mTgtIdx < 0) mTgtIdx = 0;				
				tgtIdx = mTgtIdx;
				IsChangePage = true;
			}
			if (vd.x < -nextPageThreshold)
			{
				mTgtIdx = mCrrIdx + 1;
				if (mTgtIdx >= trans.childCount) mTgtIdx = trans.childCount - 1;
				tgtIdx = mTgtIdx;
				IsChangePage = true;
			}

			// スワイプ掴み音
			CSoundManager.PlaySe("se111");
		}

		// Without a page step, the nearest child is used; the current index is used only if that
		// search finds nothing.
		if (tgtIdx < 0) tgtIdx = GetNearCenterIndex();
		if (tgtIdx < 0) tgtIdx = mCrrIdx;

		mTgtIdx = tgtIdx;

		CenterOn(trans.GetChild(mTgtIdx));

		return true;
	}

	/// <summary>
	/// ターゲットをパネル中央にセットする
	/// </summary>
	private void CenterOn(Transform target, Vector3 panelCenter)
	{
		if (target != null && mDrag != null && mDrag.panel != null)
		{
			Transform panelTrans = mDrag.panel.cachedTransform;
			mCenteredObject = target.gameObject;

			// Figure out the difference between the chosen child and the panel's center in local coordinates
			Vector3 cp = panelTrans.InverseTransformPoint(target.position);
			Vector3 cc = panelTrans.InverseTransformPoint(panelCenter);
			Vector3 localOffset = cp - cc;

			// Offset shouldn't occur if blocked
			if (!mDrag.canMoveHorizontally) { localOffset.x = 0f; }
			if (!mDrag.canMoveVertically) { localOffset.y = 0f; }
			localOffset.z = 0f;

			// Spring the panel to this calculated position
			SpringPanel panel;
			// The spring target is the panel's local position minus the offset, so the chosen
			// child moves to the centre along the axes the scroll view allows.
			panel = SpringPanel.Begin(mDrag.panel.cachedGameObject, panelTrans.localPosition - localOffset, springStrength);
			panel.onFinished = onFinished;
			// Assignment replaces any earlier handler with onFinished, then the index commit is
			// appended, so mCrrIdx changes only when the spring ends.
			panel.onFinished += () => { mCrrIdx = mTgtIdx; };
		}
		else mCenteredObject = null;
	}

	/// <summary>
	/// 指定したインデックスの子を中央にセットする
	/// </summary>
	/// <param name="index"></param>
	public void CenterOn(int index)
	{
		// The index must be a valid child index, because it goes straight to GetChild.
		mTgtIdx = index;
		CenterOn(base.transform.GetChild(mTgtIdx));
	}

	/// <summary>
	/// ターゲットを中央にセットする
	/// </summary>
	/// <param name="target"></param>
	public void CenterOn(Transform target)
	{
		if (mDrag != null && mDrag.panel != null)
		{
			Vector3[] corners = mDrag.panel.worldCorners;
			Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;

			CenterOn(target, panelCenter);
		}
		// Raised even when there is no panel and nothing was centred.
		onStartCenterOn.Call();
	}
}
