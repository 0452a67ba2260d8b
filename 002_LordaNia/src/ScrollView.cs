/*
 * Shows a long list with a small, fixed pool of NGUI items that are reused as the list scrolls.
 * SetPrefab or SetScrollView builds the data, one string index per item. InitView then measures
 * the cells from the prefab, and InitViewImp rebuilds the pool and binds the first window of data.
 * The next Update runs RepositionList, which lays out the items and records the starting clip and
 * position. As items report that they have scrolled out of view, ItemIsInvisible moves them a
 * whole pool length to the other end and binds new data to them. mDataTracker maps each bound data
 * index to the pool slot that shows it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using SydeRel;

public class ScrollView : MonoBehaviour {

	public bool enableLog = false;

	public bool testFlg = false;
	public int testJumpNo = 0;
	public int testNum = 10;

	private GameObject mCurrentPrefab = null;
	public GameObject itemPrefab;

	private UIGrid mGrid;
	private UIScrollView mScrollView;

	private Vector3 mScrollViewInitPos;

	public UIScrollBar scrollBar = null;

	private float mCellHeight;
	private float mCellWidth;

	private Vector4 mInitClip = Vector4.zero;

	private int mPoolSize;
	private List<ScrollItem> mItemsPool;

	private int mStartIndex;

	/// <summary>
	/// Keys are data indices and values are pool slot numbers (itemNumber). ItemIsInvisible reads
	/// its neighbours through it. Hashtable.Add throws on a duplicate key, so every full rebind
	/// clears it first.
	/// </summary>
	private Hashtable mDataTracker;
	/// <summary>
	/// Kept apart from dataList so that RefreshView can rebuild from the same input.
	/// </summary>
	private ArrayList originalData;
	private ArrayList dataList;
	private int mItemNum;

	/// <summary>
	/// Updated by ItemIsVisible according to scroll direction, reset to 0 by ReflashItemNum and set
	/// to the target by JumpIndex.
	/// </summary>
	private int mIndex;
	/// <summary>
	/// The number of whole cells that fit in the base clip, rounded down. For example, a 500 px
	/// clip with 120 px cells gives 4.
	/// </summary>
	private int mDispNum;
	/// <summary>
	/// Defers layout to the next Update, so the grid is repositioned after the pool items have been
	/// created and bound.
	/// </summary>
	private bool mIsReposision;
	/// <summary>
	/// While set, PrepareListItemWithIndex takes tracker slots from each item's own itemNumber, and
	/// RepositionList skips StartItem.
	/// </summary>
	private bool mIsJumpIndex;

	/// <summary>
	/// The number of extra pool items created beyond those that fit in the clip.
	/// </summary>
	private const int BUFFER_NUM = 16;

	public bool slideFadeEnable = true;

	public ScrollArrow scrollArrow = null;
	public ScrollPoint scrollPoint = null;
	private Vector3 scrollPointInitPos;
	private UISprite mScrollPointBaseSp = null;
	private List<UISprite> mScrollPointSpList = null;
	private string mScrollPointOnName = "";
	private int mCurrentIdx = 0;

	private bool mIsScrlBarPress;
	public bool mIsUpdateBouns = false;

	/// <summary>
	/// These three flags are written by ItemIsInvisible. mIsSpling and mIsEndSpling are both true
	/// after a recycle lands on the first or last data index.
	/// </summary>
	private bool mIsPrepUpdate = false;
	private bool mIsSpling = true;
	private bool mIsEndSpling = false;

	public delegate void InfiniteItemIsPressed(int itemDataIndex, bool isDown);
	public event InfiniteItemIsPressed InfiniteItemIsPressedEvent;

	public delegate void InfiniteItemIsClicked(int itemDataIndex);
	public event InfiniteItemIsClicked InfiniteItemIsClickedEvent;

	/// <summary>
	/// 初期化
	/// </summary>
	private void Awake() {
		mIsUpdateBouns = false;
		mIndex = 0;
		mStartIndex = 0;
		mIsReposision = false;
		mIsJumpIndex = false;
		mItemsPool = new List<ScrollItem>();
		originalData = new ArrayList();
		dataList = new ArrayList();
		mDataTracker = new Hashtable();

		//アイテムのプレハブ
		mCurrentPrefab = itemPrefab;
		//ScrollViewアタッチオブジェクト
		mScrollView = GetComponent<UIScrollView>();

		mGrid = mScrollView.gameObject.GetComponentInChildren<UIGrid>();

		mScrollView.disableDragIfFits = false;
		// Springs back to the position captured in RepositionList only when every item fits in the
		// view. It returns true only when it started that spring itself.
		mScrollView.onSpringToStartPos = delegate() {
			if (mItemNum > mDispNum) {
				return false;
			}
			else {
				SpringPanel.Begin(gameObject, mScrollViewInitPos, 13f);
				return true;
			}
		};

		if (scrollBar != null) {
			UIEventListener listener = UIEventListener.Get(scrollBar.gameObject);
			listener.onPress += delegate(GameObject obj, bool is_pressed) {
			};
		}
		if (scrollPoint != null) {
			scrollPointInitPos = scrollPoint.GetLocalPosition();
		}
	}

	private void Start() {
		//自動テストコード
		if (testFlg) {
			SetPrefab(itemPrefab, testNum);
		}
	}

	/// <summary>
	/// 更新処理
	/// </summary>
	private void Update() {
		if (mIsReposision) {
			RepositionList();
		}

		// ドラッグスクロールバー用
		UpDateScrollBar();
	}

	/// <summary>
	/// Reports whether the list is at an end or springing. As a side effect, it sets mIsPrepUpdate
	/// whenever it returns true.
	/// </summary>
	public bool SplingUpdate() {
		if (mIsSpling || mIsEndSpling) {
			mIsPrepUpdate = true;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Turns scrolling off while the items slide in. Only the last item's end callback turns it
	/// back on. In a vertical list each item is delayed 0.15 s times its slot, so slot 2 starts
	/// after 0.3 s. A horizontal list starts all items together.
	/// </summary>
	private void StartSlideFade() {
		if (!slideFadeEnable) {
			return;
		}

		float duration = 0;
		if (mScrollView.movement == UIScrollView.Movement.Vertical) {
			duration = 0.15f; //_sec
		}
		int count = GetPoolSize();
		mScrollView.enabled = false;

		for (int i = 0; i < count; i++) {
			var slide = mItemsPool[i].SafeGetComponent<SlideFadeObject>();
			slide.Refresh();
			Action end_act = null;
			if (i == count - 1) {
				end_act = () => {
					mScrollView.enabled = true;
				};
			}
			slide.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, duration * i, end_act);
		}
	}

	//何かアイテムの入れ替えがある昨日を呼ぶ場合呼ぶ
	public void CheckScrollBarHide() {
		if (scrollBar == null) {
			return;
		}
		// The bar is hidden when all items fit in the visible cells.
		if (mItemNum <= mDispNum) {
			scrollBar.SetActive(false);
		}
		else {

			scrollBar.SetActive(true);
		}
	}

	/// <summary>
	/// Runs every frame from Update. It relies on mInitClip, which RepositionList captures after
	/// resetting the view.
	/// </summary>
	public void UpDateScrollBar() {
		if (scrollBar == null) {
			return;
		}
		
		Bounds bounds = mScrollView.bounds;
		Vector2 boundMin = bounds.min;
		Vector2 boundMax = bounds.max;

		var scrollBarClip = mInitClip;
		if (mIsScrlBarPress) {
			// スクロールバー制御の場合
			if (mScrollView.movement == UIScrollView.Movement.Horizontal && boundMax.x > boundMin.x) {
				mScrollView.SetDragAmount(scrollBar.value, 0, false);
				mScrollView.SetDragAmount(scrollBar.value, 0, true);
			}
			else if (mScrollView.movement == UIScrollView.Movement.Vertical && boundMax.y > boundMin.y) {
				mScrollView.SetDragAmount(0, scrollBar.value, false);
				mScrollView.SetDragAmount(0, scrollBar.value, true);
			}
		}
		else {
			if (mScrollView.movement == UIScrollView.Movement.Horizontal && boundMax.x > boundMin.x) {

				Vector4 clip = mScrollView.panel.finalClipRegion;
				// The end offset is the number of cells that overflow times the cell width. For
				// example, 20 items, a 500 px clip and 100 px cells give 1500 px, so a clip 750 px
				// past the start sets the value to 0.5.
				scrollBarClip.x += ((dataList.Count) - clip.z / mCellWidth) * mCellWidth; // 表示枠を超えたアイテム分のピクセルを足す
				// Clip offset moves positive as the list scrolls, as does the denominator, so
				// progress runs 0..1.
				float progress = (clip.x - mInitClip.x) / (scrollBarClip.x - mInitClip.x);
				
				scrollBar.value = progress;
			}
			else if (mScrollView.movement == UIScrollView.Movement.Vertical && boundMax.y > boundMin.y) {

				Vector4 clip = mScrollView.panel.finalClipRegion;
				// The end offset lies below the start, so both differences are negative and their
				// ratio is positive. For example, 10 items, a 400 px clip and 100 px cells put the
				// end 600 px down, so 300 px down gives 0.5.
				scrollBarClip.y -= ((dataList.Count) - clip.w / mCellHeight) * mCellHeight; // 表示枠を超えたアイテム分のピクセルを引く
				float progress = (clip.y - mInitClip.y) / (scrollBarClip.y - mInitClip.y); // マイナスの値
				
				scrollBar.value = progress;
			}
		}
	}

	private void PopulateListItemWithIndex ( ScrollItem item, int dataIndex) {

	}

	/// <summary>
	/// Also clears the current momentum, so the view does not keep drifting after the start index
	/// changes.
	/// </summary>
	public void SetStartIndex(int inStartIndex) {
		this.mStartIndex = inStartIndex;
		//速度をリセット
		mScrollView.currentMomentum = Vector3.zero;
	}

	/// <summary>
	/// Rebuilds from the stored input. The pool is destroyed and recreated, so earlier ScrollItem
	/// references stop working.
	/// </summary>
	public void RefreshView() {
		InitView( originalData, mStartIndex);
	}

	/// <summary>
	/// The cell size and mItemNum must be set before InitViewImp, because RefreshPool divides the
	/// clip by the cell size and caps the pool at the item count.
	/// </summary>
	private void InitView(ArrayList inDataList, int inStartIndex) {
		mItemNum = inDataList.Count;
		ScrollItem item = mCurrentPrefab.GetComponent<ScrollItem>();
		mCellWidth = item.GetWidth();
		mCellHeight = item.GetHeight();

		if (mScrollView.movement == UIScrollView.Movement.Horizontal) {
			mGrid.arrangement = UIGrid.Arrangement.Horizontal;
		}
		else {
			mGrid.arrangement = UIGrid.Arrangement.Vertical;
		}
		mGrid.cellWidth = mCellWidth;
		mGrid.cellHeight = mCellHeight;

		if (mScrollView.movement == UIScrollView.Movement.Horizontal) {
			mDispNum = (int)Math.Floor(mScrollView.panel.baseClipRegion.z / mCellWidth);
		}
		else {
			mDispNum = (int)Math.Floor(mScrollView.panel.baseClipRegion.w / mCellHeight);
		}

		InitViewImp(inDataList, inStartIndex);
		CheckScrollBarHide();
	}
		
	private void InitViewImp(ArrayList inDataList, int inStartIndex) {
		RefreshPool();
		mStartIndex = inStartIndex;		
		mDataTracker.Clear();
		originalData = new ArrayList(inDataList);
		dataList = new ArrayList(inDataList);
		int poolIndex = 0;
		// Fills at most mPoolSize items from the start index, or the last mPoolSize entries near
		// the end; data past the pool is bound later by recycling.
		for (int i = Math.Min(mStartIndex, dataList.Count - mPoolSize); i < dataList.Count; i++) {
			ScrollItem unit = GetItemFromPool_ScrollItem(poolIndex);
			if (unit != null) {
				InitListItemWithIndex(unit, i, poolIndex);
				poolIndex++;
			}
			else {
				break;
			}
		}
		mScrollView.enabled = true;
		// The grid is laid out on the next Update, in RepositionList.
		mIsReposision = true;
		
	}
	
	/// <summary>
	/// Places pool slot i at i cells along the scroll axis: to the right for a horizontal list,
	/// downward for a vertical one. This undoes the shifts made while rebinding. It then captures
	/// the starting clip and position used by UpDateScrollBar and onSpringToStartPos.
	/// </summary>
	private void RepositionList() {
		
		mIsReposision = false;
		mGrid.Reposition();
		
		// Snaps the drag to 0,0 before the items are placed, so layout always starts from the top
		// or left.
		mScrollView.SetDragAmount(0, 0, false);
		
		for (int i = 0; i < mItemsPool.Count; i++) {
			ScrollItem pItem = mItemsPool[i];
			if (mScrollView.movement == UIScrollView.Movement.Horizontal) {
				pItem.SetLocalPosition( new Vector3 ( i * mCellWidth, pItem.GetLocalPositionY(), pItem.GetLocalPositionZ() ) );
			}
			else {
				pItem.SetLocalPosition( new Vector3 ( pItem.GetLocalPositionX(), - ( i * mCellHeight ), pItem.GetLocalPositionZ() ) );
			}

		}

		if (!mIsJumpIndex) {
			for (int i = 0; i < mItemsPool.Count; i++) {
				ScrollItem pItem = mItemsPool[i];
				pItem.StartItem(pItem.itemDataIndex);
			}
		}

	
		// The jump flag lasts for only one layout pass.
		mIsJumpIndex = false;

		//ScrollPointの更新

		SetScrollPoint(mItemNum);

		//幅についての処理
		UICenterOnChildCustom coc = mGrid.GetComponent<UICenterOnChildCustom>();
		if (coc != null) {
			coc.onStartCenterOn = () => {
				if (coc.centeredObject == null) {
					return;
				}
				// Item names are their data indices, set when they are bound, so the centred
				// object's name gives the current index.
				mCurrentIdx = int.Parse(coc.centeredObject.name);
				UpdateScrollArrow();
				UpdateScrollPoint();
				OnGridCenterStart.Call();
			};
			coc.onFinished = () => {
				OnGridCenterFinished.Call();
			};
		}

		mScrollView.ResetPosition();
		mInitClip = mScrollView.panel.finalClipRegion;
		mScrollViewInitPos = mScrollView.GetLocalPosition();

		if (scrollArrow != null) {
			// The back arrow is hidden at the start. JumpIndex re-evaluates it afterwards through
			// UpdateScrollArrow.
			scrollArrow.spriteLU.enabled = false;
		}

		if (slideFadeEnable) {
			StartSlideFade();
		}
	}
	
	/// <summary>
	/// Binds one data index to one pool item, names the item after that index and records index to
	/// slot in the tracker.
	/// </summary>
	private void InitListItemWithIndex (ScrollItem item, int dataIndex, int poolIndex) {
		ScrollItem infiniteItem = item as ScrollItem;
		infiniteItem.itemDataIndex = dataIndex;		
		infiniteItem.ScrollViewCustom = this;
		infiniteItem.Panel = mScrollView.panel;
		item.name = dataIndex.ToString();
		
		PopulateListItemWithIndex(item, dataIndex);
		
		infiniteItem.ChangeItem(dataIndex);
		
		mDataTracker.Add(mItemsPool[poolIndex].itemDataIndex, mItemsPool[poolIndex].itemNumber);
	}
	
	/// <summary>
	/// Moves the item a whole pool length toward its new data and rebinds it. For example, with a
	/// pool of 20 and 100 px rows, moving from data 3 to 23 shifts a vertical item 2000 px down. In
	/// normal recycling, the new index takes over the old index's slot in the tracker. JumpIndex
	/// passes the pool slot as oldIndex, so it uses itemNumber instead.
	/// </summary>
	private void PrepareListItemWithIndex( ScrollItem item, int newIndex, int oldIndex) {
		
		Bounds bounds = mScrollView.bounds;
		ScrollItem infiniteItem = item as ScrollItem;
		
		if (newIndex < oldIndex) {
			if (mScrollView.movement == UIScrollView.Movement.Horizontal) {
				item.SetLocalPosition( item.GetLocalPosition() - new Vector3 (mPoolSize * mCellWidth, 0, 0) );
			}
			else {
				item.SetLocalPosition( item.GetLocalPosition() + new Vector3 (0, mPoolSize * mCellHeight, 0) );
			}
		}
		else {
			if (mScrollView.movement == UIScrollView.Movement.Horizontal) {
				item.SetLocalPosition( item.GetLocalPosition() + new Vector3 (mPoolSize * mCellWidth, 0, 0) );
			}
			else {
				item.SetLocalPosition( item.GetLocalPosition() - new Vector3 (0, mPoolSize * mCellHeight, 0) );
			}
		}
		infiniteItem.itemDataIndex = newIndex;
		item.name = newIndex.ToString();
		
		PopulateListItemWithIndex(item, newIndex);
		
		infiniteItem.ChangeItem(newIndex);
		if (mIsJumpIndex) {
			mDataTracker.Add(infiniteItem.itemDataIndex, infiniteItem.itemNumber);
		}
		else {
			mDataTracker.Add(newIndex, (int)mDataTracker[oldIndex]);
			mDataTracker.Remove(oldIndex);
		}
		
		Resources.UnloadUnusedAssets();
		
	}
	
	/// <summary>
	/// Called with the pool slot of an item that has left the view. It only recycles when there is
	/// more data than pool slots. If the next index is still visible, the hidden item is behind the
	/// scroll, so the method walks back from eight entries below it. Each contiguous hidden item it
	/// finds moves a pool length forward. The second branch does the same in the other direction.
	/// The eight hidden items nearest the reported one keep their data.
	/// </summary>
	public void ItemIsInvisible (int itemNumber) {
		if (dataList.Count > mPoolSize) {
			
			ScrollItem unit = mItemsPool[itemNumber];
			int index = unit.itemDataIndex;
			
			int start = 0;
			ScrollItem lastItem = null;

			if (mDataTracker.ContainsKey(index + 1)) {
				lastItem = mItemsPool[(int)mDataTracker[index + 1]];
				if (lastItem != null) {
					if (lastItem.VerifyVisibility()) {
						start = index - 8;
						if (mDataTracker.ContainsKey(start)) {
							for (int i = start; i >= 0; i--) {
								if (mDataTracker.ContainsKey(i)) {
									lastItem = mItemsPool[(int)mDataTracker[i]];
									if (lastItem != null) {
										if( ! lastItem.VerifyVisibility()) {
											unit = mItemsPool[(int)mDataTracker[i]];
										        if (i + mPoolSize < dataList.Count && i > -1) {
												PrepareListItemWithIndex(unit, i + mPoolSize, i);
												// For example, with 50 items and a pool of 20,
												// rebinding slot data 29 to 49 reaches the last
												// index and sets the end flags.
												if (i + mPoolSize == dataList.Count - 1) {
													mIsPrepUpdate = false;
													mIsSpling = true;
													mIsEndSpling = true;
												}
												else {

													if (mIsEndSpling && mPoolSize > i) {
														mIsEndSpling = false;
													}

													mIsPrepUpdate = true;
													mIsSpling = false;
												}
											}
										}
									}
								}
								else {
									break;
								}
								
							}
						}

					}
				}
			}
			if (mDataTracker.ContainsKey(index - 1)) {
				lastItem = mItemsPool[(int)mDataTracker[index - 1]];
				if (lastItem != null) {
					if (lastItem.VerifyVisibility()) {
						start = index + 8;
						if (mDataTracker.ContainsKey(start)) {
							for (int i = start; i < dataList.Count; i++) {
								if (mDataTracker.ContainsKey(i)) {
									lastItem = mItemsPool[(int)mDataTracker[i]];
									if (lastItem != null) {
										if( ! lastItem.VerifyVisibility()) {
											unit = mItemsPool[(int)mDataTracker[i]];
											if (i - mPoolSize > -1 && i < dataList.Count) {
												PrepareListItemWithIndex(unit, i - mPoolSize, i);
												
												if (i - mPoolSize == 0) {
													
													mIsPrepUpdate = false;
													mIsSpling = true;
													mIsEndSpling = true;
												}
												else {
	
													if (mIsEndSpling && dataList.Count - 1 - mPoolSize < i) {
														mIsEndSpling = false;
													}

													mIsPrepUpdate = true;
													mIsSpling = false;
												}
											}
										}
									}
								}
								else {
									break;
								}
							}
						}
					}
				}
			}
			
		}
		else {
			// When all the data fits in the pool, nothing is ever rebound.
			mIsPrepUpdate = false;
		}
	
	}
	
	/// <summary>
	/// Moving forward, mIndex rises to the highest index reported. Moving back, it falls to the
	/// index plus mDispNum when that is lower. For example, with mDispNum 4 and mIndex 10, seeing
	/// item 5 while moving back gives 9. The momentum signs are mirrored between vertical and
	/// horizontal lists.
	/// </summary>
	public void ItemIsVisible (int itemIndex, int itemNumber) {

		if (mScrollView.movement == UIScrollView.Movement.Vertical) {
			if (mScrollView.currentMomentum.y >= 0) {
				if (mIndex <= itemIndex) {
					mIndex = itemIndex;
				}
			}
			else if (mScrollView.currentMomentum.y < 0 && mIndex >= itemIndex + mDispNum) {
				mIndex = itemIndex + mDispNum;
			}
		}
		else if (mScrollView.movement == UIScrollView.Movement.Horizontal) {
			if (mScrollView.currentMomentum.x > 0) {
				if (mIndex >= itemIndex + mDispNum) {
					mIndex = itemIndex + mDispNum;
				}
			}
			else if (mScrollView.currentMomentum.x <= 0) {
				if (mIndex <= itemIndex) {
					mIndex = itemIndex;
				}
			}
		}
	}
	
	/// <summary>
	/// This forwards to the subscribers, and does nothing if there are none.
	/// </summary>
	public void itemIsPressed (int itemDataIndex, bool isDown) {
		if (InfiniteItemIsPressedEvent != null) {
			InfiniteItemIsPressedEvent(itemDataIndex, isDown);
		}
	
	}
	
	public void itemClicked (int itemDataIndex) {
		if (InfiniteItemIsClickedEvent != null) {
			InfiniteItemIsClickedEvent (itemDataIndex);
		}
	}
	
	/// <summary>
	/// Activates the pool item as a side effect and returns null when the slot is outside the pool.
	/// The public accessors inherit this behaviour.
	/// </summary>
	private GameObject GetItemFromPool(int i) {
		if (i >= 0 && i < mPoolSize) {
			mItemsPool[i].gameObject.SetActive(true);
			return mItemsPool[i].gameObject;
		}
		return null;
	}
	
	private ScrollItem GetItemFromPool_ScrollItem(int i) {
		if (i >= 0 && i < mPoolSize) {
			mItemsPool[i].gameObject.SetActive(true);
			return mItemsPool[i];
		}
		return null;
	}

	/// <summary>
	/// The pool size is the number of whole cells in the clip plus BUFFER_NUM, capped at the item
	/// count. For example, a 500 px clip with 120 px cells gives 4. That becomes 20 for 100 items,
	/// 10 for 10 items, and 3 for 3 items.
	/// </summary>
	private void RefreshPool() {
		if (mScrollView.movement == UIScrollView.Movement.Horizontal) {
			mPoolSize = (int)(mScrollView.panel.baseClipRegion.z / mCellWidth);
			if (mPoolSize > mItemNum ) {
				mPoolSize = mItemNum;
			}
			else {
				mPoolSize = (int)(mScrollView.panel.baseClipRegion.z / mCellWidth) + BUFFER_NUM;
				if (mPoolSize > mItemNum) {
					mPoolSize = mItemNum;
				}
			}
			
		}
		else {
			mPoolSize = (int)(mScrollView.panel.baseClipRegion.w / mCellHeight  );
			if (mPoolSize > mItemNum) {
				mPoolSize = mItemNum;
				
			}
			else {
				mPoolSize = (int)(mScrollView.panel.baseClipRegion.w / mCellHeight  ) + BUFFER_NUM;
				if (mPoolSize > mItemNum) {
					mPoolSize = mItemNum;
				}
			}
			
		}

		//前のアイテムを破棄
		for (int i = 0; i < mItemsPool.Count; i++) {
			// Old pool items are destroyed, so any ScrollItem reference held by callers is invalid
			// after a refresh. Taken off the grid first: Destroy waits for the frame's end, and JumpIndex
			// lays out and measures the grid in this frame.
			mItemsPool[i].transform.parent = null;
			Destroy(mItemsPool[i].gameObject);
		}
		
		mItemsPool.Clear();
		
		for (int i = 0; i < mPoolSize; i++) {
			// New items sit under the grid, named by slot. They stay inactive until
			// GetItemFromPool_ScrollItem hands them out, so unbound slots stay hidden.
			GameObject pObj = NGUITools.AddChild(mGrid.gameObject, mCurrentPrefab);
			ScrollItem item = pObj.GetComponent<ScrollItem>();
			item.itemNumber = i;
			
			item.gameObject.name = i.ToString();
			item.SetActive(false);
			mItemsPool.Add(item);
		}
	}
	
	/// <summary>
	///アイテムのプレハブをセットする
	/// </summary>
	/// <param name="prefab">Prefab.</param>
	public void SetPrefab(GameObject prefab, int itemNum = -1) {
		if (prefab == null) {
			return;
		}
		mCurrentPrefab = prefab;
		if( itemNum < 0 ) {
			itemNum = mItemNum;
		}
		ReflashItemNum( itemNum );
	}
	/// <summary>
	/// アイテムにわたすデータを作って、アイテムオブジェクトを作る。
	/// </summary>
	/// <param name="itemNum">Item no.</param>
	public void SetScrollView(int itemNum) {
		
		testFlg = false;
		ReflashItemNum( itemNum );
	}

	/// <summary>
	/// The data is just the strings "0" to "n-1". Items look up their content by index through
	/// ChangeItem.
	/// </summary>
	private void ReflashItemNum( int itemNum ) {

		mIndex = 0;
		mIsJumpIndex = false;
		
		ArrayList objRes = new ArrayList();
	
		for (int i = 0; i < itemNum; i++) {
			string tmp = i.ToString();
			objRes.Add(tmp);
		}
		InitView(objRes, 0);
	
	}
	
	/// <summary>
	///設定したデータの任意の戻る場所へ移動 
	/// </summary>
	/// <param name="num">Number.</param>
	public void JumpScrlIndex(int num) {
		UICenterOnChildCustom coc = mGrid.GetComponent<UICenterOnChildCustom>();
		if (coc != null) {
			coc.CenterOn(num);
		}
	}
	
	/// <summary>
	/// Rebinds the pool to a window that holds the target and scrolls to it. For example, with 50
	/// items, a pool of 20, 100 px rows and a 500 px clip, jumping to 40 binds 30 to 49. That
	/// leaves 10 rows into a 1500 px range, so the drag is about 0.667 and y is set to 1 − 0.667.
	/// </summary>
	public void JumpIndex(int num) {
		mIsJumpIndex = true;
		if (testFlg) {
			num = testJumpNo;
		}

		if (num < 0) {
			num = 0;
		}
		num = Mathf.Clamp(num, 0, dataList.Count - 1);
		
		int index = 0;
		if (num < dataList.Count - mPoolSize) {
			index = num;
		}
		else {
			index = dataList.Count - mPoolSize;
		}
		
		SetStartIndex(num);
		
		mIndex = num;
		
		// Cleared because the whole pool is rebound and Hashtable.Add rejects duplicates.
		mDataTracker.Clear();
		int poolIndex = 0;
		for (int i = index; i < dataList.Count; i++) {
			ScrollItem unit = GetItemFromPool_ScrollItem(poolIndex);
			if (unit != null) {
				PrepareListItemWithIndex(unit, i, poolIndex);
				poolIndex++;
			}
			else {
				break;
			}
		}
		
		//アイテム開始位置から再配置
		RepositionList();
		
		//指定した添え字ににスクロールを合わす載せて
		int ddindex = num - index;
		if (ddindex < 0) {
			ddindex = 0;
		}
		
		float cnt = 0;
		Vector2 dragAmount = Vector2.zero;
		if (mScrollView.movement == UIScrollView.Movement.Horizontal) {
			
			float scrollVal = mPoolSize * mCellWidth - mScrollView.panel.baseClipRegion.z;
			
			// When the pool fits in the clip, both axes end at drag 0: x stays at 0, and y becomes
			// 1 − 1.
			if (scrollVal <= 0.0f) {
				cnt = 0.0f;
			}
			else {
				cnt = ddindex * mCellWidth / scrollVal;
			}
			dragAmount.x = cnt;
		}
		else {
			
			float scrollVal = mPoolSize * mCellHeight - mScrollView.panel.baseClipRegion.w;

			if (scrollVal <= 0.0f) {
				cnt = 1;
			}
			else {
				cnt = ddindex * mCellHeight / scrollVal;
			}
			dragAmount.y = cnt;
		}

		mScrollView.SetDragAmount(dragAmount.x, 1 - dragAmount.y, false);
		mScrollView.SetDragAmount(dragAmount.x, 1 - dragAmount.y, true);
		
		//ジャンプしたタイミングにCenterOnChildCustomのOnSpringに繋げたいアクションを行う
		UICenterOnChildCustom coc = mGrid.GetComponent<UICenterOnChildCustom>();
		if (coc != null && coc.onFinished != null) {
			// No centring animation runs here, so the finish callback is invoked directly.
			coc.onFinished();
		}
		
		UpdateScrollArrow();
		
		// Cancels any pending layout. RepositionList would otherwise reset the drag to 0 and undo
		// the jump.
		mIsReposision = false;
	
	}

	/// <summary>
	/// Only the current pool items are recoloured. RefreshPool recreates them from the prefab, so a
	/// rebuild brings back the prefab's colours.
	/// </summary>
	public void SetItemColor(Color col) {
		mItemsPool.ForEach(obj =>{
			UIWidget widget = obj.GetComponent<UIWidget>();
			widget.color = col;
			UIButton btn = obj.GetComponent<UIButton>();
			if (btn != null) {
				btn.defaultColor = col;
			}
		});
	}

	/// <summary>
	/// The back arrow shows when the current index is past the first item, and the forward arrow
	/// shows before the last one.
	/// </summary>
	private void UpdateScrollArrow() {
		if (scrollArrow != null && scrollArrow.gameObject.activeSelf) {
		scrollArrow.spriteLU.enabled = (mCurrentIdx > 0);
		scrollArrow.spriteRD.enabled = (mCurrentIdx < mItemNum - 1);
		}
	}

	/// <summary>
	/// Lays out one dot per item at size × i, reusing sprites made earlier. It then shifts the
	/// container back by half the last offset to centre the row. For example, 5 dots of size 20 put
	/// the last at 80, so the container moves −40.
	/// </summary>
	public void SetScrollPoint(int num) {
		if (scrollPoint == null) {
			return;
		}

		if (num <= 0) {
			scrollPoint.SetActive(false);
			return;
		}

		if (mScrollPointSpList == null) {
			mScrollPointSpList = new List<UISprite>(); 
		}
		scrollPoint.spriteOn.enabled = false;
		scrollPoint.spriteOff.enabled = false;
		Vector3 pos = new Vector3();
		int initSubPos = 0;

		for (int i = 0; i < mScrollPointSpList.Count; i++) {
			mScrollPointSpList[i].gameObject.SetActive(false);
		}

		for (int i = 0; i < num; i++) {
			UISprite item = null;
			if (mScrollPointSpList.Count <= i) {
				var obj = NGUITools.AddChild(scrollPoint.gameObject );
				obj.name = "point_" + i;
				item = obj.AddComponent<UISprite>(); 
			}
			else {
				item = mScrollPointSpList[i];
			}
			item.SetActive(true);
			scrollPoint.CopySprite(item, false);
			initSubPos = scrollPoint.size * i;

			if (mScrollView.movement == UIScrollView.Movement.Vertical) {
				pos.y = initSubPos;
			}
			else {
				pos.x = initSubPos;
			}
			item.transform.localPosition = pos;
			if (mScrollPointSpList.Count <= i) {
				mScrollPointSpList.Add(item);
			}
		}
		int sub = -initSubPos / 2;
		pos = scrollPointInitPos;
		if (mScrollView.movement == UIScrollView.Movement.Vertical) {
			pos.y += sub;
		}
		else {
			
			pos.x += sub;
		}
		scrollPoint.SetLocalPosition(pos);
		UpdateScrollPoint();
	}

	private void UpdateScrollPoint() {
		if (scrollPoint == null || mScrollPointSpList == null) {
			return;
		}

		// Reads mItemNum sprites. RepositionList calls SetScrollPoint(mItemNum) first, so the list
		// already holds at least that many.
		for (int i = 0; i < mItemNum; i++) {
			UISprite item = mScrollPointSpList[i];
			scrollPoint.CopySprite(item, i == mCurrentIdx);
		}
	}

	public int GetPoolSize() {
		return mPoolSize;
	}

	public UIScrollView ScrlView {
		get {
			return mScrollView;
		}
	}

	public GameObject GetItemObject(int index) {
		return GetItemFromPool(index);
	}

	public ScrollItem GetScrollItemObject(int index) {
		return GetItemFromPool_ScrollItem(index);
	}

	public int ItemNum {
		get { 
			return mItemNum;
		}
	}

	public int CurrentIdx {
		get {
			return mCurrentIdx;
		}
	}

	/// <summary>
	/// Only this class can read these callbacks. Callers set them to hear when centring starts and
	/// finishes.
	/// </summary>
	public Action OnGridCenterStart {
		private get; set;
	}

	public Action OnGridCenterFinished {
		private get; set;
	}

	public void SetScrollActive(bool flg) {
		mScrollView.enabled = flg;
	}
}
