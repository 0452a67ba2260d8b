/*
 * Keeps the player's missions in a dictionary keyed by mission_id, along with the latest mission
 * reward results and two master-data loaders. Init must run before LoadData or either lookup,
 * because those calls use the loaders directly. Destroy releases the loaders, and the next Init
 * rebuilds them. The recv_ handlers apply server responses to mission_info: a full replace, an
 * insert or update, a removal, or a change to one field. send_mission_check stores a callback that
 * recv_mission_check_r later runs. When AppManager.IsNetOffline is set, sample missions and
 * rewards are filled in locally instead.
 */
using SydeRel;
using static LordaNia.CGameClientProtocol;
using System;
using System.Collections.Generic;

/// <summary>
/// ミッション情報管理
/// </summary>
public class MissionManager : SingletonTemplate<MissionManager>
{
	/// <summary> ミッション情報 </summary>
	public Dictionary<uint, MissionInfo> mission_info { get; set; }
	/// <summary> ミッション報酬管理 </summary>
	public MissionRewardInfo[] mission_reward_info { get; set; }
	/// <summary> ミッションマスタ　 </summary>
	LoadMissionData mMissionMasterData;
	/// <summary> ミッション報酬マスタ   </summary>
	LoadMissionRewardData mMissionRewardMasterData;

	/// <summary> ミッションデータ受信済み処理 </summary>
	System.Action mOnRecvMissionCheck = () => { };

	/// <summary>
	/// 初期化
	/// </summary>
	public void Init()
	{
		// ミッションマスタ作成
		if( mMissionMasterData == null )
		{
			// An existing loader is kept, but Init is called on it again every time.
			mMissionMasterData = new LoadMissionData();
		}
		mMissionMasterData.Init();

		// ミッション報酬マスタ作成
		if( mMissionRewardMasterData == null )
		{
			mMissionRewardMasterData = new LoadMissionRewardData();
		}
		mMissionRewardMasterData.Init();

		// データのロード
		LoadData();

		// オフラインならば
		if( AppManager.IsNetOffline )
		{
			// オフライン用ミッション情報の設定
			mission_info = new Dictionary<uint, MissionInfo>();

			// 3つ分作成
			for ( int i = 0; i < 3; i++ )
			{
				MissionInfo info = new MissionInfo();
				// With i from 0 to 2, this gives mission ids 31, 32 and 33.
				info.mission_id		= (uint)i + 1 + 30;
				info.occur_date		= string.Empty;
				info.progress_count = 0;
				info.status			= 1;	// ミッションクリア
				// The sample missions are keyed the same way as server data, so the update and
				// remove handlers work on them unchanged.
				mission_info.Add(info.mission_id, info);
			}
		}
	}

	/// <summary>
	/// 破棄
	/// </summary>
	public void Destroy()
	{
		// ミッションマスタ破棄
		if( mMissionMasterData != null )
		{
			// Setting the field to null lets a later Init create a new loader instead of reusing
			// the destroyed one.
			mMissionMasterData.Destroy();
			mMissionMasterData = null;
		}
		// ミッション報酬マスタ破棄
		if( mMissionRewardMasterData != null )
		{
			mMissionRewardMasterData.Destroy();
			mMissionRewardMasterData = null;
		}
	}
	/// <summary>
	/// データのロード
	/// </summary>
	public void LoadData()
	{
		// ミッションマスタから読み込み
		mMissionMasterData.LoadData();
		// Both loaders must exist here, which means Init has run with no Destroy after it.
		mMissionRewardMasterData.LoadData();
	}

	/// <summary>
	/// ミッションマスタからデータ取得
	/// </summary>
	/// <param name="id">ミッションID</param>
	/// <returns>ミッションマスタ</returns>
	public MissionMasterData GetMissionMasterData(uint id)
	{
		// Returns whatever the mission loader returns for this id, with no check added here.
		return mMissionMasterData.GetData(id);
	}

	/// <summary>
	/// ミッション報酬マスタからデータ取得
	/// </summary>
	/// <param name="id">ミッションID</param>
	/// <returns>ミッション報酬マスタ</returns>
	public List<MissionRewardMasterData> GetMissionRewardMasterData(uint id)
	{
		return mMissionRewardMasterData.GetData(id);
	}

	/// <summary>
	/// ミッションデータの受信
	/// </summary>
	/// <param name="act">受信後コール</param>
	/// <returns>処理の成否</returns>
	public bool send_mission_check(Action act)
	{
		// Each call replaces the stored callback, so only the latest caller is notified.
		mOnRecvMissionCheck = act;

		// オフラインならば
		if( AppManager.IsNetOffline )
		{
			// Offline, the callback runs inside this call, before true is returned.
			recv_mission_check_r(null);
			return true;
		}
		// Online, the return value only reports the send; the callback waits for
		// recv_mission_check_r.
		return NetworkManager.Instance.Protocol.send_mission_check();
	}

