/*
 * Singleton that loads the master item and item set tables and mirrors the player's owned items as
 * the server reports them, keyed by unique id. A full load rebuilds the map; insert, remove,
 * amount and equip-unit messages patch it in place. Each full load adds a null entry under key 0,
 * so the count subtracts one and every scan skips null values. The GetHaveInfo overloads pair
 * owned entries with ItemData built from master rows, and the static helpers create ItemData and
 * set up icons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SydeRel;

using static LordaNia.CGameClientProtocol;

public class ItemDataManager : SingletonTemplate<ItemDataManager>
{
    private LoadItemData    mItemData;
	private LoadItemSetData mItemSetData;

    private bool mIsLoaded;

    /// <summary>
    /// The inf field can be a synthesized entry with only item_id set when zero-owned results are
    /// requested. The is_enable and is_check fields are not set by this class.
    /// </summary>
    public class HaveInfo
    {
        public LordaNia.CGameClientProtocol.ItemInfo inf;
        public ItemData dat;

        public bool is_enable;
        public bool is_check;
    }

    public Dictionary<UInt64, LordaNia.CGameClientProtocol.ItemInfo> item_info { get; private set; }

    //---------------------
    // 受信
    public void recv_load_item_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadItemR param)
    {
        // The map is created only here, so the patch handlers below expect a full load to have run
        // first.
        if (item_info == null) item_info = new Dictionary<ulong, ItemInfo>();
        item_info.Clear();

        // This placeholder is counted by item_info.Count, which GetHaveNum corrects by subtracting
        // one.
        item_info[0] = null;
        foreach (var iinf in param.item_info)
        {
            item_info[iinf.item_uniqid] = iinf;
        }
    }
    public void recv_item_insert_r(LordaNia.CGameClientProtocol.CJsonRecvParamItemInsertR param)
    {
        foreach (var iinf in param.item_info)
        {
            // An existing unique id is replaced and a new one is added.
            item_info[iinf.item_uniqid] = iinf;//existがあってもなくても上書き
        }
    }
    public void recv_item_remove_r(LordaNia.CGameClientProtocol.CJsonRecvParamItemRemoveR param)
    {
        foreach (var uniq_id in param.item_uniqid)
        {
            if (item_info.ContainsKey(uniq_id))
            {
                item_info.Remove(uniq_id);
            }
        }
    }
    /// <summary>
    /// This and the equip-unit handler ignore unique ids that are not in the map.
    /// </summary>
    public void recv_item_amount_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamItemAmountUpdateR param)
    {
        if (item_info.ContainsKey(param.item_uniqid))
        {
            item_info[param.item_uniqid].amount = param.amount;
        }
    }
    public void recv_item_equip_unit_uniqid_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamItemEquipUnitUniqidUpdateR param)
    {
        if (item_info.ContainsKey(param.item_uniqid))
        {
            item_info[param.item_uniqid].equip_unit_uniqid = param.unit_uniqid;
        }
    }


    /// <summary>
    /// For example, four owned entries plus the placeholder give Count 5, so this returns 4.
    /// </summary>
    public int GetHaveNum()
    {
        if (item_info == null) return 0;
        return item_info.Count - 1;
    }



    /// <summary>
    /// In the default mode only owned entries are listed. With is_zero_get, every master row of the
    /// kind is listed, owned or not. A min_id or max_id of 0 means no bound on that side.
    /// </summary>
    public List<HaveInfo> GetHaveInfo(ITEM_KIND item_kind, bool is_zero_get = false, uint min_id = 0, uint max_id = 0)
    {
        List<HaveInfo> list = new List<HaveInfo>();
        if (item_info == null)
        {
            return list;
        }

        if (!is_zero_get)
        {
            //サーバーから受け取っている情報だけリストにする
            foreach (KeyValuePair<UInt64, LordaNia.CGameClientProtocol.ItemInfo> kvp in item_info)
            {
                if (kvp.Value == null) continue; //0byte defaultを除外

                var info = CreateItemData(kvp.Value);
                // An entry whose master row is missing yields null here and is skipped.
                if (info == null || info.ItemType != item_kind) continue;

                HaveInfo hinfo = new HaveInfo();
                hinfo.inf = kvp.Value;
                hinfo.dat = info;

                // Non-removable equipment that is currently on a unit is left out of the list.
                if (hinfo.inf.equip_unit_uniqid != 0 && hinfo.dat.IsTreasuredEquip()) continue;

                // The bounds are inclusive: with min 100 and max 199, ids 100 and 199 are kept
                // while 99 and 200 are dropped.
                if (min_id != 0 && kvp.Value.item_id < min_id) continue;
                if (max_id != 0 && kvp.Value.item_id > max_id) continue;

                list.Add(hinfo);
            }
        }
        else
        {
            //マスターから所持0個のものも含めて取得する
            var all     = mItemData.GetDataList();
            foreach (KeyValuePair<UInt32, MasterItemData> kvp in all)
            {
                if (kvp.Value.mItemType != item_kind) continue;

                LordaNia.CGameClientProtocol.ItemInfo iinf = new LordaNia.CGameClientProtocol.ItemInfo();
                iinf.item_id = kvp.Value.mId;

                //NOTE: 0個持ちのデータを作る
                foreach (KeyValuePair<UInt64, LordaNia.CGameClientProtocol.ItemInfo> setKvp in item_info)
                {
                    if (setKvp.Value == null) continue; //0byte defaultを除外

                    if (setKvp.Value.item_id == iinf.item_id)
                    {
                        iinf = setKvp.Value;
                        break;
                    }
                }

                HaveInfo hinfo = new HaveInfo();
                hinfo.inf = iinf;
                hinfo.dat = ItemDataManager.CreateItemData(iinf.item_id);

                if (min_id != 0 && iinf.item_id < min_id) continue;
                if (max_id != 0 && iinf.item_id > max_id) continue;

                list.Add(hinfo);
            }
        }

        return list;
    }

    //サーバーから受け取ってる情報からだけ探す
    public HaveInfo GetHaveInfo(uint item_id, bool is_zero_get = false)
    {
        HaveInfo hinfo = null;

        if (item_info != null)
        {
            foreach (KeyValuePair<UInt64, LordaNia.CGameClientProtocol.ItemInfo> kvp in item_info)
            {
                if (kvp.Value == null)
                {
                    continue; //0byte defaultを除外
                }

                if (kvp.Value.item_id != item_id) continue;

                hinfo = new HaveInfo();
                hinfo.inf = kvp.Value;
                hinfo.dat = ItemDataManager.CreateItemData(kvp.Value);//NOTE: 新しいitem_idを持ったら増減チェックが必要

                break;
            }
        }

        if (hinfo == null && is_zero_get)
        {
            LordaNia.CGameClientProtocol.ItemInfo iinf = new LordaNia.CGameClientProtocol.ItemInfo();
            iinf.item_id = item_id;

            hinfo = new HaveInfo();
            hinfo.inf = iinf;
            hinfo.dat = ItemDataManager.CreateItemData(item_id);
        }

        return hinfo;
    }


    /// <summary>
    /// This checks only the first entry found for the id; with the default amount of 0, any owned
    /// entry counts as had.
    /// </summary>
    public bool IsHave(uint item_id, int amount = 0)
    {
        var info = this.GetHaveInfo(item_id);
        if (info == null) return false;
        if (info.inf == null) return false;
        return info.inf.amount >= amount;
    }


    public void Init()
    {
        this.mItemData = new LoadItemData();
        this.mItemSetData = new LoadItemSetData();

        mItemData.Init();
        mItemSetData.Init();
        this.mIsLoaded = false;
        this.Load();
    }
    /// <summary>
    /// The flag makes repeated calls do nothing; ReLoad clears it to force the tables to load
    /// again.
    /// </summary>
    public void Load()
    {
        if (this.mIsLoaded == false)
        {
            this.mIsLoaded = true;
            mItemData.LoadData();
            mItemSetData.LoadData();
        }
    }
    public void ReLoad()
    {
        this.mIsLoaded = false;
        this.Load();
    }
    public override void Destroy()
    {
        this.mItemSetData.Destroy();
        this.mItemSetData = null;

        this.mItemData.Destroy();
        this.mItemData = null;
    }
    public MasterItemData GetItemData(uint id)
    {
        MasterItemData dat = this.mItemData.GetData(id);
        if (dat == null)
        {
            // Id 0 misses are not logged; any other missing id is logged as an error.
            if (id > 0) Debug.LogError("ItemDataManager : GetItemData() Null ItemId" + id);
            return null;
        }
        return dat;
    }
	
    public MasterItemSetData GetItemSetData(uint id)
    {
        MasterItemSetData dat = this.mItemSetData.GetData(id);
        if (dat == null)
        {
            return null;
        }
        return dat;
    }

    public static ItemIcon SetupIcon(LordaNia.CGameClientProtocol.ItemInfo iinf, GameObject sp_gobj)
    {
        ItemIcon iicon = sp_gobj.SafeGetComponent<ItemIcon>();
        iicon.Setup(iinf);
        return iicon;
    }
    public static ItemIcon SetupIcon(UInt32 item_id, GameObject sp_gobj)
    {
        ItemIcon iicon = sp_gobj.SafeGetComponent<ItemIcon>();
        iicon.Setup(item_id);
        return iicon;
    }


    /// <summary>
    /// Both overloads return null when no master row exists for the id.
    /// </summary>
    public static ItemData CreateItemData(LordaNia.CGameClientProtocol.ItemInfo iinf)
    {
        if (iinf == null) return null;
        return ItemDataManager.CreateItemData(iinf.item_id);
    }
    public static ItemData CreateItemData(UInt32 id)
    {
        ItemData dat = new ItemData();
        if (dat.SetData(id) == false)
        {
            if (id > 0) Debug.LogError("ItemDataManager : CreateItemData() Null ItemId" + id.ToString());
            return null;
        }
        return dat;
    }
}
