/*
 * Holds the data for one battle from the moment it arrives until play ends. That data is the
 * received BattleInfo list, the player, team, helper and quest, the stage BattleData and enemy
 * tables built from them, and a BattleLogData that gathers per-turn and whole-battle records.
 * mBattleInfoList is filled first (by recv_battle_info_r, the raid or MPF setters, or offline test
 * data), then SetData copies team and quest state and seeds the log, then SetBattleData builds
 * stages and enemies. During play ResetTurnLog opens each turn's buffers, the Add methods fill
 * them and SetTurnLog commits them to the log. Save and Load mirror this state into
 * BattleInfoSaveData so an interrupted battle can resume, and the raid and MPF flags on their
 * managers pick the branch each step takes.
 */
using SydeRel;
using static LordaNia.CGameClientProtocol;
using System;
using System.Collections.Generic;
/// <summary>
/// 送られてきたバトルの情報を管理する
/// </summary>
public class BattleInfoManager : SingletonTemplate<BattleInfoManager>
{
    //バトル情報
    private List<BattleInfo> mBattleInfoList;
    //プレイヤー情報
    private PlayerInfo mPlayerDataInfo;
    //プレイヤー編成情報
    private List<UnitInfo> mUnitInfo;
    //ヘルパー情報
    private RentalPlayerInfo mHelperInfo;
    //ヘルパーユニット情報
    private UnitInfo mHelperUnitInfo;
    //クエスト情報
    private QuestInfo mQuestInfo;
    // ストーリーMPF
    private MpfBattleResultInfo mMpfBattleResultInfo;

    /// <summary>
    /// These getters return the live lists and objects, so a caller that modifies them changes this
    /// manager's state directly.
    /// </summary>
    public List<BattleInfo> BattleInfoList { get { return mBattleInfoList; } }
    public PlayerInfo PlayerDataInfo { get { return mPlayerDataInfo; } }
    public List<UnitInfo> UnitInfo { get { return mUnitInfo; } }
    public RentalPlayerInfo HelperInfo { get { return mHelperInfo; } }
    public UnitInfo HelperUnitInfo { get { return mHelperUnitInfo; } }
    public QuestInfo QuestInfo { get { return mQuestInfo; } }
    /// <summary>
    /// Only the MPF result has a setter; SetData keeps an assigned value on the MPF path and nulls
    /// it on the raid and normal paths.
    /// </summary>
    public MpfBattleResultInfo MpfBattleResultInfo { get { return mMpfBattleResultInfo; } set { mMpfBattleResultInfo = value; } }
    //バトル情報
    private List<BattleData> mBattleData;
    //ステージ数
    private int mStageNum;
    //敵
    private EnemyData[][] mEnemyData;
    /// <summary>
    /// SetBattleData builds both of these; mStageNum equals mBattleData.Count and sizes the outer
    /// dimension of mEnemyData, one row per stage.
    /// </summary>
    public List<BattleData> BattleData { get { return mBattleData; } }
    public int StageNum { get { return mStageNum; } }
    public EnemyData[][] EnemyData { get { return mEnemyData; } }


    /// <summary>
    /// Battle-wide log: Reset and Load replace the instance, while LogClear empties it in place.
    /// </summary>
    private BattleLogData mBattleLog;

    public BattleLogData BattleLog { get { return mBattleLog; } }
    public void LogClear()
    {
        mBattleLog.Clear();
    }

