/*
 * Wraps a generic sort window around the player's equipment entries. It starts the window with the
 * sort option and direction saved in settings, and its completion callback writes both back. The
 * comparison predicate is chosen from the window's current option, and choosing it also sets which
 * value the item icons should display.
 */
using UnityEngine;
using System;

using SydeRel;

public class EquipSortWindow
{
    public enum SortType
    {
        ID,
        RARE,
        EQUIP,

        [HideInInspector]
        SIZEOF
    }



    public SortWindow<ItemDataManager.HaveInfo> SortWindow { get; private set; }
    public ItemIcon.DispValType ItemIconDispValType { get; private set; }

 
    public void Init(GameObject ui_root, Action sorted_act)
    {
        // These are in SortType order, so each name's index matches the enum value the window
        // reports back.
        var sort_option_names = new string[]
        {
            "SORT_KIND","COMMON_RARE","SORT_EQUIP"
        };

        if (SortWindow == null) SortWindow = new SortWindow<ItemDataManager.HaveInfo>();
        SortWindow.Init(ui_root, ItemDataManager.Instance.GetHaveInfo(ITEM_KIND.EQUIP),
            (int)GameSaveData.GetEtcSaveData().mEquipSortType,
            GameSaveData.GetEtcSaveData().mEquipSortIsReverse,
            sort_option_names, GetSortComparFunc, () =>
            {
                // This is the completion callback: it persists the chosen option and direction,
                // then notifies the caller.
                GameSaveData.GetEtcSaveData().mEquipSortType = (SortType)SortWindow.SortType;
                GameSaveData.GetEtcSaveData().mEquipSortIsReverse = SortWindow.IsReverse;
                GameSaveData.SaveEtcSaveData();

                sorted_act.Call();
            }
        );
    }
	
    private Func<ItemDataManager.HaveInfo, ItemDataManager.HaveInfo, bool> GetSortComparFunc()
    {
        // ID compares BookId with greater-than, while RARE and EQUIP use less-than; SIZEOF or any
        // other value falls through to null.
        switch ((SortType)SortWindow.SortType)
        {
            case SortType.ID:
                ItemIconDispValType = ItemIcon.DispValType.NONE;
                return (a, b) => a.dat.BookId > b.dat.BookId;
            case SortType.RARE:
                ItemIconDispValType = ItemIcon.DispValType.RARE;
                return (a, b) => a.dat.EquipRare < b.dat.EquipRare;
            case SortType.EQUIP:
                ItemIconDispValType = ItemIcon.DispValType.NONE;
                return (a, b) => a.inf.equip_unit_uniqid < b.inf.equip_unit_uniqid;
        }
        return null;
    }
}
