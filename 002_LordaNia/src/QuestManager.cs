/*
 * Holds the player's quest state received from the server together with master data read from CSV
 * files, and answers lookups that join the two. The recv_*_r handlers replace or patch the
 * quest_info dictionary keyed by quest ID. A full quest load also rebuilds the hub and section
 * managers. Load must run before any master lookup, since GetMasterInfo, GetEventRestTime and
 * CheckCollectionQuest index mMasterInfo and mEventInfo directly. The reward queries walk from a
 * quest's battles to their monsters and then to enemy drop tables. The drops they find are
 * filtered, deduplicated and ordered by mAdvent.
 */
using LordaNia;
using static LordaNia.CGameClientProtocol;
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

public class QuestManager : SingletonTemplate<QuestManager>
{
    #region クエスト

    /// <summary>
    /// Null until the first full quest load; the incremental handlers below index it directly and
    /// so expect that load to have happened.
    /// </summary>
    public Dictionary<UInt32, QuestInfo> quest_info{ get; private set; }	//	[key=quest_id ]
    public UInt32 RcvQuestID{ get; set; }  // 受信したクエストIDをセット
    public RentalPlayerInfo HelperInfo{ get; set; } // 助っ人情報
    public void recv_load_quest_r( CJsonRecvParamLoadQuestR param )
    {
        // The dictionary is created once and then reused, so references held elsewhere keep seeing
        // the current contents.
        if( quest_info == null ) {
            quest_info = new Dictionary<uint, QuestInfo>();
        }

        // A full load replaces everything. Quests missing from the message disappear, and a
        // duplicate quest_id in the message makes Add throw.
        quest_info.Clear();

        foreach( var n in param.quest_info ) {
            quest_info.Add( n.quest_id, n );
        }

        // 受信が終わったので、ハブとセクションを作成する
        SingletonTemplate<QuestHubManager>.Instance.Load();
        // Both managers load before either sets up, with sections set up before hubs, so each
        // Setup can see the other's loaded data.
        SingletonTemplate<QuestSectionManager>.Instance.Load();

        SingletonTemplate<QuestSectionManager>.Instance.Setup();
        SingletonTemplate<QuestHubManager>.Instance.Setup();
    }

    public void recv_quest_occur_r( CJsonRecvParamQuestOccurR param )
    {
        var q = param.quest_info;

        // Adds or overwrites, so a repeated occur message for the same ID simply replaces the
        // entry.
        if( quest_info.ContainsKey( q.quest_id ) ) {
            quest_info[q.quest_id] = q;
        } else {
            quest_info.Add( q.quest_id, q );
        }
    }
    public void recv_quest_remove_r( CJsonRecvParamQuestRemoveR param )
    {
        // Unknown IDs are ignored.
        if( quest_info.ContainsKey( param.quest_id ) ) {
            quest_info.Remove( param.quest_id );
        }
    }
    public void recv_quest_info_update_r( CJsonRecvParamQuestInfoUpdateR param )
    {
        // Updates for quests not already held are dropped, not added.
        if( quest_info.ContainsKey( param.quest_info.quest_id ) ) {

            // The new main-quest clear flag must be worked out before the entry is overwritten
            // below, because it compares the new is_cleared with the stored one. It is true only
            // on a change from 0 to nonzero. Every later update of any main quest resets it, to
            // false when there is no such change.
            var q = SingletonTemplate<QuestManager>.Instance.GetMasterInfo( param.quest_info.quest_id );
            if( q.type == QUEST_TYPE.MAIN ) {
                // 更新前がクリアしてなくて、更新後クリアしてる
                QuestScene.IsMainQuestClear =
                    ( param.quest_info.is_cleared != 0 &&
                    quest_info[param.quest_info.quest_id].is_cleared == 0 );
            }

            quest_info[param.quest_info.quest_id] = param.quest_info;
        }
    }

