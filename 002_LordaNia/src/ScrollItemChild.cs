/*
 * Finds the custom ScrollView for a child element on its first press, through the UIDragScrollView
 * on the same object. mIsLoad makes that lookup happen only once, even when it finds nothing.
 * After that, OnPress returns without further action.
 */
using UnityEngine;
using SydeRel;


public class ScrollItemChild : MonoBehaviour
{
	private ScrollView	mScrollViewCustom		= null;	// カスタムスクロールビュー

	private bool		mIsLoad					= false;

	public ScrollView ScrollViewCustom
	{
		get { return mScrollViewCustom; }
		set { mScrollViewCustom = value; }
	}


	void Awake()
	{
		this.mIsLoad = false;
		this.mScrollViewCustom = null;
	}


	void OnPress( bool isDown )
	{
		// アイテム管理クラスの取得がされていない場合は再取得
		if( this.mScrollViewCustom == null && !this.mIsLoad ) {
			UIDragScrollView drag = this.GetComponent<UIDragScrollView>();
			if( drag != null ) {
				UIScrollView scrollView = drag.scrollView;
				if( scrollView != null ) {
					this.mScrollViewCustom = scrollView.GetComponent<ScrollView>();
				}
			}
			this.mIsLoad = true;
		}

		if( this.mScrollViewCustom == null ) {	// スクロールビュー無い
			return;
		}

		if( this.mScrollViewCustom.ScrlView == null ) {	// スクロールビュー無い
			return;
		}
	}

}
