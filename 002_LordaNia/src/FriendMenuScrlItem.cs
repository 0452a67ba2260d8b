/*
 * Controls one row of a friend scroll list. Awake finds the row's labels, icon and three button
 * groups and wires each button to a Click* method, which calls a public Action that the owning
 * menu assigns. SetFriendInfo fills in the name, the level, a relative last-login text and the
 * leader icon. SetType shows the button group for the friend list, the request list or the search
 * list, and SetFavorite toggles the favorite marker, the delete button and the favorite button's
 * label.
 */
using UnityEngine;
using SydeRel;
using System;

public class FriendMenuScrlItem : MonoBehaviour
{
	/// <summary>
	/// Chooses which button group SetType shows.
	/// </summary>
	public enum FRIEND_LIST_TYPE
	{
		FRIEND_LIST = 0,
		FRIEND_REQUEST_LIST,
		FRIEND_SERCH_LIST,
	}
	private UILabelCustom mPlayerName;
	private UILabelCustom mPlayerLv;
	private UILabelCustom mPlayerLastLogin;
	private GameObject mCharaIcon;
	private GameObject mFavoriteObj;
	
	private GameObject mFriendRequestObj;
	private GameObject mFriendListObj;
	private GameObject mFriendSerchObj;

	private LordaNia.CGameClientProtocol.FriendInfo mInfo;

	/// <summary>
	/// Each action defaults to a lambda that does nothing, so a click before the owner assigns a
	/// handler has no effect.
	/// </summary>
	public Action onDecBtnAct = () =>
	{
		return;
	};
	public Action onRejectBtnAct = () =>
	{
		return;
	};
	public Action onRequestBtnAct = () =>
	{
		return;
	};
	public Action onFavoriteBtnAct = () =>
	{
		return;
	};
	public Action onDeleteBtnAct = () =>
	{
		return;
	};

	void Awake()
	{
		mPlayerName = FTBSUtility.FindObject(gameObject, "PlayerNameLabel").GetComponent<UILabelCustom>();
		mPlayerLv = FTBSUtility.FindObject(gameObject, "PlayerLvLabel").GetComponent<UILabelCustom>();
		mPlayerLastLogin = FTBSUtility.FindObject(gameObject, "PlayerLastLoginLabel").GetComponent<UILabelCustom>();
		mCharaIcon = FTBSUtility.FindObject(gameObject, "CharaIcon");

		mFriendRequestObj = FTBSUtility.FindObject(gameObject, "FriendRequest");
		// The request-list and search groups both contain a "RequestBtn", so each lookup is scoped
		// to its group object to get the right one.
		UIButtonOnClick tDec = FTBSUtility.FindObject(mFriendRequestObj, "RequestBtn").GetComponent<UIButtonOnClick>();
		tDec.onClickEvent = ClickDecBtn;
		UIButtonOnClick tReject = FTBSUtility.FindObject(mFriendRequestObj, "RequestRejectBtn").GetComponent<UIButtonOnClick>();
		tReject.onClickEvent = ClickRejectBtn;

		mFriendListObj = FTBSUtility.FindObject(gameObject, "FriendList");
		
		mFavoriteObj = FTBSUtility.FindObject(mFriendListObj, "Favorite");
		UIButtonOnClick tFavoriteBtn = FTBSUtility.FindObject(mFriendListObj, "FavoriteBtn").GetComponent<UIButtonOnClick>();
		tFavoriteBtn.onClickEvent = ClickFavoriteBtn;
		UIButtonOnClick tDelBtn = FTBSUtility.FindObject(mFriendListObj , "DeleteBtn").GetComponent<UIButtonOnClick>();
		tDelBtn.onClickEvent = ClickDeleteBtn;

		mFriendSerchObj = FTBSUtility.FindObject(gameObject, "FriendSerch");
		UIButtonOnClick tSerch = FTBSUtility.FindObject(mFriendSerchObj, "RequestBtn").GetComponent<UIButtonOnClick>();
		tSerch.onClickEvent = ClickRequestBtn;
	}