    // クエスト結果情報
    public QuestResultInfo QuestResultInfo{ get; set; }
    public void recv_quest_result_info_r( CJsonRecvParamQuestResultInfoR param )
    {
        QuestResultInfo = param.result_info;
    }

    // クエスト情報を更新する
    public void CheckCollectionQuest()
    {
        // For each collection event that GameEventManager reports as currently running, adds a
        // default QuestInfo for every master quest tied to that event that the player has no entry
        // for yet. Existing entries are left untouched, so the server's data wins.
        var eventList = SingletonTemplate<GameEventManager>.Instance.GetGameEventInfo( GAME_EVENT_TYPE.COLLECTION );

        eventList.ForEach( n => {
            var status = SingletonTemplate<GameEventManager>.Instance.GetIsGameEvent( n );

            if( status ) {
                foreach( var qinfo in GetMasterAllInfo() ) {
                    if( qinfo.Value.event_id == n.event_id
                        && !quest_info.ContainsKey( qinfo.Value.id ) ) {
                        // Only quest_id is set; every other field keeps its default value.
                        var q_info = new QuestInfo();
                        q_info.quest_id = qinfo.Value.id;
                        quest_info.Add( q_info.quest_id, q_info );
                    }
                }
            }
        } );

    }

    // 報酬リストを得る
    public List<UInt32> GetRewardList( UInt32 qid, ENEMY_DROP_TYPE drop_type )
    {
        // Collects the distinct drop IDs of one drop type across all battles of the quest. Missing
        // battles, monsters and drop tables are skipped. The IDs come back ordered by ascending
        // mAdvent.
        List<UInt32> ret = new List<UInt32>();

        // Runs in step with ret: an entry is added here only when its ID is new to ret, so the
        // first drop found for each ID is the one kept and ordered.
        List<MasterEnemyDrop> drop_datas = new List<MasterEnemyDrop>();

        int cnt = 0;
        QuestManager.MasterInfo q_info = GetMasterInfo( qid );//ゲーム進行の一番大きな情報(章、名前、報酬、バトルIDなど)
        foreach( var bid in q_info.battle_id ) {

            MasterBattleData bd = SingletonTemplate<BattleDataManager>.Instance.GetBattleData( bid );
            if( bd == null ) {
                continue;
            }

            foreach( var mid in bd.mMonsterId ) {

                MasterMonsterData md = SingletonTemplate<BattleDataManager>.Instance.GetMonsterData( mid );
                if( md == null ) {
                    continue;
                }

                MasterEnemyDropData edd = SingletonTemplate<EnemyDataManager>.Instance.GetEnemyDropData( md.mEnemyId );
                if( edd == null ) {
                    continue;
                }

                foreach( var edi in edd.mDropData ) {
                    if( edi == null ) {
                        continue;
                    }
                    if( edi.mDropType != drop_type ) {
                        continue;
                    }
                    // Drops with nonpositive mAdvent or mDropCount, or with ID 0, are never
                    // listed.
                    if( edi.mAdvent <= 0 ) {
                        continue;
                    }
                    if( edi.mDropCount <= 0 ) {
                        continue;
                    }
                    if( edi.mDropId == 0 ) {
                        continue;
                    }
                    if( ret.Contains( edi.mDropId ) ) {
                        continue;
                    }

                    drop_datas.Add( edi );
                    ret.Add( edi.mDropId );
                    cnt++;
                }
            }
        }

        // Exchange sort by ascending mAdvent; it is not stable, so the relative order of equal
        // values is not preserved.
        for( int i = 0 ; i < drop_datas.Count - 1 ; i++ ) {
            for( int j = i + 1 ; j < drop_datas.Count ; j++ ) {
                if( drop_datas[i].mAdvent > drop_datas[j].mAdvent ) {
                    MasterEnemyDrop tmp = drop_datas[j];
                    drop_datas[j] = drop_datas[i];
                    drop_datas[i] = tmp;
                }
            }
        }

        // ret is rebuilt from the sorted drops, so the IDs come back in mAdvent order rather than
        // in discovery order.
        ret.Clear();
        for( int j = 0 ; j < drop_datas.Count ; j++ ) {
            ret.Add( drop_datas[j].mDropId );
        }

        return ret;
    }