    //ログ用
    public List<BattleLog_Lacryma> mLacrymaLog;
    public List<BattleLog_DoDamage> mDoDamageLog;
    public List<BattleLog_DoSpDamage> mDoSpDamageLog;
    /// <summary>
    /// Damage taken this turn, summed by AddTakeDamageLog and zeroed by ResetTurnLog.
    /// </summary>
    public uint mTakeDamage;
    /// <summary>
    /// ターン終了時にログのデータリセット
    /// </summary>
    public void ResetTurnLog()
    {
        // Creates any missing buffer, then clears all three and zeroes the damage total, so the
        // same call works as first-time setup and as the per-turn reset.
        if (mLacrymaLog == null)
        {
            mLacrymaLog = new List<BattleLog_Lacryma>();
        }
        if (mDoDamageLog == null)
        {
            mDoDamageLog = new List<BattleLog_DoDamage>();
        }
        if (mDoSpDamageLog == null)
        {
            mDoSpDamageLog = new List<BattleLog_DoSpDamage>();
        }
        mLacrymaLog.Clear();
        mDoDamageLog.Clear();
        mDoSpDamageLog.Clear();
        mTakeDamage = 0;
    }
    /// <summary>
    /// ラクリマ情報追加
    /// </summary>
    /// <param name="type"></param>
    /// <param name="num"></param>
    public void AddLacrymaLog(LACRYMA_TYPE type, int num)
    {
        // Each call adds a new entry with the enum cast to int; entries pile up until SetTurnLog
        // copies them out.
        BattleLog_Lacryma data = new BattleLog_Lacryma();
        data.SetData((int)type, num);
        mLacrymaLog.Add(data);
    }
    /// <summary>
    /// 与えたダメージ情報追加
    /// </summary>
    public void AddDoDamageLog(string uniqId, int index, uint num)
    {
        BattleLog_DoDamage data = new BattleLog_DoDamage();
        data.SetData(uniqId, index, num);
        mDoDamageLog.Add(data);
    }
    /// <summary>
    /// 受けたダメージ情報追加
    /// </summary>
    public void AddTakeDamageLog(uint num)
    {
        // The running total is capped at int.MaxValue: 2,000,000,000 plus 500,000,000 gives
        // 2,500,000,000, above 2,147,483,647, so 2,147,483,647 is stored, while smaller totals
        // pass unchanged.
        uint tDamage = mTakeDamage + num;
        uint rDamage = ((uint)tDamage < int.MaxValue) ? (uint)tDamage : (uint)int.MaxValue;
        mTakeDamage = rDamage; 
    }
    /// <summary>
    /// Spゲージを与えたログ追加
    /// </summary>
    public void AddDoSpDamage(string uniqId, int index, uint num)
    {
        BattleLog_DoSpDamage data = new BattleLog_DoSpDamage();
        data.SetData(uniqId, index, (uint)num);
        mDoSpDamageLog.Add(data);
    }
    /// <summary>
    /// スキルカウント追加
    /// </summary>
    public void AddSpLogCount(string uniqId)
    {
        // Unlike the per-turn Add methods, this and the setters below write straight into
        // mBattleLog, so ResetTurnLog does not clear them.
        mBattleLog.AddSpecialLog(uniqId);
    }
    /// <summary>
    /// ユニゾンカウント追加
    /// </summary>
    public void AddUnisonLogCount(string[] uniqId)
    {
        mBattleLog.AddUnisonRaid(uniqId);
    }
    /// <summary>
    /// マックスコンボ保存
    /// </summary>
    public void SetMaxComboLog(int num)
    {
        mBattleLog.max_combo = num;
    }
    /// <summary>
    /// マックスチェイン保存
    /// </summary>
    public void SetMaxChainLog(int num)
    {
        mBattleLog.max_chain = num;
    }
    /// <summary>
    /// ターンカウント保存
    /// </summary>
    public void SetTurnNumLog(int num)
    {
        mBattleLog.turn = num;
    }
    /// <summary>
    /// ターンカウント取得
    /// </summary>
    public int GetTurnNumLog()
    {
        return mBattleLog.turn;
    }

    /// <summary>
    /// ヒートマックス数保存
    /// </summary>
    public void SetHeatMaxNumLog(int num)
    {
        mBattleLog.heat_max = num;
    }

    /// <summary>
    /// ターンログ情報保存
    /// </summary>
    public void SetTurnLog(int roundNo)
    {
        // ToArray copies the buffers into new arrays, so the round kept here survives the next
        // ResetTurnLog; call this before that reset, or the turn's entries are lost.
        mBattleLog.AddRoundTurnData(roundNo, mLacrymaLog.ToArray(), mDoDamageLog.ToArray(), mDoSpDamageLog.ToArray(), mTakeDamage);
    }



