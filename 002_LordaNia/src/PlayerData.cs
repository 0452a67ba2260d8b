/*
 * Holds the logged-in player's state as a singleton. Server responses replace the PlayerInfo and
 * UserInfo wholesale, and team and battle flags are stored beside them, while Init loads an exp
 * table from CSV. Stamina and raid points are not kept as running counts: each read derives them
 * from the last server value and update time, gaining one point per 300 or 3600 seconds up to a
 * cap. The exp table drives the level display, the exp gauge and max stamina, so Init must run
 * before the player responses arrive. On suspend it schedules local reminders through
 * PushNotificationManager, and on resume it cancels them all.
 */
using System;
using System.Collections.Generic;
using Talvorix.Application.Cache;
using SydeRel;
using static LordaNia.CGameClientProtocol;
using UnityEngine;

/// <summary>
/// プレイヤーのデータ
/// </summary>
public class PlayerData : SingletonTemplate<PlayerData>
{
    // ファイル名
    private static readonly string FILE_NAME = "AssetBundleData/Common/OnMemory/csv/cl_player_exp.csv";

    /// <summary>
    /// Starts as a placeholder built in the constructor. onRecvPlayerInfo and onRecvLoadPlayer
    /// replace the whole object with the server's instance.
    /// </summary>
    private PlayerInfo mPlayerData;
    private UserInfo mUserInfo;
    private double	mNextLevelUpExp;
	/// <summary>
	/// Cap for stamina recovery. It is set from the exp table row for the current level, or
	/// directly through MaxStamina.
	/// </summary>
	private uint	mMaxStamina;

    public UInt32 QuestStarNum { get; set; }

    /// <summary>
    /// Set alongside the recovery time from TimeManager.realTime, scaled to milliseconds.
    /// </summary>
    private UInt32       mRaidPointLastUpdateTime;  // 最終サーバ更新受信時のタイマ値
    /// <summary>
    /// Milliseconds left until raid points are full, computed against the server clock when an
    /// update time arrives.
    /// </summary>
    private Int64        mRaidPointRecoveryTime;    // 最終サーバ更新時に得た回復時間

    private string mInviteCode;
    /// <summary>
    /// Exp table keyed by player level; null until Init.
    /// </summary>
    private Dictionary<uint, MasterPlayerExpData> mDataList = default(Dictionary<uint, MasterPlayerExpData>);

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public PlayerData()
    {
        // Placeholder money and point arrays, with 4 and 2 entries, let the getters run before
        // login data arrives. Any PlayerInfo from the server replaces them.
        mPlayerData = new PlayerInfo();
        mPlayerData.money = new MoneyInfo[4];
        for( int i = 0; i < mPlayerData.money.Length; ++i )
        {
            mPlayerData.money[i] = new MoneyInfo();
        }
        mPlayerData.point = new PointInfo[2];
        for( int i = 0; i < mPlayerData.point.Length; ++i )
        {
            mPlayerData.point[i] = new PointInfo();
        }
        mUserInfo = new UserInfo();
        mNextLevelUpExp = 0;
        mMaxStamina = 0;
        IsBattleFlg = false;
    }


    #region チームクラス
    /// <summary>
    /// チーム情報
    /// </summary>
    public TeamInfo[] team_info { get; set; }
    public TeamInfo GetCrrTeamInfo()
    {
        if( team_info == null ) return null;
        // Indexes by MainTeamId directly, so the main team index must lie inside the loaded array
        // or this throws.
        return team_info[MainTeamId];
    }
    /// <summary>
    /// チームを読み込む
    /// </summary>
    /// <param name="param"></param>
    public void recv_load_team_r(CJsonRecvParamLoadTeamR param)
    {
         // Keeps the response's array itself, which GetCrrTeamInfo then reads.
         this.team_info = param.team_info;
    }

    /// <summary>
    /// バトル中かのフラグ
    /// </summary>
    public bool IsBattleFlg { get; set; }
    
    /// <summary>
    /// バトル中かを読み込む
    /// </summary>
    /// <param name="param"></param>
    public bool recv_load_battle_r( CJsonRecvParamLoadBattleR param ) {
        // Converts is_battle with Convert.ToBoolean and always reports success.
        this.IsBattleFlg = System.Convert.ToBoolean( param.is_battle );
        return true;
    } 

