/*
 * Keeps the client-side MPF event state and connects it to the network protocol. Each send_*
 * method forwards its arguments to NetworkManager's protocol, and each matching recv_*_r handler
 * treats a nonzero result as failure or stores the payload. MPFInfo, the stored info reply, is
 * shared by the magic point getters and the ranking screen's request, so it must be received
 * before they run. MPFEventCheck fills event_id_list, which GetIsEvent then scans.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

using SydeRel;

using static LordaNia.CGameClientProtocol;

public class MPFManager : SydeRel.SingletonTemplate<MPFManager>
{
    // ============================================================
    // メンバー.
    public bool IsMPF;
    /// <summary>
    /// Filled only by MPFEventCheck, and null until it has run.
    /// </summary>
    public List<GameEventInfo> event_id_list { get;private set; }

    /// <summary>
    /// Created on first MPFEventCheck and cleared and refilled on each call after that.
    /// </summary>
    public List<uint> mpf_advance_event_id;

    private uint mMagicPointLastUpdateTime;
    private long mMagicPointRecoveryTime;
    private int mOldMagicPoint;
    private int mOldRecoveryTime;

    public uint select_event_id{ get; set;}

    public CJsonRecvParamMpfInfoR MPFInfo{ get; set; }
	public MpfWeekInfo MPFWeekInfo{ get; set;}

    public MpfRankingInfo[] mpf_ranking_list{ get;set;}
    public MpfRewardInfo[] mpf_reward_info{ get;set;}
    public MpfBattleInfo mpf_battle_info{ get; set;}

    // ============================================================
    // 初期化.
    public void Init()
    {
        LoadData();
    }
    
    public void Destroy()
    {
    }

    public void LoadData()
    {
    }

    // ============================================================

	public bool send_mpf_check(uint event_id)
	{
		return NetworkManager.Instance.Protocol.send_mpf_check(event_id);
	}
	public bool recv_mpf_check_r(CJsonRecvParamMpfCheckR param)
	{
		// Any nonzero result code makes the handler return false.
		if (param.result != 0) {
			return false;
		}
		return true;
	}

	public bool recv_mpf_info_r(CJsonRecvParamMpfInfoR param)
	{
		// Keeps the reply object itself, and later magic point updates write into it.
		MPFInfo = param;
		return true;
	}

	// --------------------------------
	// 週間情報
	public bool send_mpf_get_week_info(uint event_id, uint week_id)
	{
		return NetworkManager.Instance.Protocol.send_mpf_get_week_info(event_id, week_id);
	}
	public bool recv_mpf_get_week_info_r(CJsonRecvParamMpfGetWeekInfoR param)
	{
		if (param.result != 0) {
			return false;
		}
		return true;
	}

	// --------------------------------
	// ランキング
	public bool send_mpf_ranking_get_list(uint event_id, uint week_id, int ranking_type)
	{
		return NetworkManager.Instance.Protocol.send_mpf_ranking_get_list(event_id, week_id, ranking_type);
	}
	public bool recv_mpf_ranking_get_list_r(CJsonRecvParamMpfRankingGetListR param)
	{
		if (param.result != 0) {
			return false;
		}
		return true;
	}

	// --------------------------------
	// 報酬
	public bool send_mpf_reward_info_get_list(uint event_id, uint week_id)
	{
			return NetworkManager.Instance.Protocol.send_mpf_reward_info_get_list(event_id, week_id);
	}
	public bool recv_mpf_reward_info_get_list_r(CJsonRecvParamMpfRewardInfoGetListR param)
	{
			if (param.result != 0) {
					return false;
			}
			return true;
	}

	// --------------------------------
	// バトルデータ取得
	public bool recv_mpf_battle_info_r(CJsonRecvParamMpfBattleInfoR param)
	{
			mpf_battle_info = param.mpf_battle_info;
			// Stores the battle info first, then hands that same object to BattleInfoManager.
			SingletonTemplate<BattleInfoManager>.Instance.SetMPFBattleInfoToBattleInfo (mpf_battle_info);
		return true;
	}
    // ============================================================

    public void MPFEventCheck()
    {   // イベント一覧を更新.
        // Replaces the list with GameEventManager's current MPF events on every call.
        event_id_list = SingletonTemplate<GameEventManager>.Instance.GetGameEventInfo(GAME_EVENT_TYPE.MPF);

        if (mpf_advance_event_id == null)
        {
            mpf_advance_event_id = new List<uint>();
        }
        // Clearing before refilling keeps repeated calls from adding duplicate ids.
        mpf_advance_event_id.Clear();

        // イベントIDをリストに保持.
        event_id_list.ForEach(n =>
        {
            var result = GetIsEvent(n.event_id);
            // Appends each listed event's id in list order.
            mpf_advance_event_id.Add(n.event_id);
        });
    }

    /// <summary>
    /// Returns false when the id is not in event_id_list. The full list is scanned, so if an id
    /// appears twice, the last match decides the result.
    /// </summary>
    public bool GetIsEvent(uint event_id)
    {   // イベント(id)時間内のものならtrue.
        var ret = false;
        event_id_list.ForEach(n =>
        {   // MPFイベント一致.
            if (n.event_id == event_id)
            {   // 表示時間を考慮したものを判定.
                // Asks GameEventManager whether this entry is currently active, using its
                // display-time check.
                ret = SingletonTemplate<GameEventManager>.Instance.GetIsGameEvent(n);
            }
        });
        return ret;
    }

	/// <summary>
	/// Shows the first NowMagicPoint sprites and hides the rest, and redraws only when the value
	/// has changed since the last call.
	/// </summary>
	public void UpdateMagicPointAndTime(UISprite[] point_sps, UILabelCustom time_label, bool is_force_update = false)
	{
		if(point_sps != null)
		{
			if(is_force_update){
				// NowMagicPoint is never negative, so setting -1 guarantees the comparison below
				// triggers a redraw.
				mOldMagicPoint = -1;
			}

			var now_info = (int)NowMagicPoint;
			if(now_info != mOldMagicPoint)
			{
				mOldMagicPoint = now_info;
				for(int i = 0;i < point_sps.Length;i++)
				{
					if(point_sps[i] == null)
					{
						continue;
					}
					// For example, with 3 points and 5 sprites, indexes 0 to 2 are shown and 3 to
					// 4 are hidden. Null entries are skipped.
					if(now_info > i)
					{
						point_sps[i].SetActive (true);
					}else
					{
						point_sps[i].SetActive (false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns MPFInfo.magic_point capped at 5, so a stored value of 7 reads as 5. MPFInfo must be
	/// set first.
	/// </summary>
	private uint CalcNowMagicPoint()
	{
		uint elapsed = TimeManager.NowTime - MPFInfo.magic_point_update_time;
		uint recovered = 0;
		uint point = MPFInfo.magic_point + recovered;
		if (point >= 5u)
		{
			point = 5u; 
		}
		return point;
	}
	/// <summary>
	/// 次回復活時間算出.
	/// </summary>
	/// <returns>The recovery magic point time.</returns>
	public uint CalcRecoveryMagicPointTime()
	{
		uint elapsed = TimeManager.NowTime - MPFInfo.magic_point_update_time;
		uint recovered = 0;
		uint point = MPFInfo.magic_point + recovered;
		uint recovery_time = 0;
		// At the cap of 5, this returns 0 straight away.
		if (point >= 5u)
		{
			return recovery_time;
		}
		recovery_time = 0;
		// With recovery_time at 0, this path also returns 0.
		return 0u - recovery_time;
	}

    public uint NowMagicPoint
    {
        get { return CalcNowMagicPoint(); }
        // Writes straight into MPFInfo, bypassing the cap applied on read.
        set { MPFInfo.magic_point = value; }
    }

    public bool recv_player_magic_point_update_r(CJsonRecvParamPlayerMagicPointUpdateR param)
    {
        // Ignores the update while no MPFInfo has been received.
        if (MPFInfo != null)
        {
            MPFInfo.magic_point = param.magic_point;
        }
        return true;
    }

    public bool recv_player_magic_point_update_time_update_r(CJsonRecvParamPlayerMagicPointUpdateTimeUpdateR param)
    {
        var nowTime = UnixTime.GetNowTime();

		// Dereferences MPFInfo without a check, so recv_mpf_info_r must have run first.
		MPFInfo.magic_point_update_time = param.update_time;
		mMagicPointRecoveryTime = 0;

        // The cast binds before the multiplication, so realTime is truncated and then scaled; 12.7
        // becomes 12 and then 12000.
        mMagicPointLastUpdateTime = (uint)TimeManager.realTime * 1000;


        return true;
    }
}