    //戦闘終了後のスコア
    private BattleScore mScore;
    public BattleScore Score { get { return mScore; } set { mScore = value; } }


    /// <summary>
    /// Construction and Destroy both run Reset through Init, so a fresh manager starts with an
    /// empty score and an empty log.
    /// </summary>
    public BattleInfoManager()
    {
        Init();
    }
    private void Init()
    {
        Reset();
    }
    /// <summary>
    /// Clears player, team, quest, stage and enemy data and replaces score and log with new
    /// objects; mBattleInfoList, the helper fields and the turn buffers keep their values.
    /// </summary>
    public void Reset()
    {

        mPlayerDataInfo = null;
        mUnitInfo = null;
        mQuestInfo = null;
        if (mBattleData != null)
        {
            mBattleData.Clear();
        }
        mBattleData = null;
        mStageNum = 0;
        mEnemyData = null;
        mScore = new BattleScore();
        mMpfBattleResultInfo = null;
        mBattleLog = new BattleLogData();
    }
    /// <summary>
    /// ネットから情報を受け取った
    /// </summary>
    public void SetData()
    {
        // Online, the branch order decides the source: raid first, then MPF, then a normal quest;
        // raid and MPF return early after seeding the log themselves, so the shared log calls at
        // the end run only for normal and offline battles.
        if (!AppManager.IsNetOffline)
        {
            mPlayerDataInfo = new PlayerInfo(PlayerData.Instance.PlayerInfoData);
            if (RaidManager.Instance.IsRaidBoss)
            {
                //レイドバトル
                UnitInfo[] unitInfoList = UnitDataManager.Instance.GetTeamUnitInfo(PlayerData.Instance.MainTeamId);
                // Raid keeps every team slot, the last one included, and has no helper; an empty
                // slot becomes a new UnitInfo with unit_id 0 so positions stay aligned.
                mUnitInfo = new List<UnitInfo>();
                for (int i = 0; i < unitInfoList.Length; ++i)
                {
                    UnitInfo copyData = new UnitInfo();
                    if (unitInfoList[i] == null)
                    {
                        copyData = new UnitInfo();
                        copyData.unit_id = 0;
                    }
                    else
                    {
                        copyData = new UnitInfo(unitInfoList[i]);
                    }
                    mUnitInfo.Add(copyData);
                }

                mQuestInfo = null;
                mHelperInfo = null;
                mHelperUnitInfo = null;
                mMpfBattleResultInfo = null;

                // mHelperUnitInfo was just nulled, so this team log carries no helper.
                mBattleLog.SetTeamLog(mUnitInfo.ToArray(), mHelperUnitInfo);
                mBattleLog.SetRoundData(mBattleInfoList.ToArray());
                return;
            }
            else if (MPFManager.Instance.IsMPF)
            {
                // A result object assigned earlier through the setter is kept rather than
                // replaced.
                if (mMpfBattleResultInfo == null)
                { 
                    mMpfBattleResultInfo = new MpfBattleResultInfo();
                }
                // MPF
                UnitInfo[] unitInfoList = UnitDataManager.Instance.GetTeamUnitInfo(PlayerData.Instance.MainTeamId); 
                mUnitInfo = new List<UnitInfo>();
                for (int i = 0; i < unitInfoList.Length; ++i)
                {
                    UnitInfo copyData = new UnitInfo();
                    if (unitInfoList[i] == null)
                    {
                        copyData = new UnitInfo();
                        copyData.unit_id = 0;
                    }
                    else
                    {
                        copyData = new UnitInfo(unitInfoList[i]);
                    }
                    // The last slot is dropped rather than stored: a team array of 6 entries
                    // yields 5 units in mUnitInfo and no helper.
                    if (i == unitInfoList.Length - 1) { continue; }
                    mUnitInfo.Add(copyData);
                }
                mQuestInfo = null;
                mHelperInfo = null;
                mHelperUnitInfo = null;

                mBattleLog.SetTeamLog(mUnitInfo.ToArray(), mHelperUnitInfo);
                mBattleLog.SetRoundData(mBattleInfoList.ToArray());
                return;
            }
            else
            {
                mMpfBattleResultInfo = null;
                // quest_info is looked up by RcvQuestID, so that id must already be set when
                // SetData runs on the normal path.
                uint questID = QuestManager.Instance.RcvQuestID;
                mQuestInfo = QuestManager.Instance.quest_info[questID];
                UnitInfo[] unitInfoList = UnitDataManager.Instance.GetTeamUnitInfo(PlayerData.Instance.MainTeamId, QuestManager.Instance.HelperInfo);
                mUnitInfo = new List<UnitInfo>();
                for (int i = 0; i < unitInfoList.Length; ++i)
                {
                    UnitInfo copyData = new UnitInfo();
                    if (unitInfoList[i] == null)
                    {
                        copyData = new UnitInfo();
                        copyData.unit_id = 0;
                    }
                    else
                    {
                        copyData = new UnitInfo(unitInfoList[i]);
                    }
                    //ヘルパーだけ除外
                    if (i == unitInfoList.Length - 1)
                    {
                        // This team array is fetched with the helper and the last slot is taken as
                        // the helper: with 6 entries, indices 0 to 4 go to mUnitInfo and index 5
                        // becomes mHelperUnitInfo.
                        mHelperUnitInfo = copyData;
                    }
                    else
                    {
                        mUnitInfo.Add(copyData);
                    }
                }
                // mHelperInfo now refers to the QuestManager's own object.
                mHelperInfo = QuestManager.Instance.HelperInfo;
            }

        }
        //デバッグ用
        else
        {
            // Offline path fills fixed test data: three battles from master data, a quest, a
            // five-entry team, a score and a helper player.
            mPlayerDataInfo = new PlayerInfo();
            mPlayerDataInfo.exp = 152390;
            mBattleInfoList = new List<BattleInfo>();
            uint[] testBattleID = { 100100101, 100100102, 100100103 };
            for (int i = 0, iMax = testBattleID.Length; i < iMax; ++i)
            {
                MasterBattleData mBattle = BattleDataManager.Instance.GetBattleData(testBattleID[i]);
                BattleInfo battle = new BattleInfo();
                battle.battle_id = testBattleID[i];
                // battle_count is the number of monster ids in the master battle, and enemy_info
                // gets one entry per monster, each with exactly one drop.
                battle.battle_count = (uint)mBattle.mMonsterId.Length;
                battle.enemy_info = new EnemyInfo[battle.battle_count];
                for (long j = 0; j < battle.battle_count; ++j)
                {
                    MasterMonsterData mMonster = BattleDataManager.Instance.GetMonsterData(mBattle.mMonsterId[j]);
                    battle.enemy_info[j] = new EnemyInfo();
                    battle.enemy_info[j].enemy_id = (uint)StringParseExtensions.ToUIntOrDefault(mMonster.mEnemyId, 0);
                    battle.enemy_info[j].level = mMonster.mLv;
                    battle.enemy_info[j].drop = new EnemyDropInfo[1];
                    for (int dropNo = 0; dropNo < battle.enemy_info[j].drop.Length; ++dropNo)
                    {
                        battle.enemy_info[j].drop[dropNo] = new EnemyDropInfo();
                        battle.enemy_info[j].drop[dropNo].drop_type = RandomUtils.Range(0, 3);
                        battle.enemy_info[j].drop[dropNo].drop_id = 1;
                        // Drop type 2 gets its own drop id; every other type keeps id 1.
                        if (battle.enemy_info[j].drop[dropNo].drop_type == 2)//ガチャチケット
                        {
                            battle.enemy_info[j].drop[dropNo].drop_id = 300003;
                        }
                        battle.enemy_info[j].drop[dropNo].drop_amount = 1;
                    }
                }
                mBattleInfoList.Add(battle);
            }

            //デバッグ用にクエストID入れる
            QuestManager.Instance.RcvQuestID = 10010002;
            uint questID = QuestManager.Instance.RcvQuestID;
            mQuestInfo = new QuestInfo();
            mQuestInfo.score = 100;
            mQuestInfo.quest_id = questID;
            mQuestInfo.clear_rank = 1;

            uint[] testUnitID = { 100100101, 300200101, 400300101, 200400101, 200600101, };
            uint[] testUnitLv = { 1, 2, 3, 4, 5 };
            uint[] testUnitSpLv = { 1, 1, 1, 1, 1 };
            // This must run before the helper block below, because it sets mHelperUnitInfo from
            // the fifth test unit, whose id and level the helper summary reads.
            SetUnitInfo_Debug(testUnitID, testUnitLv, testUnitSpLv);

            //戦績
            mScore = new BattleScore();
            mScore.clear_turn = 3;
            mScore.total_atk_damage = 10000;
            mScore.total_damage = 50000;
            mScore.total_turn_atk_damage_max = 1000;
            mScore.turn_atk_damage_max = 0;
            mScore.chain_max = 10;
            mScore.combo_max = 20;
            mScore.total_lacryma_point = 100;
            mScore.heat_max = 5;
            //ヘルパー
            mHelperInfo = new RentalPlayerInfo();
            mHelperInfo.player_relation_type = 1;
            mHelperInfo.player_summary_info = new PlayerSummaryInfo();
            mHelperInfo.player_summary_info.player_name = "テスト";
            mHelperInfo.player_summary_info.leader_unit_id = mHelperUnitInfo.unit_id;
            mHelperInfo.player_summary_info.leader_unit_level = mHelperUnitInfo.level;
            mHelperInfo.player_summary_info.player_level = 50;
        }

        // Reached only by normal and offline battles; SetRentalLog reads player_summary_info from
        // mHelperInfo, which both of those paths set.
        mBattleLog.SetTeamLog(mUnitInfo.ToArray(), mHelperUnitInfo);
        mBattleLog.SetRentalLog(mHelperInfo.player_summary_info.player_uniqid, mHelperUnitInfo);
        mBattleLog.SetRoundData(mBattleInfoList.ToArray());
    }