    #endregion

    #region プレイヤー情報
    /// <summary>
    /// プレイヤー名の設定/取得
    /// </summary>
    public string Name {
        get { return mPlayerData.name; }
        set { mPlayerData.name = value; }
    }

    /// <summary>
    /// レベルの設定/取得
    /// </summary>
    public uint Level {
        get { return mPlayerData.level; }
        set { mPlayerData.level = value; }
    }

    /// <summary>
    /// 現在のレベルの経験値を取得
    /// </summary>
    public double NowExp
    {
        get { return mPlayerData.exp; }
        set { mPlayerData.exp = value; }
    }

    /// <summary>
    /// 次のレベルに必要な経験値を取得
    /// </summary>
    public double NextLevelUpExp
    {
        get
        {
			// Offline there is no exp table lookup, and the remaining exp reads 0.
			if( AppManager.IsNetOffline )
			{
				return 0f;
			}

            MasterPlayerExpData lv_data = PlayerData.Instance.GetData( Level );
            // Returns 0 when the current or next level is missing; GetData clamps to MaxPlayerLv,
            // so at max level both lookups find the same row and nothing is left, however far
            // NowExp runs past it.
            if( lv_data == null ) return 0;

            uint past = lv_data.mExp;

            MasterPlayerExpData next_data = PlayerData.Instance.GetData( Level + 1);
            if( next_data == null ) return 0;

            uint next = next_data.mExp;
            // Reduces to next minus NowExp. With past 100, next 500 and NowExp 300 this returns
            // 200.
            return next == past ? 0 : next - past - (NowExp - past);
        }
    }

    /// <summary>
    /// 次のレベルに必要な経験値割合を取得
    /// </summary>
    public float NextLevelUpExpRate
    {
        get
        {
			// Offline the gauge reads empty, unlike the max-level case, which reads full.
			if( AppManager.IsNetOffline )
			{
				return 0f;
			}

            MasterPlayerExpData lv_data = PlayerData.Instance.GetData( Level );
            if( lv_data == null ) return 0f;

            uint past = lv_data.mExp; 

            MasterPlayerExpData next_data = PlayerData.Instance.GetData( Level + 1);
            if( next_data == null ) return 0f;

            uint next = next_data.mExp;

            // Clamped to the 0 to 1 range. For example, past 100, next 500 and NowExp 300 give
            // 0.5. At max level next equals past and the gauge is full.
            float result = next == past ? 1f : Mathf.Clamp01( (float)( NowExp - past ) / (float)( next - past ) );

            return result;
        }
    }

    /// <summary>
    /// スタミナを取得
    /// </summary>
    public uint NowStamina
    {
        get { return CalcNowStamina(); }
        set { mPlayerData.stamina = value; }
    }

    /// <summary>
    /// 現在のスタミナを計算
    /// </summary>
    /// <returns></returns>
    private uint CalcNowStamina()
    {
        // Adds one point per full 300 seconds since the server's last stamina update. Stamina 10
        // with 700 seconds elapsed reads 12, capped at mMaxStamina, so a cap of 0 keeps this at 0.
        uint nowTime = TimeManager.NowTime;
        uint diffTime = nowTime - mPlayerData.stamina_update_time;

        uint upValue = diffTime / 300;

        uint now = mPlayerData.stamina + upValue;

        if (now >= mMaxStamina)
        {
            now = mMaxStamina;
        }

        return now;
    }

    /// <summary>
    /// 回復までの時間を取得
    /// </summary>
    /// <returns></returns>
    public uint CalcRecoveryTime()
    {
        // Seconds until the next point arrives, or 0 once the derived stamina reaches the cap.
        // With 700 seconds elapsed the cycle is 100 seconds in, so this returns 200.
        uint nowTime = TimeManager.NowTime;
        uint diffTime = nowTime - mPlayerData.stamina_update_time;

        uint upValue = diffTime / 300;

        uint now = mPlayerData.stamina + upValue;

        uint recoveryTime = 0;

        if (now >= mMaxStamina)
        {
            return recoveryTime;
        }

        recoveryTime = diffTime % 300;
        
        return 300 - recoveryTime;
    }

