/*
 * Holds the unit master tables and the player's owned-unit pool as a singleton. Init creates and
 * initializes fifteen loader objects, Load reads them once behind a flag, ReLoad clears that flag
 * to read them again, and Destroy releases them. The Get* lookups read through those loaders, so
 * Init must run before Load or any lookup. The recv_* handlers fill and update the owned-unit
 * dictionary, the book list and the list of newly registered units from server responses. Static
 * helpers turn helper or player summaries into UnitInfo marked with a sentinel is_new value, and
 * answer equipment questions through ItemDataManager.
 */
using System;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;
using UnityEngine;

/// <summary>
/// ユニットデータ管理.
/// </summary>
public class UnitDataManager : SingletonTemplate<UnitDataManager>
{
    /// <summary>
    /// Pairs a server UnitInfo with the UnitData built from it; GetHaveInfo fills inf and dat,
    /// while is_enable and is_check are left at false here.
    /// </summary>
    public class HaveInfo
    {
        public UnitInfo inf;
        public UnitData dat;
        public bool is_enable;
        public bool is_check;
    }

    /// <summary>
    /// Display rarity buckets; SIZEOF equals the count of the four real types, so it can size
    /// arrays indexed by this enum.
    /// </summary>
    public enum RARE_TYPE
    {
        NORMAL = 0, // ノーマル
        RARE, // レア
        GREAT, // スーパーレア
        SUPER, // レジェンドレア
        SIZEOF,
    }

    /// <summary>
    /// Lower bounds on the numeric rarity; any value below RARE_NUM_RARE, such as 1 or 2, maps to
    /// NORMAL.
    /// </summary>
    public const int RARE_NUM_RARE = 3; // レア扱い
    public const int RARE_NUM_GREAT = 4; // スーパーレア扱い
    public const int RARE_NUM_SUPER = 5; // レジェンドレア扱い.

    /// <summary>
    /// レア度からレアタイプを取得.
    /// </summary>
    public static RARE_TYPE GetRareType(int rare_num)
    {
        // Thresholds are tested from highest to lowest and the first match wins: rare 7 gives
        // SUPER, 4 fails the 5 test and passes the 4 test to give GREAT, 3 gives RARE and 2 stays
        // NORMAL.
        RARE_TYPE type = RARE_TYPE.NORMAL;
        if (rare_num >= RARE_NUM_SUPER)
        {
            type = RARE_TYPE.SUPER;
        }
        else if (rare_num >= RARE_NUM_GREAT)
        {
            type = RARE_TYPE.GREAT;
        }
        else if (rare_num >= RARE_NUM_RARE)
        {
            type = RARE_TYPE.RARE;
        }
        return type;
    }

    /// <summary>
    /// レア度から0,1,2のインデックスを取得.
    /// </summary>
    public static int GetRareIdx012(int rare_num)
    {
        // Folds RARE and GREAT into the same index: rare 0 to 2 gives 0, rare 3 and 4 both give 1,
        // and rare 5 or more gives 2.
        int idx = 0;
        if (rare_num >= RARE_NUM_SUPER)
        {
            idx = 2;
        }
        else if (rare_num >= RARE_NUM_GREAT)
        {
            idx = 1;
        }
        else if (rare_num >= RARE_NUM_RARE)
        {
            idx = 1;
        }
        return idx;
    }

    /* data_none対応 */
    private const byte FRIEND_INFO_VAL = 255;

    /* ロード済みか */
    private bool mIsLoaded = false;

    /* ユニットデータ */
    private LoadUnitData mUnitData = null;
    /// <summary>
    /// Like every loader getter below, this returns null before Init and after Destroy.
    /// </summary>
    public LoadUnitData UnitData
    {
        get
        {
            return mUnitData;
        }
    }

    /* ユニットグロースデータ */
    private LoadUnitGrowthData mUnitGrowthData = null;
    public LoadUnitGrowthData UnitGrowthData
    {
        get
        {
            return mUnitGrowthData;
        }
    }

    /* スキルデータ */
    private LoadSkillData mSkillData = null;
    public LoadSkillData SkillData
    {
        get
        {
            return mSkillData;
        }
    }