    /// <summary>
    /// ゲームが強制終了したときにバトル開始に行くための情報保存
    /// </summary>
    public void Save()
    {
        // Rewrites every section of the shared save object and then saves it; helper and quest
        // sections are written only for normal battles and nulled for raid or MPF, and Load
        // restores them only when they are non-null.
        BattleInfoSaveData saveData = GameSaveData.GetBattleInfoSaveData();
        //バトル情報
        saveData.mBattleInfo = new List<BattleInfoSaveData.SaveBattleInfo>();
        mBattleInfoList.Count.Times((i) =>
        {
            BattleInfoSaveData.SaveBattleInfo data = new BattleInfoSaveData.SaveBattleInfo();
            data.Save(mBattleInfoList[i]);
            saveData.mBattleInfo.Add(data);
        });
        //プレイヤー情報
        saveData.mPlayerInfo = new BattleInfoSaveData.SavePlayerInfo();
        saveData.mPlayerInfo.Save(mPlayerDataInfo);
        //ヘルパーがいるなら
        if (!RaidManager.Instance.IsRaidBoss && !MPFManager.Instance.IsMPF)
        {
            saveData.mHelperPlayerInfo = new BattleInfoSaveData.SaveRentalPlayerInfo();
            saveData.mHelperPlayerInfo.Save(mHelperInfo);
            saveData.mHelperUnitInfo = new BattleInfoSaveData.SaveUnitInfo();
            saveData.mHelperUnitInfo.Save(mHelperUnitInfo);
        }
        else
        {
            saveData.mHelperPlayerInfo = null;
            saveData.mHelperUnitInfo = null;
        }
        //プレイヤーユニット総数
        saveData.mPlayerUnitInfo = new BattleInfoSaveData.SaveUnitInfo[mUnitInfo.Count];
        // One saved entry per mUnitInfo item in order, so the helper is not among them on normal
        // battles, since SetData keeps it apart.
        saveData.mPlayerUnitInfo.Length.Times((i) =>
        {
            saveData.mPlayerUnitInfo[i] = new BattleInfoSaveData.SaveUnitInfo();
            saveData.mPlayerUnitInfo[i].Save(mUnitInfo[i]);
        });
        //クエスト情報
        if (!RaidManager.Instance.IsRaidBoss && !MPFManager.Instance.IsMPF)
        {
            saveData.mQuestInfo = new BattleInfoSaveData.SaveQuestInfo();
            saveData.mQuestInfo.Save(mQuestInfo);
        }
        else
        {
            saveData.mQuestInfo = null;
        }
        //ログ情報
        saveData.mLogData = new BattleInfoSaveData.SaveBattleLog();
        saveData.mLogData.Save(mBattleLog);


        //レイド情報
        saveData.mIsRaidBattle = RaidManager.Instance.IsRaidBoss;
        // The raid and MPF flags are stored with their manager data so Load can restore the mode
        // before SetBattleData chooses a branch.
        if (RaidManager.Instance.IsRaidBoss)
        {
            saveData.mRaidBossInfo = new BattleInfoSaveData.SaveRaidBossInfo();
            saveData.mRaidBossInfo.Save(RaidManager.Instance.raid_boss_battle_info);
        }

        //MPF情報
        saveData.mIsMPF = MPFManager.Instance.IsMPF;
        if (MPFManager.Instance.IsMPF)
        {
            saveData.mMPFInfo = new BattleInfoSaveData.SaveMPFInfo();
            saveData.mMPFInfo.Save(MPFManager.Instance.mpf_battle_info);
        }


        saveData.Save();
    }
    /// <summary>
    /// ゲームが強制終了したときのバトル開始に行くための情報読み込み
    /// </summary>
    public void Load()
    {
        //ターンログは初期化しておく
        ResetTurnLog();
        // Rebuilds every field from the save object into new lists and pushes the quest id and the
        // raid and MPF flags back into their managers; the log object is replaced by the saved
        // one, keeping counts gathered before the interruption.
        BattleInfoSaveData saveData = GameSaveData.GetBattleInfoSaveData();
        mBattleInfoList = new List<BattleInfo>();
        saveData.mBattleInfo.Count.Times((i) =>
        {
            BattleInfo battleInfo = saveData.mBattleInfo[i].Load();
            mBattleInfoList.Add(battleInfo);
        });
        mPlayerDataInfo = saveData.mPlayerInfo.Load();
        mHelperInfo = (saveData.mHelperPlayerInfo != null) ? saveData.mHelperPlayerInfo.Load() : null;
        mHelperUnitInfo = (saveData.mHelperUnitInfo != null) ? saveData.mHelperUnitInfo.Load() : null;
        mUnitInfo = new List<UnitInfo>();
        saveData.mPlayerUnitInfo.Length.Times((i) =>
        {
            UnitInfo UnitInfo = saveData.mPlayerUnitInfo[i].Load();
            mUnitInfo.Add(UnitInfo);
        });
        mQuestInfo = (saveData.mQuestInfo != null) ? saveData.mQuestInfo.Load() : null;
        // With no saved quest (raid or MPF), RcvQuestID becomes 0.
        QuestManager.Instance.RcvQuestID = (mQuestInfo != null) ? mQuestInfo.quest_id : 0;
        mBattleLog = saveData.mLogData.Load();

        //レイド
        RaidManager.Instance.IsRaidBoss = saveData.mIsRaidBattle;
        if (RaidManager.Instance.IsRaidBoss)
        {
            // Raid data is restored only if the saved entry holds data; otherwise the manager's
            // battle info is set to null.
            RaidManager.Instance.raid_boss_battle_info = (saveData.mRaidBossInfo.mData != null) ? saveData.mRaidBossInfo.Load() : null;
        }

        MPFManager.Instance.IsMPF = saveData.mIsMPF;
        if (MPFManager.Instance.IsMPF)
        {
            MPFManager.Instance.mpf_battle_info = (saveData.mMPFInfo.mData != null) ? saveData.mMPFInfo.Load() : null;
        }

    }
    /// <summary>
    /// バトルの情報削除
    /// </summary>
    public void ClearSaveData()
    {
        // Empties and rewrites the stored battle, then empties the in-memory log; the other fields
        // stay until Reset.
        BattleInfoSaveData saveData = GameSaveData.GetBattleInfoSaveData();
        saveData.Clear();
        saveData.Save();
        //ログ消す
        LogClear();
    }

