/*
 * Runs the raid menu scene as a state machine whose states are the nested IState classes plus two
 * ranking screens, and handles the network replies that move it between them. Awake builds the UI
 * prefabs under UIRoot, registers a state object for each used STATE slot and enters
 * RECV_GET_RAID_LIST. That state fetches the boss list through RaidManager. RECV_JOIN_FRIEND and
 * recv_raid_join_list_r then take turns, one boss at a time, to fill raid_join_info before
 * RAID_LIST opens. The recv_ methods write the shared properties, switch states or open
 * SystemWindow dialogs. Instance lets other objects reach the live scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class RaidScene : MonoBehaviour
{
	/// <summary>
	/// Each value is cast to int and used as a slot index in mFSM, and SIZEOF is passed as the slot
	/// count, so any new state must be declared before SIZEOF.
	/// </summary>
	public enum STATE
	{
		NONE = 0,				// 何もしない
		RECV_GET_RAID_LIST,		// レイド情報一覧受信
		RECV_JOIN_FRIEND,		// レイド情報一覧に対する参戦フレンド受信
		RAID_LIST,				// レイド情報一覧
		RECV_GET_RAID_BOSS_INFO,// レイドボス情報受信
		RAID_BOSS_INFO,			// ボス情報
		JOIN_FRIEND,			// 参戦フレンド一覧
		TEAM_SELECT,			// チーム選択
		END,					// 終了
		RANKING_LIST,			// レイドランキング
		RANKING_REWARD,			// レイドランキング報酬

		SIZEOF,
	}

	/// <summary>
	/// Holds one state object per registered STATE; Update forwards every frame to it.
	/// </summary>
	private CStateManager<RaidScene> mFSM;
	
	/// <summary>
	/// Index into raid_boss_info_list of the boss whose join list is being fetched.
	/// RecvGetRaidList.begin resets it to 0 and recv_raid_join_list_r advances it; with three
	/// bosses, values 0, 1 and 2 each send one request, and 3 ends the walk.
	/// </summary>
	private int mInfoJoinCount;// 参加プレイヤー情報取得済み数

	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null while no scene is alive.
	/// </summary>
	static RaidScene mInstance = null;
	public static RaidScene Instance
	{
		get {
			return mInstance;
		}
	}

	/// <summary>
	/// Written by SetState just before each switch; the ranking screens' frameOut callback returns
	/// to it.
	/// </summary>
	public STATE mPrevState
	{
		get;
		private set;
	}

	public LordaNia.CGameClientProtocol.RaidBossInfo[] raid_boss_info_list
	{
		get;
		private set;
	}

	public LordaNia.CGameClientProtocol.RaidBossInfo current_raid_boss_info
	{
		get;
		private set;
	}

	/// <summary>
	/// Keyed by raid_boss_uniqid; recv_raid_join_list_r keeps only the first array stored for a
	/// key.
	/// </summary>
	public Dictionary<ulong, RaidJoinInfo[]> raid_join_info
	{
		get;
		private set;
	}

	/// <summary>
	/// Read by RecvGetRaidBossInfo to choose the boss to request, and by
	/// recv_raid_boss_reward_info_r to find the list entry.
	/// </summary>
	public ulong select_boss_uniq_id
	{
		get;
		set;
	}

	// UIオブジェクト
	private GameObject mUIBaseObj;
	private GameObject mUIRootObj;
	private RaidBossList	mRiadBossList;		// レイドリストUI
	private RaidBossInfo	mRiadBossInfo;		// レイド情報UI
	private RaidBossJoinList mRiadBossJoinList;	// レイド情報内参戦フレンド
	private RaidTeamSelect mRiadTeamSelect;		// レイド情報内チーム選択
	private RaidReward mRiadReward;				// 報酬獲得キャラクターリスト

	//UI制御用
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuSlideObj;

	void Awake()
	{
		// インスタンスを生成
		mInstance = this;

		// UIオブジェクト
		mUIRootObj = FTBSUtility.FindObject(this.gameObject , "UIRoot" );
		// The base UI is created before the Create*UI calls; each of those builds its prefab once
		// and leaves it hidden.
		mUIBaseObj = FTBSUtility.createUIGameObject (mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_Base.prefab");
		CreateRaidBossListUI();
		CreateRaidBossInfoUI();
		CreateRaidBossJoinListUI();
		CreateRaidTeamSelectUI();

		// ステートを登録
		this.mFSM = new CStateManager<RaidScene>(this , (int)RaidScene.STATE.SIZEOF);
		this.mFSM.add( (int)RaidScene.STATE.NONE , new RaidScene_None() );
		this.mFSM.add((int)RaidScene.STATE.RECV_GET_RAID_LIST, new RaidScene_RecvGetRaidList());
		this.mFSM.add((int)RaidScene.STATE.RAID_LIST, new RaidScene_RaidList());
		this.mFSM.add((int)RaidScene.STATE.RECV_GET_RAID_BOSS_INFO, new RaidScene_RecvGetRaidBossInfo());
		this.mFSM.add((int)RaidScene.STATE.RAID_BOSS_INFO, new RaidScene_RaidBossInfo());
		this.mFSM.add((int)RaidScene.STATE.RECV_JOIN_FRIEND, new RaidScene_RecvJoinFriend());
		this.mFSM.add((int)RaidScene.STATE.JOIN_FRIEND , new RaidScene_JoinFriend() );
		this.mFSM.add((int)RaidScene.STATE.TEAM_SELECT, new RaidScene_TeamSelect());
		this.mFSM.add( (int)RaidScene.STATE.END , new RaidScene_End() );

		//UIフレーム設定
		var frameIn = new Action<GameObject>(
			(obj)=>{
				// Shared by both ranking screens: frameIn plays the slide-in animation on their
				// object.
				this.UIFrameIn(obj);
			}
		);
		var frameOut = new Action<GameObject>(
			(obj)=>{
				// After the slide-out, SetState(mPrevState) returns to the screen the ranking was
				// opened from; for example RAID_LIST → RANKING_LIST records RAID_LIST, and closing
				// switches back to it.
				this.UIFrameOut(obj, ()=>{
					this.SetState( this.mPrevState );
				});
			}
		);
		var getRaidEventId = new Func<uint>(
			() => {
				// Read on each call, so the ranking screens see the event id current at that
				// moment rather than the one at Awake.
				return RaidManager.Instance.select_event_id;;
			}
		);

		//ランキングリスト
		var rankingList = new RaidRankingList();
		rankingList.Init(this.mUIRootObj, frameIn, frameOut, getRaidEventId);
		this.mFSM.add( (int)RaidScene.STATE.RANKING_LIST , rankingList );
		//ランキング報酬
		var rankingReward = new RaidRankingReward();
		rankingReward.Init(this.mUIRootObj, frameIn, frameOut, getRaidEventId);
		this.mFSM.add( (int)RaidScene.STATE.RANKING_REWARD , rankingReward );

		// Created before the first state is set, so the join-list lookups always find a
		// dictionary.
		raid_join_info = new Dictionary<ulong, RaidJoinInfo[]>();

		mInfoJoinCount = 0;

		// Starts the fetch chain: boss list, then each boss's join list, then the list UI.
		SetState (STATE.RECV_GET_RAID_LIST);

	}
	void Update()
	{
		// CStateManager.update drives the current state each frame.
		this.mFSM.update();
	}
	void OnDestroy()
	{
		mInstance = null;
	}



	/// <summary>
	/// 現在のステートを取得する
	/// </summary>
	/// <returns>The state.</returns>
	public STATE GetState()
	{
		return (STATE) mFSM.getState();
	}



	/// <summary>
	/// 指定したステートに切り替える
	/// </summary>
	/// <param name="state">State.</param>
	public void SetState( STATE state )
	{
		// The current state is recorded before switching, so setting the same state twice makes it
		// its own previous state.
		mPrevState = GetState();
		this.mFSM.setState( (int)state );
	}



	/// <summary>
	/// レイドボス情報取得リクエストを送る
	/// </summary>
	/// <returns><c>true</c>, if raid boss get info was sended, <c>false</c> otherwise.</returns>
	/// <param name="raid_boss_uniqid">Raid boss uniqid.</param>
	public bool send_raid_boss_get_info(ulong raid_boss_uniqid)
	{
		// Only forwards to the protocol and returns its result; the reply arrives later through
		// one of the recv_ methods.
		return NetworkManager.Instance.Protocol.send_raid_boss_get_info(raid_boss_uniqid);
	}



	/// <summary>
	/// レイド参戦フレンドリストリクエストを送る
	/// </summary>
	/// <returns><c>true</c>, if raid join get list was sended, <c>false</c> otherwise.</returns>
	/// <param name="raid_boss_uniqid">Raid boss uniqid.</param>
	public bool send_raid_join_get_list(ulong raid_boss_uniqid)
	{
		return NetworkManager.Instance.Protocol.send_raid_join_get_list(raid_boss_uniqid);
	}



	/// <summary>
	/// レイド報酬受取リクエストを送る
	/// </summary>
	/// <returns><c>true</c>, if raid boss reward receive was sended, <c>false</c> otherwise.</returns>
	/// <param name="raid_boss_uniqid">Raid boss uniqid.</param>
	public bool send_raid_boss_reward_receive(ulong raid_boss_uniqid)
	{
		return NetworkManager.Instance.Protocol.send_raid_boss_reward_receive(raid_boss_uniqid);
	}



	/// <summary>
	/// レイドボスバトル開始リクエストを送る
	/// </summary>
	/// <returns><c>true</c>, if raid boss battle begin was sended, <c>false</c> otherwise.</returns>
	/// <param name="raid_boss_uniqid">Raid boss uniqid.</param>
	/// <param name="team_idx">Team index.</param>
	public bool send_raid_boss_battle_begin(ulong raid_boss_uniqid, uint team_idx)
	{
		return NetworkManager.Instance.Protocol.send_raid_boss_battle_begin(raid_boss_uniqid, team_idx);
	}



	/// <summary>
	/// レイドポイント回復リクエストを送る
	/// </summary>
	/// <returns><c>true</c>, if raid point recovery was sended, <c>false</c> otherwise.</returns>
	public bool send_raid_point_recovery()
	{
		return NetworkManager.Instance.Protocol.send_raid_point_recovery();
	}



	/// <summary>
	/// レイドボス情報応答を受信した
	/// </summary>
	/// <returns><c>true</c>, if raid boss get info r was recved, <c>false</c> otherwise.</returns>
	/// <param name="param">Parameter.</param>
	public bool recv_raid_boss_get_info_r(CJsonRecvParamRaidBossGetInfoR param)
	{
		// Both branches return true and nothing is changed, so this reply has no effect on the
		// scene.
		if (param.result != 0) {
			return true;
		}
		return true;
	}

	/// <summary>
	/// レイドボス情報取得応答を受信した
	/// </summary>
	/// <returns><c>true</c>, if raid boss info r was recved, <c>false</c> otherwise.</returns>
	/// <param name="param">Parameter.</param>
	public bool recv_raid_boss_info_r(CJsonRecvParamRaidBossInfoR param)
	{
		// Stores the reply before switching, because RaidScene_RaidBossInfo.begin opens the UI
		// from current_raid_boss_info.
		current_raid_boss_info = param.raid_boss_info;
		SetState (STATE.RAID_BOSS_INFO);
		return true;
	}

	/// <summary>
	/// 報酬受取応答を受信した
	/// </summary>
	/// <returns><c>true</c>, if raid reward get was recved, <c>false</c> otherwise.</returns>
	/// <param name="param">Parameter.</param>
	public bool recv_raid_boss_reward_info_r(CJsonRecvParamRaidBossRewardInfoR param)
	{
		// Looks up the entry for the selected boss so its reward flag can be cleared alongside the
		// one on the boss being shown.
		var item = raid_boss_info_list.Find(n => {
			if(n.raid_boss_uniqid == RaidScene.Instance.select_boss_uniq_id){
				return true;
			}
			return false;
		});
		item.can_reward_receive = 0;
		current_raid_boss_info.can_reward_receive = 0;

		string result_text = StringManager.Instance.GetString("RAID_REWARD_WINDOW");
		var reward_info = param.reward_info;
		// Shows the received rewards; when that window finishes, the reward button on the boss
		// info UI is hidden.
		this.mRiadReward.OpenGetReward(reward_info, () => {
			this.mRiadBossInfo.SetRewardObjActive(false);
		});

		return true;
	}
	
	/// <summary>
	/// レイドボス報酬応答を受信した
	/// </summary>
	/// <returns><c>true</c>, if raid boss reward get was recved, <c>false</c> otherwise.</returns>
	/// <param name="param">Parameter.</param>
	public bool recv_raid_boss_reward_receive_r(CJsonRecvParamRaidBossRewardReceiveR param)
	{
		// As with the boss info reply, both branches return true and nothing else happens here.
		if (param.result != 0) {
			return true;
		}
		
		return true;
	}



	/// <summary>
	/// 参加プレイヤーリスト取得応答を受信した
	/// </summary>
	/// <returns><c>true</c>, if raid join get list r was recved, <c>false</c> otherwise.</returns>
	/// <param name="param">Parameter.</param>
	public bool recv_raid_join_get_list_r(CJsonRecvParamRaidJoinGetListR param)
	{
		// Ignores the reply; join lists are stored by recv_raid_join_list_r.
		return true;
	}



	/// <summary>
	/// レイド参戦情報一覧応答を受信した
	/// </summary>
	/// <returns><c>true</c>, if raid join list r was recved, <c>false</c> otherwise.</returns>
	/// <param name="param">Parameter.</param>
	public bool recv_raid_join_list_r(CJsonRecvParamRaidJoinListR param)
	{
		// The reply carries no boss id, so it is paired with the boss at mInfoJoinCount; this
		// holds because RecvJoinFriend has only one request in flight at a time. Re-entering
		// RECV_JOIN_FRIEND after the increment sends the next request or, past the last boss,
		// opens the list.
		var uniq_id = raid_boss_info_list[mInfoJoinCount].raid_boss_uniqid;
		if(raid_join_info == null)
		{
			raid_join_info = new Dictionary<ulong, RaidJoinInfo[]>();
		}
		if(raid_join_info.ContainsKey(uniq_id))
		{

		} else {
			raid_join_info.Add(uniq_id, param.raid_join_info);
		}
		mInfoJoinCount++;
		SetState(STATE.RECV_JOIN_FRIEND);
		return true;
	}


	/// <summary>
	/// バトル開始応答を受け取った
	/// </summary>
	/// <returns><c>true</c>, if raid boss battle begin r was recved, <c>false</c> otherwise.</returns>
	/// <param name="param">Parameter.</param>
	public bool recv_raid_boss_battle_begin_r(CJsonRecvParamRaidBossBattleBeginR param)
	{
		// A non-zero result maps two known codes to messages, leaves any other code with empty
		// text, shows the dialog and stays in the scene.
		if (param.result != 0) {
			string result_text = string.Empty;
			switch((RESULT_CODE)param.result) {
			case RESULT_CODE.ERROR_RAID_BOSS_ALREADY_DEFEAT: result_text = StringManager.Instance.GetString("RAID_ERROE2_WINDOW"); break;
			case RESULT_CODE.ERROR_SHORTAGE_RAID_POINT: result_text = StringManager.Instance.GetString("RAID_ERROE3_WINDOW"); break;
			}
			var systemWindow = new SystemWindow();
			systemWindow.Open(string.Empty, result_text, () =>{
				return true;
			});
			return true;
		}
		// The raid flag and the next scene name are set before LoadLevel, since LoadingScene goes
		// on to the scene named in mNextSceneName.
		RaidManager.Instance.IsRaidBoss = true;
		LoadingScene.mNextSceneName = "BattleScene";
		AppManager.LoadLevel("LoadingScene", null, is_fade_out: true);
		return true;
	}



	/// <summary>
	/// ポイント回復応答を受け取った
	/// </summary>
	/// <returns><c>true</c>, if raid point recovery r was recved, <c>false</c> otherwise.</returns>
	/// <param name="param">Parameter.</param>
	public bool recv_raid_point_recovery_r(CJsonRecvParamRaidPointRecoveryR param)
	{
		var result_text = string.Empty;
		// Failure codes pick an error text; codes not listed leave the text empty. Success uses
		// the recovery message.
		if(param.result != 0)
		{
			switch((RESULT_CODE)param.result) {
			case RESULT_CODE.ERROR_SHORTAGE_RAID_POINT : result_text = StringManager.Instance.GetString("SHOP_NO_HAVE_MONEYTYPE3_ERROR"); break;
			case RESULT_CODE.ERROR_PLAYER_RAID_POINT_IS_MAX : result_text = StringManager.Instance.GetString("RAID_ERROE4_WINDOW"); break;
			}
		} else {
			result_text = StringManager.Instance.GetString("RAID_POINT_RECOVERY_SUCCESS");
		}
		var systemWindow = new SystemWindow();
		systemWindow.Open(string.Empty, result_text, () =>{
			// A result of 15 moves to ShopScene once the dialog is closed; every other result
			// stays here.
			if(param.result == 15) {
				AppManager.LoadLevel("ShopScene", null, is_fade_out: true);
			}
			return true;
		});
		return true;
	}



	public void CreateRaidBossListUI()
	{
		// Instantiates the prefab only on the first call and always hides it, so repeated calls
		// reuse the same component.
		if (mRiadBossList == null)
		{
			mRiadBossList = FTBSUtility.createUIGameObject (mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_BossList.prefab").AddComponent<RaidBossList>();
		}
		mRiadBossList.SetActive (false);
	}



	public void CreateRaidBossInfoUI()
	{
		if (mRiadBossInfo == null)
		{
			mRiadBossInfo = FTBSUtility.createUIGameObject (mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_BossInfo.prefab").AddComponent<RaidBossInfo>();
		}
		mRiadBossInfo.SetActive (false);

		// The reward window is created with the boss info UI, because rewards are shown from that
		// screen.
		if (mRiadReward == null)
		{
			mRiadReward = FTBSUtility.createUIGameObject (mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_Reward.prefab").AddComponent<RaidReward>();
		}
		mRiadReward.SetActive (false);
	}



	public void CreateRaidBossJoinListUI()
	{
		if(mRiadBossJoinList == null)
		{
			mRiadBossJoinList = FTBSUtility.createUIGameObject (mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_BossInfo_JoinFriend.prefab").AddComponent<RaidBossJoinList>();
		}
		mRiadBossJoinList.SetActive(false);
	}



	public void CreateRaidTeamSelectUI()
	{
		if (mRiadTeamSelect == null)
		{
			mRiadTeamSelect = FTBSUtility.createUIGameObject (mUIRootObj, "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_Team.prefab").AddComponent<RaidTeamSelect>();
		}
		mRiadTeamSelect.SetActive (false);
	}



	/// <summary>
	/// ボスバトルに参戦済みかを保持
	/// </summary>
	/// <returns><c>true</c>, if is join battle was gotten, <c>false</c> otherwise.</returns>
	/// <param name="uniqId">Uniq identifier.</param>
	public bool GetIsJoinBattle(ulong uniqId)
	{
		// True only when this boss's join list has been fetched and contains the local player's
		// id; with no entry for the boss it returns false.
		if (raid_join_info.ContainsKey (uniqId)) {
			var join_info = raid_join_info[uniqId];
			return join_info.Exists (n => {
				return n.player_summary_info.player_uniqid == PlayerData.Instance.PlayerUniqueId;
			});
		}
		return false;
	}



	/// <summary>
	/// UI表示アニメーションをさせる
	/// </summary>
	/// <param name="ui_gobj">Ui gobj.</param>
	/// <param name="OnEnd">On end.</param>
	public void UIFrameIn(GameObject ui_gobj, Action OnEnd = null)
	{
		// Caches the slide components of the given UI's PageTitle and MainRoot. They slide in from
		// opposite sides over 0.4 s; only the title's end is awaited, which re-enables buttons and
		// calls OnEnd, whose default is null.
		mTopSlideObj = FTBSUtility.FindObject( ui_gobj, "PageTitle" ).SafeGetComponent<SlideFadeObject>();
		mMenuSlideObj = FTBSUtility.FindObject( ui_gobj, "MainRoot" ).SafeGetComponent<SlideFadeObject>();
		mTopSlideObj
			.StartSlideIn(
				style:        SlideFadeObject.STYLE.RIGHT
				, time:        0.4f
				, delay:       0.0f
				, endAct :     () =>{
					UIButtonOnClick.SetAllActive(true);
					OnEnd.Call();
				}
			);
		mMenuSlideObj
			.StartSlideIn( 
				style:        SlideFadeObject.STYLE.LEFT
				, time:        0.4f
				, delay:       0.0f
				, endAct:     null
			);
		// Buttons are blocked while the slide plays, and the title's endAct turns them back on.
		UIButtonOnClick.SetAllActive(false);
	}
	
	/// <summary>
	/// UI非表示アニメーションをさせる
	/// </summary>
	/// <param name="ui_gobj">Ui gobj.</param>
	/// <param name="OnEnd">On end.</param>
	public void UIFrameOut(GameObject ui_gobj, Action OnEnd)
	{
		// Buttons are blocked first. When the title's slide-out ends, the object is hidden,
		// buttons return and OnEnd runs; for the ranking screens, that goes back to the previous
		// state.
		mTopSlideObj = FTBSUtility.FindObject( ui_gobj, "PageTitle" ).SafeGetComponent<SlideFadeObject>();
		mMenuSlideObj = FTBSUtility.FindObject( ui_gobj, "MainRoot" ).SafeGetComponent<SlideFadeObject>();
		UIButtonOnClick.SetAllActive(false);
		mTopSlideObj
			.StartSlideOut(
				style:        SlideFadeObject.STYLE.LEFT
				, time:        0.4f
				, delay:       0.0f
				, endAct:      ()=> {
					ui_gobj.SetActive(false);
					UIButtonOnClick.SetAllActive(true);
					OnEnd.Call();
				}
			);
		mMenuSlideObj
			.StartSlideOut( 
				style:        SlideFadeObject.STYLE.RIGHT
				, time:        0.4f
				, delay:       0.0f
				, endAct: null
			);
	}

	/// <summary>
	/// ポイント回復アイテム使用リクエストを送る
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void send_item_use(ulong id)
	{
		// Unlike the other send_ wrappers, the protocol's return value is discarded.
		NetworkManager.Instance.Protocol.send_item_use(id);
	}

	/// <summary>
	/// ポイント回復アイテム使用応答を受け取る
	/// </summary>
	/// <param name="param">Parameter.</param>
	public void recv_item_use_r(CJsonRecvParamItemUseR param)
	{
		// The success text is the default; only the raid-point-max result replaces it, so any
		// other code also shows the success message.
		var texteId = "RAID_POINT_RECOVERY_ITEM_SUCCESS";
		if(param.getResult() == RESULT_CODE.ERROR_PLAYER_RAID_POINT_IS_MAX)
		{
			texteId = "ITEM_USE_ERROR_RAID_POINT_MAX";
		}
		var result_text = StringManager.Instance.GetString(texteId);
		var systemWindow = new SystemWindow();
		systemWindow.Open(string.Empty, result_text, () =>{
			return true;
		});
	}





	/// <summary>
	/// 何もしない
	/// </summary>
	private class RaidScene_None : IState<RaidScene>
	{
		public RaidScene_None()
		{
		}
		/// <summary>
		/// Idle state with no work in begin, update or end.
		/// </summary>
		public void begin(RaidScene that)
		{
		}
		public void update(RaidScene that)
		{
		}
		public void end(RaidScene that)
		{
		}
	}



	/// <summary>
	/// レイドイベント取得
	/// </summary>
	private class RaidScene_RecvGetRaidList : IState<RaidScene>
	{
		public RaidScene_RecvGetRaidList()
		{
		}
		public void begin(RaidScene that)
		{
			// Buttons are blocked and the join counter reset before the request, so the join walk
			// restarts from the first boss.
			UIButtonOnClick.SetAllActive(false);
			that.mInfoJoinCount = 0;
			if (RaidManager.Instance.GetIsEvent(RaidManager.Instance.select_event_id))
			{
				RaidManager.Instance.send_raid_boss_get_list(
					RaidManager.Instance.select_event_id,
					(raid_boss_info) => {
						// The callback stores the list and starts the per-boss join list fetch.
						that.raid_boss_info_list = raid_boss_info;
						that.SetState(STATE.RECV_JOIN_FRIEND);
					});	
			} else {
				// The event is not active: buttons are restored and closing the error dialog
				// leaves through END.
				UIButtonOnClick.SetAllActive(true);
				string result_text = StringManager.Instance.GetString("RAID_ERROE1_WINDOW");
				var systemWindow = new SystemWindow();
				systemWindow.Open(string.Empty, result_text, () =>{
					that.SetState(STATE.END);
					return true;
				});
			}
		}
		public void update(RaidScene that)
		{
		}
		public void end(RaidScene that)
		{
		}
	}



	/// <summary>
	/// レイドイベント中の参戦プレイヤーを取得するリクエストを連続でやるための処理
	/// </summary>
	private class RaidScene_RecvJoinFriend : IState<RaidScene>
	{
		public RaidScene_RecvJoinFriend()
		{
		}
		public void begin(RaidScene that)
		{
			AppManager.ResetMoveLavel();
			// The walk ends once mInfoJoinCount passes the last index; an empty list gives 0 > -1,
			// so it goes straight to RAID_LIST.
			if (that.mInfoJoinCount > that.raid_boss_info_list.Length - 1) {
				that.SetState(STATE.RAID_LIST);
				return;
			}
			var id = that.raid_boss_info_list [that.mInfoJoinCount].raid_boss_uniqid;
			// Sends one request; recv_raid_join_list_r advances the counter and re-enters this
			// state.
			that.send_raid_join_get_list(id);
		}
		public void update(RaidScene that)
		{
		}
		public void end(RaidScene that)
		{
		}
	}
	/// <summary>
	/// レイドリスト一覧UIを表示
	/// </summary>
	private class RaidScene_RaidList : IState<RaidScene>
	{
		public RaidScene_RaidList()
		{
		}
		public void begin(RaidScene that)
		{
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_RAID_LIST"));
			// Opens the list with the array gathered in RecvGetRaidList.
			that.mRiadBossList.OpenMenu(that.raid_boss_info_list);
		}
		public void update(RaidScene that)
		{
		}
		public void end(RaidScene that)
		{
		}
	}



	/// <summary>
	/// レイドボス情報を取得
	/// </summary>
	private class RaidScene_RecvGetRaidBossInfo : IState<RaidScene>
	{
		public RaidScene_RecvGetRaidBossInfo()
		{
		}
		public void begin(RaidScene that)
		{
			// Requests the boss picked in select_boss_uniq_id; recv_raid_boss_info_r then switches
			// to RAID_BOSS_INFO.
			that.send_raid_boss_get_info(that.select_boss_uniq_id);
		}
		public void update(RaidScene that)
		{
		}
		public void end(RaidScene that)
		{
		}
	}



	/// <summary>
	/// レイドボス情報を表示
	/// </summary>
	private class RaidScene_RaidBossInfo : IState<RaidScene>
	{
		public RaidScene_RaidBossInfo()
		{
		}
		public void begin(RaidScene that)
		{
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_RAID_BOSS_INFO"));
			// Shows the boss stored by recv_raid_boss_info_r.
			that.mRiadBossInfo.OpenMenu(that.current_raid_boss_info);
		}
		public void update(RaidScene that)
		{
		}
		public void end(RaidScene that)
		{
		}
	}



	/// <summary>
	/// 参戦プレイヤーを表示
	/// </summary>
	private class RaidScene_JoinFriend : IState<RaidScene>
	{
		public RaidScene_JoinFriend()
		{
		}
		public void begin(RaidScene that)
		{
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_RAID_BOSS_FRIEND_JOIN"));
			var id = that.current_raid_boss_info.raid_boss_uniqid;
			// When no join list was fetched for this boss, it falls back to the boss info screen
			// instead of opening an empty list.
			if (that.raid_join_info.ContainsKey(id)) {
				that.mRiadBossJoinList.OpenMenu(that.raid_join_info[id]);
			} else {
				that.SetState(STATE.RAID_BOSS_INFO);
			}
		}
		public void update(RaidScene that)
		{
		}
		public void end(RaidScene that)
		{
		}
	}



	/// <summary>
	/// チーム選択を表示
	/// </summary>
	private class RaidScene_TeamSelect : IState<RaidScene>
	{
		public RaidScene_TeamSelect()
		{
		}
		public void begin(RaidScene that)
		{
			AppManager.ResetMoveLavel();
			AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_RAID_TEAM_SELECT"));
			// Opens team selection with no arguments.
			that.mRiadTeamSelect.OpenMenu();
		}
		public void update(RaidScene that)
		{
		}
		public void end(RaidScene that)
		{
		}
	}



	/// <summary>
	/// 終了
	/// </summary>
	private class RaidScene_End : IState<RaidScene>
	{
		public RaidScene_End()
		{
		}
		public void begin(RaidScene that)
		{
			// Leaving the raid scene loads QuestScene with a fade-out.
			AppManager.LoadLevel("QuestScene", null, is_fade_out: true);
		}
		public void update(RaidScene that)
		{
		}
		public void end(RaidScene that)
		{
		}
	}
}
