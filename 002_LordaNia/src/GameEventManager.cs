/*
 * Singleton holding the master tables for game events, login bonuses, invites and the collection
 * shop, plus the event entries sent by the server. Init loads every table and starts with an empty
 * entry list, or with a single placeholder event when offline. Both receive handlers replace the
 * entry list wholesale. send_game_event_get_list stores a callback that recv_game_event_list_r
 * runs once and then resets to a no-op. GetGameEventInfo joins the two sources, keeping server
 * entries whose ids belong to master rows of a requested type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SydeRel;

public class GameEventManager : SingletonTemplate<GameEventManager>
{
    private LoadGameEventData            mGameEventData;
    private LoadLoginBonusData           mLoginBonusData;
    private LoadLoginBonusSettingData    mLoginBonusSettingData;
    private LoadLoginBonusRewardData     mLoginBonusRewardData;
    private LoadLoginBonusRewardSelectData  mLoginBonusRewardSelectData;
    private LoadCollectionShopData       mCollectionShopData;
    private LoadCollectionShopLineupData mCollectionShopLineupData;

    /// <summary>
    /// The two receive handlers replace this array rather than merging into it.
    /// </summary>
    public LordaNia.CGameClientProtocol.GameEventInfo[] game_event_info { get; set; }
    public LoadInviteData               mInviteData { get; private set; }
    public LoadInviteRewardFromData     mInviteRewardFromData { get; private set; }
    public LoadInviteRewardToData       mInviteRewardToData { get; private set; }
    /// <summary>
    /// This starts as a no-op, so a list that arrives without a pending request invokes nothing.
    /// </summary>
    private System.Action onRecvAct = () => { };

    public void Init()
    {
        // The empty array lets GetGameEventInfo run before any server data arrives.
        this.game_event_info = new LordaNia.CGameClientProtocol.GameEventInfo[0];

        this.LoadData();


        if (AppManager.IsNetOffline)
        {
            // When offline there is one entry with event_id 1; its other fields keep their
            // defaults.
            this.game_event_info = new LordaNia.CGameClientProtocol.GameEventInfo[1];
            this.game_event_info[0]          = new LordaNia.CGameClientProtocol.GameEventInfo();
            this.game_event_info[0].event_id = 1;
        }
    }

    public void Destroy()
    {
        // Only the event table is destroyed and cleared here; the login bonus, invite and shop
        // tables are left as they are.
        this.mGameEventData.Destroy();
        this.mGameEventData = null;

        this.game_event_info = null;
    }




    /// <summary>
    /// Each table is created if missing, then reinitialized and loaded, so a second Init reuses the
    /// same objects and reloads them.
    /// </summary>
    private void LoadData()
    {
        if (this.mGameEventData == null) this.mGameEventData = new LoadGameEventData();
        this.mGameEventData.Init();
        this.mGameEventData.LoadData();

        if (this.mLoginBonusData == null) this.mLoginBonusData = new LoadLoginBonusData();
        this.mLoginBonusData.Init();
        this.mLoginBonusData.LoadData();

        if (this.mLoginBonusSettingData == null) this.mLoginBonusSettingData = new LoadLoginBonusSettingData();
        this.mLoginBonusSettingData.Init();
        this.mLoginBonusSettingData.LoadData();

        if (this.mLoginBonusRewardData == null) this.mLoginBonusRewardData = new LoadLoginBonusRewardData();
        this.mLoginBonusRewardData.Init();
        this.mLoginBonusRewardData.LoadData();

        if (this.mLoginBonusRewardSelectData == null) this.mLoginBonusRewardSelectData = new LoadLoginBonusRewardSelectData();
        this.mLoginBonusRewardSelectData.Init();
        this.mLoginBonusRewardSelectData.LoadData();

        if (this.mInviteData == null) this.mInviteData = new LoadInviteData();
        this.mInviteData.Init();
        this.mInviteData.LoadData();

        if (this.mInviteRewardFromData == null) this.mInviteRewardFromData = new LoadInviteRewardFromData();
        this.mInviteRewardFromData.Init();
        this.mInviteRewardFromData.LoadData();

        if (this.mInviteRewardToData == null) this.mInviteRewardToData = new LoadInviteRewardToData();
        this.mInviteRewardToData.Init();
        this.mInviteRewardToData.LoadData();

        if (this.mCollectionShopData == null) this.mCollectionShopData = new LoadCollectionShopData();
        this.mCollectionShopData.Init();
        this.mCollectionShopData.LoadData();

        if (this.mCollectionShopLineupData == null) this.mCollectionShopLineupData = new LoadCollectionShopLineupData();
        this.mCollectionShopLineupData.Init();
        this.mCollectionShopLineupData.LoadData();
    }

    /// <summary>
    /// ゲームイベント情報取得：受信通知
    /// </summary>
    public bool recv_load_game_event_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadGameEventR param)
    {
        this.game_event_info = param.game_event_info;
        return true;
    }
    /// <summary>
    /// ゲーム情報
    /// </summary>
    public List<LordaNia.CGameClientProtocol.GameEventInfo> GetGameEventInfo(GAME_EVENT_TYPE type)
    {
        // This pass collects the master ids of the requested type, and the next pass keeps server
        // entries with those ids, in server order. For example, master rows {1: A, 2: B, 3: A}
        // with type A give ids [1, 3]; server entries 3 and 2 then return just entry 3.
        var data = this.mGameEventData.GetDataAll();
        var ids  = new List<UInt32>();
        foreach (var d in data)
        {
            if (d.Value.mType == type) ids.Add(d.Key);
        }

        var ret = new List<LordaNia.CGameClientProtocol.GameEventInfo>();
        this.game_event_info.ForEach(n =>
        {
            if (ids.Contains(n.event_id)) ret.Add(n);
        });
        return ret;
    }
    public bool GetIsGameEvent(LordaNia.CGameClientProtocol.GameEventInfo data)
    {
        // Both bounds are inclusive: the result is true when begin_time <= now <= end_time.
        if (TimeManager.NowTime < data.begin_time || TimeManager.NowTime > data.end_time) return false;
        return true;
    }
    /// <summary>
    /// This and the lookups below return the table's row for the id, or null when it has none.
    /// </summary>
    public MasterLoginBonusData GetLoginBonusData(UInt32 id)
    {
        var data = this.mLoginBonusData.GetData(id);
        if (data == null) return null;
        return data;
    }
    public MasterLoginBonusRewardData GetLoginBonusRewardData(UInt32 id)
    {
        var data = this.mLoginBonusRewardData.GetData(id);
        if (data == null) return null;
        return data;
    }
    public MasterLoginBonusSettingData GetLoginBonusSettingData(UInt32 id)
    {
        var data = this.mLoginBonusSettingData.GetData(id);
        if (data == null) return null;
        return data;
    }
    public MasterCollectionShopData GetCollectionShopData(UInt32 id)
    {
        var data = this.mCollectionShopData.GetData(id);
        if (data == null) return null;
        return data;
    }
    public MasterCollectionShopLineupData GetCollectionShopLineupData(UInt32 id)
    {
        var data = this.mCollectionShopLineupData.GetData(id);
        if (data == null) return null;
        return data;
    }
    public Dictionary<UInt32, MasterCollectionShopLineupData> GetCollectionShopLineupDataAll()
    {
        var data = this.mCollectionShopLineupData.GetDataAll();
        return data;
    }
    /// <summary>
    /// ゲームイベント一覧情報取得
    /// </summary>
    public void send_game_event_get_list(System.Action recvAct)
    {
        // A later request overwrites this callback, so an earlier one never runs if its response
        // has not yet arrived.
        this.onRecvAct = recvAct;
        {
            NetworkManager.Instance.Protocol.send_game_event_get_list();
        }
    }
    /// <summary>
    /// This reply is only acknowledged; the list itself arrives through recv_game_event_list_r.
    /// </summary>
    public bool recv_game_event_get_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamGameEventGetListR param)
    {
        return true;
    }
    public bool recv_game_event_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamGameEventListR param)
    {
        this.game_event_info = param.game_event_info;
        // The callback runs after the new list is stored, so it sees fresh data. The reset
        // afterwards makes it run only once.
        this.onRecvAct.Call();
        this.onRecvAct = () =>
        {
        }; //クリア
        return true;
    }
}