    /// <summary>
    /// Builds one BattleData per entry of mBattleInfoList, so that list must be filled first;
    /// passing ids instead replaces it with test battles made from master data, each enemy with one
    /// fixed drop.
    /// </summary>
    public void SetBattleData(uint[] battleID = null)
    {
        //デバッグ用
        if (battleID != null)
        {
            mBattleInfoList = new List<BattleInfo>();
            for (int i = 0, iMax = battleID.Length; i < iMax; ++i)
            {
                MasterBattleData mBattle = BattleDataManager.Instance.GetBattleData(battleID[i]);
                BattleInfo battle = new BattleInfo();
                battle.battle_id = battleID[i];
                battle.battle_count = (uint)mBattle.mMonsterId.Length;
                battle.enemy_info = new EnemyInfo[battle.battle_count];
                for (long j = 0; j < battle.battle_count; ++j)
                {
                    MasterMonsterData mMonster = BattleDataManager.Instance.GetMonsterData(mBattle.mMonsterId[j]);
                    battle.enemy_info[j] = new EnemyInfo();
                    battle.enemy_info[j].enemy_id = (uint)StringParseExtensions.ToUIntOrDefault(mMonster.mEnemyId, 0);
                    battle.enemy_info[j].level = mMonster.mLv;
                    battle.enemy_info[j].drop = new EnemyDropInfo[1];
                    for (int dropNo = 0; dropNo < battle.enemy_info[j].drop.Length; ++dropNo)
                    {
                        battle.enemy_info[j].drop[dropNo] = new EnemyDropInfo();
                        battle.enemy_info[j].drop[dropNo].drop_type = 1;
                        battle.enemy_info[j].drop[dropNo].drop_id = 1;
                        battle.enemy_info[j].drop[dropNo].drop_amount = 1;

                    }
                }
                mBattleInfoList.Add(battle);
            }

        }
        //バトルデータの生成
        mBattleData = new List<BattleData>();

        for (int i = 0; i < mBattleInfoList.Count; ++i)
        {
            // If both flags are set, raid wins over MPF; raid and MPF builds use only battle_id
            // plus their manager's data, while the normal build receives the whole BattleInfo,
            // drops included.
            if (RaidManager.Instance.IsRaidBoss)
            {
                //レイドデータの生成
                BattleData battleData = BattleDataManager.Instance.CreateRaidBattleData(
                    mBattleInfoList[i].battle_id,
                    RaidManager.Instance.raid_boss_battle_info
                    );

                mBattleData.Add(battleData);
            }
            else if (MPFManager.Instance.IsMPF)
            {
                //MPFデータの生成
                BattleData battleData = BattleDataManager.Instance.CreateMPFBattleData(
                    mBattleInfoList[i].battle_id,
                    MPFManager.Instance.mpf_battle_info
                    );

                mBattleData.Add(battleData);
            }
            else
            {
                //通常データの生成
                BattleData battleData = BattleDataManager.Instance.CreateBattleData(mBattleInfoList[i]);

                mBattleData.Add(battleData);
            }

        }
        // SetEnemyData sizes its rows from this count, so it has to be set before that call.
        mStageNum = mBattleData.Count;

        SetEnemyData();
    }