	public void SetFriendInfo( LordaNia.CGameClientProtocol.FriendInfo info )
	{
		mInfo = info;
		mPlayerName.text = info.player_summary_info.player_name;
		mPlayerLv.text = info.player_summary_info.player_level.ToString();

		//前回ログイン
		DateTime nowTime = UnixTime.FromUnixTime (TimeManager.NowTime);
		// Both times are Unix times; the largest nonzero unit of the difference is shown, e.g. 1
		// day 5 hours gives 1 with the DAY text and 3 h 20 min gives 3 with the HOURS text.
		DateTime loginTime = UnixTime.FromUnixTime (info.player_summary_info.last_play_time);
		TimeSpan span = nowTime - loginTime;

		int tTime = 0;
		string tStr = string.Empty;
		if (span.Days > 0)
		{
			tTime = span.Days;
			tStr = StringManager.Instance.GetString("FRIEND_LAST_LOGIN_DAY");
		}
		else if (span.Hours > 0)
		{
			tTime = span.Hours;
			tStr = StringManager.Instance.GetString("FRIEND_LAST_LOGIN_HOURS");
		}
		else if (span.Minutes > 0)
		{
			tTime = span.Minutes;
			tStr = StringManager.Instance.GetString("FRIEND_LAST_LOGIN_MINUTES");
		}
		else
		{
			// Under one minute, or a login time later than now (every unit then 0 or below), shows
			// as 0 minutes.
			tTime = 0;
			tStr = StringManager.Instance.GetString("FRIEND_LAST_LOGIN_MINUTES");
		}
		// The chosen count is the single format argument of the localized string.
		mPlayerLastLogin.text = string.Format(tStr , tTime);

		//キャラアイコン
		UnitIcon tIconCtrl = UnitDataManager.SetupIcon (UnitDataManager.GetInfo_PlayerSummaryToUnit(info.player_summary_info) , mCharaIcon, null);
	}

	/// <summary>
	/// Every case hides the favorite marker, so SetFavorite has to run after SetType to show it.
	/// </summary>
	public void SetType(FRIEND_LIST_TYPE type)
	{
		switch (type)
		{
		case FRIEND_LIST_TYPE.FRIEND_LIST:
			mFriendRequestObj.SetActive(false);
			mFriendListObj.SetActive(true);
			mFriendSerchObj.SetActive(false);
			mFavoriteObj.SetActive(false);
			break;
		case FRIEND_LIST_TYPE.FRIEND_REQUEST_LIST:
			mFriendRequestObj.SetActive(true);
			mFriendListObj.SetActive(false);
			mFriendSerchObj.SetActive(false);
			mFavoriteObj.SetActive(false);
			break;
		case FRIEND_LIST_TYPE.FRIEND_SERCH_LIST:
			mFriendRequestObj.SetActive(false);
			mFriendListObj.SetActive(false);
			mFriendSerchObj.SetActive(true);
			mFavoriteObj.SetActive(false);
			break;
		}
	}

	/// <summary>
	/// A favorited friend shows the marker, has its delete button disabled and gets the
	/// FAVORITE_OFF label; otherwise the label is FAVORITE_ON and delete is enabled.
	/// </summary>
	public void SetFavorite(bool flg)
	{
		mFavoriteObj.SetActive(flg);
		// The buttons are looked up by name on each call instead of being cached from Awake.
		GameObject obj = FTBSUtility.FindObject (mFriendListObj, "DeleteBtn");
		string tFavoriteName = StringManager.Instance.GetString("FRIEND_MENU_FAVORITE_ON");
		if (flg)
		{
			tFavoriteName = StringManager.Instance.GetString("FRIEND_MENU_FAVORITE_OFF");
		}
		obj.GetComponent<UIButtonOnClick>().SetEnabled(!flg, true);
		GameObject tFavoriteButtonObj = FTBSUtility.FindObject(mFriendListObj, "FavoriteBtn");
		UILabelCustom tLabelCustom = FTBSUtility.FindObject(tFavoriteButtonObj , "LabelCustom").GetComponent<UILabelCustom>();
		tLabelCustom.text =  tFavoriteName;
	}

	public void ClickDecBtn( GameObject obj )
	{
		onDecBtnAct.Call ();
	}

	public void ClickRejectBtn( GameObject obj )
	{
		onRejectBtnAct.Call ();
	}

	public void ClickRequestBtn( GameObject obj )
	{
		onRequestBtnAct.Call ();
	}

	public void ClickFavoriteBtn( GameObject obj )
	{
		onFavoriteBtnAct.Call ();
	}

	public void ClickDeleteBtn( GameObject obj )
	{
		onDeleteBtnAct.Call();
	}
}