    // 報酬リストを得る
    public List<MasterEnemyDrop> GetRewardListAll( UInt32 qid )
    {
        // Like GetRewardList, but returns whole drop entries of both ITEM and UNIT type. Entries
        // are keyed by the pair of drop type and ID. For each pair it keeps the entry with the
        // smallest mAdvent, and the entries come back sorted by ascending mAdvent.
        List<MasterEnemyDrop> ret = new List<MasterEnemyDrop>();

        List<MasterEnemyDrop> drop_datas = new List<MasterEnemyDrop>();

        int cnt = 0;
        QuestManager.MasterInfo q_info = GetMasterInfo( qid );//ゲーム進行の一番大きな情報(章、名前、報酬、バトルIDなど)

        bool is_add = false;

        foreach( var bid in q_info.battle_id ) {

            MasterBattleData bd = SingletonTemplate<BattleDataManager>.Instance.GetBattleData( bid );
            if( bd == null ) {
                continue;
            }

            foreach( var mid in bd.mMonsterId ) {

                MasterMonsterData md = SingletonTemplate<BattleDataManager>.Instance.GetMonsterData( mid );
                if( md == null ) {
                    continue;
                }

                MasterEnemyDropData edd = SingletonTemplate<EnemyDataManager>.Instance.GetEnemyDropData( md.mEnemyId );
                if( edd == null ) {
                    continue;
                }

                foreach( var edi in edd.mDropData ) {
                    if( edi == null ) {
                        continue;
                    }

                    if( edi.mDropType != ENEMY_DROP_TYPE.ITEM
                        && edi.mDropType != ENEMY_DROP_TYPE.UNIT ) {
                        continue;
                    }
                    if( edi.mAdvent <= 0 ) {
                        continue;
                    }
                    if( edi.mDropCount <= 0 ) {
                        continue;
                    }
                    if( edi.mDropId == 0 ) {
                        continue;
                    }
                    // Skips an entry already in the list, as when the same monster or drop table
                    // is reached through more than one battle.
                    if( drop_datas.Contains( edi ) ) {
                        continue;
                    }

                    // Looks for an entry with the same type and ID. If the stored one has a larger
                    // mAdvent it is swapped for the new one. Otherwise, including a tie, the
                    // stored one stays and is_add makes the new one skipped. For example, stored
                    // advent 5 and new advent 3 keep 3. The loop breaks right after any Remove, so
                    // the list is not iterated again after it changes.
                    is_add = false;
                    foreach( var d in drop_datas ) {
                        if( d.mDropType == edi.mDropType
                            && d.mDropId == edi.mDropId ) {

                            if( d.mAdvent > edi.mAdvent ) {
                                drop_datas.Remove( d );
                            } else {
                                is_add = true;
                            }
                            break;
                        }
                    }

                    if( is_add ) {
                        continue;
                    }

                    drop_datas.Add( edi );
                    cnt++;
                }
            }
        }

        // Same ascending mAdvent exchange sort as in GetRewardList.
        for( int i = 0 ; i < drop_datas.Count - 1 ; i++ ) {
            for( int j = i + 1 ; j < drop_datas.Count ; j++ ) {
                if( drop_datas[i].mAdvent > drop_datas[j].mAdvent ) {
                    MasterEnemyDrop tmp = drop_datas[j];
                    drop_datas[j] = drop_datas[i];
                    drop_datas[i] = tmp;
                }
            }
        }

        ret.Clear();
        for( int j = 0 ; j < drop_datas.Count ; j++ ) {
            ret.Add( drop_datas[j] );
        }

        return ret;
    }