    /// <summary>
    /// 敵データ生成
    /// </summary>
    public void SetEnemyData()
    {
        // For example, two stages with three and one enemies give rows of length 3 and 1. DropInfo
        // is read at the same index as EnemyData, so when present it needs at least as many
        // entries; without it each enemy gets null.
        EnemyDataManager.Instance.Load();
        mEnemyData = new EnemyData[mStageNum][];
        for (int i = 0; i < mEnemyData.Length; ++i)
        {
            BattleData battleData = mBattleData[i];
            int battleDataNum = battleData.EnemyData.Length;
            mEnemyData[i] = new EnemyData[battleDataNum];
            for (int j = 0; j < mEnemyData[i].Length; ++j)
            {
                mEnemyData[i][j] = EnemyDataManager.Instance.CreateEnemyData(
                    battleData.EnemyData[j].Id,
                    battleData.EnemyData[j].Lv,
                    1,
                    battleData.DropInfo != null ? battleData.DropInfo[j] : null);
            }
        }
    }
    //編成情報をセット_デバッグ用
    public void SetUnitInfo_Debug(uint[] testUnitID, uint[] testUnitLv,uint[] testUnitSpLv)
    {
        // The three arrays are read at the same index, so the level arrays need at least as many
        // entries as testUnitID; with five ids, four become the team and the fifth becomes
        // mHelperUnitInfo.
        mUnitInfo = new List<UnitInfo>();

        for (int i = 0, iMax = testUnitID.Length; i < iMax; ++i)
        {
            UnitInfo  info = new UnitInfo();
            info.unit_id = testUnitID[i];
            info.exp = UnitDataManager.Instance.GetUnitLvExp(testUnitID[i], testUnitLv[i]);
            info.level = testUnitLv[i];
            info.special_level = testUnitSpLv[i];

            //ヘルパーだけ除外
            if (i == iMax - 1)
            {
                mHelperUnitInfo = info;
            }
            else
            {
                mUnitInfo.Add(info);
            }
        }
    }