    /// <summary>
    /// スタミナ最大まで回復にかかる時間を取得
    /// </summary>
    /// <returns></returns>
    public uint CalcRecoveryTimeAll()
    {
        // Checks fullness the same way as CalcRecoveryTime and returns 0 when already full.
        uint nowTime = TimeManager.NowTime;
        uint diffTime = nowTime - mPlayerData.stamina_update_time;

        uint upValue = diffTime / 300;

        uint now = mPlayerData.stamina + upValue;

        uint recoveryTime = 0;

        if (now >= mMaxStamina)
        {
            return recoveryTime;
        }

        recoveryTime = diffTime % 300;

        // Counts whole cycles for every point still missing after the next one arrives, then adds
        // the partial cycle. For example, max 30, now 28 and 100 seconds into the cycle gives 200
        // + 300 = 500.
        uint e = (mMaxStamina - now - 1) * 300;

        return 300 - recoveryTime + e;
    }

    /// <summary>
    /// スタミナ更新時間を取得
    /// </summary>
    public uint StaminaUpdateTime
    {
        // Base time for every stamina derivation. Setting it together with NowStamina restarts
        // recovery from the stored value.
        get { return mPlayerData.stamina_update_time; }
        set { mPlayerData.stamina_update_time = value; }
    }

    /// <summary>
    /// 残りレイドポイントを取得
    /// </summary>
    public uint NowRaidPoint
    {
        // Reads are derived from the stored value and update time. Writes store the base value
        // only and leave raid_point_update_time unchanged.
        get { return CalcNowRaidPoint(); }
        set { mPlayerData.raid_point = value; }
    }
    /// <summary>
    /// 現在のレイドポイントを計算
    /// </summary>
    /// <returns></returns>
    private uint CalcNowRaidPoint()
    {
        // Adds one raid point per full hour since raid_point_update_time, capped at 6. With 4
        // points and 7300 seconds elapsed, 2 points are added and this reads 6.
        uint nowTime   = TimeManager.NowTime;
        uint diffTime  = nowTime - mPlayerData.raid_point_update_time;

        uint upValue    = diffTime / 3600;
        uint now        = mPlayerData.raid_point + upValue; 

        if (now >= 6)
        {
            now = 6;
        }
        return now;
    }

    /// <summary>
    /// 回復までの時間を取得
    /// </summary>
    /// <returns></returns>
    public uint CalcRecoveryRaidPointTime()
    {
        // Seconds to the next raid point, or 0 at the cap of 6. With 4000 seconds elapsed the hour
        // is 400 seconds in, so this returns 3200.
        uint nowTime = TimeManager.NowTime;
        uint diffTime = nowTime - mPlayerData.raid_point_update_time;

        uint upValue = diffTime / 3600;

        uint now = mPlayerData.raid_point + upValue;

        uint recoveryTime = 0;

        if (now >= 6)
        {
            return recoveryTime;
        }

        recoveryTime = diffTime % 3600;

        return 3600 - recoveryTime;
    }

    /// <summary>
    /// レイドポイント最大まで回復にかかる時間を取得
    /// </summary>
    /// <returns></returns>
    public uint CalcRecoveryRaidPointTimeAll()
    {
        uint nowTime = TimeManager.NowTime;
        uint diffTime = nowTime - mPlayerData.raid_point_update_time;

        uint upValue = diffTime / 3600;

        uint now = mPlayerData.raid_point + upValue;

        uint recoveryTime = 0;

        if (now >= 6)
        {
            return recoveryTime;
        }

        recoveryTime = diffTime % 3600;

        // Counts whole cycles for every point still missing after the next one arrives. For
        // example, with 4 points and 1400 seconds into the cycle this returns 2200 + 3600.
        uint e = (6 - now - 1) * 3600;

        return 3600 - recoveryTime + e;
    }
    /// <summary>
    /// レイドポイント更新受信
    /// </summary>
    /// <param name="param"></param>
    public bool recv_player_raid_point_update_r( CJsonRecvParamPlayerRaidPointUpdateR param )
    {
        // Replaces only the base count. The update time comes from the separate time update
        // response.
        this.mPlayerData.raid_point             = param.raid_point;
        return true;
    }