    /* スキル効果データ */
    private LoadSkillEffectData mSkillEffectData = null;
    public LoadSkillEffectData SkillEffectData
    {
        get
        {
            return mSkillEffectData;
        }
    }

    /* 特殊能力データ */
    private LoadSpecialData mSpecialData = null;
    public LoadSpecialData SpecialData
    {
        get
        {
            return mSpecialData;
        }
    }

    /* 特殊能力効果データ */
    private LoadSpecialEffectData mSpecialEffectData = null;
    public LoadSpecialEffectData SpecialEffectData
    {
        get
        {
            return mSpecialEffectData;
        }
    }

    /* 特殊能力レベルデータ */
    private LoadSpecialLvEffectData mSpecialLvData = null;
    public LoadSpecialLvEffectData SpecialLvEffectData
    {
        get
        {
            return mSpecialLvData;
        }
    }

    /* ユニット経験値 */
    private LoadUnitExpData mUnitExpData = null;
    public LoadUnitExpData UnitExpData
    {
        get
        {
            return mUnitExpData;
        }
    }

    /* 強化素材コスト */
    private LoadUnitStrengthCostData mUnitStrengthCostData = null;
    public LoadUnitStrengthCostData UnitStrengthCostData
    {
        get
        {
            return mUnitStrengthCostData;
        }
    }

    /* 強化によるEXP獲得 */
    private LoadUnitStrengthExpData mUnitStrengthExpData = null;
    public LoadUnitStrengthExpData UnitStrengthExpData
    {
        get
        {
            return mUnitStrengthExpData;
        }
    }

    /* 強化率 */
    private LoadUnitStrengthRateData mUnitStrengthRateData = null;
    public LoadUnitStrengthRateData UnitStrengthRateData
    {
        get
        {
            return mUnitStrengthRateData;
        }
    }

    /* 進化素材データ */
    private LoadUnitEvolveCostData mUnitEvolveCostData = null;
    public LoadUnitEvolveCostData UnitEvolveCostData
    {
        get
        {
            return mUnitEvolveCostData;
        }
    }

    /* 進化素材マスタ */
    private LoadUnitEvolveMaterialData mUnitEvolveMaterialData = null;
    public LoadUnitEvolveMaterialData UnitEvolveMaterialData
    {
        get
        {
            return mUnitEvolveMaterialData;
        }
    }

    /* 初期ステータスマスタ */
    private LoadUnitInitinalData mUnitInitialData = null;
    public LoadUnitInitinalData UnitInitialData
    {
        get
        {
            return mUnitInitialData;
        }
    }

    /* 使用MPレート */
    private LoadUnitMagicCostRateData mUnitMagicCostRateData = null;
    public LoadUnitMagicCostRateData UnitMagicCostRateData
    {
        get
        {
            return mUnitMagicCostRateData;
        }
    }

    /* 所持しているユニットのpool */
    public Dictionary<ulong, UnitInfo> unit_info { get; private set; }

    // 野良ユニットGET
    public void recv_load_unit_r(CJsonRecvParamLoadUnitR param)
    {
        // The dictionary is created lazily on the first full load; every later full load clears
        // it, so this response replaces the whole pool rather than merging into it.
        if (unit_info == null)
        {
            unit_info = new Dictionary<ulong, UnitInfo>();
        }

        unit_info.Clear();
        // Key 0 maps to null so lookups of uniqid 0 return null instead of throwing
        // KeyNotFoundException; GetLeaderInfo and GetTeamUnitInfo depend on this for empty slots,
        // and GetHaveNum subtracts this entry.
        unit_info[0] = null;

        foreach (UnitInfo inf in param.unit_info)
        {
            unit_info[inf.unit_uniqid] = inf;
        }
    }

    // ユニット新規GET
    public void recv_unit_insert_r(CJsonRecvParamUnitInsertR param)
    {
        // Adds or overwrites units by uniqid. unit_info must already exist from recv_load_unit_r,
        // or this throws NullReferenceException.
        foreach (UnitInfo inf in param.unit_info)
        {
            unit_info[inf.unit_uniqid] = inf;
        }
    }