    public bool IsActiveQuest( UInt32 qid )
    {
        // Returns false before any quest load, for unknown IDs, and when status is 3; any other
        // status counts as active.
        if( quest_info == null ) {
            return false;
        }

        if( quest_info.ContainsKey( qid ) ) {
            return quest_info[qid].status != 3;
        }

        return false;
    }

    // イベント残り時間取得
    public System.TimeSpan GetEventRestTime( UInt32 eid )
    {
        // Starts at zero, and only larger spans replace it, so the result is the longest time left
        // among the event's active quests, or zero if none is in the future.
        var ret_time = new System.TimeSpan();

        // Each quest ID must exist in the master data, and the event ID must exist in mEventInfo.
        // By default a quest ends at its ed_date; daily and collection quests override that below.
        foreach( var qid in mEventInfo[eid].qids_active ) {
            var qinf = mMasterInfo[qid];
            var span = UnixTime.FromUnixTime( qinf.ed_date ).ToLocalTime();
            var now = UnixTime.FromUnixTime( TimeManager.NowTime ).ToLocalTime();

            if( qinf.type == QUEST_TYPE.DAILY ) {
                int add_day = 1;
                // For a quest of this daily type checked on a Saturday, the midnight reset moves
                // one day further. For example, at Saturday 10:00 with ed_time 0 the end is Monday
                // 00:00, 38 hours away.
                if( qinf.daily_type == DAILY_TYPE.SATURDAY_SUNDAY
                    && now.DayOfWeek == System.DayOfWeek.Saturday ) {
                    add_day++; // 土曜を実装する場合は時間も変更する必要あり
                }

                // ed_time 0 means the quest ends at local midnight after add_day days. Otherwise
                // it ends ed_time seconds after today's local midnight, and add_day is not used.
                if( qinf.ed_time == 0 ) {
                    span = new System.DateTime( now.Year, now.Month, now.Day );
                    span = span.AddDays( add_day );
                } else {
                    span = new System.DateTime( now.Year, now.Month, now.Day );
                    span =span.AddSeconds( qinf.ed_time );
                }

            }

            // Collection quests take their end from the running game event with the same event_id,
            // not from the quest's own dates.
            if( qinf.type == QUEST_TYPE.COLLECTION ) {
                var game_evt = SingletonTemplate<GameEventManager>.Instance.GetGameEventInfo( GAME_EVENT_TYPE.COLLECTION );
                var targetEvent = game_evt.Find( n => {
                    if( n.event_id == qinf.event_id ) {
                        return true;
                    }

                    return false;
                } );

                span = UnixTime.FromUnixTime( targetEvent.end_time ).ToLocalTime();
            }

            // A negative difference, from an end already passed, never beats the running maximum.
            var dif = span - now;
            if( ret_time.TotalSeconds < dif.TotalSeconds ) {
                ret_time = dif;
            }
        }

        return ret_time;
    }

    #endregion

    #region マスターデータ
    /// <summary>
    /// One row of the quest CSV; the fields are filled by Load in the column order of COLUMN_INDEX.
    /// </summary>
    public class MasterInfo
    {
        public uint id;
        public string name;
        public string desc; // テキストを扱う&翻訳の必要があると判断したのでstringに！
        public QUEST_TYPE type;
        public int stamina;
        public uint[] battle_id;
        public string drop_rate;
        public DAILY_TYPE daily_type;
        public uint st_time;
        public uint ed_time;
        public uint st_date;
        public uint ed_date;
        public uint player_exp;
        public bool quest_no_continue;
        public string map_model_name;
        public uint rank1_score;
        public uint rank2_score;
        public uint rank3_score;
        public string befor_storyId;
        public string after_storyId;
        public uint section_id; // csvの項目から削除されましたが、デバッグ項目として残しています
        public uint event_id;
    }
    public class EventInfo
    {
        public uint event_id;
        public string img_name;
        public string event_name;
        public string url;
        public uint[] qids;
        /// <summary>
        /// Filled by code outside this class; GetEventRestTime reads only this list, not qids.
        /// </summary>
        public List<uint> qids_active = new List<uint>();
        public int exclamation_count;
    }
    /// <summary>
    /// One reward row of the star CSV; Load groups the rows by star value.
    /// </summary>
    public class MasterStarRewardInfo
    {
        public uint star;
        public REWARD_TYPE rewardType;
        public uint rewardId;
        public uint rewardNum;
    }

