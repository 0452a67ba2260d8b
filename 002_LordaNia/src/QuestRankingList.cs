/*
 * Drives the quest event ranking screen as a two-state machine: LIST_GET requests the ranking for
 * the current display mode unless it is already cached, and MAIN fills a recycled scroll list from
 * that cache. The display mode and the per-mode cache are static and shared with the static
 * receive callbacks, which store an arriving list in the slot of whatever mode is current and
 * raise the flag that LIST_GET polls. The left button toggles world/friend and the right button
 * toggles top/self, and each toggle re-enters LIST_GET. Init must run before begin, which builds
 * the machine once and resets the cache and mode on every entry.
 */
using System;
using UnityEngine;
using static LordaNia.CGameClientProtocol;
using SydeRel;

public class QuestRankingList : IState<QuestScene>
{
	/// <summary>
	/// One cached ranking array per display mode, indexed by the DISP_MODE value; a null slot means
	/// that mode has not been fetched since the last begin.
	/// </summary>
	public static RankingInfo[][] ranking_infos = new RankingInfo[(int)DISP_MODE.SIZEOF][];
	/// <summary>
	/// Static because the static receive callback uses it to choose the cache slot, so it must not
	/// change between sending a request and receiving its list.
	/// </summary>
	private static DISP_MODE mDispMode;
	
	private CStateManager<QuestRankingList> mFSM;
	
	public enum STATE: int
	{
		LIST_GET = 0,
		MAIN,
		SIZEOF
	};
	
	public enum DISP_MODE: int
	{
		WORLD_TOP100 = 0,
		FRIEND_TOP100,
		WORLD_SELF100,
		FRIEND_SELF100,
		SIZEOF
	};
	
	private bool IsWorld()
	{
		return (mDispMode==DISP_MODE.WORLD_TOP100)||(mDispMode==DISP_MODE.WORLD_SELF100);
	}
	private bool IsTop100()
	{
		return (mDispMode==DISP_MODE.WORLD_TOP100)||(mDispMode==DISP_MODE.FRIEND_TOP100);
	}
	
	//UI
	private GameObject __mUITopObject;
	/// <summary>
	/// Creates the prefab under mUIRoot on first read and re-activates the existing object on every
	/// later read, so any access, including from the row callbacks, makes the page visible; the
	/// setter ignores assignments.
	/// </summary>
	private GameObject mUITopObject
	{
		get
		{
			if(__mUITopObject == null)
			{
				__mUITopObject = FTBSUtility.createUIGameObject(mUIRoot, "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingList.prefab");
			}
			else
			{
				__mUITopObject.SetActive(true);
			}
			return __mUITopObject;
		}
		set
		{}
	}
	private UILabelCustom mBtnL_Label;
	private UILabelCustom mBtnR_Label;

	private GameObject mUIRoot;
	private Action<GameObject> mUIFrameInAct;
	private Action<GameObject> mUIFrameOutAct;
	private Func<uint> mGetEventIdFunc;
	
	//初期化
	public void Init(GameObject ui_root, Action<GameObject> ui_frame_in, Action<GameObject> ui_frame_out, Func<uint> get_event_id)
	{
		mUIRoot = ui_root;
		mUIFrameInAct = ui_frame_in;
		mUIFrameOutAct = ui_frame_out;
		mGetEventIdFunc = get_event_id;
	}
	