    // ユニット削除
    public void recv_unit_remove_r(CJsonRecvParamUnitRemoveR param)
    {
        // Ids that are not in the pool are skipped, so a removal list may contain ids that are
        // already gone.
        foreach (ulong uniqid in param.unit_uniqid)
        {
            if (unit_info.ContainsKey(uniqid))
            {
                unit_info.Remove(uniqid);
            }
        }
    }

    /// <summary>
    /// 現在のチームの隊長の情報を取得.
    /// </summary>
    public UnitInfo GetLeaderInfo()
    {
        // Returns null when no full load has happened yet.
        if (unit_info == null)
        {
            return null;
        }

        TeamInfo ti = PlayerData.Instance.GetCrrTeamInfo();
        ulong uniqid = 0;
        if (ti != null)
        {
            // The leader is slot 0 of the current team; with no team the id stays 0 and the
            // sentinel entry yields null, but a leader id that is missing from the pool makes the
            // indexer throw.
            uniqid = ti.unit_uniqid[0];
        }

        return unit_info[uniqid];
    }

    /// <summary>
    /// 所持数.
    /// </summary>
    public int GetHaveNum()
    {
        if (unit_info == null)
        {
            return 0;
        }

        // Subtracts the sentinel key 0: after a load of 3 units, Count is 4 and this returns 3.
        // Before any load it returns 0.
        return unit_info.Count - 1;
    }

    /// <summary>
    /// 情報objを取得.
    /// </summary>
    public HaveInfo GetHaveInfo(UnitInfo uinf)
    {
        if (uinf == null)
        {
            return null;
        }

        // dat can be null when CreateUnitData rejects the info, so callers must check dat as well
        // as the returned object.
        HaveInfo hinf = new HaveInfo();

        hinf.inf = uinf;
        hinf.dat = CreateUnitData(hinf.inf);

        return hinf;
    }
    /// <summary>
    /// 情報objを取得.
    /// </summary>
    public HaveInfo GetHaveInfoFromUniqId(ulong uniqid)
    {
        // Uniqid 0 yields null through the sentinel; an id absent from the pool throws
        // KeyNotFoundException.
        return GetHaveInfo(unit_info[uniqid]);
    }
    /// <summary>
    /// 情報objを取得.
    /// </summary>
    public HaveInfo GetHaveInfoFromUnitId(uint unit_id)
    {
        // Builds a throwaway UnitInfo carrying only unit_id, so the UnitData is made from a fresh
        // UnitInfo's other field values; this works for units that are not in the pool.
        UnitInfo uinf = new UnitInfo();
        uinf.unit_id = unit_id;
        return GetHaveInfo(uinf);
    }

