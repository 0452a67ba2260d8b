/*
 * Lets a scroll-list item report its on-screen state and its input to a custom ScrollView. While
 * the list's UIScrollView has momentum on either axis, each frame the item asks the assigned panel
 * whether its widget is visible. It sends ItemIsInvisible with itemNumber once, when it leaves the
 * area, and ItemIsVisible with itemDataIndex and itemNumber on every check while inside. Clicks
 * and presses forward itemDataIndex to the ScrollView. Panel and ScrollViewCustom are set from
 * outside; until they are, these steps do nothing.
 */
using UnityEngine;
using System;
using SydeRel;

/// <summary>
/// スクロールビューDataアイテム
/// </summary>
[ RequireComponent( typeof( UIWidget ) ) ]
[ RequireComponent( typeof( BoxCollider ) ) ]
[ RequireComponent( typeof( UIDragScrollView ) ) ]
public class ScrollItem : MonoBehaviour
{
	private UIPanel mPanel = null;  //親のパネル

	private ScrollView mScrollViewCustom	= null;	// カスタムスクロールビュー
	public int itemNumber;	// アイテム番号              表示上限数以下で割り振られるユニークな番号 変数名EntityIDでも可
	public int itemDataIndex;	// アイテムデータインデックス: リストにあるアイテムデータのインデックス
	private bool isVisible = false;	// スクロールビューエリア内か?

	private UIWidget mWidget;	// ウィジェット

	public UIPanel Panel
	{
		get { return mPanel; }
		set { mPanel = value; }
	}

	public ScrollView ScrollViewCustom
	{
		get { return mScrollViewCustom; }
		set { mScrollViewCustom = value; }
	}

	/// <summary>
	/// Default no-op callbacks; ChangeItem and StartItem pass the given data index to them.
	/// </summary>
	private System.Action<int> mChangeAct = ( int a ) => {};
	private System.Action<int> mStartAct = ( int a ) => {};

	public System.Action< int > ChangeAct
	{
		get { return mChangeAct; }
		set { mChangeAct = value; }
	}

	public System.Action< int > StartAct
	{
		get { return mStartAct; }
		set { mStartAct = value; }
	}

	void Awake()
	{
		this.isVisible = false;

		if( this.mWidget == null ) {
			this.mWidget = this.GetComponent<UIWidget>();
		}

		// Keeps the BoxCollider sized to the widget, so touches match the item's area.
		this.mWidget.autoResizeBoxCollider = true;
		this.mWidget.ResizeCollider();

	}


	/// <summary>
	/// 幅の取得
	/// </summary>
	public int GetWidth()
	{
		// The widget is fetched here on demand when it has not been cached yet.
		if( this.mWidget == null ) {
			this.mWidget = this.GetComponent<UIWidget>();
		}
		
		return this.mWidget.width;
	}


	/// <summary>
	/// 高さの取得
	/// </summary>
	public int GetHeight()
	{
		if( this.mWidget == null ) {
			this.mWidget = this.GetComponent<UIWidget>();
		}
		
		return this.mWidget.height;
	}
	

	void Start () 
	{
		this.gameObject.SetLocalScale( Vector3.one );
	}


	void Update () 
	{
		if( this.mScrollViewCustom == null ) {	// スクロールビュー無い
			return;
		}

		if( this.mScrollViewCustom.ScrlView == null ) {	// uiスクロールビュー無い
			return;
		}

		// カスタムスクロールビュー: 毎フレーム速度が0ではないとき
		if( Mathf.Abs( this.mScrollViewCustom.ScrlView.currentMomentum.y ) > 0f ||
		    Mathf.Abs( this.mScrollViewCustom.ScrlView.currentMomentum.x ) > 0f ) {
			// Runs only while the list moves; a list at rest keeps its last visibility state until
			// it moves again.
			this.CheckVisibilty();
		}

	}

	/// <summary>
	/// Checks visibility on demand without updating isVisible or notifying the ScrollView; returns
	/// false when no panel is set.
	/// </summary>
	public bool VerifyVisibility()
	{
		if( this.mPanel == null ) {
			return false;
		}
		bool	isIn = this.mPanel.IsVisible( this.mWidget );
		return isIn;
	}


	// この要素がタッチされた時
	void OnClick()
	{
		if( this.mScrollViewCustom == null ) {	// スクロールビュー無い
			return;
		}

		this.mScrollViewCustom.itemClicked( this.itemDataIndex );

	}


	void OnDrag( Vector2 delta )
	{

	}


	void OnPress( bool isDown )
	{
		if( this.mScrollViewCustom == null ) {	// スクロールビュー無い
			return;
		}
		this.mScrollViewCustom.itemIsPressed( this.itemDataIndex, isDown );
	}

	private void CheckVisibilty()
	{
		if( this.mPanel == null ) {
			return;
		}

		if( this.mScrollViewCustom == null ) {	// スクロールビュー無い
			return;
		}

		bool	isIn = this.mPanel.IsVisible( this.mWidget );
		
		// Invisibility is reported only on the change from inside to outside, while visibility is
		// reported on every check inside, not just on entry.
		if( isIn != this.isVisible ) {
			this.isVisible = isIn;
			if( !this.isVisible ) {

				this.mScrollViewCustom.ItemIsInvisible( this.itemNumber );	// エリア外となったのでアイテム操作ビューに通達
			}
		}

		if( isIn ) {
			// エリア内
			this.mScrollViewCustom.ItemIsVisible( this.itemDataIndex, this.itemNumber );
		}
	}

	public void ChangeItem( int itemDataIndex )
	{
		this.mChangeAct.Call( itemDataIndex );
	}

	public void StartItem( int itemDataIndex )
	{
		this.mStartAct.Call( itemDataIndex );
	}
}