    /// <summary>
    /// Teardown goes through the same Reset path as construction.
    /// </summary>
    public override void Destroy()
    {
        Init();
    }

    /// <summary>
    /// 取得できる経験値と
    /// </summary>
    /// <returns></returns>
    public uint GetEnemyExpAll()
    {
        // Adds up Exp over every enemy of every stage, so it needs SetEnemyData to have run; after
        // Reset mEnemyData is null.
        uint expTotal = 0;
        mEnemyData.Length.Times((j) =>
        {
              mEnemyData[j].Length.Times((i) =>
              {
                  expTotal += mEnemyData[j][i].Exp;
              });

        });
        return expTotal;
    }



    //Recv
    /// <summary>
    /// バトル情報の受け取り_debug
    /// </summary>
    public bool recv_battle_info_r(CJsonRecvParamBattleInfoR param)
    {
        // An existing list is cleared and reused rather than replaced, so any holder of the old
        // reference sees the new entries; it always returns true.
        if (mBattleInfoList == null)
        {
            mBattleInfoList = new List<BattleInfo>();
        }
        mBattleInfoList.Clear();
        param.battle_info.Length.Times((i) =>
        {
            BattleInfo add = new BattleInfo(param.battle_info[i]);
            mBattleInfoList.Add(add);
        });
        return true;
    }

