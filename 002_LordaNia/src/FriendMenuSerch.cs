/*
 * Runs the friend-search page, which offers recommended players or searches by typed name or ID,
 * then lists the results in a pooled scroll view with a friend-request button on each row.
 * OpenMenu slides the page in and runs a recommended search automatically. Each search disables
 * every button, then either sends a protocol request or, when offline, fills FriendManager with
 * ten random entries and calls recv_friend_search_r directly. recv_friend_search_r reads the
 * results back from FriendManager.Instance.friend_info and either shows an error window or fills
 * the scroll view. SetType is the single place that resets the input, the panels and the tab
 * sprites for each mode.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LordaNia;
using SydeRel;
using FriendInfo = LordaNia.CGameClientProtocol.FriendInfo;
using PlayerSummaryInfo = LordaNia.CGameClientProtocol.PlayerSummaryInfo;

/// <summary>
/// 페이지 'フレンド検索'.
/// </summary>
public class FriendMenuSerch : MonoBehaviour
{
	/// <summary>
	/// Selected search mode. NONE means no tab is lit and nothing is shown, RECOMMEND needs no
	/// input, and NAME and ID search with the text field. The mode is also passed to
	/// recv_friend_search_r, where it picks the error text.
	/// </summary>
	public enum SERCH_TYPE
	{
		NONE,
		RECOMMEND,
		NAME,
		ID
	}

	/// <summary>
	/// Sprite names for the tab buttons. The recommend and ID tabs share the TAB1 pair and the name
	/// tab uses TAB2.
	/// </summary>
	const string TAB1_ON = "Button_tab_1_on";
	const string TAB1_OFF = "Button_tab_1_off";
	const string TAB2_ON = "Button_tab_2_on";
	const string TAB2_OFF = "Button_tab_2_off";
	/** 上部メニュー. */
	SlideFadeObject mTopSlideObj;
	/** メニュー. */
	SlideFadeObject mMenuSlideObj;
	/** スクロール*/
	SlideFadeObject mScrollSlideObj;
	/** 「戻る」ボタン. */
	UIButtonOnClick mBackBtn;
	/** おすすめリストボタン. */
	UIButtonOnClick mRecommendBtn;
	/** 名前検索ボタン. */
	UIButtonOnClick mNameBtn;
	/** ID検索ボタン. */
	UIButtonOnClick mIdBtn;
	/** 検索ボタン. */
	UIButtonOnClick mSerchBtn;
	/** UIInput*/
	UIInputCustom mUIInput;
	/** 検索メニュー. */
	GameObject mSerchMenuObj;
	/** 名前検索Label*/
	UILabelCustom mSerchMenuLabel;
	/** 検索の種類. */
	SERCH_TYPE mType;
	/** スクロール. */
	GameObject mScrollObj;
	/** ScrollView. */
	ScrollView mScrlView;
	/** フレンド情報.*/
	List<FriendInfo> mFriendList;

	/// <summary>
	/// Subscribes the click handlers only while the page is enabled, so buttons on a hidden page
	/// call nothing.
	/// </summary>
	void OnEnable()
	{
		mBackBtn.onClickEvent += ClickBackBtn;
		mRecommendBtn.onClickEvent += ClickRecommendBtn;
		mNameBtn.onClickEvent += ClickNameBtn;
		mIdBtn.onClickEvent += ClickIdBtn;
		mSerchBtn.onClickEvent += ClickSerchBtn;
	}

	/// <summary>
	/// Removes exactly the handlers added in OnEnable. Without this, each enable would add another
	/// copy and one click would run its handler several times.
	/// </summary>
	void OnDisable()
	{
		mBackBtn.onClickEvent -= ClickBackBtn;
		mRecommendBtn.onClickEvent -= ClickRecommendBtn;
		mNameBtn.onClickEvent -= ClickNameBtn;
		mIdBtn.onClickEvent -= ClickIdBtn;
		mSerchBtn.onClickEvent -= ClickSerchBtn;
	}

	/// UnityEngine.Awake.
	void Awake()
	{
		// Looks up child objects by name and attaches slide components. Every later method assumes
		// these fields are set, so Awake must run before OpenMenu or any click.
		mTopSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		FTBSUtility.SetUIPageTitle(gameObject, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_FRIEND_SERCH_LIST_MENU"));
		mBackBtn = FTBSUtility.FindObject(gameObject, "BackBtn").GetComponent<UIButtonOnClick>();

		mScrollObj = FTBSUtility.FindObject(gameObject, "Scroll");
		mScrollSlideObj = mScrollObj.AddComponent<SlideFadeObject>();
		mScrlView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
		// Every scroll row is built from this prefab, and SetScrollObj expects it to carry a
		// FriendMenuScrlItem component.
		mScrlView.SetPrefab((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/FriendUI/FriendUI_ScrlItem.prefab", typeof(GameObject)));

		mMenuSlideObj = FTBSUtility.FindObject(gameObject, "MenuItem").AddComponent<SlideFadeObject>();
		mRecommendBtn = FTBSUtility.FindObject(mMenuSlideObj.gameObject, "RecommendBtn").GetComponent<UIButtonOnClick>();
		mNameBtn = FTBSUtility.FindObject(mMenuSlideObj.gameObject, "NameBtn").GetComponent<UIButtonOnClick>();
		mIdBtn = FTBSUtility.FindObject(mMenuSlideObj.gameObject, "IdBtn").GetComponent<UIButtonOnClick>();
		mSerchMenuObj = FTBSUtility.FindObject(gameObject, "SerchMenu");
		mSerchBtn = FTBSUtility.FindObject(mSerchMenuObj, "SerchBtn").GetComponent<UIButtonOnClick>();
		mSerchMenuLabel = FTBSUtility.FindObject(mSerchMenuObj, "SerchMenuLabel").GetComponent<UILabelCustom>();
		mUIInput = FTBSUtility.FindObject(mMenuSlideObj.gameObject, "Input").GetComponent<UIInputCustom>();
		mUIInput.value = string.Empty;
		mUIInput.defaultText = string.Empty;
		// Replaces the input's submit handlers with an empty one, so pressing submit in the field
		// starts no search; only the search button does.
		EventDelegate.Set(mUIInput.onSubmit, delegate
		{
		});

		//初期の設定.
		mSerchMenuObj.SetActive(false);

		mType = SERCH_TYPE.NONE;

		mScrollObj.SetActive(false);

		// The page starts hidden, and OpenMenu is what activates it.
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Resets to NONE, shows the page and slides in three parts at 0.4 s each. Buttons stay
	/// disabled until the title slide finishes.
	/// </summary>
	public void OpenMenu(System.Action endAct = null)
	{
		SetType(SERCH_TYPE.NONE);
		gameObject.SetActive(true);
		UIButtonOnClick.SetAllActive(false);
		// Only this completion callback does any work, on the assumption that all three slides,
		// with equal durations, end together. It re-enables input, runs the caller's action and
		// then starts the recommended search.
		mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate
		{
			UIButtonOnClick.SetAllActive(true);
			endAct.Call();
			ClickRecommendBtn(null);
		});
		mMenuSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate
		{
		});
		mScrollSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0f, delegate
		{
		});
	}


	/// <summary>
	/// Mirrors OpenMenu with reversed directions. The page is deactivated only after the title
	/// slide ends, so the slide-out stays visible.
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

		mScrollSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, delegate
		{
		});
	}

	/// <summary>
	/// Closes the page first, and only when the slide ends hands control back to the scene's
	/// menu-start state.
	/// </summary>
	public void ClickBackBtn(GameObject obj)
	{
		CloseMenu(delegate
		{
			FriendMenuScene.Instance.SetState(FriendMenuScene.STATE.MENU_START);
		});
	}

	//おすすめ検索.
	public void ClickRecommendBtn(GameObject obj)
	{
		// Selecting the tab clears the input and hides both panels before the results arrive.
		SetType(SERCH_TYPE.RECOMMEND);

		// Buttons are re-enabled in recv_friend_search_r, whether the data came from the network
		// or from the offline branch.
		UIButtonOnClick.SetAllActive(false);
		if (AppManager.IsNetOffline)
		{
			FriendInfo[] infoList = new FriendInfo[10];
			for (int index = 0; index < infoList.Length; ++index)
			{
				infoList[index] = new FriendInfo();
				infoList[index].is_favorite = Convert.ToByte(RandomUtils.BoolValue);
				infoList[index].status = RandomUtils.Range(1, 4);
				infoList[index].player_summary_info = new PlayerSummaryInfo();
				infoList[index].player_summary_info.player_uniqid = (uint)index;
				infoList[index].player_summary_info.player_level = (uint)index;
				infoList[index].player_summary_info.player_name = index.ToString();
				infoList[index].player_summary_info.leader_unit_id = (uint)(100100001 + RandomUtils.Range(0, 3));
				infoList[index].player_summary_info.leader_unit_level = 1;
			}
			FriendManager.Instance.SetFriendInfo(infoList);
			// Calls the same handler a server reply would use, so offline and online runs share
			// one display path.
			recv_friend_search_r(RESULT_CODE.SUCCESS, FriendMenuSerch.SERCH_TYPE.RECOMMEND);
			return;
		}
		// No local result here; the reply is expected to reach recv_friend_search_r.
		NetworkManager.Instance.Protocol.send_friend_search_recommend();
	}

	//名前検索
	public void ClickNameBtn(GameObject obj)
	{
		SetType(SERCH_TYPE.NAME);
	}

	//ID検索
	public void ClickIdBtn(GameObject obj)
	{
		SetType(SERCH_TYPE.ID);
	}

	//送信
	public void ClickSerchBtn(GameObject obj)
	{
		// An empty field sends nothing and leaves the buttons enabled.
		if (!mUIInput.value.IsNullOrEmpty())
		{
			SendSerch();
		}
	}

	//タイプのセット
	public void SetType(SERCH_TYPE type)
	{
		// Every mode clears the input value and the visible label and hides the result list, so
		// switching tabs always discards the previous query and results. NAME and ID also show the
		// search panel with their own prompt.
		mType = type;
		switch (mType)
		{
			case SERCH_TYPE.NONE:
				mUIInput.value = string.Empty;
				mUIInput.label.text = string.Empty;
				mScrollObj.SetActive(false);
				mSerchMenuObj.SetActive(false);
				mRecommendBtn.GetComponent<UISprite>().spriteName = TAB1_OFF;
				mIdBtn.GetComponent<UISprite>().spriteName = TAB1_OFF;
				mNameBtn.GetComponent<UISprite>().spriteName = TAB2_OFF;

				break;
			case SERCH_TYPE.RECOMMEND:
				mUIInput.value = string.Empty;
				mUIInput.label.text = string.Empty;
				mSerchMenuObj.SetActive(false);
				mScrollObj.SetActive(false);
				mRecommendBtn.GetComponent<UISprite>().spriteName = TAB1_ON;
				mIdBtn.GetComponent<UISprite>().spriteName = TAB1_OFF;
				mNameBtn.GetComponent<UISprite>().spriteName = TAB2_OFF;

				break;
			case SERCH_TYPE.NAME:
				mUIInput.value = string.Empty;
				mUIInput.label.text = string.Empty;
				mScrollObj.SetActive(false);
				mSerchMenuObj.SetActive(true);
				mSerchMenuLabel.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_MENU_NAME_SERCH_LABEL");
				mRecommendBtn.GetComponent<UISprite>().spriteName = TAB1_OFF;
				mIdBtn.GetComponent<UISprite>().spriteName = TAB1_OFF;
				mNameBtn.GetComponent<UISprite>().spriteName = TAB2_ON;
				break;

			case SERCH_TYPE.ID:
				mUIInput.value = string.Empty;
				mUIInput.label.text = string.Empty;
				mScrollObj.SetActive(false);
				mSerchMenuObj.SetActive(true);
				mSerchMenuLabel.text = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_MENU_ID_SERCH_LABEL");
				mRecommendBtn.GetComponent<UISprite>().spriteName = TAB1_OFF;
				mIdBtn.GetComponent<UISprite>().spriteName = TAB1_ON;
				mNameBtn.GetComponent<UISprite>().spriteName = TAB2_OFF;

				break;
		}
	}

	/// <summary>
	/// サーバーに送信.
	/// </summary>
	public void SendSerch()
	{
		// Buttons stay disabled until a recv handler runs. Only NAME and ID reach one of those
		// handlers in this method.
		UIButtonOnClick.SetAllActive(false);
		if (mType == FriendMenuSerch.SERCH_TYPE.NAME)
		{
			if (AppManager.IsNetOffline)
			{
				// Same offline scheme as the recommend branch, except the leader unit ID is a
				// small random number and leader_unit_level is not set.
				FriendInfo[] infoList = new FriendInfo[10];
				for (int index = 0; index < infoList.Length; ++index)
				{
					infoList[index] = new FriendInfo();
					infoList[index].is_favorite = Convert.ToByte(RandomUtils.BoolValue);
					infoList[index].status = RandomUtils.Range(1, 4);
					infoList[index].player_summary_info = new PlayerSummaryInfo();
					infoList[index].player_summary_info.player_uniqid = (uint)index;
					infoList[index].player_summary_info.player_level = (uint)index;
					infoList[index].player_summary_info.player_name = index.ToString();
					infoList[index].player_summary_info.leader_unit_id = (uint)RandomUtils.Range(1, 6);
				}
				FriendManager.Instance.SetFriendInfo(infoList);
				recv_friend_search_r(RESULT_CODE.SUCCESS, FriendMenuSerch.SERCH_TYPE.NAME);
				return;
			}
			// Sends the raw input text unchanged.
			NetworkManager.Instance.Protocol.send_friend_search_name(mUIInput.value);
		}
		else if (mType == FriendMenuSerch.SERCH_TYPE.ID)
		{
			if (AppManager.IsNetOffline)
			{
				FriendInfo[] infoList = new FriendInfo[10];
				for (int index = 0; index < infoList.Length; ++index)
				{
					infoList[index] = new FriendInfo();
					infoList[index].is_favorite = Convert.ToByte(RandomUtils.BoolValue);
					infoList[index].status = RandomUtils.Range(1, 4);
					infoList[index].player_summary_info = new PlayerSummaryInfo();
					infoList[index].player_summary_info.player_uniqid = (uint)index;
					infoList[index].player_summary_info.player_level = (uint)index;
					infoList[index].player_summary_info.player_name = index.ToString();
					infoList[index].player_summary_info.leader_unit_id = (uint)RandomUtils.Range(1, 6);
				}
				FriendManager.Instance.SetFriendInfo(infoList);
				recv_friend_search_r(RESULT_CODE.SUCCESS, FriendMenuSerch.SERCH_TYPE.ID);
				return;
			}
			// Sends the ID as a string. Any parsing or validation of it is left to the protocol
			// layer.
			NetworkManager.Instance.Protocol.send_friend_search_id(mUIInput.value);
		}
	}

	//サーバーから受け取る処理.
	public bool recv_friend_search_r(RESULT_CODE ret, FriendMenuSerch.SERCH_TYPE serchType)
	{
		// The results come from FriendManager's shared list, not from the arguments, so the list
		// must already hold them when this is called.
		mFriendList = FriendManager.Instance.friend_info;
		UIButtonOnClick.SetAllActive(true);
		// Count is read only when ret is SUCCESS, because of the short-circuit. A failed request
		// and an empty result show the same error window.
		if (ret != RESULT_CODE.SUCCESS || mFriendList.Count == 0)
		{
			string errorText = string.Empty;
			SERCH_TYPE returnSerchType = serchType;
			switch (serchType)
			{
				case FriendMenuSerch.SERCH_TYPE.RECOMMEND:
					errorText = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_MENU_SERCH_ERROR");
					// A failed recommendation goes back to NONE with no tab lit. Name and ID
					// errors reselect their own mode, which clears the field and shows the search
					// panel again.
					returnSerchType = SERCH_TYPE.NONE;
					break;
				case FriendMenuSerch.SERCH_TYPE.NAME:
					errorText = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_MENU_NAME_SERCH_ERROR");
					returnSerchType = SERCH_TYPE.NAME;
					break;
				case FriendMenuSerch.SERCH_TYPE.ID:
					errorText = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_MENU_ID_SERCH_ERROR");
					returnSerchType = SERCH_TYPE.ID;
					break;
			}

			SystemWindow win = new SystemWindow();
			// The mode is reset only when the window closes, so the old state stays on screen
			// behind the message.
			win.Open(string.Empty, errorText, delegate
			{
				SetType(returnSerchType);
				return true;
			});
			return true;
		}
		// On success the search panel gives way to the result list.
		mSerchMenuObj.SetActive(false);
		mScrollObj.SetActive(true);
		SetScrollObj();
		return true;
	}

	//ScrollObjの設定
	public void SetScrollObj()
	{
		// Reloads the shared list, so the row callbacks below index into whatever FriendManager
		// currently holds.
		mFriendList = FriendManager.Instance.friend_info;
		mScrlView.SetScrollView(mFriendList.Count);
		// Walks the pooled row objects, not the data. Rows at or past ItemNum are skipped and left
		// unconfigured.
		for (int index = 0; index < mScrlView.GetPoolSize(); ++index)
		{
			if (index >= mScrlView.ItemNum) continue;
			ScrollItem item = mScrlView.GetScrollItemObject(index);
			FriendMenuScrlItem sclrItem = item.SafeGetComponent<FriendMenuScrlItem>();
			// The view calls ChangeAct with a data index whenever a pooled row is assigned a new
			// entry, for example when scrolling reuses a row. For that reason the callback reads
			// mFriendList[dataIndex] again each time rather than capturing one entry.
			item.ChangeAct = delegate(int dataIndex)
			{
				sclrItem.SetFriendInfo(mFriendList[dataIndex]);
				sclrItem.SetType(FriendMenuScrlItem.FRIEND_LIST_TYPE.FRIEND_SERCH_LIST);
				sclrItem.onRequestBtnAct = delegate
				{
					// Buttons are disabled until recv_friend_request_r runs, which blocks
					// duplicate requests while one is pending.
					UIButtonOnClick.SetAllActive(false);
					if (AppManager.IsNetOffline)
					{
						recv_friend_request_r(RESULT_CODE.SUCCESS);
						return;
					}
					// The request is addressed by the uniqid of the row's current entry.
					NetworkManager.Instance.Protocol.send_friend_request(mFriendList[dataIndex].player_summary_info.player_uniqid);
				};
			};
			// Fills the row right away with the entry it already points to, without waiting for a
			// scroll.
			item.ChangeItem(item.itemDataIndex);
		}
	}

	//申請を送る処理.
	public bool recv_friend_request_r(RESULT_CODE ret)
	{
		// Input is re-enabled before any message is shown, whatever the result.
		UIButtonOnClick.SetAllActive(true);
		
		if (ret != RESULT_CODE.SUCCESS)
		{
			string errorText = string.Empty;
			// Known friend-request failures each get their own message, and any other code falls
			// to the generic one.
			switch (ret)
			{
				case RESULT_CODE.ERROR_FRIEND_APPLY_ALREADY_REQUEST:
					errorText = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_APPLY_ALREADY_REQUEST_ERROR");
					break;
				case RESULT_CODE.ERROR_FRIEND_APPLY_ALREADY_RECEIVE:
					errorText = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_APPLY_ALREADY_RECEIVE_ERROR");
					break;
				case RESULT_CODE.ERROR_FRIEND_APPLY_ALREADY_FRIEND:
					errorText = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_APPLY_ALREADY_FRIEND_ERROR");
					break;
				case RESULT_CODE.ERROR_FRIEND_IS_MAX_SELF:
					errorText = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_IS_MAX_SELF_ERROR");
					break;
				case RESULT_CODE.ERROR_FRIEND_IS_MAX_OTHERS:
					errorText = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_IS_MAX_OTHERS_ERROR");
					break;
				default:
					errorText = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_ERROE");
					break;
			}
			SetWin(errorText);
			return true;
		}
		SetWin(SydeRel.SingletonTemplate<StringManager>.Instance.GetString("FRIEND_REQUEST_OK"));
		return true;
	}

	//OKボタンのみのUIウィンドウ
	public void SetWin(string str)
	{
		// A new window is created for each message, with a close callback that only returns true.
		SystemWindow win = new SystemWindow();
		win.Open(string.Empty, str, delegate
		{
			return true;
		});
	}
}
