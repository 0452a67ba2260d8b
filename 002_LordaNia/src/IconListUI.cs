/*
 * Builds and fills a scrolling list of icons from the unit list prefab, five per row, above a
 * label showing an owned count. Create instantiates the prefab on first call and remembers the
 * scroll panel's clip region; later calls only reactivate it. The public SetClip stores a vertical
 * clip override and SetBaseClip drops it; either takes effect only when Setup runs. Setup writes
 * the count label, sizes the scroll view in rows and gives each pooled row a callback that shows,
 * fills and wires its icons. GetClickIdx converts a clicked icon back into an item index.
 */
using UnityEngine;
using System;

using SydeRel;

public class IconListUI
{
    /// <summary>
    /// This is the number of icons per row, shared by Setup and GetClickIdx.
    /// </summary>
    public const int UNIT_LIST_UI_1LINE_NUM = 5;
    /// <summary>
    /// When true, the next Setup takes y and height from mClipPosY and mClipSizeY instead of the
    /// base region.
    /// </summary>
    private bool mIsSetClipReq = false;
    private float mClipPosY;
    private float mClipSizeY;



    public GameObject ListUI { get; private set; }
    public Vector4 BaseClipArea { get; private set; }

    public GameObject Create(GameObject ui_root)
    {
        if (ListUI != null)
        {
            ListUI.SetActive(true);
        }
        else
        {
            string UIPath = "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_List.prefab";
            ListUI = FTBSUtility.createUIGameObject(ui_root, UIPath);
            GameObject scroll_view_go = FTBSUtility.FindObject(ListUI, "ScrollView");
            UIPanel scroll_view_panel = scroll_view_go.GetComponent<UIPanel>();
            // This is recorded once, at first creation, so later overrides can be undone by
            // SetBaseClip.
            BaseClipArea = scroll_view_panel.baseClipRegion;
        }

        return ListUI;
    }
    public void SetClip(float pos_y, float size_y)
    {
        mIsSetClipReq = true;
        mClipPosY = pos_y;
        mClipSizeY = size_y;
    }
    public void SetBaseClip()
    {
        mIsSetClipReq = false;
    }
    /// <summary>
    /// The horizontal parts, x and z, always come from the base region; only y and w can change.
    /// </summary>
    private void SetClip()
    {
        float pos_y  = BaseClipArea.y;
        float size_y = BaseClipArea.w;
        if (mIsSetClipReq) {
            pos_y  = mClipPosY;
            size_y = mClipSizeY;
        }
        this.SetClip(BaseClipArea.x, pos_y, BaseClipArea.z, size_y);
    }
    private void SetClip(float pos_x, float pos_y, float size_x, float size_y)
    {
        GameObject scroll_view_go = FTBSUtility.FindObject(ListUI, "ScrollView");
        UIPanel scroll_view_panel = scroll_view_go.GetComponent<UIPanel>();

        Vector4 region = new Vector4(pos_x, pos_y, size_x, size_y);
        scroll_view_panel.baseClipRegion = region;
    }

    /// <summary>
    /// ListUI must already exist, since both the label and the ScrollView are looked up under it.
    /// </summary>
    public void Setup(int have_num, int have_max, int item_num, GameObject item_prefab, Action<GameObject> click, Action<GameObject, int> act)
    {
        GameObject ui = ListUI;
        UILabelCustom labelNum = FTBSUtility.FindObject(ui, "Num").GetComponent<UILabelCustom>();
        // A negative have_max hides the maximum: have 7 with max 50 shows "7/50", with max -1
        // shows "7", and with max 0 shows "7/0".
        if (have_max >= 0) labelNum.text = "" + have_num + "/" + have_max;
        else labelNum.text = "" + have_num;

        GameObject scroll_view_go = FTBSUtility.FindObject(ui, "ScrollView");
        ScrollView scroll_view = scroll_view_go.GetComponent<ScrollView>();
        int disp1_num   = UNIT_LIST_UI_1LINE_NUM;
        // This is the row count, rounded up: 11 items give ceil(11 / 5) = 3 rows, the last one
        // holding a single icon.
        int data_index_num = (int)Math.Ceiling(item_num / (double)disp1_num);
        SetClip();
        scroll_view.SetScrollView(data_index_num);
        scroll_view.SetPrefab(item_prefab, -1);
        for (int i = 0; i < scroll_view.GetPoolSize(); i++) {
            ScrollItem item = scroll_view.GetScrollItemObject(i);
            item.ChangeAct = (dataIndex) =>
            {
                // Slots past item_num are hidden, so the final partial row shows only its filled
                // slots.
                for (int j = 0, n = disp1_num; j < n; j++) {
                    int item_idx = dataIndex * disp1_num + j;
                    GameObject btn = FTBSUtility.FindObject(item.gameObject, UnitUI_List_ScrlItemObjName.Get_Icon_X(j+1));
                    if (item_idx >= item_num) {
                        btn.SetActive(false);
                        continue;
                    }
                    btn.SetActive(true);
                    act.Call(btn, item_idx);

                    // With a null click, a handler set earlier on the button stays in place.
                    if (click == null) continue;
                    UIButtonOnClick click_act = btn.GetComponent<UIButtonOnClick>();
                    click_act.onClickEvent = click;
                }
            };
            // This populates the row at once for its current data index.
            item.ChangeItem(item.itemDataIndex);
        }
    }

    /// <summary>
    /// The row index comes from the name of the icon's grandparent, and the slot from the single
    /// character at position 5 of the icon's name. "Icon_4" under "3" gives 3 * 5 + 3 = 18.
    /// int.Parse throws if either string is not a number.
    /// </summary>
    public static int GetClickIdx(GameObject clickObj)
    {
        var scrl_name_str = clickObj.transform.parent.parent.name;
        int DataIdx = int.Parse(scrl_name_str);

        string icon_num_str = clickObj.name.Substring("Icon_1".Length - 1, 1);
        int ObjNum = int.Parse(icon_num_str) - 1;
        int item_idx   = DataIdx * UNIT_LIST_UI_1LINE_NUM + ObjNum;

        return item_idx;
    }
}
