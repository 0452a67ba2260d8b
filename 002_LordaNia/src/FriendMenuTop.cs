/*
 * Runs the top-level friend menu, which creates the three friend sub-pages at startup and switches
 * to them through FriendMenuScene states. Awake instantiates the list, request-list and search
 * prefabs as siblings under its own parent and exposes them through read-only properties. OpenMenu
 * updates the pending-request badge counts and slides the menu in. Each menu button closes this
 * menu first and changes the scene state only after the slide-out ends.
 */
using UnityEngine;
using SydeRel;

/// <summary>
/// 'フレンド'メニュー.
/// </summary>
public class FriendMenuTop : MonoBehaviour
{
	/** 上部メニュー. */
	SlideFadeObject mTopSlideObj;
	/** メニュー. */
	SlideFadeObject mMenuSlideObj;
	/** 「戻る」ボタン. */
	UIButtonOnClick mBackBtn;
	/** フレンド一覧ボタン. */
	UIButtonOnClick mFriendListBtn;
	/** フレンド申請ボタン. */
	UIButtonOnClick mFriendRequestBtn;
	/** フレンド検索ボタン. */
	UIButtonOnClick mFriendSerchBtn;
	/** NotifyNumber. */
	NotifyNumber mNotifyNumber;
	/** フレンド一覧. */
	FriendMenuList mFriendList;
	/** フレンド申請一覧. */
	FriendMenuRequestList mFriendRequestList;
	/** フレンド検索. */
	FriendMenuSerch mFriendSerch;

	/// <summary>
	/// These properties return null until Awake has created the sub-pages.
	/// </summary>
	public FriendMenuList FriendList
	{
		get { return mFriendList; }
	}

	public FriendMenuRequestList FriendRequestList
	{
		get { return mFriendRequestList; }
	}

	public FriendMenuSerch FriendSerch
	{
		get	{ return mFriendSerch; }
	}

	/// UnityEngine.Awake.
	void Awake()
	{
		mTopSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		// Passes the literal key straight to the title setter without looking it up in
		// StringManager.
		FTBSUtility.SetUIPageTitle(gameObject, "FRIEND_MENU");
		mMenuSlideObj = FTBSUtility.FindObject(gameObject, "TopMenuItem").AddComponent<SlideFadeObject>();
		mBackBtn = FTBSUtility.FindObject(gameObject, "BackBtn").GetComponent<UIButtonOnClick>();
		// These items receive their button component at runtime, while the back button must
		// already have one in the prefab.
		mFriendListBtn = FTBSUtility.FindObject(gameObject, "ItemFriendList").AddComponent<UIButtonOnClick>();
		mFriendRequestBtn = FTBSUtility.FindObject(gameObject, "ItemFrendRequest").AddComponent<UIButtonOnClick>();
		mFriendSerchBtn = FTBSUtility.FindObject(gameObject, "ItemFriendSerch").AddComponent<UIButtonOnClick>();

		mNotifyNumber = FTBSUtility.FindObject(mFriendRequestBtn.gameObject, "NotifyNumber").GetComponent<NotifyNumber>();

		//OnClickの設定
		mBackBtn.onClickEvent = ClickBackBtn;
		// Plain assignment replaces any handler already on the button rather than adding to it.
		mFriendListBtn.onClickEvent = ClickFriendListBtn;
		mFriendRequestBtn.onClickEvent = ClickFriendRequestListBtn;
		mFriendSerchBtn.onClickEvent = ClickFriendSerchBtn;

		//FriendUIObjの読み込み.
		GameObject parent = gameObject.transform.parent.gameObject;
		// Placed under this menu's parent, so the sub-pages live beside it rather than inside it
		// and stay visible when this menu is deactivated.
		mFriendList = FTBSUtility.createUIGameObject(parent,"AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_FriendList.prefab").AddComponent<FriendMenuList>();
		mFriendRequestList = FTBSUtility.createUIGameObject(parent, "AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_FriendRequestList.prefab").AddComponent<FriendMenuRequestList>();
		mFriendSerch = FTBSUtility.createUIGameObject(parent, "AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_FriendSerch.prefab").AddComponent<FriendMenuSerch>();
	}


	public void OpenMenu(System.Action endAct = null)
	{
		gameObject.SetActive(true);
		UIButtonOnClick.SetAllActive(false);
		// The pending-request count is read each time the menu opens, and the same value is
		// written to both this badge and the app-wide friend button badge.
		int receive_cnt = FriendManager.Instance.GetFriendReceiveList().Count;
		mNotifyNumber.SetValue(receive_cnt);
		AppManager.FriendBtnNN.SetValue(receive_cnt);
		// Buttons come back only after the title slide ends, and the caller's action runs then
		// too.
		mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate
		{
			UIButtonOnClick.SetAllActive(true);
			endAct.Call();
		});
		mMenuSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate
		{
		});
	}


	/// <summary>
	/// Deactivates this object only in the slide-out callback, so whatever the caller runs next
	/// starts after the menu has left the screen.
	/// </summary>
	void CloseMenu(System.Action endAct = null)
	{
		UIButtonOnClick.SetAllActive(false);
		mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate
		{
			gameObject.SetActive(false);
			UIButtonOnClick.SetAllActive(true);
			endAct.Call();
		});
		mMenuSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate
		{
		});
	}

	/// <summary>
	/// All four buttons use the same close-then-change-state pattern; the back button leaves the
	/// friend scene through MENU_END.
	/// </summary>
	public void ClickBackBtn(GameObject obj)
	{
		CloseMenu(delegate
		{
			FriendMenuScene.Instance.SetState(FriendMenuScene.STATE.MENU_END);
		});
	}

	//フレンド一覧
	public void ClickFriendListBtn(GameObject obj)
	{
		CloseMenu(delegate
		{
			FriendMenuScene.Instance.SetState(FriendMenuScene.STATE.MENU_FRIEND_LIST);
		});
	}

	//フレンド申請一覧
	public void ClickFriendRequestListBtn(GameObject obj)
	{
		CloseMenu(delegate
		{
			FriendMenuScene.Instance.SetState(FriendMenuScene.STATE.MENU_FRIEND_REQUEST_LIST);
		});
	}

	//フレンド検索
	public void ClickFriendSerchBtn(GameObject obj)
	{
		CloseMenu(delegate
		{
			FriendMenuScene.Instance.SetState(FriendMenuScene.STATE.MENU_FRIEND_SERCH);
		});
	}
}
