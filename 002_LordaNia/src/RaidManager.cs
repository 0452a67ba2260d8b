/*
 * Holds raid boss state as a singleton: two master data tables built in Init and released in
 * Destroy, lookups into them by boss id, and handlers for raid server responses. A list request
 * stores its callback in onRecvRaidBossGetList before sending, and recv_raid_boss_list_r filters
 * and orders the reply and hands it to that callback, so the request must precede the reply.
 * Appearance and battle info are stored as received, with battle info also passed to
 * BattleInfoManager. RaidEventCheck collects raid event ids, and UpdateRaidPointAndTime redraws
 * the raid point sprites and recovery timer, skipping work when the last shown values are
 * unchanged.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using static LordaNia.CGameClientProtocol;
using SydeRel;

/**
 * @brief レイドボス用管理クラス
 */
public class RaidManager : SingletonTemplate<RaidManager> {

	// レイドボスマスタデータ
	LoadRaidBossData mRaidBossMasterData;
	// レイドボスマスタデータ(StringID参照用)
	LoadRaidBossInfoData mRaidBossInfoMasterData;
	/**
	 * @brief 登録済みのレイドイベントID
	 */
	public List<uint> raid_advance_event_id = null;
	// レイドボス出現情報
	public LordaNia.CGameClientProtocol.RaidBossInfo[] raid_boss_appear{get; set;}			// CJsonRecvParamRaidBossAppearR
	// レイドボス戦闘情報
	public RaidBossBattleInfo raid_boss_battle_info{get; set;}	// CJsonRecvParamRaidBossBattleInfoR
	// レイドイベント情報
	public List<LordaNia.CGameClientProtocol.GameEventInfo> event_id_list {get; private set;}
	// 選択中のイベント-ID
	public uint select_event_id {get; set; }
	// レイドボス戦の判定
	public bool IsRaidBoss {get; set;}

	// レイドボス一覧取得時アクション
	public Action<LordaNia.CGameClientProtocol.RaidBossInfo[]> onRecvRaidBossGetList = (LordaNia.CGameClientProtocol.RaidBossInfo[] a) => {};
	// 前回取得時ポイント値
	int mOldRaidPoint;
	// 前回取得時時間値
	int mOldRecoveryTime;

	/**
	 * @brief 初期化
	 * 起動時一度のみ呼ばれる
	 */
	public void Init() {
		// マスタデータクラス初期化
		if (mRaidBossMasterData == null) {
			mRaidBossMasterData = new LoadRaidBossData();
		}

		// Init is called even on an existing table, so a repeated Init reinitialises the same
		// objects instead of creating new ones.
		mRaidBossMasterData.Init();

		if (mRaidBossInfoMasterData == null) {
			mRaidBossInfoMasterData = new LoadRaidBossInfoData();
		}

		mRaidBossInfoMasterData.Init();

		// 各ダウンロード
		LoadData();
	}

	/**
	 * @brief 終了処理
	 * 終了時一度のみ呼ばれる
	 */
	public void Destroy() {
		// Dereferences both tables, so Init must have run first; nulling them lets a later Init
		// create fresh ones.
		mRaidBossMasterData.Destroy();
		mRaidBossMasterData = null;

		mRaidBossInfoMasterData.Destroy();
		mRaidBossInfoMasterData = null;
	}

	/**
	 * @brief ファイルダウンロード IDを指定しないバージョン
	 */
	public void LoadData() {
		// マスタデータダウンロード
		mRaidBossMasterData.LoadData();
		// マスタデータダウンロード(名前表示用)
		mRaidBossInfoMasterData.LoadData();
	}

	/**
	* @brief レイドボスのマスタ情報取得
	* @param [in]  id        : レイドボスのID
	* @return  : RaidBossData
	*/
	public MasterRaidBossData GetRaidBossMasterData(uint id) {
		return mRaidBossMasterData.GetData(id);
	}