    /// <summary>
    /// サーバタイマ同期＆レイドポイント回復時間受信
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public bool recv_player_raid_point_update_time_update_r( CJsonRecvParamPlayerRaidPointUpdateTimeUpdateR param )
    {
		// The difference from update_time is scaled by 1000 below, so both values are treated as
		// seconds.
		long nowServerTime = UnixTime.GetNowTime();

        // The recovery time is the time to reach the cap minus the time already elapsed, in
        // milliseconds. With raid_point 4 and 1000 seconds since update_time this gives 7,200,000
        // − 1,000,000 = 6,200,000.
        this.mPlayerData.raid_point_update_time = param.update_time;
        // サーバータイムを見てレイドポイント回復時間を計算
        this.mRaidPointRecoveryTime = (6 - mPlayerData.raid_point) * 3600 * 1000 - (nowServerTime - mPlayerData.raid_point_update_time) * 1000;
        // The cast truncates realTime to whole seconds before scaling, so 12.7 becomes 12000.
        this.mRaidPointLastUpdateTime = (uint)TimeManager.realTime * 1000;
        return true;
    }

    /// <summary>
    /// 最大スタミナの設定/取得
    /// </summary>
    public uint MaxStamina
    {
        get { return mMaxStamina; }
        set { mMaxStamina = value; }
    }

    /// <summary>
	/// 無償CP設定/取得
    /// </summary>
    public uint MoneyType1
    {
        // Reads and writes the MONEY_TYPE.FREE entry through the first-match lookups below.
        get { return GetMoney( MONEY_TYPE.FREE ); }
        set { SetMoney( MONEY_TYPE.FREE, value ); }
    }

    /// <summary>
    /// 有償CP設定/取得
    /// </summary>
    public uint MoneyType2
    {
        get { return GetMoney( MONEY_TYPE.EVENT ); }
        set { SetMoney( MONEY_TYPE.EVENT, value ); }
    }

    /// <summary>
    /// 石設定/取得
    /// </summary>
    public uint MoneyType3
    {
        get { return GetMoney( MONEY_TYPE.BILLING ); }
        set { SetMoney( MONEY_TYPE.BILLING, value ); }
    }

    /// <summary>
    /// 炎魔石設定/取得
    /// </summary>
    public uint PointType1
    {
        // Reads and writes the entry of point type 1 in the point array.
        get { return GetPoint( 1 ); }
        set { SetPoint( 1, value ); }
    }

    /// <summary>
    /// nativeUserID
    /// </summary>
    public System.UInt64 NaticeUserId
    {
        get { return mUserInfo.native_user_id; }
        set { mUserInfo.native_user_id = value; }
    }
    /// <summary>
    /// 生年月
    /// </summary>
    public string BirthYearMonth
    {
        get { return mUserInfo.birth_year_month; }
        set { mUserInfo.birth_year_month = value; }
    }

    /// <summary>
    /// 年齢制限
    /// </summary>
    public uint CesaLimitAge
    {
        get { return mUserInfo.cesa_limit_age; }
        set { mUserInfo.cesa_limit_age = value; }
    }


    /// <summary>
    /// 招待コード
    /// </summary>
    public string InviteCode
	{
        get { return mInviteCode; }
        set { mInviteCode = value; }
    }

	/// <summary>
	/// Casts the server's money type to MONEY_TYPE and refreshes the on-screen money text. The
	/// refresh also runs when no entry matches and nothing changed.
	/// </summary>
	public bool recv_player_money_update_r( CJsonRecvParamPlayerMoneyUpdateR param )
    {
        SetMoney( (MONEY_TYPE)param.money_type, param.amount );
		
		AppManager.UpdateMoneyText();

		return true;
	}

    /// <summary>
    /// Unlike the money handler, no display refresh follows.
    /// </summary>
    public bool recv_player_point_update_r( CJsonRecvParamPlayerPointUpdateR param )
    {
        SetPoint( param.point_type, param.amount );

        return true;
    }