	/// <summary>
	/// ミッション全取得受信
	/// </summary>
	/// <param name="param">ミッション情報</param>
	/// <returns>処理の成否</returns>
	public bool recv_load_mission_r(CJsonRecvParamLoadMissionR param)
	{
		// ミッション情報格納
		mission_info = new Dictionary<uint, MissionInfo>();
		// The dictionary is rebuilt from scratch. Add throws if the list contains the same
		// mission_id twice.
		MissionInfo[] info_list = param.mission_info;
		foreach (var n in info_list)
		{
			mission_info.Add( n.mission_id, n );
		}

		return true;
	}

	/// <summary>
	/// ミッション発生
	/// </summary>
	/// <param name="param">ミッション情報</param>
	/// <returns>処理の成否</returns>
	public bool recv_mission_occur_r(CJsonRecvParamMissionOccurR param)
	{
		MissionInfo info = param.mission_info;
		// A known id is overwritten and a new id is added, so a repeated occur message does not
		// throw.
		if( mission_info.ContainsKey( info.mission_id ) )
		{
			mission_info[info.mission_id] = info;
		}
		else
		{
			mission_info.Add( info.mission_id, info );
		}
		return true;
	}

	/// <summary>
	/// ミッション削除
	/// </summary>
	/// <param name="param"></param>
	/// <returns></returns>
	public bool recv_mission_remove_r(CJsonRecvParamMissionRemoveR param)
	{
		// Removing an id that is not present does nothing and still returns true.
		if( mission_info.ContainsKey( param.mission_id ) )
		{
			mission_info.Remove( param.mission_id );
		}
		return true;
	}

	/// <summary>
	/// ミッションステータス更新
	/// </summary>
	/// <param name="param"></param>
	/// <returns></returns>
	public bool recv_mission_update_status_r(CJsonRecvParamMissionUpdateStatusR param)
	{
		if (mission_info.ContainsKey(param.mission_id))
		{
			// The stored MissionInfo is changed in place. Updates for unknown ids are dropped.
			mission_info[param.mission_id].status = param.status;
		}
		return true;
	}

	/// <summary>
	/// ミッション進行カウント更新
	/// </summary>
	/// <param name="param"></param>
	/// <returns></returns>
	public bool recv_mission_update_progress_count_r(CJsonRecvParamMissionUpdateProgressCountR param)
	{
		if (mission_info.ContainsKey(param.mission_id))
		{
			// Same rule as the status update: only missions already in the dictionary are changed.
			mission_info[param.mission_id].progress_count = param.progress_count;
		}
		return true;
	}

	/// <summary>
	/// ミッションチェック
	/// </summary>
	/// <param name="param"></param>
	/// <returns></returns>
	public bool recv_mission_check_r(CJsonRecvParamMissionCheckR param)
	{
		// The parameter is not read; this only runs the callback stored by send_mission_check.
		mOnRecvMissionCheck.Call();
		return true;
	}

	/// <summary>
	/// クエスト結果情報
	/// </summary>
	/// <param name="param">結果情報</param>
	/// <returns>処理の成否</returns>
	public bool recv_quest_result_info_r(CJsonRecvParamQuestResultInfoR param)
	{
		// オフラインならば
		if( AppManager.IsNetOffline )
		{
			// Offline there are two entries. Mission 1 gets one reward, id 300200102; mission 2
			// gets two rewards, ids 200600102 and 200600103. Each reward is type 1 with amount 2,
			// and every reward id is also added to UnitDataManager's new_unit_list.
			mission_reward_info = new MissionRewardInfo[2];
			mission_reward_info[0] = new MissionRewardInfo();
			mission_reward_info[0].mission_id = 1;
			mission_reward_info[0].reward_data = new MissionRewardData[1];
			mission_reward_info[0].reward_data.Length.Times( i =>
			{
				mission_reward_info[0].reward_data[i] = new MissionRewardData();
				mission_reward_info[0].reward_data[i].reward_id	    = 300200102;
				mission_reward_info[0].reward_data[i].reward_type	= 1;
				mission_reward_info[0].reward_data[i].reward_amount = 2;
				SingletonTemplate<UnitDataManager>.Instance.new_unit_list.Add(mission_reward_info[0].reward_data[i].reward_id);
			});
			mission_reward_info[1] = new MissionRewardInfo();
			mission_reward_info[1].mission_id = 2;
			mission_reward_info[1].reward_data = new MissionRewardData[2];
			mission_reward_info[1].reward_data.Length.Times( i =>
			{
				mission_reward_info[1].reward_data[i] = new MissionRewardData();
				mission_reward_info[1].reward_data[i].reward_id	    = (uint)(200600102 + i);
				mission_reward_info[1].reward_data[i].reward_type	= 1;
				mission_reward_info[1].reward_data[i].reward_amount = 2;
				SingletonTemplate<UnitDataManager>.Instance.new_unit_list.Add(mission_reward_info[1].reward_data[i].reward_id);
			});
			return true;
		}
		

		// Online, the reward array is taken from the result as it is and replaces any earlier one.
		mission_reward_info = param.result_info.mission_reward_info;

		return true;
	}
}