	/**
	* @brief レイドボスのマスタ情報取得(名前表示用)
	* @param [in]  id        : レイドボスのID
	* @return  : RaidBossInfoData
	*/
	public MasterRaidBossInfoData GetRaidBossInfoMasterData(uint id) {
		return mRaidBossInfoMasterData.GetData(id);
	}


	// レイドボス一覧取得
	public bool send_raid_boss_get_list(uint event_id, System.Action<LordaNia.CGameClientProtocol.RaidBossInfo[]> act) {
		// Only one callback is kept, so a newer request replaces the earlier one and the next list
		// reply goes to whoever asked last.
		onRecvRaidBossGetList = act;
		return NetworkManager.Instance.Protocol.send_raid_boss_get_list(event_id);
	}

	public bool recv_raid_boss_get_list_r(CJsonRecvParamRaidBossGetListR param) {

		if (param.result != 0) {
		}

		return true;
	}

	public bool recv_raid_boss_list_r(CJsonRecvParamRaidBossListR param) {

		// Works on a new list so the filtering and sorting below leave param's array as it was.
		List<LordaNia.CGameClientProtocol.RaidBossInfo> resultList = new List<LordaNia.CGameClientProtocol.RaidBossInfo>(param.raid_boss_info);

		//0以下の日付か、討伐済みで見つかるかもの日付なら除外する
		resultList = resultList.FindAll(n => {
			if (!Convert.ToBoolean(n.is_defeat)) {
				DateTime nowTime = UnixTime.FromUnixTime(TimeManager.NowTime);
				DateTime endTime = UnixTime.FromUnixTime(n.end_time);
				if ((endTime - nowTime).TotalSeconds < 0) {	// 0以下の日付
					return false;
				}
			} else if (Convert.ToBoolean(n.is_defeat) && !Convert.ToBoolean(n.can_reward_receive) ) {	// 見つかるかもは表示しない
				return false;
			}
			return true;
		});

		//フィールドに出現しているレイドを優先的に表示する
		//appear_typeは1がフィールドで2が見つかるかも
		List<LordaNia.CGameClientProtocol.RaidBossInfo> FieldList = resultList.FindAll(n => {	//フィールド出現を抽出
			if (n.appear_type == 1) {
				return true;
			}
			return false;
		});
		// Returning 1 when data1 has the smaller id sorts by raid_boss_uniqid descending; e.g.
		// field ids 3 and 7 with discovery id 9 end up ordered 7, 3, 9.
		FieldList.Sort((data1, data2) => {	//フィールド出現をソート
			if (data1.raid_boss_uniqid < data2.raid_boss_uniqid) {
				return 1;
			} else if (data1.raid_boss_uniqid > data2.raid_boss_uniqid) {
				return -1;
			}else {
				return 0;
			}
		});
		List<LordaNia.CGameClientProtocol.RaidBossInfo> DiscoveryList = resultList.FindAll(n => {	//見つかるかもを抽出
			if (n.appear_type == 2) {
				return true;
			}
			return false;
		});
		DiscoveryList.Sort((data1, data2) => {	//見つかるかもをソート
			if (data1.raid_boss_uniqid < data2.raid_boss_uniqid) {
				return 1;
			} else if (data1.raid_boss_uniqid > data2.raid_boss_uniqid) {
				return -1;
			}else {
				return 0;
			}
		});
		FieldList.AddRange(DiscoveryList);	//ソートしてあるフィールド出現と見つかるかもを合体
		// Delivered to the callback stored by the most recent send_raid_boss_get_list.
		onRecvRaidBossGetList.Call(FieldList.ToArray());

		return true;
	}

	// レイドボスの出現情報を受信
	public bool recv_raid_boss_appear_r(CJsonRecvParamRaidBossAppearR param) {

		// レイドボス出現情報を保存
		raid_boss_appear = param.raid_boss_info;

		return true;
	}