    /// <summary>
    /// CPの減算
    /// </summary>
    /// <param name="type"></param>
    /// <param name="minus"></param>
    public void AddMoney( MONEY_TYPE type, uint minus )
    {
        // Subtracts from the first entry whose money_type matches. Nothing changes when no entry
        // matches.
        int n = mPlayerData.money.Length;
        for( int i = 0; i < n; ++i )
        {
            if( mPlayerData.money[i].money_type == (int)type )
            {
                mPlayerData.money[i].amount -= minus;
                break;
            }
        }
    }

    /// <summary>
    /// CPの設定
    /// </summary>
    /// <param name="type"></param>
    /// <param name="amount"></param>
    public void SetMoney( MONEY_TYPE type, uint amount )
    {
        // Updates only an existing entry of that type and never adds one, so the array must
        // already hold it.
        int n = mPlayerData.money.Length;
        for( int i = 0; i < n; ++i )
        {
            if( mPlayerData.money[i].money_type == (int)type )
            {
                mPlayerData.money[i].amount = amount;
                break;
            }
        }
    }

    /// <summary>
    /// CPの取得
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public uint GetMoney( MONEY_TYPE type )
    {
        // Returns the first matching entry's amount, or 0 when no entry has that type.
        int n = mPlayerData.money.Length;
        for( int i = 0; i < n; ++i )
        {
            if( mPlayerData.money[i].money_type == (int)type )
            {
                return mPlayerData.money[i].amount;
            }
        }
        return 0;
    }

    /// <summary>
    /// Pointの設定
    /// </summary>
    /// <param name="type"></param>
    /// <param name="amount"></param>
    public void SetPoint( int type, uint amount )
    {
        // Same first-match rule as SetMoney, keyed by the integer point_type.
        int n = mPlayerData.point.Length;
        for( int i = 0; i < n; ++i )
        {
            if( mPlayerData.point[i].point_type == type )
            {
                mPlayerData.point[i].amount = amount;
                break;
            }
        }
    }

    /// <summary>
    /// Pointの取得
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public uint GetPoint( int type )
    {
        // First matching entry's amount, or 0 when no entry has that point type.
        int n = mPlayerData.point.Length;
        for( int i = 0; i < n; ++i )
        {
            if( mPlayerData.point[i].point_type == type )
            {
                return mPlayerData.point[i].amount;
            }
        }
        return 0;
    }

    /// <summary>
    /// プレイヤーユニークID
    /// </summary>
    public ulong PlayerUniqueId
    {
        get { return mPlayerData.player_uniqid; }
        set { mPlayerData.player_uniqid = value; }
    }
    /// <summary>
    /// id
    /// </summary>
    public string UserUniqueId
    {
        get { return mPlayerData.player_id; }
        set { mPlayerData.player_id = value; }
    }

    /// <summary>
    /// ユニットMax数
    /// </summary>
    public uint MaxUnit
    {
        get { return mPlayerData.max_unit; }
        set { mPlayerData.max_unit = value; }
    }
    /// <summary>
    /// アイテムMax数
    /// </summary>
    public uint MaxItem
    {
        get { return mPlayerData.max_item; }
        set { mPlayerData.max_item = value; }
    }
    /// <summary>
    /// 友達Max数
    /// </summary>
    public uint MaxFriend
    {
        get { return mPlayerData.max_friend; }
        set { mPlayerData.max_friend = value; }
    }
    /// <summary>
    /// フラグ
    /// </summary>
    public uint[] Flag
    {
        get { return mPlayerData.flag; }
        set { mPlayerData.flag = value; }
    }
    
    /// <summary>
    /// メインチームNo
    /// </summary>
    public uint MainTeamId
    {
        // Setting the main team also refreshes the player icon, and GetCrrTeamInfo indexes with
        // this value.
        get { return mPlayerData.main_team_idx; }
        set { mPlayerData.main_team_idx = value;
            AppManager.UpdatePlayerIcon();
        }
    }

