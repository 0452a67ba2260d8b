/*
 * Runs the raid ranking screen with a two-state machine. LIST_GET asks the server for the list of
 * the current display mode, or reuses a list already cached for that mode, and MAIN fills the
 * scroll view from that cache. The display mode, the cache and the "list arrived" flag are all
 * static, so the static response handlers store data by whatever mode is current when the response
 * arrives. The left and right buttons each flip one part of the mode and restart LIST_GET. Init
 * must run before begin, because begin runs the frame-in callback and LIST_GET calls the event-id
 * function.
 */
using SydeRel;
using static LordaNia.CGameClientProtocol;
using UnityEngine;
using System;


public class RaidRankingList : SydeRel.IState<RaidScene>
{
	/// <summary>
	/// The four views combine world or friend with either the top 100 or the ranks near the player.
	/// SIZEOF is the count and sizes ranking_infos.
	/// </summary>
	public enum DISP_MODE
	{
		WORLD_TOP100,
		FRIEND_TOP100,
		WORLD_SELF100,
		FRIEND_SELF100,
		SIZEOF,
	}

	/// <summary>
	/// SIZEOF gives the slot count for the state manager built in begin.
	/// </summary>
	public enum STATE
	{
		LIST_GET,
		MAIN,
		SIZEOF,
	}

	//----------------------------------------
	// メンバー
	//----------------------------------------
	private static DISP_MODE mDispMode = DISP_MODE.WORLD_TOP100;

	/// <summary>
	/// Created once, on the first begin, and reused on every later entry to the screen.
	/// </summary>
	private SydeRel.CStateManager<RaidRankingList> mFSM;

	private GameObject mUI;
	private UILabelCustom mBtnL_Label;
	private UILabelCustom mBtnR_Label;
    private GameObject mUIRoot;
    private System.Action<GameObject> mUIFrameInAct;
    private System.Action<GameObject> mUIFrameOutAct;
    private System.Func<uint> mGetEventIdFunc;
	//-------------------------------------

	// 結果
	public static bool is_end_event_ranking_get_list;
	/// <summary>
	/// Holds one cached array per DISP_MODE. A null slot means that mode has not been fetched since
	/// the screen was last entered.
	/// </summary>
	public static RankingInfo[][] ranking_infos = new RankingInfo[ (int)DISP_MODE.SIZEOF ][];

	/// <summary>
	/// IsWorld and IsTop100 split the mode into two independent axes, so each button can flip one
	/// axis and keep the other.
	/// </summary>
	private bool IsWorld() { return ( mDispMode == DISP_MODE.WORLD_TOP100 || mDispMode == DISP_MODE.WORLD_SELF100 ); }
	private bool IsTop100() { return ( mDispMode == DISP_MODE.WORLD_TOP100 || mDispMode == DISP_MODE.FRIEND_TOP100 ); }