    //レイドのバトル情報を入れる
    public void SetRaidBattleInfoToBattleInfo(RaidBossBattleInfo data)
    {
        if (mBattleInfoList == null)
        {
            mBattleInfoList = new List<BattleInfo>();
        }
        mBattleInfoList.Clear();
        // Replaces the list with a single battle holding one enemy with no drops, whose id and
        // level come from the raid data.
        BattleInfo set = new BattleInfo();
        set.battle_count = 1;
        set.battle_id = 9999999;
        set.enemy_info = new EnemyInfo[1];
        set.enemy_info[0] = new EnemyInfo();
        set.enemy_info[0].enemy_id = data.enemy_id;
        set.enemy_info[0].drop = null;
        set.enemy_info[0].level = data.level;
        mBattleInfoList.Add(set);
    }

    //MPFのバトル情報を入れる
    public void SetMPFBattleInfoToBattleInfo(MpfBattleInfo data)
    {
        if (mBattleInfoList == null)
        {
            mBattleInfoList = new List<BattleInfo>();
        }
        mBattleInfoList.Clear();
        BattleInfo set = new BattleInfo();
        set.battle_count = 1;
        set.battle_id = 9999999;
        set.enemy_info = new EnemyInfo[1];
        set.enemy_info[0] = new EnemyInfo();
        set.enemy_info[0].enemy_id = data.enemy_id;
        set.enemy_info[0].drop = null;
        // Same shape as the raid version, except the level is always 1 whatever the MPF data
        // holds.
        set.enemy_info[0].level = 1;
        mBattleInfoList.Add(set);
    }
}