    /// <summary>
    /// プレイヤーデータ
    /// </summary>
    public PlayerInfo PlayerInfoData
    {
        // Returns the live object, so changes made through it change this singleton's state.
        get { return mPlayerData; }
    }

    /// <summary>
    /// プレイヤー追加データ
    /// </summary>
    public UserInfo UserInfoData
    {
        get { return mUserInfo; }
    }

    #endregion

    #region JSONレスポンス
    /// <summary>
    /// ログイン時に受け取る
    /// </summary>
    /// <param name="param"></param>
    public void onRecvPlayerInfo(PlayerInfo param)
    {
        // Requires Init to have loaded the exp table with a row for this level; levels above
        // MaxPlayerLv clamp to it. mMaxStamina is then read from that row.
        mPlayerData = param;

        MasterPlayerExpData mpData = GetData( Level );

        mMaxStamina = mpData.mMaxStamina;
        AppManager.UpdateMoneyText();
        AppManager.UpdateNextNeedExpText();
        AppManager.UpdateLevelText();
        AppManager.UpdateNameText();

        // Persists the ids to save data, then mirrors them into ApplicationCache under fixed keys,
        // with the unique id stored as text.
        GameSaveData.GetPlayerIDSaveData().mPlayerID = PlayerData.Instance.PlayerInfoData.player_id;
        GameSaveData.GetPlayerIDSaveData().mPlayeruniqueID = PlayerData.Instance.PlayerInfoData.player_uniqid;
        GameSaveData.SavePlayerIDSaveData();

        ApplicationCache.Save("PLAYER_ID", GameSaveData.GetPlayerIDSaveData().mPlayerID);
        ApplicationCache.Save("PLAYER_UNIQUE_ID", GameSaveData.GetPlayerIDSaveData().mPlayeruniqueID.ToString());
    }

    /// <summary>
    /// Performs the same steps as onRecvPlayerInfo for the load-player response.
    /// </summary>
    public void onRecvLoadPlayer(PlayerInfo param)
    {
        mPlayerData = param;

        MasterPlayerExpData mpData = GetData(Level);

        mMaxStamina = mpData.mMaxStamina;
        AppManager.UpdateMoneyText();
        AppManager.UpdateNextNeedExpText();
        AppManager.UpdateLevelText();
        AppManager.UpdateNameText();

        GameSaveData.GetPlayerIDSaveData().mPlayerID = PlayerData.Instance.PlayerInfoData.player_id;
        GameSaveData.GetPlayerIDSaveData().mPlayeruniqueID = PlayerData.Instance.PlayerInfoData.player_uniqid;
        GameSaveData.SavePlayerIDSaveData();

        ApplicationCache.Save("PLAYER_ID", GameSaveData.GetPlayerIDSaveData().mPlayerID);
        ApplicationCache.Save("PLAYER_UNIQUE_ID", GameSaveData.GetPlayerIDSaveData().mPlayeruniqueID.ToString());
    }

    #endregion

    /// <summary>
    /// Re-reads the cap for the current level, for use after Level changes. It has the same table
    /// requirement as the login handlers.
    /// </summary>
    public void UpdateMaxStamina()
    {
        MasterPlayerExpData mpData = GetData( Level );
        mMaxStamina = mpData.mMaxStamina;
    }

    /// <summary>
    /// テスト用
    /// </summary>
    public void testinit()
    {
        MaxStamina = 30;
        mPlayerData.stamina = 10;
        StaminaUpdateTime   = 1400843700;
    }

    /// <summary>
    /// プレイヤーの最大レベル
    /// </summary>
    public uint MaxPlayerLv { get; set; }

    /// <summary>
    /// プレイヤーの最大経験値
    /// </summary>
    public uint MaxPlayerExp { get; set; }

