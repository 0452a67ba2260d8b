/*
 * Shows the raid event's reward screen as one state of RaidScene, with a ranking tab and a norm
 * tab. An inner state machine drives it: RANK_GET or NORM_GET fills the shared ScrollView and then
 * moves to MAIN, which does nothing. Claiming a norm reward passes through REWARD_RECV, which
 * sends the claim and returns to MAIN once the reply flag is set. Server replies arrive in static
 * recv_* handlers that store earned points, already-claimed points and completion flags in static
 * fields, and the states poll those flags in update. Init must run before begin, because begin
 * uses the UI root, the frame callbacks and the event id source.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LordaNia;

public class RaidRankingReward : SydeRel.IState<RaidScene>
{

	public enum STATE : int
	{
		RANK_GET = 0,
		NORM_GET,
		MAIN,
		REWARD_RECV,
		SIZEOF
	}

	public enum DISP_MODE : int
	{
		NONE = 0,
		RANK,
		NORM,
		SIZEOF,
	}

	/// <summary>
	/// Tells ClickRank and ClickNorm which tab is showing, so that clicking the current tab is
	/// ignored.
	/// </summary>
	private DISP_MODE mDispMode = DISP_MODE.NONE;

	private const string TAB_SPNAME_ON  = "Button_tab_1_on";
	private const string TAB_SPNAME_OFF = "Button_tab_1_off";

	private SydeRel.CStateManager<RaidRankingReward> mFSM;

	/// <summary>
	/// The first read creates the prefab under mUIRoot, and every later read calls SetActive(true)
	/// on it; the setter discards values.
	/// </summary>
	GameObject	mUITopObject{
		get{ 
			if( null == __mUITopObject ){
				__mUITopObject = FTBSUtility.createUIGameObject(
					mUIRoot,
					"AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingReward.prefab" );
			}else{
				__mUITopObject.SetActive( true );
			}
			return this.__mUITopObject;
		}
		set {
		}
	}
	private GameObject __mUITopObject;

	GameObject mScrlItem_Rank;
	GameObject mScrlItem_Norm;

	UISprite mRankBtnSp;
	UISprite mNormBtnSp;

	/// <summary>
	/// Threshold of the norm reward being claimed; ClickRecv's callback sets it and StateRewardRecv
	/// sends it.
	/// </summary>
	uint mRecvPoint = 0;

	// UIRoot_Overray に追加される前提
	GameObject		mUIRoot;

	// FrameIn完了コールバック
	System.Action< GameObject >	mUIFrameInAct;

	// FrameOut完了コールバック
	System.Action< GameObject >	mUIFrameOutAct;

	// 開催イベントID取得コールバック
	System.Func< UInt32 >		mGetEventIdFunc;

	/// <summary>
	/// Points the server reports as already claimed. Null means they are unknown, and begin resets
	/// the field to null so each visit fetches them again.
	/// </summary>
	public static double[] receive_norm_points = null;

	public static bool is_end_event_achievement_get_reward_receive_info = false;

	/// <summary>
	/// The player's event point, compared with each norm threshold when rows are drawn.
	/// </summary>
	public static double receive_norm_point;

	public static bool is_end_event_point_get;

	public static bool is_end_event_achievement_reward_receive;

	public RaidRankingReward()
	{
	}

	public void Init( GameObject ui_root,
						System.Action< GameObject > ui_frame_in,
						System.Action< GameObject > ui_frame_out,
						System.Func< UInt32 > get_event_id )
	{
		mUIRoot = ui_root;
		mUIFrameInAct = ui_frame_in;
		mUIFrameOutAct = ui_frame_out;
		mGetEventIdFunc = get_event_id;
	}

	/// <summary>
	/// The FSM and its four states are built only on the first begin, so the state objects,
	/// including StateNormGet's local claim list, survive later visits.
	/// </summary>
	public void begin( RaidScene that )
	{
		if( mFSM == null ){
			mFSM = new SydeRel.CStateManager<RaidRankingReward>( this, (int)STATE.SIZEOF );
			mFSM.add( (int)STATE.RANK_GET,		new StateRankGet() );
			mFSM.add( (int)STATE.NORM_GET,		new StateNormGet() );
			mFSM.add( (int)STATE.MAIN,			new StateMain() );
			mFSM.add( (int)STATE.REWARD_RECV,	new StateRewardRecv() );
		}

		FTBSUtility.SetUIPageTitle(mUITopObject, "QUEST_EVENT_TOP_REWARD",  new Action<GameObject>(this.ClickBack) );

		// Both scroll item prefabs are loaded once and reused on later visits.
		if( mScrlItem_Rank == null ){
			mScrlItem_Rank = (GameObject)FTBSUtility.getResource(
								"AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingReward_ScrlItem.prefab",
								typeof( GameObject )
							);
		}

		if( mScrlItem_Norm == null ){
			mScrlItem_Norm = (GameObject)FTBSUtility.getResource(
								"AssetBundleData/Scene/Home/Prefab/UI/QuestUI/QuestUI_RankingNorm_ScrlItem.prefab",
								typeof( GameObject )
							);
		}

		GameObject gobj;
		UIButtonOnClick uibtn;

		gobj = FTBSUtility.FindObject( mUITopObject, "RewardBtn" );
		uibtn = gobj.GetComponent< UIButtonOnClick >();
		uibtn.onClickEvent = ClickRank;
		mRankBtnSp = gobj.GetComponent< UISprite >();

		gobj = FTBSUtility.FindObject( mUITopObject, "NormBtn" );
		uibtn = gobj.GetComponent< UIButtonOnClick >();
		uibtn.onClickEvent = ClickNorm;
		mNormBtnSp = gobj.GetComponent< UISprite >();

		AppManager.ResetMoveLavel();
		AppManager.SetMoveText( SydeRel.SingletonTemplate<StringManager>.Instance.GetString( "HELP_TEXT_QUEST_RANKING_REWARD" ) );
		SydeRel.ActionExtensions.Call( mUIFrameInAct, mUITopObject );

		// Clearing the claimed list makes the norm tab fetch again. Resetting the mode to NONE
		// first keeps ClickRank's guard from returning early, so every begin opens on the ranking
		// tab.
		receive_norm_points = null;
		mDispMode = DISP_MODE.NONE;
		ClickRank( mRankBtnSp.gameObject );
	}

	/// <summary>
	/// Relies on begin having built mFSM; calling update before the first begin would dereference
	/// null.
	/// </summary>
	public void update( RaidScene that )
	{
		mFSM.update();
	}

	public void end( RaidScene that )
	{
		AppManager.ResetMoveLavel();
	}

	public RaidRankingReward.STATE GetState()
	{
		return (RaidRankingReward.STATE)mFSM.getState();
	}

	public void SetState( RaidRankingReward.STATE state )
	{
		mFSM.setState( (int)state );
	}

	/// <summary>
	/// Only stores the claimed points; this handler sets no completion flag.
	/// </summary>
	public static void recv_event_achievement_reward_receive_info_r( LordaNia.CGameClientProtocol.CJsonRecvParamEventAchievementRewardReceiveInfoR param )
	{
		//achievement_point が受け取った報酬のpoint
		receive_norm_points = param.receive_achievement_point;
	}

	public static void recv_event_achievement_get_reward_receive_info_r( LordaNia.CGameClientProtocol.CJsonRecvParamEventAchievementGetRewardReceiveInfoR param )
	{
		is_end_event_achievement_get_reward_receive_info = true;
	}

	public static void recv_event_point_r( LordaNia.CGameClientProtocol.CJsonRecvParamEventPointR param )
	{
		receive_norm_point = param.event_point;
	}

	public static void recv_event_point_get_r( LordaNia.CGameClientProtocol.CJsonRecvParamEventPointGetR param )
	{
		is_end_event_point_get = true;
	}

	public static void recv_event_achievement_reward_receive_r( LordaNia.CGameClientProtocol.CJsonRecvParamEventAchievementRewardReceiveR param )
	{
		is_end_event_achievement_reward_receive = true;
	}

	private void ClickBack( GameObject clickObj )
	{
		SydeRel.ActionExtensions.Call( this.mUIFrameOutAct, this.mUITopObject );
	}

	/// <summary>
	/// A click on the tab already shown does nothing; otherwise it swaps the two tab sprites and
	/// restarts the ranking fetch state.
	/// </summary>
	private void ClickRank( GameObject clickObj )
	{
		if( mDispMode == DISP_MODE.RANK ){
			return;
		}

		mRankBtnSp.spriteName = TAB_SPNAME_ON;
		mNormBtnSp.spriteName = TAB_SPNAME_OFF;

		SetState( RaidRankingReward.STATE.RANK_GET );
	}

	private void ClickNorm( GameObject clickObj )
	{
		if( mDispMode == DISP_MODE.NORM ){
			return;
		}

		mRankBtnSp.spriteName = TAB_SPNAME_OFF;
		mNormBtnSp.spriteName = TAB_SPNAME_ON;

		SetState( RaidRankingReward.STATE.NORM_GET );
	}

	/// <summary>
	/// Fills the scroll view with ranking-reward rows for the current event, all within begin.
	/// </summary>
	private class StateRankGet : SydeRel.IState<RaidRankingReward>
	{
		private const int ITEM_MAX = 3;

		private const int RankRangeSpMargin = 70;

		public void begin( RaidRankingReward that )
		{
			that.mDispMode = RaidRankingReward.DISP_MODE.RANK;

			// Rows are read from master data for the id returned by mGetEventIdFunc.
			List< MasterRankingRewardRank.RankingRewardRank > rdats = 
				SydeRel.SingletonTemplate<QuestManager>.Instance.GetLoadRankingRewardRank().GetData( SydeRel.FuncExtensions.Call( that.mGetEventIdFunc, 0u ) ).mData;

			GameObject gobj = FTBSUtility.FindObject( that.mUITopObject, "ScrollView" );
			ScrollView scrlview = gobj.GetComponent< ScrollView >();
			scrlview.SetScrollView( rdats.Count );
			scrlview.SetPrefab( that.mScrlItem_Rank );

			// Only pool slots below ItemNum get a ChangeAct handler, and ChangeItem fills each one
			// right away with its current data index.
			for( int i = 0 ; i < scrlview.GetPoolSize() ; i ++ ){
				if( i >= scrlview.ItemNum ){
					continue;
				}

				ScrollItem scitem = scrlview.GetScrollItemObject( i );

				scitem.ChangeAct = delegate( int dataIndex ){
					GameObject gobj_ = scitem.gameObject;
					MasterRankingRewardRank.RankingRewardRank rdat = rdats[ dataIndex ];

					UILabelCustom  ulbl;

					gobj = FTBSUtility.FindObject( gobj_, "RankRangeLabel" );
					ulbl = gobj.GetComponent< UILabelCustom >();
					string rankstr = SydeRel.SingletonTemplate<StringManager>.Instance.GetString( "QUEST_RANKING_RANK" );
					string tilstr  = SydeRel.SingletonTemplate<StringManager>.Instance.GetString( "COMMON_DASH" );

					// mLow 1 and mHigh 10 give 1, rank text, dash, 10, rank text. mHigh 0 gives an
					// open range ending in the dash. Equal bounds, or mLow above a nonzero mHigh,
					// give only the low rank.
					string setstr = string.Empty + rdat.mLow + rankstr;
					if( rdat.mLow < rdat.mHigh ){
						setstr = setstr + tilstr + rdat.mHigh + rankstr;
					}else if( rdat.mHigh == 0 ){
						setstr = setstr + tilstr;
					}
					ulbl.text = setstr;

					UIWidget uiwdt = gobj.GetComponent< UIWidget>();
					gobj = FTBSUtility.FindObject( gobj, "RankRangeSp" );
					UIWidget uiwdt2 = gobj.GetComponent< UIWidget>();
					// Keeps the background sprite 70 wider than the range label, whatever the text
					// length.
					uiwdt2.width = uiwdt.width + RankRangeSpMargin;

					List<MasterItemSetData.ItemSetData> itdats
						= SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetItemSetData( rdat.mItemSetId ).mData;
					// Three item label slots; slots beyond the item set's size are hidden, so a
					// two-item set hides the third.
					for( int idx = 0 ; idx < ITEM_MAX ; idx ++ ){
						gobj = FTBSUtility.FindObject( gobj_, QuestUI_RankingReward_ScrlItemObjName.Get_ItemLabelX( idx + 1 ) );

						gobj.SetActive( idx < itdats.Count );
						if( gobj.activeSelf == false ){
							continue;
						}

						MasterItemSetData.ItemSetData itdat = itdats[ idx ];

						ulbl = gobj.GetComponent< UILabelCustom >();
						ulbl.text = FTBSUtility.GetProductNameCountStr( itdat, FTBSUtility.PRODUCT_NAME_FLAG.RARE_DISP );
					}
				};

				scitem.ChangeItem( scitem.itemDataIndex );
			}
		}

		public void update( RaidRankingReward that )
		{
			// Nothing needs to be awaited, so the first update moves straight to MAIN.
			that.SetState( RaidRankingReward.STATE.MAIN );
		}

		public void end( RaidRankingReward that )
		{
		}
	}

	/// <summary>
	/// Fetches the claimed list and event point if needed, draws the norm rows with their claim
	/// state, and handles claim clicks.
	/// </summary>
	private class StateNormGet : SydeRel.IState<RaidRankingReward>
	{
		private RaidRankingReward mThat;
		private RewardWindow mRewardWindow;
		private uint mEventId;
		/// <summary>
		/// Points claimed through this state object. Because the FSM is kept across visits, it also
		/// holds claims from earlier visits and hides their buttons even before the server's list
		/// includes them.
		/// </summary>
		private List< uint > mRecvPoins = new List< uint >();

		public void begin( RaidRankingReward that )
		{
			mThat = that;
			that.mDispMode = RaidRankingReward.DISP_MODE.NORM;

			if( mRewardWindow == null ){
				mRewardWindow = new RewardWindow();
				mRewardWindow.Init( that.mUIRoot );
			}

			// Requests are sent only when the claimed list is unknown. Otherwise the info flag is
			// set directly and is_end_event_point_get keeps its earlier value.
			if( RaidRankingReward.receive_norm_points == null ){
				mEventId = SydeRel.FuncExtensions.Call( that.mGetEventIdFunc, 0u );
				RaidRankingReward.is_end_event_achievement_get_reward_receive_info = false;
				RaidRankingReward.is_end_event_point_get = false;
				SydeRel.CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_event_achievement_get_reward_receive_info( mEventId );
				SydeRel.CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_event_point_get( mEventId );
			}else{
				RaidRankingReward.is_end_event_achievement_get_reward_receive_info = true;
			}
		}

		public void update( RaidRankingReward that )
		{
			// Returns each frame until both reply flags are set.
			if( RaidRankingReward.is_end_event_achievement_get_reward_receive_info == false   ||
				RaidRankingReward.is_end_event_point_get == false ){
				return;
			}

			GameObject gobj;
			UILabelCustom ulbl;

			List< MasterRankingRewardNorm.RankingRewardNorm > ndats
				= SydeRel.SingletonTemplate<QuestManager>.Instance.GetLoadRankingRewardNorm().GetData( mEventId ).mData;

			gobj = FTBSUtility.FindObject( that.mUITopObject, "ScrollView" );
			ScrollView scrlview = gobj.GetComponent< ScrollView >();
			scrlview.SetScrollView( ndats.Count );
			scrlview.SetPrefab( that.mScrlItem_Norm );

			for( int i = 0 ; i < scrlview.GetPoolSize() ; i ++ ){
				if( i >= scrlview.ItemNum ){
					continue;
				}

				ScrollItem scitem = scrlview.GetScrollItemObject( i );

				scitem.ChangeAct = delegate ( int dataIndex ){
					GameObject gobj_ = scitem.gameObject;

					MasterRankingRewardNorm.RankingRewardNorm ndat = ndats[ dataIndex ];

					MasterItemSetData.ItemSetData itdat
						= SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetItemSetData( ndat.mItemSetId ).mData[0];

					GameObject gobj_cs   = FTBSUtility.FindObject( gobj_, "CharaIconSmall" );
					GameObject gobj_iis  = FTBSUtility.FindObject( gobj_, "ItemIconSmall" );

					// A unit reward uses the character icon; any other kind uses the item icon,
					// with a money or asset variant for the three kinds listed.
					if( itdat.mProductType == PRODUCT_KIND.UNIT ){
						gobj_iis.SetActive( false );
						gobj_cs.SetActive( true );

						UnitIcon icon = UnitDataManager.SetupIcon( itdat.mProductId, gobj_cs );
					}else{
						gobj_iis.SetActive( true );
						gobj_cs.SetActive( false );

						ItemIcon icon = ItemDataManager.SetupIcon( itdat.mProductId, gobj_iis );

						if( itdat.mProductType == PRODUCT_KIND.MONEY ){
							icon.SetMoney( MONEY_TYPE.FREE );
						}else if( itdat.mProductType == PRODUCT_KIND.POINT ){
							icon.SetAsset( ASSETS_KIND.POINT_FRIEND );
						}else if(itdat.mProductType == PRODUCT_KIND.BILLING  ){
							icon.SetMoney( MONEY_TYPE.BILLING );
						}
					}

					gobj = FTBSUtility.FindObject( gobj_, "PointLabel" );
					ulbl = gobj.GetComponent< UILabelCustom >();
					ulbl.text = string.Empty + ndat.mPoint;

					gobj = FTBSUtility.FindObject( gobj_, "ItemLabel" );
					ulbl = gobj.GetComponent< UILabelCustom >();
					ulbl.text = FTBSUtility.GetProductNameCountStr( itdat, FTBSUtility.PRODUCT_NAME_FLAG.NONE );

					// For example, 1500 points against a threshold of 1000 shows the clear sprite
					// and, unless already claimed, the receive button.
					bool isGet = RaidRankingReward.receive_norm_point >= ndat.mPoint;

					gobj = FTBSUtility.FindObject( gobj_, "NormClearSp" );
					gobj.SetActive( isGet );
					gobj = FTBSUtility.FindObject( gobj_, "NormYetSp" );
					gobj.SetActive( !isGet );

					gobj = FTBSUtility.FindObject( gobj_, "RecvBtn" );
					UIButtonOnClick uibtn = gobj.GetComponent< UIButtonOnClick >();
					uibtn.onClickEvent = ClickRecv;

					// A threshold found in either the server's claimed list or mRecvPoins hides
					// the receive button and shows RecvDone instead.
					bool isRcv = isGet;
					bool isDon = false;
					if( RaidRankingReward.receive_norm_points != null ){
						foreach (double recv_norm_point in RaidRankingReward.receive_norm_points)
						{
							if( recv_norm_point == ndat.mPoint ){
								isDon = true;
								isRcv = false;
								break;
							}
						}
					}
					foreach (uint recv_point in mRecvPoins)
					{
						if( recv_point == ndat.mPoint ){
							isDon = true;
							isRcv = false;
							break;
						}
					}

					gobj.SetActive( isRcv );
					gobj = FTBSUtility.FindObject( gobj_, "RecvDone" );
					gobj.SetActive( isDon );
				};

				scitem.ChangeItem( scitem.itemDataIndex );
			}

			that.SetState( RaidRankingReward.STATE.MAIN );
		}

		public void end( RaidRankingReward that )
		{
		}

		private void ClickRecv( GameObject clickObj )
		{
			// The row index is read from the name of the button's parent object, so rows must be
			// named by their data index; a non-numeric name makes int.Parse throw.
			int	dat_index = int.Parse( clickObj.transform.parent.gameObject.name );

			MasterRankingRewardNorm.RankingRewardNorm ndat
				= SydeRel.SingletonTemplate<QuestManager>.Instance.GetLoadRankingRewardNorm().GetData( mEventId ).mData[dat_index];
			
			MasterItemSetData.ItemSetData itdat
				= SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetItemSetData( ndat.mItemSetId ).mData[0];

			List< RewardWindow.IconInfo > infoRewardList = new List<RewardWindow.IconInfo>();
			RewardWindow.IconInfo iconInfo = new RewardWindow.IconInfo();
			iconInfo.rewardType = FTBSUtility.GetPRODUCT_KIND2REWARD_TYPE( itdat.mProductType );
			iconInfo.rewardId   = itdat.mProductId;
			iconInfo.rewardNum  = itdat.mCount;
			infoRewardList.Add(iconInfo);
			// Only in the window's callback is the button hidden, the point recorded locally and
			// the claim started through REWARD_RECV.
			mRewardWindow.Open( infoRewardList, ()=>{
				clickObj.SetActive( false );

				mRecvPoins.Add( ndat.mPoint );
				mThat.mRecvPoint = ndat.mPoint;
				mThat.SetState( RaidRankingReward.STATE.REWARD_RECV );
			});
		}
	}

	private class StateMain : SydeRel.IState<RaidRankingReward>
	{
		public void begin( RaidRankingReward that )
		{
		}

		public void update( RaidRankingReward that )
		{
		}

		public void end( RaidRankingReward that )
		{
		}
	}

	/// <summary>
	/// Sends the claim for mRecvPoint and waits for its reply.
	/// </summary>
	private class StateRewardRecv : SydeRel.IState<RaidRankingReward>
	{
		public void begin( RaidRankingReward that )
		{
			UInt32 eventId = SydeRel.FuncExtensions.Call( that.mGetEventIdFunc, 0u );

			// The flag is cleared before sending, so update waits for this request's reply and not
			// an earlier one.
			RaidRankingReward.is_end_event_achievement_reward_receive = false;
			SydeRel.CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_event_achievement_reward_receive(
				eventId,
				that.mRecvPoint );
		}

		public void update( RaidRankingReward that )
		{
			// The list is not redrawn here, because the callback in ClickRecv has already hidden
			// the button.
			if( RaidRankingReward.is_end_event_achievement_reward_receive  ){
				that.SetState( RaidRankingReward.STATE.MAIN );
			}
		}

		public void end( RaidRankingReward that )
		{
		}
	}
}