	public bool recv_raid_boss_battle_info_r(CJsonRecvParamRaidBossBattleInfoR param) {
		// レイドボス戦闘情報を保存
		raid_boss_battle_info = param.raid_boss_battle_info;

		// 敵情報をバトル情報に乗せる
		//enemy_infosはバトルのデータ方式
		//raid_boss_battle_infoはレイドボスバトルに必要な情報を取得するための情報
		//BattleInfoManagerで両方から必要なデータをenemy_infosに変換して乗せています。
		SingletonTemplate<BattleInfoManager>.Instance.SetRaidBattleInfoToBattleInfo(raid_boss_battle_info);

		return true;
	}

	/**
	* @brief レイドボスイベント情報の取得
	*/
	public void RaidEventCheck() {

		// レイドイベント情報の一覧を取得
		event_id_list = SingletonTemplate<GameEventManager>.Instance.GetGameEventInfo(GAME_EVENT_TYPE.RAID_BOSS);

		if (raid_advance_event_id == null) {
			raid_advance_event_id = new List<uint>();
		}

		// イベントIDを格納
		raid_advance_event_id.Clear();
		event_id_list.ForEach(n => {
			bool is_game_event = GetIsEvent(n.event_id);
			raid_advance_event_id.Add(n.event_id);
		});
	}

	/// <summary>
	/// Needs event_id_list set by RaidEventCheck; returns false when no entry matches, and if
	/// several entries share the id the last one's result is kept.
	/// </summary>
	public bool GetIsEvent(uint event_id) {
		bool ret = false;

		event_id_list.ForEach(n => {
			if (n.event_id == event_id) {
				ret = SingletonTemplate<GameEventManager>.Instance.GetIsGameEvent(n);
			}
		});

		return ret;
	}

	//レイドポイントと回復時間の更新
	public void UpdateRaidPointAndTime(UISprite[] point_sps, UILabelCustom time_label, bool is_force_update = false) {
		if (point_sps != null) {
			//レイドポイント更新
			if (is_force_update) { mOldRaidPoint = -1; }
			int raid_point = (int)PlayerData.Instance.NowRaidPoint;
			if (raid_point != mOldRaidPoint) {
				mOldRaidPoint = raid_point;
				//sprite_nowの数、pointを表示する
				for (int i = 0; i < point_sps.Length; i++) {
					if (point_sps[i] == null) {
						continue;
					}
					// Sprite i is shown when the point exceeds i, e.g. 3 points with six sprites
					// shows the first three; null slots are skipped.
					if (raid_point > i) {
						point_sps[i].SetActive(true);
					} else {
						point_sps[i].SetActive(false);
					}
				}
			}
		}
		
		if (time_label == null) { return; }

		// The timer is shown only while the point is below 6; once hidden the method returns
		// without recomputing time.
		time_label.SetActive(PlayerData.Instance.NowRaidPoint < 6);	//6(最大値)以上回復停止
		if (!time_label.gameObject.activeSelf) { return; }

		//レイドポイント回復までの時間更新
		if (is_force_update) { mOldRecoveryTime = -1; }
		uint recoveryTimeSec = PlayerData.Instance.CalcRecoveryRaidPointTime();
		// Skips the label rebuild when the remaining seconds have not changed since the last call.
		if ((int)recoveryTimeSec == mOldRecoveryTime) { return; }
		mOldRecoveryTime = (int)recoveryTimeSec;
		uint recoveryTime_m = recoveryTimeSec / 60;
		uint recoveryTime_s = recoveryTimeSec % 60;
		string recoveryTime_mStr = string.Empty + recoveryTime_m;
		string recoveryTime_sStr = string.Empty + recoveryTime_s;
		string str = StringManager.Instance.GetString("RAID_POINT_RECOVERY_TIME");
		// 125 seconds gives 2 and 5, shown as 02:05 after the localized caption and a space;
		// PadLeft only pads, so 100 minutes or more shows three digits.
		str += " " + string.Format("{0}:{1}", recoveryTime_mStr.PadLeft(2, '0'), recoveryTime_sStr.PadLeft(2, '0'));
		time_label.text = str;
	}
}