	//有効化
	public void begin(QuestScene that)
	{
		if(mFSM==null)
		{
			// The state machine is built only on the first begin and reused when the page is
			// entered again.
			mFSM = new CStateManager<QuestRankingList>(this, (int)STATE.SIZEOF);
			mFSM.add((int)STATE.LIST_GET, new StateListGet());
			mFSM.add((int)STATE.MAIN, new StateMain());
		}
		
		//UI
		FTBSUtility.SetUIPageTitle(mUITopObject, "QUEST_EVENT_TOP_RANKING", ClickBack);

		GameObject btn;
		UIButtonOnClick btn_comp;

		btn = FTBSUtility.FindObject(mUITopObject, "BtnL");
		btn_comp = btn.GetComponent<UIButtonOnClick>();
		btn_comp.onClickEvent = ClickL;
		btn = FTBSUtility.FindObject(btn, "LabelCustom");
		mBtnL_Label = btn.GetComponent<UILabelCustom>();
		
		btn = FTBSUtility.FindObject(mUITopObject, "BtnR");
		btn_comp = btn.GetComponent<UIButtonOnClick>();
		btn_comp.onClickEvent = ClickR;
		btn = FTBSUtility.FindObject(btn, "LabelCustom");
		mBtnR_Label = btn.GetComponent<UILabelCustom>();
		
		btn = FTBSUtility.FindObject(mUITopObject, "ScrollView");
		var scroll = btn.GetComponent<ScrollView>();
		scroll.SetPrefab((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingList_ScrlItem.prefab", typeof(GameObject)));
		// The real item count is set in StateMain.begin once the list is known.
		scroll.SetScrollView(0);	//とりあえず0を入れておく
		
		mUIFrameInAct.Call(mUITopObject);

		//HELP
		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_QUEST_RANKING_LIST"));
		
		// Every entry discards all cached lists, so each mode is fetched again the first time it
		// is shown after re-entering the page.
		for(int i=0; i<ranking_infos.Length; i++)
		{
			ranking_infos[i] = null;
		}
		mDispMode = DISP_MODE.WORLD_TOP100;
		SetState(STATE.LIST_GET);
	}
	
	//更新
	public void update(QuestScene that)
	{
		mFSM.update();
	}
	
	//無効化
	public void end(QuestScene that)
	{
		AppManager.ResetMoveLavel();
	}
	
	public STATE GetState(){return (STATE)mFSM.getState();}
	public void SetState(STATE state){mFSM.setState((int)state);}
	
	public static bool is_end_event_ranking_get_list;
	public static void recv_event_ranking_list_r(CJsonRecvParamEventRankingListR param)
	{
		// The slot comes from the current mode, not from anything in the response.
		ranking_infos[(int)mDispMode] = param.ranking_info;
	}
	public static void recv_event_ranking_get_list_r(CJsonRecvParamEventRankingGetListR param)
	{
		// Only this completion response ends the wait in StateListGet; the list itself arrives
		// through recv_event_ranking_list_r.
		is_end_event_ranking_get_list = true;
	}
	
	//ランキングリスト習得中
	private class StateListGet : IState<QuestRankingList>
	{
		public void begin(QuestRankingList that)
		{
			{
				string key = that.IsWorld() ? "QUEST_RANKING_ALL" : "QUEST_RANKING_FRIEND";
				that.mBtnL_Label.text = StringManager.Instance.GetString(key);
			}
			{
				string key = that.IsTop100() ? "QUEST_RANKING_1_100" : "QUEST_RANKING_SELF";
				that.mBtnR_Label.text = StringManager.Instance.GetString(key);
			}
			// Maps the display mode to the ranking type sent to the server, e.g. FRIEND_SELF100
			// becomes FRIEND_NEAR.
			RANKING_TYPE ranking_type = RANKING_TYPE.NONE;
			switch(mDispMode)
			{
			case DISP_MODE.WORLD_TOP100:
				ranking_type = RANKING_TYPE.ALL_TOP;
				break;
			case DISP_MODE.FRIEND_TOP100:
				ranking_type = RANKING_TYPE.FRIEND_TOP;
				break;
			case DISP_MODE.WORLD_SELF100:
				ranking_type = RANKING_TYPE.ALL_NEAR;
				break;
			case DISP_MODE.FRIEND_SELF100:
				ranking_type = RANKING_TYPE.FRIEND_NEAR;
				break;
			}
			var ranking_info = ranking_infos[(int)mDispMode];
			if(ranking_info==null)
			{
				uint event_id = that.mGetEventIdFunc.Call(0u);
				// The flag is cleared before sending so a completion left over from an earlier
				// request cannot move to MAIN early.
				is_end_event_ranking_get_list = false;
				CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_event_ranking_get_list(event_id, (int)ranking_type);
			}
			else
			{
				// A cached list skips the request and lets the next update switch straight to
				// MAIN.
				is_end_event_ranking_get_list = true;
			}
		}
		
		public void update(QuestRankingList that)
		{
			if(is_end_event_ranking_get_list)
			{
				that.SetState(STATE.MAIN);
			}
		}
		
		public void end(QuestRankingList that)
		{
		}
	}
	
	//ランキングリスト表示中
	private class StateMain : IState<QuestRankingList>
	{
		public void begin(QuestRankingList that)
		{
			var ranking_info = ranking_infos[(int)mDispMode];

			//スクロールのセットアップ
			GameObject obj = FTBSUtility.FindObject(that.mUITopObject, "ScrollView");
			ScrollView scroll = obj.GetComponent<ScrollView>();
			// A mode whose list never arrived shows an empty list instead of failing.
			scroll.SetScrollView((ranking_info==null) ? 0 : ranking_info.Length);
			for(int i=0;i<scroll.GetPoolSize();i++)
			{
				// Slots at or beyond ItemNum get no fill callback; with ItemNum 5 and a pool of 8,
				// only slots 0 to 4 are set up.
				if(i<scroll.ItemNum)
				{
					ScrollItem setitem = scroll.GetScrollItemObject(i);//Scrollしたときに見えるGameObject
					//各GameObjectに表示する情報の変更
					setitem.ChangeAct = (int dataIndex) =>
					{
						var setobj = setitem.gameObject;//現在スクロールによって表示されているもの
						var cell = ranking_info[dataIndex];
						var player_info = cell.player_summary_info;
						
						UISprite sprite = setobj.GetComponent<UISprite>();
						uint rank_for_sprite = cell.rank;
						// Ranks 1 to 3 get their own plate and ground sprites and every lower rank
						// shares set 4; e.g. rank 2 uses ranking_plate_2, rank 57 uses
						// ranking_plate_4.
						if(cell.rank > 3)
						{
							rank_for_sprite = 4;
						}
						sprite.spriteName = "ranking_plate_" + rank_for_sprite.ToString();

						obj = FTBSUtility.FindObject(setobj, "PlayerLvSprite");
						sprite = obj.GetComponent<UISprite>();
						sprite.spriteName = "ranking_ground_" + rank_for_sprite.ToString();
						obj = FTBSUtility.FindObject(setobj, "PlayerNameSprite");
						sprite = obj.GetComponent<UISprite>();
						sprite.spriteName = "ranking_ground_" + rank_for_sprite.ToString();

						obj = FTBSUtility.FindObject(setobj, "PlayerFrame");
						// Highlights the row belonging to the logged-in player.
						obj.SetActive(player_info.player_uniqid == PlayerData.Instance.PlayerInfoData.player_uniqid);
						
						//キャラ
						obj = FTBSUtility.FindObject(setobj, "CharaIconSmall");
						UnitInfo unit_info = UnitDataManager.GetInfo_PlayerSummaryToUnit(player_info);
						UnitIcon unit_icon = UnitDataManager.SetupIcon(unit_info, obj);
						unit_icon.SetLv(player_info.leader_unit_level);
						
						//順位
						obj = FTBSUtility.FindObject(setobj, "Rank");
						// The numeric rank label shows only from rank 4 on; ranks 1 to 3 rely on
						// their sprites alone.
						obj.SetActive(cell.rank > 3);
						UILabelCustom label = obj.GetComponent<UILabelCustom>();
						if(obj.activeSelf)
						{
							label.text = string.Empty + cell.rank + StringManager.Instance.GetString("QUEST_RANKING_RANK");
						}
						
						//ポイント
						obj = FTBSUtility.FindObject(setobj, "Point");
						label = obj.GetComponent<UILabelCustom>();
						label.text = string.Empty + cell.point;
						
						//プレイヤー名
						obj = FTBSUtility.FindObject(setobj, "PlayerNameLabel");
						label = obj.GetComponent<UILabelCustom>();
						label.text = player_info.player_name;
						
						//プレイヤーレベル
						obj = FTBSUtility.FindObject(setobj, "PlayerLvLabel");
						label = obj.GetComponent<UILabelCustom>();
						label.text = string.Empty + player_info.player_level;
						
					};
					// Fills the row at once for the index it currently holds rather than waiting
					// for a scroll.
					setitem.ChangeItem(setitem.itemDataIndex);
				}
			}
		}
		
		public void update(QuestRankingList that)
		{
		}
		
		public void end(QuestRankingList that)
		{
		}
	}
	
	private void ClickBack(GameObject clickObj)
	{
		mUIFrameOutAct.Call(mUITopObject);
	}
	private void ClickL(GameObject clickObj)
	{
		// Clicks during a fetch are ignored, which keeps mDispMode stable until the pending list
		// has been stored.
		if(GetState() != STATE.MAIN)
		{
			return;
		}
		// Toggles world/friend while keeping top/self, e.g. WORLD_SELF100 becomes FRIEND_SELF100.
		if(IsWorld())
		{
			mDispMode = IsTop100() ? DISP_MODE.FRIEND_TOP100 : DISP_MODE.FRIEND_SELF100;
		}
		else
		{
			mDispMode = IsTop100() ? DISP_MODE.WORLD_TOP100 : DISP_MODE.WORLD_SELF100;
		}
		SetState(STATE.LIST_GET);
	}
	private void ClickR(GameObject clickObj)
	{
		if(GetState() != STATE.MAIN)
		{
			return;
		}
		// Toggles top/self while keeping world/friend, e.g. FRIEND_TOP100 becomes FRIEND_SELF100.
		if(IsTop100())
		{
			mDispMode = IsWorld() ? DISP_MODE.WORLD_SELF100 : DISP_MODE.FRIEND_SELF100;
		}
		else
		{
			mDispMode = IsWorld() ? DISP_MODE.WORLD_TOP100 : DISP_MODE.FRIEND_TOP100;
		}
		SetState(STATE.LIST_GET);
	}
}