    #region 定義クラス
    /// <summary>
    /// プレイヤーの経験値データ
    /// </summary>
    public class MasterPlayerExpData
    {
        public uint mLv;
        /// <summary>
        /// NextLevelUpExp and GetExpData treat this as the total exp at which the level starts.
        /// </summary>
        public uint mExp;
        public uint mCost;
        public uint mMaxStamina;
        public uint mBaseMaxUnit;
        public uint mBaseMaxItem;
        public uint mBaseFriend;
    };
    /// <summary>
    /// 列挙定義
    /// </summary>
    public enum COLUMN_INDEX
    {
        /// <summary>
        /// Column order of the player exp CSV. LoadData reads each row by these indexes.
        /// </summary>
        LV,			// LV
        EXP,		// 次のレベルまでの経験値
        COST,		// 回復に必要なゲーム内通貨
        STAMINA,	// スタミナ
        UNIT,		// 初期ユニット所属

        ITEM,		// 初期アイテム所属
        FRIEND,		// 初期フレンド所属

        SIZEOF,  // 要素数
    }
    #endregion
    #region 読み込み処理
    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
        // Clears any earlier table, reloads the CSV and registers the suspend and resume handlers,
        // so GetData works as soon as Init returns.
        if( mDataList == default( Dictionary<UInt32,MasterPlayerExpData> ) )
        {
            mDataList       = new Dictionary<uint, MasterPlayerExpData>();
        }
        mDataList.Clear();

        // csvデータ読み込み
        LoadData();

        // 中断イベントを登録
        AppManager.AddSuspendEvent( new AppManager.SuspendEvent( this.OnSuspend ) );