    /// <summary>
    /// チームに入ってるか.
    /// </summary>
    public bool IsTeamUnit(ulong unit_uniqid)
    {
        // Scans every team and every slot, not only the current team, so a unit counts as a team
        // unit if any team holds it.
        if (PlayerData.Instance.team_info == null)
        {
            return false;
        }

        foreach (TeamInfo tinf in PlayerData.Instance.team_info)
        {
            foreach (ulong uid in tinf.unit_uniqid)
            {
                if (uid == unit_uniqid)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /* 図鑑 */
    public List<uint> unit_book { get; private set; }

    // 図鑑取得
    public bool recv_load_unit_book_r(CJsonRecvParamLoadUnitBookR param)
    {
        // Appends without clearing, so a second full book response adds its ids again alongside
        // the earlier ones.
        if (unit_book == null)
        {
            unit_book = new List<uint>();
        }

        unit_book.AddRange(param.unit_id);

        return true;
    }

    // 新規登録
    public bool recv_unit_book_insert_r(CJsonRecvParamUnitBookInsertR param)
    {
        // new_unit_list is replaced by this response's ids alone, so ids not yet collected by
        // GetNewUnitList are dropped. unit_book must already exist from recv_load_unit_book_r.
        if (new_unit_list == null)
        {
            new_unit_list = new List<uint>();
        }
        new_unit_list = new List<uint>(param.unit_id);
        // 図鑑に入れる
        unit_book.AddRange(param.unit_id);

        return true;
    }
    public List<uint> new_unit_list = new List<uint>();
    /// <summary>
    /// Returns a copy and then clears the stored list, so each newly registered id is reported
    /// once; a second call returns empty until the next insert response.
    /// </summary>
    public List<uint> GetNewUnitList()
    {
        if (new_unit_list == null)
        {
            new_unit_list = new List<uint>();
        }
        // コピー
        List<uint> newList = new List<uint>(new_unit_list);
        new_unit_list.Clear();
        return newList;
    }
    /// <summary>
    /// ヘルパー情報からUnit情報を
    /// </summary>
    public static UnitInfo GetInfo_HelperToUnit(RentalPlayerInfo rinf)
    {
        // A helper is represented by the leader unit from its player summary.
        return GetInfo_PlayerSummaryToUnit(rinf.player_summary_info);
    }
    public static UnitInfo GetInfo_PlayerSummaryToUnit(PlayerSummaryInfo sinf)
    {
        // Builds a UnitInfo from the summary's leader fields only; exp is not filled in.
        UnitInfo ret = new UnitInfo();
        ret.unit_uniqid = sinf.leader_unit_uniqid; // ヘルパーのみ使う
        ret.unit_id = sinf.leader_unit_id;
        ret.level = sinf.leader_unit_level;
        ret.special_level = sinf.leader_unit_special_level;
        uint[] equip_iids = sinf.leader_unit_equip_item;
        // A null or empty equip list leaves ret.equip unset, so GetEquipId and GetEquipUniqId
        // return 0 for this unit.
        if (equip_iids != null && equip_iids.Length > 0)
        {
            ret.equip = new EquipSlotInfo[equip_iids.Length];
            for (int i = 0; i < equip_iids.Length; ++i)
            {
                ret.equip[i] = new EquipSlotInfo();
                // A zero uniqid with a nonzero item_id sends IsTreasuredEquip down its item-id
                // path, since the item is not in the local player's item pool.
                ret.equip[i].item_uniqid = 0;
                ret.equip[i].item_id = equip_iids[i];
            }
        }
        // The sentinel 255 lets IsFriendInfo recognize this info, and IsNew returns false for it
        // because it tests for 1.
        ret.is_new = FRIEND_INFO_VAL;
        return ret;
    }
    /// <summary>
    /// チームのユニット情報を.
    /// 4体＋ヘルパー
    /// </summary>
    public UnitInfo[] GetTeamUnitInfo(uint team_id, RentalPlayerInfo rinf = null)
    {
        // Index 0 to 3 hold the team's four slots and index 4 holds the helper; without team data,
        // or without a helper, those entries stay null.
        UnitInfo[] uinfs = new UnitInfo[5];

        if (PlayerData.Instance.team_info != null)
        {
            TeamInfo tinf = PlayerData.Instance.team_info[team_id];

            for (int i = 0; i < uinfs.Length - 1; ++i)
            {
                // Empty slots with uniqid 0 resolve to null through the sentinel, but a slot id
                // that is not in the pool throws.
                uinfs[i] = unit_info[tinf.unit_uniqid[i]];
            }
            if (rinf != null)
            {
                uinfs[uinfs.Length - 1] = GetInfo_HelperToUnit(rinf);
            }
        }

        return uinfs;
    }

    /// <summary>
    /// NEWか.
    /// </summary>
    public static bool IsNew(UnitInfo uinf)
    {
        // Only the value 1 counts as new; 0 and the helper sentinel 255 do not.
        return uinf != null && uinf.is_new == 1/*true*/;
    }
    // ヘルパー用の情報か
    public static bool IsFriendInfo(UnitInfo uinf)
    {
        return uinf != null && uinf.is_new == FRIEND_INFO_VAL;
    }

    /// <summary>
    /// 装備のユニークID取得.
    /// </summary>
    public static ulong GetEquipUniqId(UnitInfo uinf)
    {
        // Only the first equip slot is examined; any later slots are ignored.
        if (uinf != null && uinf.equip != null && uinf.equip.Length > 0 && uinf.equip[0] != null)
        {
            return uinf.equip[0].item_uniqid;
        }

        return 0;
    }

    /// <summary>
    /// 装備のID取得.
    /// </summary>
    public static uint GetEquipId(UnitInfo uinf)
    {
        if (uinf != null && uinf.equip != null && uinf.equip.Length > 0 && uinf.equip[0] != null)
        {
            return uinf.equip[0].item_id;
        }

        return 0;
    }

    /// <summary>
    /// 装備してるか.
    /// </summary>
    /// <param name="uinf">ユニット情報.</param>
    /// <returns>装備してるか.</returns>
    public static bool IsEquip(UnitInfo uinf)
    {
        // A unit counts as equipped if the first slot holds either an owned item's uniqid or a
        // bare item_id, as in helper info.
        return GetEquipUniqId(uinf) > 0 || GetEquipId(uinf) != 0;
    }

    /// <summary>
    /// 装備してる装備が財宝かどうか.
    /// </summary>
    /// <param name="uinf">ユニット情報.</param>
    /// <returns>装備してる装備が財宝かどうか.</returns>
    public static bool IsTreasuredEquip(UnitInfo uinf)
    {
        // Returns false when nothing is equipped or the item cannot be resolved.
        bool ret = false;
        if (IsEquip(uinf))
        {
            ulong equip_uniqid = GetEquipUniqId(uinf);
            if (equip_uniqid > 0)
            {// ゲットした装備を装備してる.
                // An owned item whose uniqid is missing from ItemDataManager's pool falls through
                // and leaves the result false.
                if (ItemDataManager.Instance.item_info.ContainsKey(equip_uniqid))
                {
                    ItemInfo item_info = ItemDataManager.Instance.item_info[equip_uniqid];
                    ItemDataManager.HaveInfo item_havinfo = ItemDataManager.Instance.GetHaveInfo(item_info.item_id, false);
                    if (item_havinfo.dat != null)
                    {
                        ret = item_havinfo.dat.IsTreasuredEquip();
                    }
                }
            }
            else
            {// プレゼントされた.
                // With no uniqid the item is resolved by item_id alone, through a freshly created
                // ItemData.
                uint equip_id = GetEquipId(uinf);
                if (equip_id > 0)
                {
                    ItemData item_data = ItemDataManager.CreateItemData(equip_id);
                    if (item_data != null)
                    {
                        ret = item_data.IsTreasuredEquip();
                    }
                }
            }
        }
        return ret;
    }

    //--------------------------------------

    /// <summary>
    /// 初期化.
    /// </summary>
    public void Init()
    {
        // Creates a new instance of every loader and initializes it; the order of these calls is
        // not relied on anywhere in this class.
        mUnitData = new LoadUnitData();
        mUnitGrowthData = new LoadUnitGrowthData();
        mSkillData = new LoadSkillData();
        mSkillEffectData = new LoadSkillEffectData();
        mSpecialData = new LoadSpecialData();
        mSpecialEffectData = new LoadSpecialEffectData();
        mSpecialLvData = new LoadSpecialLvEffectData();
        mUnitExpData = new LoadUnitExpData();
        mUnitStrengthCostData = new LoadUnitStrengthCostData();
        mUnitStrengthExpData = new LoadUnitStrengthExpData();
        mUnitStrengthRateData = new LoadUnitStrengthRateData();
        mUnitEvolveCostData = new LoadUnitEvolveCostData();
        mUnitEvolveMaterialData = new LoadUnitEvolveMaterialData();
        mUnitInitialData = new LoadUnitInitinalData();
        mUnitMagicCostRateData = new LoadUnitMagicCostRateData();

        mUnitData.Init();
        mUnitGrowthData.Init();
        mSkillData.Init();
        mSkillEffectData.Init();
        mSpecialData.Init();
        mSpecialEffectData.Init();
        mSpecialLvData.Init();
        mUnitExpData.Init();
        mUnitStrengthCostData.Init();
        mUnitStrengthExpData.Init();
        mUnitStrengthRateData.Init();
        mUnitEvolveCostData.Init();
        mUnitEvolveMaterialData.Init();
        mUnitInitialData.Init();
        mUnitMagicCostRateData.Init();

        // Clearing the flag makes the next Load read every table into the new loaders.
        mIsLoaded = false;
    }

    /// <summary>
    /// ロード.
    /// </summary>
    public void Load()
    {
        // The flag is set before reading, so later calls do nothing until ReLoad or Init clears
        // it. Calling Load before Init throws NullReferenceException.
        if (!mIsLoaded)
        {
            mIsLoaded = true;

            mUnitData.LoadData();
            mUnitGrowthData.LoadData();
            mSkillData.LoadData();
            mSkillEffectData.LoadData();
            mSpecialData.LoadData();
            mSpecialEffectData.LoadData();
            mSpecialLvData.LoadData();
            mUnitExpData.LoadData();
            mUnitStrengthCostData.LoadData();
            mUnitStrengthExpData.LoadData();
            mUnitStrengthRateData.LoadData();
            mUnitEvolveCostData.LoadData();
            mUnitEvolveMaterialData.LoadData();
            mUnitInitialData.LoadData();
            mUnitMagicCostRateData.LoadData();
        }
    }

    /// <summary>
    /// リロード.
    /// </summary>
    public void ReLoad()
    {
        // Forces Load to read all fifteen tables again into the existing loader instances.
        mIsLoaded = false;

        Load();
    }

    /// <summary>
    /// 破棄.
    /// </summary>
    public override void Destroy()
    {
        // Each loader is destroyed and then nulled, so a second Destroy, or a Destroy before Init,
        // skips every block; mIsLoaded is left unchanged, and Init resets it.
        if (mUnitData != null)
        {
            mUnitData.Destroy();
            mUnitData = null;
        }

        if (mUnitGrowthData != null)
        {
            mUnitGrowthData.Destroy();
            mUnitGrowthData = null;
        }

        if (mSkillData != null)
        {
            mSkillData.Destroy();
            mSkillData = null;
        }

        if (mSkillEffectData != null)
        {
            mSkillEffectData.Destroy();
            mSkillEffectData = null;
        }

        if (mSpecialData != null)
        {
            mSpecialData.Destroy();
            mSpecialData = null;
        }

        if (mSpecialEffectData != null)
        {
            mSpecialEffectData.Destroy();
            mSpecialEffectData = null;
        }
        if (mSpecialLvData != null)
        {
            mSpecialLvData.Destroy();
            mSpecialLvData = null;
        }

        if (mUnitExpData != null)
        {
            mUnitExpData.Destroy();
            mUnitExpData = null;
        }

        if (mUnitStrengthCostData != null)
        {
            mUnitStrengthCostData.Destroy();
            mUnitStrengthCostData = null;
        }

        if (mUnitStrengthExpData != null)
        {
            mUnitStrengthExpData.Destroy();
            mUnitStrengthExpData = null;
        }

        if (mUnitStrengthRateData != null)
        {
            mUnitStrengthRateData.Destroy();
            mUnitStrengthRateData = null;
        }

        if (mUnitEvolveCostData != null)
        {
            mUnitEvolveCostData.Destroy();
            mUnitEvolveCostData = null;
        }

        if (mUnitEvolveMaterialData != null)
        {
            mUnitEvolveMaterialData.Destroy();
            mUnitEvolveMaterialData = null;
        }

        if (mUnitInitialData != null)
        {
            mUnitInitialData.Destroy();
            mUnitInitialData = null;
        }

        if (mUnitMagicCostRateData != null)
        {
            mUnitMagicCostRateData.Destroy();
            mUnitMagicCostRateData = null;
        }
    }


    /// <summary>
    /// ユニットデータ取得.
    /// </summary>
    public MasterUnitData GetUnitData(uint id)
    {
        // Returns null when the loader has no entry for this id.
        MasterUnitData data = mUnitData.GetData(id);
        if (data == null)
        {
            return null;
        }

        return data;
    }

    /// <summary>
    /// ユニットデータ取得(全データ).
    /// </summary>
    public Dictionary<uint, MasterUnitData> GetUnitDataAll()
    {
        return mUnitData.GetUnitData();
    }

    /// <summary>
    /// スキルデータ取得.
    /// </summary>
    public MasterSkillData GetSkillData(string id)
    {
        MasterSkillData data = mSkillData.GetData(id);
        if (data == null)
        {
            return null;
        }

        return data;
    }

    /// <summary>
    /// スキル効果データ取得.
    /// </summary>
    public MasterSkillEffectData GetSkillEffectData(string id)
    {
        MasterSkillEffectData data = mSkillEffectData.GetData(id);
        if (data == null)
        {
            return null;
        }

        return data;
    }

    /// <summary>
    /// ユニットグロースデータ取得.
    /// </summary>
    public MasterUnitGrowth GetUnitGrowth(string id, uint lv)
    {
        // Returns null when the growth id is unknown.
        MasterUnitGrowthData data = mUnitGrowthData.GetData(id);
        if (data == null)
        {
            return null;
        }
        if (data.mGrowthData.ContainsKey(lv))
        {
            return data.mGrowthData[lv];
        }
        // A level missing from the table falls back to the level 1 entry, for example lv 99 with
        // no row; if level 1 is missing too, this indexer throws.
        return data.mGrowthData[1];
    }

    /// <summary>
    /// 特殊能力データ取得.
    /// </summary>
    public MasterSpecialData GetSpecialData(string id)
    {
        MasterSpecialData data = mSpecialData.GetData(id);
        if (data == null)
        {
            return null;
        }
        return data;
    }

    /// <summary>
    /// 特殊能力効果データ取得.
    /// </summary>
    public MasterSpecialEffectData GetSpecialEffectData(string id)
    {
        MasterSpecialEffectData data = mSpecialEffectData.GetData(id);
        if (data == null)
        {
            return null;
        }
        return data;
    }

    /// <summary>
    ///	初期ステータスデータを取得
    /// </summary>
    /// <param name="id">ユニットID</param>
    /// <returns></returns>
    public MasterUnitInitinalData GetUnitInitialData(uint id)
    {
        MasterUnitInitinalData data = mUnitInitialData.GetData(id);
        if (data == null)
        {
            return null;
        }
        return data;
    }

    /// <summary>
    ///	コスト消費レートマスタを取得
    /// </summary>
    /// <param name="unit_id">ユニットID</param>
    /// <returns></returns>
    public MasterUnitMagicCostRate GetUnitMagicCostRateData(uint unit_id)
    {
        // Takes two lookups: unit_id gives the unit's mMagicCostRateType, and that type keys the
        // rate table. Null comes back if either step fails.
        MasterUnitData Data = GetUnitData(unit_id);
        if (Data == null)
        {
            return null;
        }
        uint cost_type = Data.mMagicCostRateType;
        MasterUnitMagicCostRate data = mUnitMagicCostRateData.GetData(cost_type);
        if (data == null)
        {
            return null;
        }
        return data;
    }
    /// <summary>
    /// コスト消費レートマスタをCntから取得
    /// </summary>
    /// <param name="unit_id">ユニットID</param>
    /// <returns></returns>
    public float GetUnitMagicCostRateData(uint unit_id, uint cnt)
    {
        MasterUnitData Data = GetUnitData(unit_id);
        if (Data == null)
        {
            // An unknown unit gets a rate of 1, which leaves a cost unscaled when multiplied.
            return 1f;
        }
        uint cost_type = Data.mMagicCostRateType;
        // The loader resolves the rate from the unit's cost type and cnt together.
        float data = mUnitMagicCostRateData.GetData(cost_type, cnt);
        return data;
    }

    //--------------------------------

    /// <summary>
    /// 特殊能力レベルデータ取得.
    /// </summary>
    public MasterSpecialLvEffect GetSpecilaLvEffect(string id, uint lv)
    {
        // Returns null when the special-ability id is unknown.
        MasterSpecialLvEffectData data = mSpecialLvData.GetData(id);
        if (data == null)
        {
            return null;
        }

        if (data.mSpecialData.ContainsKey(lv))
        {
            return data.mSpecialData[lv];
        }

        // Same fallback as GetUnitGrowth: a missing level uses the level 1 entry, and throws if
        // that is also missing.
        return data.mSpecialData[1];
    }


    //--------------------------------


    // ----------------------------------
    // 以下、ついでに作りました

    /// <summary>
    /// ユニットレベル.
    /// </summary>
    public uint GetUnitLv(uint id, double exp)
    {
        // An unknown unit or experience table yields level 1.
        uint ret = 1;

        MasterUnitData data = mUnitData.GetData(id);
        if (data == null)
        {
            return ret;
        }

        MasterUnitExpData master = mUnitExpData.GetData(data.mExpId);
        if (master == null)
        {
            return ret;
        }
        // Every entry whose threshold is at or below exp overwrites ret, so the last match in
        // enumeration order wins. With thresholds 1:0, 2:100 and 3:250 and exp 180, ret becomes 1,
        // then 2, and stays 2.
        foreach (var pair in master.mUnitExpData)
        {
            if (pair.Value <= exp)
            {
                ret = pair.Key;
            }
        }

        // Clamps to the unit's level range: a result above mMaxLv becomes mMaxLv, and if no
        // threshold matches, ret stays 1.
        ret = (uint)Mathf.Clamp(ret, 1, data.mMaxLv);

        return ret;
    }

    /// <summary>
    /// レベルから経験値.
    /// </summary>
    public double GetUnitLvExp(uint id, uint lv)
    {
        // Returns 0 for an unknown unit, a missing experience table, or a level with no row.
        MasterUnitData data = mUnitData.GetData(id);
        if (data == null)
        {
            return 0;
        }

        MasterUnitExpData master = mUnitExpData.GetData(data.mExpId);
        if (master == null)
        {
            return 0;
        }
        // Level is clamped to 1 through mMaxLv before the search, so lv 0 reads the level 1
        // threshold and any lv above the cap reads the cap's threshold.
        lv = (uint)Mathf.Clamp(lv, 1, data.mMaxLv);
        foreach (var pair in master.mUnitExpData)
        {
            if (pair.Key == lv)
            {
                return pair.Value;
            }
        }

        return 0;
    }

    //----------------------------------

    /// <summary>
    /// アイコン設定.
    /// </summary>
    public static UnitIcon SetupIcon(UnitInfo uinf, GameObject sp_gobj, System.Action<UnitIcon> loadedAct = null)
    {
        // Gets the UnitIcon component through SafeGetComponent and passes the info and callback to
        // Setup; the icon is returned so the caller can keep using it.
        UnitIcon uicon = sp_gobj.SafeGetComponent<UnitIcon>();
        uicon.Setup(uinf, loadedAct);
        return uicon;
    }
    /// <summary>
    /// Same as above, but the icon is set up from a bare unit id instead of a full UnitInfo.
    /// </summary>
    public static UnitIcon SetupIcon(uint unit_id, GameObject sp_gobj, System.Action<UnitIcon> loadedAct = null)
    {
        UnitIcon uicon = sp_gobj.SafeGetComponent<UnitIcon>();
        uicon.Setup(unit_id, loadedAct);
        return uicon;
    }
    public static UnitData CreateUnitData(UnitInfo uinf)
    {
        if (uinf == null) { return null; }    //! イベント用の落としは、情報がないので NULL　にする
        // Forwards the unit's id, level, special level, exp and equipment, so UnitData is built
        // from this owned unit's current state.
        return CreateUnitData(uinf.unit_id, uinf.level, uinf.special_level, uinf.exp, uinf.equip);
    }
    public static UnitData CreateUnitData(uint id, uint lv = 1, uint spLv = 1, double exp = 0, EquipSlotInfo[] equip = null)
    {
        UnitData data = new UnitData();

        // SetData returning false makes this method return null instead of a partly filled
        // UnitData.
        if (data.SetData(id, lv, spLv, exp, equip) == false)
        {
            return null;
        }

        return data;
    }
}