    // クエスト
    public enum COLUMN_INDEX
    {
        /// <summary>
        /// Positions of the columns in each quest CSV row. Load indexes rows by these values, so
        /// the order must match the file. The QUEST_LEVEL column is read by nothing here.
        /// </summary>
        ID = 0,
        NAME,
        DESC,
        TYPE,
        STAMINA,
        BATTLE_ID,
        DROP_RATE,
        DAILY,
        ST_TIME,
        ED_TIME,
        ST_DATE,
        ED_DATE,
        PLAYER_EXP,
        QUEST_NO_CONTINUE,
        MAP_MODEL_NAME,
        RANK1_SCORE,
        RANK2_SCORE,
        RANK3_SCORE,
        BEFORE_STORY_ID,
        AFTER_STORY_ID,
        QUEST_LEVEL,
        EVENT_ID,

        // ここから下に追加
        SIZEOF,
    }

    // イベント
    public enum COLUMN_EVENT_INDEX
    {
        /// <summary>
        /// Column positions of the event CSV, used the same way as COLUMN_INDEX.
        /// </summary>
        EVENT_ID = 0,
        IMG_NAME,
        EVENT_NAME,
        URL,
        QIDS,

        // ここから下に追加
        SIZEOF,
    }

    // スターミッション
    public enum COLUMN_STAR_REWARD_INDEX
    {
        /// <summary>
        /// Column positions of the star-reward CSV.
        /// </summary>
        STAR = 0,
        REWARD_TYPE,
        REWARD_ID,
        REWARD_NUM,

        // ここから下に追加
        SIZEOF,
    }

    private Dictionary<uint, QuestManager.MasterInfo> mMasterInfo;
    /// <summary>
    /// Keyed by star value; each list keeps the rows in CSV order.
    /// </summary>
    private Dictionary<uint, List<QuestManager.MasterStarRewardInfo>> mMasterStarRewardInfo;
    private LoadRankingRewardRank mLoadRankingRewardRank;
    public LoadRankingRewardRank GetLoadRankingRewardRank()
    {
        return mLoadRankingRewardRank;
    }
    private LoadRankingRewardNorm mLoadRankingRewardNorm;
    public LoadRankingRewardNorm GetLoadRankingRewardNorm()
    {
        return mLoadRankingRewardNorm;
    }

    public Dictionary<UInt32, EventInfo> mEventInfo { get; private set; }