        // 復帰イベントを登録
        AppManager.AddResumeEvent( new AppManager.ResumeEvent( this.OnResume ) );
    }

    /// <summary>
    /// 終了処理
    /// </summary>
    public void Destroy()
    {
        // Fresh delegates remove the registered ones because delegates compare equal by target and
        // method.
        AppManager.RemoveSuspendEvent( new AppManager.SuspendEvent( this.OnSuspend ) );
        AppManager.RemoveResumeEvent( new AppManager.ResumeEvent( this.OnResume ) );

        if( mDataList != null )
        {
            mDataList.Clear();
            mDataList = null;
        }
    }

    /// <summary>
    /// リソース取得
    /// </summary>
    private void LoadData()
    {
        // Reset so the maximum is recomputed from this load alone.
        this.MaxPlayerLv = 0;
        this.MaxPlayerExp = 0;

        // The text asset is parsed into rows of string fields, one row per level.
        UnityEngine.Object obj = FTBSUtility.getResource( PlayerData.FILE_NAME, typeof( UnityEngine.TextAsset ) );
        string[][] record = CUtility.parseCsvData( obj.ToString() );
        for( int i = 0; i < record.Length; ++i )
        {
            MasterPlayerExpData data = new MasterPlayerExpData();

            // Each column goes through ToUIntOrDefault with 0 passed as the fallback argument.
            data.mLv            = record[i][(int)PlayerData.COLUMN_INDEX.LV].ToUIntOrDefault(0);
            data.mExp           = record[i][(int)PlayerData.COLUMN_INDEX.EXP].ToUIntOrDefault(0);
            data.mCost          = record[i][(int)PlayerData.COLUMN_INDEX.COST].ToUIntOrDefault(0);
            data.mMaxStamina    = record[i][(int)PlayerData.COLUMN_INDEX.STAMINA].ToUIntOrDefault(0);

            data.mBaseMaxUnit   = record[i][(int)PlayerData.COLUMN_INDEX.UNIT].ToUIntOrDefault(0);
            data.mBaseMaxItem   = record[i][(int)PlayerData.COLUMN_INDEX.ITEM].ToUIntOrDefault(0);
            data.mBaseFriend    = record[i][(int)PlayerData.COLUMN_INDEX.FRIEND].ToUIntOrDefault(0);


            // For a level listed twice, the first row is kept.
            if( ! mDataList.ContainsKey( data.mLv ) )
            {
                mDataList.Add(data.mLv, data);
            }

            // プレイヤーの最大レベル取得
            if (this.MaxPlayerLv < 999)
            {
                // MaxPlayerLv and MaxPlayerExp follow each row in turn, so while below 999 they
                // end as the last row's values. With rows for levels 1 to 50 in order, MaxPlayerLv
                // ends at 50 with that row's exp. Once a row at level 999 or higher is read, later
                // rows leave both unchanged.
                this.MaxPlayerLv = data.mLv;
                this.MaxPlayerExp = data.mExp;
            }
        }
    }

    /// <summary>
    /// 現在のデータを取得
    /// </summary>
    /// <returns></returns>
    public MasterPlayerExpData GetData()
    {
        return GetData( PlayerData.Instance.Level );
    }

    /// <summary>
    /// 指定レベルのデータを取得
    /// </summary>
    /// <param name="lv"></param>
    /// <returns></returns>
    public MasterPlayerExpData GetData( uint lv )
    {
        // Levels above MaxPlayerLv clamp to it, so GetData(Level + 1) at max level returns the max
        // row. A level absent from the table, such as 0 when the CSV starts at 1, returns null.
        if (this.MaxPlayerLv < lv)
        {
            lv = this.MaxPlayerLv;
        }
        if( mDataList.ContainsKey( lv ) )
        {
            return mDataList[lv];
        }
        return null;
    }

    /// <summary>
    /// 現在の経験値を基に全体データを返す
    /// </summary>
    /// <returns></returns>
    public MasterPlayerExpData GetExpData()
    {
        return GetExpData( PlayerData.Instance.NowExp );
    }
    /// <summary>
    /// 経験値から現在のプレイヤーデータを取得
    /// </summary>
    /// <param name="exp"></param>
    /// <returns></returns>
    public MasterPlayerExpData GetExpData( double exp )
    {
        // Starts as an all-zero row so the result is never null, even when no row qualifies.
        MasterPlayerExpData data = new MasterPlayerExpData();


        // Exp beyond MaxPlayerExp is clamped to it.
        if (this.MaxPlayerExp < exp)
        {
            exp = this.MaxPlayerExp;
        }

        // Keeps the last row in enumeration order whose mExp does not exceed exp. With rows at 0,
        // 100 and 300 enumerated in that order and exp 250, the row at 100 is returned.
        foreach (KeyValuePair<uint, MasterPlayerExpData> pair in mDataList)
        {
            if (pair.Value.mExp <= exp)
            {
                data = pair.Value;
            }

        }

        return data;

    }

    /// <summary>
    /// サスペンド
    /// </summary>
    public void OnSuspend()
    {
        // スタミナが半分以下ならば、回復完了時を中断中に通知する
        if(( MaxStamina / 2 ) > NowStamina )
        {
            // Fires when stamina is below half the cap by integer division: a cap of 31 gives 15,
            // so stamina 14 or less qualifies. The reminder is set for the time to full recovery
            // under NotifyLabel1.
            PushNotificationManager.Instance.SetNotification
            (
                (int)CalcRecoveryTimeAll(),
                StringManager.Instance.GetString("LOCAL_PUSH_NOTIFY_STAMINA"),
                "NotifyLabel1"
            );
        }

        // ２日間ログインしていないことを通知
        long nowTime =  UnixTime.GetNowTime();
        // Both dates come from the same instant, so the span is exactly two days, 172800 seconds.
        DateTime nowDate = UnixTime.FromUnixTime(nowTime);
        DateTime notifyDate = UnixTime.FromUnixTime(nowTime);
        notifyDate = notifyDate.AddDays( 2 );
        TimeSpan time = notifyDate - nowDate;

        // Set on every suspend under NotifyLabel2. Reusing the label replaces the earlier
        // reminder.
        PushNotificationManager.Instance.SetNotification
        (
            
            (int)time.TotalSeconds,
            StringManager.Instance.GetString( "LOCAL_PUSH_NOTIFY_COMEBACK" ),
            "NotifyLabel2"
        );
    }

    /// <summary>
    /// レジューム
    /// </summary>
    public void OnResume()
    {
        // Clears every tracked reminder, so a reminder set on suspend does not outlive the next
        // resume.
        PushNotificationManager.Instance.CancelLocalNotificationAll();
    }


	public void recv_load_user_r( CJsonRecvParamLoadUserR param )
    {
		// Replaces the whole UserInfo with the response's object, as recv_user_info_r also does.
		mUserInfo = param.user_info;
	}

	public void recv_user_info_r( CJsonRecvParamUserInfoR param )
    {
		mUserInfo = param.user_info;
	}


    #endregion
}
