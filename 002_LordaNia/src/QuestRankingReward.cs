/*
 * Shows a quest event's reward screen with two tabs, ranking rewards and point-norm rewards, as
 * one state of QuestScene that runs its own nested state machine. begin builds that machine once,
 * creates or re-shows the UI, wires the tab buttons, clears the cached norm data and opens the
 * ranking tab; update only ticks the machine. The static recv_* handlers take server responses and
 * set static data and completion flags, which the nested states poll in their update. Init must
 * run before begin, because the UI root, frame callbacks and event-id getter it stores are used
 * throughout.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using SydeRel;
public class QuestRankingReward : IState<QuestScene>
{
	//---------------------------------------------------------------
	//-定数定義
	//---------------------------------------------------------------
	private const string TAB_SPNAME_ON  = "Button_tab_1_on";
	private const string TAB_SPNAME_OFF = "Button_tab_1_off";

	//---------------------------------------------------------------
	//-列挙型定義
	//---------------------------------------------------------------
	public enum DISP_MODE
	{
		NONE = 0,
		RANK,
		NORM,
		SIZEOF,
	};
	/// <summary>
	/// Which tab's list is shown. Each nested Get state sets it in begin, and ClickRank/ClickNorm
	/// compare against it so that clicking the tab that is already shown does nothing.
	/// </summary>
	private DISP_MODE			mDispMode;

	public enum STATE
	{
		RANK_GET = 0,		//ランキングタイプ報酬取得
		NORM_GET,			//ノルマタイプ報酬取得
		MAIN,				//メインループ(受取可能な報酬のチェック、クリア判定、受取処理)
		REWARD_RECV,		//報酬受取中
		SIZEOF,
	};
	/// <summary>
	/// Created once, on the first begin, with one slot for each STATE value below SIZEOF.
	/// </summary>
	private CStateManager<QuestRankingReward>	mFSM;

	private GameObject		__mUITopObject;
	private GameObject		mScrlItem_Rank;
	private GameObject		mScrlItem_Norm;

	private UISprite 		mRankBtnSp;
	private UISprite 		mNormBtnSp;

	/// <summary>
	/// Point threshold of the norm reward last confirmed in the reward window.
	/// StateNormGet.ClickRecv writes it and StateRewardRecv sends it to the server.
	/// </summary>
	private uint            mRecvPoint;

	//UI関係
	GameObject				mUIRoot;
	Action<GameObject>		mUIFrameInAct;
	Action<GameObject>		mUIFrameOutAct;
	Func<uint>				mGetEventIdFunc;
	
	/// <summary>
	/// Point thresholds whose norm rewards are already received, as set by
	/// recv_event_achievement_reward_receive_info_r. Null means not fetched yet, and StateNormGet
	/// then requests it.
	/// </summary>
	public static double[]		receive_norm_points;// 達成済みタイプ
	/// <summary>
	/// Completion flag for the received-rewards request. StateNormGet clears it before sending and
	/// waits until it is true again.
	/// </summary>
	public static bool			is_end_event_achievement_get_reward_receive_info = false;
	
	/// <summary>
	/// The player's accumulated event points. A norm row counts as cleared when this is at least
	/// the row's mPoint.
	/// </summary>
	public static double		receive_norm_point;// 累計ポイント
	public static bool			is_end_event_point_get = false;
	
	public static bool			is_end_event_achievement_reward_receive = false;

	/// <summary>
	/// Every read has a side effect: the first read instantiates the prefab under mUIRoot, and
	/// later reads set the existing object active again. The setter ignores its value.
	/// </summary>
	GameObject mUITopObject
	{
		get {
			if( __mUITopObject == null )
			{
				__mUITopObject = FTBSUtility.createUIGameObject(mUIRoot, "AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingReward.prefab");
			}
			else
			{
				__mUITopObject.SetActive(true);
			}
			return __mUITopObject;
		}
		set {}
	}
	//---------------------------------------------------------------
	//-初期化
	//---------------------------------------------------------------
	public void Init( GameObject ui_root, Action<GameObject> ui_frame_in, Action<GameObject> ui_frame_out, Func<uint> get_event_id )
	{
		mUIRoot			= ui_root;
		mUIFrameInAct	= ui_frame_in;
		mUIFrameOutAct	= ui_frame_out;
		mGetEventIdFunc	= get_event_id;
	}

	
	public void begin( QuestScene that)
	{
		if( mFSM == null )
		{
			mFSM = new CStateManager<QuestRankingReward>( this, (int)STATE.SIZEOF );
			mFSM.add( (int)STATE.RANK_GET,   new StateRankGet() );
			mFSM.add( (int)STATE.NORM_GET,   new StateNormGet() );
			mFSM.add( (int)STATE.MAIN,       new StateMain() );
			mFSM.add( (int)STATE.REWARD_RECV,       new StateRewardRecv() );
		}

		// The back button on the page title calls ClickBack.
		FTBSUtility.SetUIPageTitle(mUITopObject, "QUEST_EVENT_TOP_REWARD", ClickBack);
		
		// Both scroll-row prefabs are loaded only on the first begin and kept for reuse.
		if( mScrlItem_Rank == null )
		{
			mScrlItem_Rank		= (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingReward_ScrlItem.prefab", 					typeof(GameObject) );
		}
		if( mScrlItem_Norm == null )
		{
			mScrlItem_Norm		= (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingNorm_ScrlItem.prefab", 					typeof(GameObject) );
		}

		GameObject		gobj;
		UIButtonOnClick	cs;

		//ランキング報酬ボタン
		gobj = FTBSUtility.FindObject(mUITopObject, "RewardBtn");
		cs = gobj.GetComponent<UIButtonOnClick>();
		cs.onClickEvent = ClickRank;
		mRankBtnSp = gobj.GetComponent<UISprite>();
		
		
		//ノルマ報酬ボタン
		gobj = FTBSUtility.FindObject(mUITopObject, "NormBtn");
		cs = gobj.GetComponent<UIButtonOnClick>();
		cs.onClickEvent = ClickNorm;
		mNormBtnSp = gobj.GetComponent<UISprite>();

		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_QUEST_RANKING_REWARD"));

		mUIFrameInAct.Call(mUITopObject);
		
		// Clearing the cache makes the first Norm tab view after each begin request fresh data
		// from the server.
		QuestRankingReward.receive_norm_points	= null;
		
		// Resetting to NONE stops ClickRank from returning early, so it highlights the ranking tab
		// and enters RANK_GET.
		mDispMode				= DISP_MODE.NONE;
		ClickRank(mRankBtnSp.gameObject);
	}

	public void update( QuestScene that )
	{
		mFSM.update();
	}

	public void end( QuestScene that)
	{
		AppManager.ResetMoveLavel();
	}

	//---------------------------------------------------------------
	public STATE GetState()
	{
		return (STATE)mFSM.getState();
	}
	
	public void SetState( STATE state )
	{
		mFSM.setState((int)state);
	}
	
	//---------------------------------------------------------------
	public static void recv_event_achievement_reward_receive_info_r( LordaNia.CGameClientProtocol.CJsonRecvParamEventAchievementRewardReceiveInfoR param )
	{
		receive_norm_points	= param.receive_achievement_point;
	}
	
	/// <summary>
	/// Only marks the request as done. The received list itself is stored by
	/// recv_event_achievement_reward_receive_info_r.
	/// </summary>
	public static void recv_event_achievement_get_reward_receive_info_r( LordaNia.CGameClientProtocol.CJsonRecvParamEventAchievementGetRewardReceiveInfoR param )
	{
		is_end_event_achievement_get_reward_receive_info = true;
	}
	
	public static void recv_event_point_r( LordaNia.CGameClientProtocol.CJsonRecvParamEventPointR param )
	{
		receive_norm_point	= param.event_point;
	}
	
	/// <summary>
	/// Only marks the request as done. The point value is stored by recv_event_point_r.
	/// </summary>
	public static void recv_event_point_get_r( LordaNia.CGameClientProtocol.CJsonRecvParamEventPointGetR param )
	{
		is_end_event_point_get = true;
	}
	
	public static void recv_event_achievement_reward_receive_r( LordaNia.CGameClientProtocol.CJsonRecvParamEventAchievementRewardReceiveR param )
	{
		is_end_event_achievement_reward_receive = true;
	}
	
	//---------------------------------------------------------------
	void ClickBack(GameObject clickObj)
	{
		mUIFrameOutAct.Call( mUITopObject );
	}

	void ClickRank(GameObject clickObj)
	{
		if( mDispMode == DISP_MODE.RANK )
		{
			return;
		}

		mRankBtnSp.spriteName 	= TAB_SPNAME_ON;
		mNormBtnSp.spriteName 	= TAB_SPNAME_OFF;

		SetState( STATE.RANK_GET );
	}

	void ClickNorm(GameObject clickObj)
	{
		if( mDispMode == DISP_MODE.NORM )
		{
			return;
		}

		mRankBtnSp.spriteName 	= TAB_SPNAME_OFF;
		mNormBtnSp.spriteName 	= TAB_SPNAME_ON;

		SetState( STATE.NORM_GET );
	}

	//---------------------------------------------------------------
	//ランキング報酬
	//---------------------------------------------------------------
	class StateRankGet : IState<QuestRankingReward>
	{
		/// <summary>
		/// Item labels per ranking row. An item set with more entries shows only the first three,
		/// and one with fewer hides the unused labels.
		/// </summary>
		private const int ITEM_MAX = 3;
		
		public StateRankGet()
		{
		}
		
		public void begin( QuestRankingReward that )
		{
			that.mDispMode		= DISP_MODE.RANK;

			// Ranking reward rows for the event id the getter returns.
			List< MasterRankingRewardRank.RankingRewardRank >	rdats = SingletonTemplate<QuestManager>.Instance.GetLoadRankingRewardRank().GetData(that.mGetEventIdFunc.Call(0u)).mData;//イベント本体
			
			GameObject gobj;
			
			gobj				= FTBSUtility.FindObject(that.mUITopObject, "ScrollView");
			ScrollView		pcs = gobj.GetComponent<ScrollView>();
			// Sizes the list to one entry per row. The loop then skips pooled row objects whose
			// index is at or past ItemNum.
			pcs.SetScrollView( rdats.Count );
			pcs.SetPrefab( that.mScrlItem_Rank, -1 );
			for( int i=0; i< pcs.GetPoolSize(); i++ )
			{
				if( i >= pcs.ItemNum )
				{
					continue;
				}
				
				ScrollItem		item	= pcs.GetScrollItemObject(i);
				
				// Row-fill callback. It reads rdats[dataIndex], so the row's data index must stay
				// below rdats.Count.
				item.ChangeAct = (int dataIndex)=>
				{
					GameObject	itemObj							= item.gameObject;
					MasterRankingRewardRank.RankingRewardRank	rdat	= rdats[dataIndex];
												
					gobj					= FTBSUtility.FindObject(itemObj, "RankRangeLabel");
					UILabelCustom	cs		= gobj.GetComponent<UILabelCustom>();
					
					string		rankStr		= SingletonTemplate<StringManager>.Instance.GetString("QUEST_RANKING_RANK");
					string		rangeDashStr= SingletonTemplate<StringManager>.Instance.GetString("COMMON_DASH");

					// Range text for the row. With mLow 1 and mHigh 10 it reads
					// "1"+rank+dash+"10"+rank. When mLow equals a nonzero mHigh it shows only
					// "1"+rank. When mHigh is 0 it ends in the dash, an open-ended range.
					string		rankRngStr		= string.Empty + rdat.mLow + rankStr;
					if( rdat.mLow < rdat.mHigh )
					{
						rankRngStr			+= rangeDashStr + rdat.mHigh + rankStr;
					}
					else if( rdat.mHigh == 0 )
					{
						rankRngStr			+= rangeDashStr;
					}
					
					cs.text = rankRngStr;
					
					UIWidget	widget			= gobj.GetComponent<UIWidget>();
					
					gobj					= FTBSUtility.FindObject(gobj, "RankRangeSp");
					UIWidget	spWidget		= gobj.GetComponent<UIWidget>();
					// Keeps the background sprite 70 units wider than the label, so it follows the
					// text's width.
					spWidget.width			= widget.width + 70;
					
					
					List<MasterItemSetData.ItemSetData>	idats	= SingletonTemplate<ItemDataManager>.Instance.GetItemSetData(rdat.mItemSetId).mData;
					
					for( int j=0; j< ITEM_MAX; j++ )
					{
						gobj						= FTBSUtility.FindObject(itemObj, QuestUI_RankingReward_ScrlItemObjName.Get_ItemLabelX((j+1)));
						
						// Slot j is shown only when the set has an entry j. With two items the
						// third label is hidden and skipped.
						gobj.SetActive( j < idats.Count );
						
						if( gobj.activeSelf == false )
						{
							continue;
						}
						
						MasterItemSetData.ItemSetData	idat		= idats[j];
						
						cs				= gobj.GetComponent<UILabelCustom>();
						cs.text			= FTBSUtility.GetProductNameCountStr(idat, FTBSUtility.PRODUCT_NAME_FLAG.RARE_DISP );
					}
				};
				item.ChangeItem( item.itemDataIndex );
			}
		}
		
		/// <summary>
		/// The list is fully built in begin, so this state moves to MAIN on its first tick.
		/// </summary>
		public void update( QuestRankingReward that )
		{
			that.SetState( STATE.MAIN );
		}
		
		public void end( QuestRankingReward that )
		{
		}
	};
	
	//---------------------------------------------------------------
	//ノルマ報酬
	//---------------------------------------------------------------
	class StateNormGet : IState<QuestRankingReward>
	{
		/// <summary>
		/// Kept so that the reward-window callback in ClickRecv can reach the outer object.
		/// </summary>
		private QuestRankingReward	mThat;
		private RewardWindow		mRewardWindow;
		private uint				mEventId;
		/// <summary>
		/// Thresholds received through ClickRecv. This state object is created once with the
		/// machine, so the list outlives tab switches and is checked along with the server's list.
		/// </summary>
		private List<uint>			mRecvPoins = new List<uint>();
		public StateNormGet()
		{
		}
		
		public void begin( QuestRankingReward that )
		{
			mThat				= that;
			that.mDispMode		= DISP_MODE.NORM;
			
			if( mRewardWindow == null )
			{
				mRewardWindow = new RewardWindow();
				mRewardWindow.Init( that.mUIRoot );
			}
			
			//データ取得
			if( QuestRankingReward.receive_norm_points == null )
			{
				mEventId										= that.mGetEventIdFunc.Call(0u);
				
				QuestRankingReward.is_end_event_achievement_get_reward_receive_info	= false;
				QuestRankingReward.is_end_event_point_get							= false;
				
				NetworkManager.Instance.Protocol.send_event_achievement_get_reward_receive_info( mEventId );//受取済みノルマ情報取得
				NetworkManager.Instance.Protocol.send_event_point_get( mEventId );//自分のポイント数
			}
			else
			{
				QuestRankingReward.is_end_event_achievement_get_reward_receive_info	= true;
			}
		}
		
		public void update( QuestRankingReward that )
		{
			// Waits on both responses. Once they arrive the list is built and the state moves to
			// MAIN within a single tick.
			if(	QuestRankingReward.is_end_event_achievement_get_reward_receive_info == false )
			{
				return;
			}
			
			if(	QuestRankingReward.is_end_event_point_get == false )
			{
				return;
			}
			
			List<MasterRankingRewardNorm.RankingRewardNorm>	ndats = SingletonTemplate<QuestManager>.Instance.GetLoadRankingRewardNorm().GetData(mEventId).mData;

			GameObject gobj;
			
			gobj					= FTBSUtility.FindObject(that.mUITopObject, "ScrollView");
			ScrollView		pcs		= gobj.GetComponent<ScrollView>();
			pcs.SetScrollView( ndats.Count );
			pcs.SetPrefab( that.mScrlItem_Norm, -1 );
			for( int i=0; i< pcs.GetPoolSize(); i++ )
			{
				if( i >= pcs.ItemNum )
				{
					continue;
				}
				
				ScrollItem		item	= pcs.GetScrollItemObject(i);
				
				item.ChangeAct = (int dataIndex)=>
				{
					GameObject	itemObj							= item.gameObject;
					MasterRankingRewardNorm.RankingRewardNorm	ndat	= ndats[dataIndex];
					
					// Each norm reward uses only the first entry of its item set.
					MasterItemSetData.ItemSetData	idat		= SingletonTemplate<ItemDataManager>.Instance.GetItemSetData(ndat.mItemSetId).mData[0];//報酬数1固定
					
					//キャラアイコン
					GameObject	spGobj	= FTBSUtility.FindObject(itemObj, "CharaIconSmall");
					
					//アイテムアイコン
					GameObject	iconGobj	= FTBSUtility.FindObject(itemObj, "ItemIconSmall");
					
					// Unit rewards use the character icon. All other kinds use the item icon,
					// switched to free-coin, friend-point or paid-coin art for those kinds.
					if( idat.mProductType == PRODUCT_KIND.UNIT )
					{
						iconGobj.SetActive(false);
						spGobj.SetActive(true);
						
						UnitIcon	icon = UnitDataManager.SetupIcon( idat.mProductId, spGobj );
					}
					else
					{
						iconGobj.SetActive(true);
						spGobj.SetActive(false);
						
						ItemIcon	icon = ItemDataManager.SetupIcon( idat.mProductId, iconGobj );
						
						if( idat.mProductType == PRODUCT_KIND.MONEY )
						{
							icon.SetMoney( MONEY_TYPE.FREE );	//無課金コイン
						}
						else if( idat.mProductType == PRODUCT_KIND.POINT )
						{
							icon.SetAsset( ASSETS_KIND.POINT_FRIEND );	//フレンドポイント
						}
						else if( idat.mProductType == PRODUCT_KIND.BILLING )
						{
							icon.SetMoney( MONEY_TYPE.BILLING );//有課金コイン
						}
					}
					
					
					//条件ポイントラベル
					gobj				= FTBSUtility.FindObject(itemObj, "PointLabel");
					UILabelCustom	cs	= gobj.GetComponent<UILabelCustom>();
					
					cs.text				= "" + ndat.mPoint;
					
					
					//報酬名称ラベル
					gobj				= FTBSUtility.FindObject(itemObj, "ItemLabel");
					cs					= gobj.GetComponent<UILabelCustom>();
					cs.text				= FTBSUtility.GetProductNameCountStr(idat, FTBSUtility.PRODUCT_NAME_FLAG.NONE );
					
					
					// With 1500 points and a row mPoint of 1000, the row is cleared.
					bool clearFlg	= QuestRankingReward.receive_norm_point >= ndat.mPoint;	//クリア済み

					//クリア済みスプライト
					gobj			= FTBSUtility.FindObject(itemObj, "NormClearSp");
					gobj.SetActive( clearFlg );							//クリア済み
					
					//未クリアスプライト
					gobj			= FTBSUtility.FindObject(itemObj, "NormYetSp");
					gobj.SetActive( !clearFlg);							//未クリア
					
					
					gobj			= FTBSUtility.FindObject(itemObj, "RecvBtn");
					UIButtonOnClick	uicom	= gobj.GetComponent<UIButtonOnClick>();
					uicom.onClickEvent		= ClickRecv;
					
					// The receive button shows only if the row is cleared and its mPoint is in
					// neither received list. RecvDone shows for any match, whether cleared or not.
					bool			recvActive	= clearFlg;
					bool			recvDoneFlg = false;
					foreach( double recvPt in QuestRankingReward.receive_norm_points )//報酬受取済みポイント
					{
						if( recvPt == ndat.mPoint )
						{
							recvDoneFlg	= true;
							recvActive	= false;
							break;
						}
					}
					foreach( uint recvPt in mRecvPoins )//報酬受取済みポイント
					{
						if( recvPt == ndat.mPoint )
						{
							recvDoneFlg	= true;
							recvActive	= false;
							break;
						}
					}
					
					gobj.SetActive( recvActive );//クリアしていなければ無効
					
					gobj			= FTBSUtility.FindObject(itemObj, "RecvDone");
					gobj.SetActive( recvDoneFlg );//受取済み
				};
				item.ChangeItem( item.itemDataIndex );
			}
			
			that.SetState( STATE.MAIN );
		}
		
		public void end( QuestRankingReward that )
		{
		}
		
		/// <summary>
		/// The row's data index is parsed from the name of the button's parent object. int.Parse
		/// throws if that name is not an integer.
		/// </summary>
		private void ClickRecv(GameObject clickObj )
		{
			int		dat_idx					= int.Parse(clickObj.transform.parent.gameObject.name);
			
			MasterRankingRewardNorm.RankingRewardNorm	ndat	= SingletonTemplate<QuestManager>.Instance.GetLoadRankingRewardNorm().GetData(mEventId).mData[dat_idx];
			
			MasterItemSetData.ItemSetData	idat	= SingletonTemplate<ItemDataManager>.Instance.GetItemSetData(ndat.mItemSetId).mData[0];//報酬数1固定
			List<RewardWindow.IconInfo>	idats		= new List<RewardWindow.IconInfo>();
			RewardWindow.IconInfo		iDat		= new RewardWindow.IconInfo();
			
			iDat.rewardType		= FTBSUtility.GetPRODUCT_KIND2REWARD_TYPE( idat.mProductType );
			iDat.rewardId		= idat.mProductId;
			iDat.rewardNum		= idat.mCount;
			
			idats.Add( iDat );
			
			// The callback runs once the reward window confirms. It hides the button, records the
			// point so later row refreshes show it as received, and hands the point to
			// REWARD_RECV.
			mRewardWindow.Open(idats, ()=>
			                   {
				clickObj.SetActive( false );
				mRecvPoins.Add( ndat.mPoint );
				
				mThat.mRecvPoint = ndat.mPoint;
				mThat.SetState( STATE.REWARD_RECV );
			});
		}
	};
	
	//---------------------------------------------------------------
	//-メインループ(受取可能な報酬のチェック、クリア判定、受取処理)
	//---------------------------------------------------------------
	class StateMain : IState<QuestRankingReward>
	{
		/// <summary>
		/// Idle state. It waits for a tab click or a receive confirmation to change the state.
		/// </summary>
		public StateMain()
		{
		}
		
		public void begin( QuestRankingReward that )
		{
		}
		
		public void update( QuestRankingReward that )
		{
		}
		
		public void end( QuestRankingReward that )
		{
		}
	};
	
	//---------------------------------------------------------------
	//-報酬受取
	//---------------------------------------------------------------
	class StateRewardRecv : IState<QuestRankingReward>
	{
		public StateRewardRecv()
		{
		}
		
		public void begin( QuestRankingReward that )
		{
			uint	eventId							= that.mGetEventIdFunc.Call(0u);

			// Cleared before sending, so that a true value left from an earlier receive does not
			// end this state at once.
			QuestRankingReward.is_end_event_achievement_reward_receive	= false;
			
			NetworkManager.Instance.Protocol.send_event_achievement_reward_receive(eventId, that.mRecvPoint);//達成報酬受取
		}
		
		public void update( QuestRankingReward that )
		{
			// Returns to MAIN once the server answers the receive request.
			if( QuestRankingReward.is_end_event_achievement_reward_receive == true )
			{
				that.SetState( STATE.MAIN );
			}
		}
		
		public void end( QuestRankingReward that )
		{
		}
	};
};