    /// <summary>
    /// マスターデータのロード
    /// CSVからマスターデータを作成
    /// </summary>
    public void Load()
    {
        // Master data loads once. Later calls do nothing until Clear sets mMasterInfo back to
        // null.
        if( mMasterInfo != null ) {
            return;
        }

        mMasterInfo = new Dictionary<uint, MasterInfo>();
        // クエスト
        var txt = FTBSUtility.getResource( "AssetBundleData/Common/OnMemory/csv/cl_quest.csv", typeof( TextAsset ) );
        string[][] array = CUtility.parseCsvData( txt.ToString() );
        // ID, type, stamina and daily type use strict parsing and throw on bad text, while the
        // numeric columns using ToUIntOrDefault fall back to 0. A duplicate quest ID makes Add
        // throw.
        for( int i = 0 ; i < array.Length ; ++i ) {
            var master = new MasterInfo();
            master.id = uint.Parse( array[i][(int)QuestManager.COLUMN_INDEX.ID] );
            master.name = array[i][(int)QuestManager.COLUMN_INDEX.NAME];
            // 翻訳する場合
            master.desc = array[i][(int)QuestManager.COLUMN_INDEX.DESC];
            master.desc = FTBSUtility.ParseHTMLTag( master.desc );
            master.type = (QUEST_TYPE)Enum.Parse( typeof( QUEST_TYPE ), array[i][(int)QuestManager.COLUMN_INDEX.TYPE] );
            master.stamina = int.Parse( array[i][(int)QuestManager.COLUMN_INDEX.STAMINA] );
            master.battle_id = FTBSUtility.parseCsvDataFromIds_ToUint( array[i][(int)QuestManager.COLUMN_INDEX.BATTLE_ID] );
            master.drop_rate = array[i][(int)QuestManager.COLUMN_INDEX.DROP_RATE];
            master.daily_type = (DAILY_TYPE)Enum.Parse( typeof( DAILY_TYPE ), array[i][(int)QuestManager.COLUMN_INDEX.DAILY] );
            master.st_time = array[i][(int)QuestManager.COLUMN_INDEX.ST_TIME].ToUIntOrDefault( 0 );
            master.ed_time = array[i][(int)QuestManager.COLUMN_INDEX.ED_TIME].ToUIntOrDefault( 0 );
            master.st_date = array[i][(int)QuestManager.COLUMN_INDEX.ST_DATE].ToUIntOrDefault( 0 );
            master.ed_date = array[i][(int)QuestManager.COLUMN_INDEX.ED_DATE].ToUIntOrDefault( 0 );
            master.player_exp = array[i][(int)QuestManager.COLUMN_INDEX.PLAYER_EXP].ToUIntOrDefault( 0 );
            // Any nonzero integer gives true and an empty or unparsable cell gives false.
            master.quest_no_continue = Convert.ToBoolean( array[i][(int)QuestManager.COLUMN_INDEX.QUEST_NO_CONTINUE].ToIntOrDefault( 0 ) ); // 1の場合は可能
            master.map_model_name = array[i][(int)QuestManager.COLUMN_INDEX.MAP_MODEL_NAME];
            // Backslashes become forward slashes, so the model path works as a resource path.
            master.map_model_name = master.map_model_name.Replace( @"\", @"/" );
            master.rank1_score = array[i][(int)QuestManager.COLUMN_INDEX.RANK1_SCORE].ToUIntOrDefault( 0 );
            master.rank2_score = array[i][(int)QuestManager.COLUMN_INDEX.RANK2_SCORE].ToUIntOrDefault( 0 );
            master.rank3_score = array[i][(int)QuestManager.COLUMN_INDEX.RANK3_SCORE].ToUIntOrDefault( 0 );
            master.befor_storyId = array[i][(int)QuestManager.COLUMN_INDEX.BEFORE_STORY_ID];
            master.after_storyId = array[i][(int)QuestManager.COLUMN_INDEX.AFTER_STORY_ID];
            // array[i][(int)QuestManager.COLUMN_INDEX.QUEST_LEVEL] は将来用
            master.event_id = array[i][(int)QuestManager.COLUMN_INDEX.EVENT_ID].ToUIntOrDefault( 0 );

            mMasterInfo.Add( master.id, master );
        }

        mEventInfo = new Dictionary<uint, EventInfo>();
        var evt_txt = FTBSUtility.getResource( "AssetBundleData/Common/OnMemory/csv/cl_quest_event.csv", typeof( TextAsset ) );
        var evt_arry = CUtility.parseCsvData( evt_txt.ToString() );
        for( int i = 0 ; i < evt_arry.Length ; ++i ) {
            var data = new EventInfo();
            data.event_id = uint.Parse( evt_arry[i][(int)QuestManager.COLUMN_EVENT_INDEX.EVENT_ID] );
            data.img_name = evt_arry[i][(int)QuestManager.COLUMN_EVENT_INDEX.IMG_NAME];
            data.event_name = evt_arry[i][(int)QuestManager.COLUMN_EVENT_INDEX.EVENT_NAME];
            data.url = evt_arry[i][(int)QuestManager.COLUMN_EVENT_INDEX.URL];
            data.url = data.url.Replace( @"\", @"/" );
            data.qids = FTBSUtility.parseCsvDataFromIds_ToUint( evt_arry[i][(int)QuestManager.COLUMN_EVENT_INDEX.QIDS] );
            // Event IDs must be unique, as Add throws on a duplicate.
            mEventInfo.Add( data.event_id, data );
        }

        mMasterStarRewardInfo = new Dictionary<uint, List<QuestManager.MasterStarRewardInfo>>();
        var star_txt = FTBSUtility.getResource( "AssetBundleData/Common/OnMemory/csv/cl_quest_star_reward.csv", typeof( TextAsset ) );
        string[][] csvData = CUtility.parseCsvData( star_txt.ToString() );
        for( int i = 0 ; i < csvData.Length ; ++i ) {
            QuestManager.MasterStarRewardInfo info = new QuestManager.MasterStarRewardInfo();
            info.star = (uint)uint.Parse( csvData[i][(int)QuestManager.COLUMN_STAR_REWARD_INDEX.STAR] );
            info.rewardType = EnumUtils.Parse<REWARD_TYPE>( csvData[i][(int)QuestManager.COLUMN_STAR_REWARD_INDEX.REWARD_TYPE] );
            info.rewardId = csvData[i][(int)QuestManager.COLUMN_STAR_REWARD_INDEX.REWARD_ID].ToUIntOrDefault( 0 );
            info.rewardNum = csvData[i][(int)QuestManager.COLUMN_STAR_REWARD_INDEX.REWARD_NUM].ToUIntOrDefault( 0 );
            // Rows sharing a star value go into one list, creating the list on first use.
            if( mMasterStarRewardInfo.ContainsKey( info.star ) ) {
                mMasterStarRewardInfo[info.star].Add( info );
            } else {
                var list = new List<QuestManager.MasterStarRewardInfo>();
                list.Add( info );
                mMasterStarRewardInfo.Add( info.star, list );
            }
        }

        // ランキング
        if( mLoadRankingRewardRank == null ) {
            // The ranking tables have their own null guards and are not reset by Clear, so they
            // load only once even when Load runs again after Clear.
            mLoadRankingRewardRank = new LoadRankingRewardRank();
            mLoadRankingRewardRank.Init();
            mLoadRankingRewardRank.LoadData();
        }

        if( mLoadRankingRewardNorm == null ) {
            mLoadRankingRewardNorm = new LoadRankingRewardNorm();
            mLoadRankingRewardNorm.Init();
            mLoadRankingRewardNorm.LoadData();
        }
    }

    /// <summary>
    /// マスターデータの消去
    /// アバターバトルでも必要なので用意
    /// </summary>
    public void Clear()
    {
        // Nulling the master dictionaries lets the next Load read the CSV files again. quest_info
        // and the ranking data are kept.
        if( mMasterInfo != null ) {
            mMasterInfo.Clear();
            mMasterInfo = null;
        }
        if( mEventInfo != null ) {
            mEventInfo.Clear();
            mEventInfo = null;
        }
        if( mMasterStarRewardInfo != null ) {
            mMasterStarRewardInfo.Clear();
            mMasterStarRewardInfo = null;
        }
    }

    /// <summary>
    /// クエストのマスター情報取得
    /// </summary>
    public MasterInfo GetMasterInfo( uint id )
    {
        // Throws KeyNotFoundException if the ID is missing or if Load has not run.
        return mMasterInfo[id];
    }

    /// <summary>
    /// Returns the live dictionary, so callers' changes affect this manager. It is null before Load
    /// or after Clear.
    /// </summary>
    public Dictionary<uint, QuestManager.MasterInfo> GetMasterAllInfo()
    {
        return mMasterInfo;
    }

    public Dictionary<uint, List<QuestManager.MasterStarRewardInfo>> GetMasterStarRewardInfo()
    {
        return mMasterStarRewardInfo;
    }
    #endregion

    #region お手伝い
    #endregion
}