	//------------------------
	// UIの表示非表示
	//------------------------
	private GameObject mUITopObject
	{
		// The first read creates the prefab under mUIRoot. Every later read calls SetActive(true)
		// on it, so even a plain read shows the UI again.
		get
		{
			if ( mUI == null )
			{
                mUI = FTBSUtility.createUIGameObject(mUIRoot, "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingList.prefab");
			}
			else
			{
				mUI.SetActive( true );
			}
			return mUI;
		}
		// The setter is empty, so any assignment is ignored.
		set
		{

		}
	}
    /// <summary>
    /// Stores the parent object and the callbacks. begin and StateListGet depend on them being set.
    /// </summary>
    public void Init(GameObject ui_root, System.Action<GameObject> ui_frame_in, System.Action<GameObject> ui_frame_out, System.Func<uint> get_event_id)
    {
        mUIRoot = ui_root;
        mUIFrameInAct = ui_frame_in;
        mUIFrameOutAct = ui_frame_out;
        mGetEventIdFunc = get_event_id;
    }
	public void begin(RaidScene that )
	{
		if ( mFSM == null )
		{
			mFSM = new CStateManager<RaidRankingList>( this, (int)STATE.SIZEOF );
			mFSM.add((int)STATE.LIST_GET, new StateListGet());
			mFSM.add((int)STATE.MAIN, new StateMain());
		}

		FTBSUtility.SetUIPageTitle( mUITopObject, "QUEST_EVENT_TOP_RANKING", ClickBack);

		GameObject new_btn;
		UIButtonOnClick btn_class;

		new_btn = FTBSUtility.FindObject( mUITopObject, "BtnL" );
		btn_class = new_btn.GetComponent<UIButtonOnClick>();
		btn_class.onClickEvent = ClickL;

		new_btn = FTBSUtility.FindObject( new_btn, "LabelCustom" );
		mBtnL_Label = new_btn.GetComponent<UILabelCustom>();

		new_btn = FTBSUtility.FindObject( mUITopObject, "BtnR" );
		btn_class = new_btn.GetComponent<UIButtonOnClick>();
		btn_class.onClickEvent = ClickR;

		new_btn = FTBSUtility.FindObject( new_btn, "LabelCustom" );
		mBtnR_Label = new_btn.GetComponent<UILabelCustom>();

		new_btn = FTBSUtility.FindObject( mUITopObject, "ScrollView" );
		ScrollView scroll_view = new_btn.GetComponent<ScrollView>();
		scroll_view.SetPrefab( (GameObject)FTBSUtility.getResource( "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingList_ScrlItem.prefab", typeof(GameObject) ) );
		// The list starts empty. StateMain resizes it once the data is available.
		scroll_view.SetScrollView( 0 );

		// フレーム
        mUIFrameInAct.Call(mUITopObject);

		//------------------------
		// ヘルプ
		//------------------------
		AppManager.ResetMoveLavel();
		AppManager.SetMoveText( SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_QUEST_RANKING_LIST") );

		// Clears every cached list and resets the mode, so each entry to the screen fetches fresh
		// data and starts at the world top 100.
		for ( int i = 0; i < ranking_infos.Length; ++i ) { ranking_infos[ i ] = null; }
		mDispMode = DISP_MODE.WORLD_TOP100;

		SetState( STATE.LIST_GET );
	}

	public void update(RaidScene that )
	{
		mFSM.update();
	}

	public void end(RaidScene that )
	{
		AppManager.ResetMoveLavel();
	}

	public STATE GetState()
	{
		return (STATE)mFSM.getState();
	}
	public void SetState( STATE state )
	{
		mFSM.setState( (int)state );
	}

	//-------------------------------------------------------------------
	// レスポンス
	//-------------------------------------------------------------------
	public static void recv_event_ranking_list_r( CJsonRecvParamEventRankingListR param )
	{
		// The slot is chosen by the mode at the moment the response arrives.
		ranking_infos[ (int)mDispMode ]		= param.ranking_info;
	}

	public static void recv_event_ranking_get_list_r( CJsonRecvParamEventRankingGetListR param )
	{
		// Setting this flag ends the wait that StateListGet.update polls for.
		is_end_event_ranking_get_list = true;
	}

	//--------------------------
	// ボタンイベント
	//--------------------------
	private void ClickBack( GameObject clickObj )
	{
        mUIFrameOutAct.Call(mUITopObject);
	}

	private void ClickL( GameObject clickObj )
	{
		// Clicks are ignored while a list is loading, so the mode cannot change while a request is
		// still outstanding.
		if ( GetState() != STATE.MAIN ) { return; }

		if ( IsWorld() )
		{
			// Flips only the world/friend axis. For example, WORLD_SELF100 becomes FRIEND_SELF100.
			mDispMode = IsTop100() ? DISP_MODE.FRIEND_TOP100 : DISP_MODE.FRIEND_SELF100;
		}
		else
		{
			mDispMode = IsTop100() ? DISP_MODE.WORLD_TOP100 : DISP_MODE.WORLD_SELF100;
		}
		SetState( STATE.LIST_GET );
	}

	private void ClickR( GameObject clickObj )
	{
		if ( GetState() != STATE.MAIN ) { return; }

		if ( IsTop100() ) // 表示中100位のランキング
		{
			// Flips only the top/near axis. For example, FRIEND_TOP100 becomes FRIEND_SELF100.
			mDispMode = IsWorld() ? DISP_MODE.WORLD_SELF100 : DISP_MODE.FRIEND_SELF100;
		}
		else // 表示中自分同じ100位以内のランキング
		{
			mDispMode = IsWorld() ? DISP_MODE.WORLD_TOP100 : DISP_MODE.FRIEND_TOP100;
		}

		SetState( STATE.LIST_GET );
	}


	//-------------------------------------- ●
	// ステート： 一覧取得
	//-------------------------------------- ●
	private class StateListGet : IState<RaidRankingList>
	{
		public void begin(RaidRankingList that)
		{
			//------------------------
			// ボタン表示更新
			//------------------------
			string str_key;
			// The button labels name the axis values currently shown.
			str_key = that.IsWorld() ? "QUEST_RANKING_ALL" : "QUEST_RANKING_FRIEND";
			that.mBtnL_Label.text = SingletonTemplate<StringManager>.Instance.GetString(str_key);
			str_key = that.IsTop100() ? "QUEST_RANKING_1_100" : "QUEST_RANKING_SELF";
			that.mBtnR_Label.text = SingletonTemplate<StringManager>.Instance.GetString(str_key);

			//------------------------
			// リスト要求
			//------------------------
			RANKING_TYPE id = RANKING_TYPE.NONE;
			// Maps the display mode to the protocol ranking type. The value stays NONE only for a
			// mode outside the four cases.
			switch ( RaidRankingList.mDispMode )
			{
			case DISP_MODE.WORLD_TOP100:	id = RANKING_TYPE.ALL_TOP;		break;
			case DISP_MODE.FRIEND_TOP100:	id = RANKING_TYPE.FRIEND_TOP;	break;
			case DISP_MODE.WORLD_SELF100:	id = RANKING_TYPE.ALL_NEAR;		break;
			case DISP_MODE.FRIEND_SELF100:	id = RANKING_TYPE.FRIEND_NEAR;	break;
			}

			RankingInfo[] ranking_info = RaidRankingList.ranking_infos[ (int)mDispMode ];
			// A request is sent only when the slot is empty. If the slot is filled, the flag is
			// set at once, so the next update moves straight to MAIN.
			if ( ranking_info == null )
			{
                uint event_id = that.mGetEventIdFunc.Call(0);
				// The flag is cleared before sending, so the state waits for this response and not
				// for an earlier one.
				is_end_event_ranking_get_list = false;
				SydeRel.CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_event_ranking_get_list(event_id, (int)id );
			}
			else
			{
				is_end_event_ranking_get_list = true;
			}
		}

		public void update(RaidRankingList that)
		{
			// リストを取得してメインステートへ
			if ( is_end_event_ranking_get_list )
			{
				// Once the flag is set, MAIN builds the list from ranking_infos.
				that.SetState( STATE.MAIN );
			}
		}
		public void end(RaidRankingList that )
		{
		}
	}

	//-------------------------------------- ●
	// ステート： メイン
	//-------------------------------------- ●
	private class StateMain : IState<RaidRankingList>
	{
		public void begin(RaidRankingList that)
		{
			RankingInfo[] ranking_info = RaidRankingList.ranking_infos[ (int)mDispMode ];
			GameObject obj_top = that.mUITopObject;

			//----------------------------
			// スクロール
			//----------------------------
			GameObject obj = FTBSUtility.FindObject( obj_top, "ScrollView" );
			ScrollView scrollView = obj.GetComponent<ScrollView>();

			// Sizes the list from the cached array. A null array shows an empty list.
			scrollView.SetScrollView((ranking_info != null)? ranking_info.Length : 0);
			for ( int i = 0; i < scrollView.GetPoolSize(); ++i )
			{
				// The pool can hold more objects than there are items. The extra pooled objects
				// get no callback.
				if ( i >= scrollView.ItemNum ) { continue; }

				ScrollItem scr_item = scrollView.GetScrollItemObject( i );
				// The callback fills one pooled item from the array captured here, using the data
				// index it is given.
				scr_item.ChangeAct = ( int dataIndex ) =>
				{
					GameObject item = scr_item.gameObject;
					RankingInfo info					= ranking_info[ dataIndex ];
					PlayerSummaryInfo player_summary	= info.player_summary_info;

					UISprite sp;

					//----------------------------
					// プレート
					//----------------------------
					sp = item.GetComponent<UISprite>();
					uint name = info.rank;
					// Ranks 1 to 3 each have their own sprite, and every lower rank shares suffix
					// 4. For example, rank 7 uses ranking_plate_4.
					if ( info.rank > 3 ) { name = 4; }
					sp.spriteName = "ranking_plate_" + name;

					//----------------------------										
					// レベル表示の背景
					//----------------------------
					obj = FTBSUtility.FindObject( item, "PlayerLvSprite" );
					sp = obj.GetComponent<UISprite>();
					sp.spriteName = "ranking_ground_" + name;
					//----------------------------
					// 名前表示の背景
					//----------------------------
					obj = FTBSUtility.FindObject( item, "PlayerNameSprite" );
					sp = obj.GetComponent<UISprite>();
					sp.spriteName = "ranking_ground_" + name;

					//----------------------------
					// プレイヤーの枠
					//----------------------------
					obj = FTBSUtility.FindObject( item, "PlayerFrame" );
					// 自分？
					obj.SetActive(player_summary.player_uniqid == SingletonTemplate<PlayerData>.Instance.PlayerInfoData.player_uniqid);

					//----------------------------
					// リーダーユニットを表示
					//----------------------------
					obj = FTBSUtility.FindObject( item, "CharaIconSmall" );
					// Builds the leader unit's icon from the player summary, then puts the
					// leader's level on it.
					UnitInfo unit_info = UnitDataManager.GetInfo_PlayerSummaryToUnit( player_summary );
					UnitIcon unit_icon = UnitDataManager.SetupIcon( unit_info, obj );
					{
						unit_icon.SetLv( player_summary.leader_unit_level );
					}

					//----------------------------
					// ランク
					//----------------------------
					obj = FTBSUtility.FindObject( item, "Rank" );
					// A numeric rank label shows only below third place, because places 1 to 3 are
					// told apart by their plate sprites.
					obj.SetActive( info.rank > 3 );
					if ( obj.activeSelf ) { ((UILabelCustom)obj.GetComponent( typeof(UILabelCustom))).text = info.rank + SingletonTemplate<StringManager>.Instance.GetString("QUEST_RANKING_RANK") ; }
					//----------------------------
					// ポイント
					//----------------------------
					obj = FTBSUtility.FindObject( item, "Point" );
					((UILabelCustom)obj.GetComponent( typeof(UILabelCustom))).text	= "" + info.point;
					//----------------------------
					// 名前
					//----------------------------
					obj = FTBSUtility.FindObject( item, "PlayerNameLabel" );
					((UILabelCustom)obj.GetComponent( typeof(UILabelCustom))).text = player_summary.player_name;
					//----------------------------
					// レベル
					//----------------------------
					obj = FTBSUtility.FindObject( item, "PlayerLvLabel" );
					((UILabelCustom)obj.GetComponent( typeof(UILabelCustom))).text	= "" + player_summary.player_level;
				};
				// Fills the item once now, with the data index it already holds.
				scr_item.ChangeItem(scr_item.itemDataIndex);

			}
		}

		public void update(RaidRankingList that)
		{
		}
		public void end(RaidRankingList that )
		{
		}
	}
}
