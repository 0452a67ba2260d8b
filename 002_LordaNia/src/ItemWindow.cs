/*
 * Shows a popup for one owned item with its name, description and icon, and buttons that call back
 * into the caller. The three public Open overloads each build a button-setup action and flags,
 * then pass them to the private Open. The private Open stores the item and flags, picks or creates
 * one of three cached window prefabs, runs the action, fills the labels and icon, puts the state
 * machine in LOOKED and plays the popup over a fade background. Touch input is switched off while
 * the popup animates in or out, and back on when the animation ends. In LOOKED the window may send
 * a view-detail notice for a new item and wait for the reply before moving to MAIN. Close hides
 * the root and returns the state to NONE.
 */
using UnityEngine;
using System;
using SydeRel;
using LordaNia;


public class ItemWindow : SydeRel.SingletonTemplate<ItemWindow>
{
    /// <summary>
    /// Each window is made from its prefab only once, the first time it is needed; later opens just
    /// reactivate it.
    /// </summary>
    private GameObject mUIWinRootObject_Org;            // アイテムのウインドウルートオブジェクトorg
    private GameObject mUIWinRootObject_Treasured;      // 宝具のウインドウルートオブジェクト

    /// <summary>
    /// Used instead of the other two whenever the flags ask for the before/after comparison layout.
    /// </summary>
    private GameObject mUIWinRootObject_EquipChange;    // 装備差し替えウインドウルートオブジェクトorg

    /// <summary>
    /// Points at whichever of the three cached roots the last Open chose; null until the first
    /// Open.
    /// </summary>
    public GameObject mUIWinRootObject { get; private set; }    // アイテムのウインドウルートオブジェクト
    private GameObject mUIWinObject;                            // アイテムのウインドウオブジェクト(mUIWinRootObjectの子)
    /// <summary>
    /// Set only by the before/after overload when it gets a non-null item, and read only when
    /// EQUIP_BEFORE_AFTER is set.
    /// </summary>
    private ItemDataManager.HaveInfo mHaveInfoBefore = null;    // 装備差し替え時したもの
    private ItemDataManager.HaveInfo mHaveInfo = null;          // 見るもの

    /// <summary>
    /// False before any Open has run. The private Open uses this to refuse a second open while the
    /// window is showing.
    /// </summary>
    public bool IsActive()
    {
        return mUIWinRootObject != null ? mUIWinRootObject.activeSelf : false;
    }

    public FadeBg mFadeBg { get; private set; }                             // 背景

    /// <summary>
    /// idx 0, 1 and 2 map to BtnYes, BtnNo and BtnOK under the current root; any other index falls
    /// outside TXT. Returns null before the first Open.
    /// </summary>
    public UIButtonOnClick GetBtn(int idx)              // ボタン取得
    {
        if (mUIWinRootObject == null) return null;

        string[] TXT = { "BtnYes", "BtnNo", "BtnOK" };

        GameObject ao_obj = FTBSUtility.FindObject(mUIWinRootObject, TXT[idx]);
        return ao_obj.GetComponent<UIButtonOnClick>();
    }

    #region オープンフラグ
    /// <summary>
    /// Bit values, so they can be combined with | and tested with &amp;; for example NEW_UPDATE |
    /// EQUIP_CHG_BTN is 3.
    /// </summary>
    public enum OPEN_FLAG   // オープンフラグ
    {
        NONE = 0,                                       //  0 : なし
        NEW_UPDATE = 1 << 0,                            //  1 : 新規更新通信を行う
        EQUIP_CHG_BTN = 1 << 1,                         //  2 : 装備差し替えボタンになる
        EQUIP_BEFORE_AFTER = 1 << 2,                    //  4 : 装備差し替え前のデータも出す
    }
    #endregion
    /// <summary>
    /// Replaced as a whole on every accepted Open, so flags from an earlier open do not carry over.
    /// </summary>
    public OPEN_FLAG mOpenFlag { get; private set; }      // オープンフラグ

    #region enum
    /// <summary>
    /// SIZEOF is not a real state; it gives the number of slots the state manager is created with.
    /// </summary>
    public enum STATE
    {
        NONE,               // none
        LOOKED,             // 見せた（サーバと通信する場合はテーブルが返ってくるまで待つ）
        MAIN,               // メイン

        //____________________________________________________________________________________________________

        SIZEOF,
    };
    #endregion
    #region 開く
    /// <summary>
    /// Single-button form. SetBtn hides any button whose callback is null, so only BtnOK stays
    /// visible, bound to btnOkFunc.
    /// </summary>
    public void Open(
        GameObject ui_root,                 // UIルートオブジェクト
        ItemDataManager.HaveInfo item_hinf, // アイテム
        Func<bool> btnOkFunc,               // OKボタンが絞られたらやること
        OPEN_FLAG open_flg = OPEN_FLAG.NONE // オープンフラグ
        )
    {
        Open(ui_root, item_hinf
            , () =>
                {
                    SetBtn("BtnYes", null);
                    SetBtn("BtnNo", null);
                    SetBtn("BtnOK", btnOkFunc);
                }
            , open_flg);
    }

    /// <summary>
    /// Comparison form. A non-null before_hinf adds EQUIP_BEFORE_AFTER, which selects the
    /// equip-change window and fills its "EquipNow" widgets. With a null before_hinf it behaves the
    /// same as the Yes/No overload.
    /// </summary>
    public void Open(
            GameObject ui_root,                         // UIルートオブジェクト
            ItemDataManager.HaveInfo before_hinf,       // アイテム(装備差し替え前)
            ItemDataManager.HaveInfo after_hinf,        // アイテム(装備差し替え後)
            Func<bool> btnYesFunc,                      // Yesボタンが絞られたらやること
            Func<bool> btnNoFunc,                       // Noボタンが絞られたらやること
            OPEN_FLAG open_flg = OPEN_FLAG.NONE         // オープンフラグ
        )
    {
        // 装備差し替え前情報有り
        if (before_hinf != null)
        {
            open_flg |= OPEN_FLAG.EQUIP_BEFORE_AFTER;
            mHaveInfoBefore = before_hinf;
        }

        Open(ui_root, after_hinf, btnYesFunc, btnNoFunc, open_flg);
    }


    public void Open(
            GameObject ui_root,                         // UIルートオブジェクト
            ItemDataManager.HaveInfo item_hinf,         // アイテム
            Func<bool> btnYesFunc,                      // Yesボタンが絞られたらやること
            Func<bool> btnNoFunc,                       // Noボタンが絞られたらやること
            OPEN_FLAG open_flg = OPEN_FLAG.NONE         // オープンフラグ
        )
    {
        // The action runs inside the private Open after mHaveInfo and mOpenFlag are stored, so the
        // lambda reads this open's item and flags.
        Open(ui_root, item_hinf
            , () =>
            {
                string str_id = null;
                // Consumables get the "use" label. Equipment gets the equip label, or the swap
                // label when EQUIP_CHG_BTN is set. Any other kind leaves str_id null, so the Yes
                // label text is left unchanged.
                if (mHaveInfo.dat.ItemType == ITEM_KIND.CONSUMABLE) str_id = "ITEM_WINDOW_BTN_USE";                     // 使うとき
                else if (mHaveInfo.dat.ItemType == ITEM_KIND.EQUIP)                                                    // 装備アイテム
                {
                    str_id = "UNIT_EQUIP";
                    if ((mOpenFlag & OPEN_FLAG.EQUIP_CHG_BTN) != 0) str_id = "ITEM_WINDOW_BTN_EQUIP_CHG";       // 装備差し替え
                }

                SetBtn("BtnYes", btnYesFunc, str_id);
                SetBtn("BtnNo", btnNoFunc);
                SetBtn("BtnOK", null);
            }
            , open_flg);
    }

    // 開く
    private void Open(
            GameObject ui_root,                 // UIルートオブジェクト
            ItemDataManager.HaveInfo item_hinf, // アイテム
            Action act,                         // ボタン作りの関数
            OPEN_FLAG open_flg
        )
    {
        // A call made while the window is visible is dropped whole: its item, flags and callbacks
        // are never stored.
        if (IsActive()) return;

        // パラメータ
        mOpenFlag = open_flg;
        mHaveInfo = item_hinf;
        // Touch stays off until the popup's open animation calls back below.
        UIButtonOnClick.SetAllActive(false);            // タッチ無効
        // データはマスターデータ設定の所

        {
            // With no root given, it looks for the object named after the loaded scene and takes
            // its UIRoot child.
            if (ui_root == null)                    // デバッグのとき
            {
                GameObject ao = GameObject.Find(Application.loadedLevelName);
                ui_root = FTBSUtility.FindObject(ao, "UIRoot");
            }

            #region UI窓作成
            // The do/while(false) only serves as a block that break can leave once a window has
            // been chosen.
            do
            {
                if ((mOpenFlag & OPEN_FLAG.EQUIP_BEFORE_AFTER) != 0)            // 差し替えボタンあり（コイツは他と排他なので一番目に）
                {
                    if (mUIWinRootObject_EquipChange != null)
                    {
                        mUIWinRootObject_EquipChange.SetActive(true);
                        mUIWinRootObject = mUIWinRootObject_EquipChange;
                        break;
                    }
                    mUIWinRootObject_EquipChange = FTBSUtility.createUIGameObject(ui_root, "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_EquipChangeWindow.prefab");
                    mUIWinRootObject = mUIWinRootObject_EquipChange;
                    break;
                }

                // Reached only when the comparison layout was not requested.
                if (mHaveInfo.dat.IsTreasuredEquip())                           // 宝具
                {
                    if (mUIWinRootObject_Treasured != null)
                    {
                        mUIWinRootObject_Treasured.SetActive(true);
                        mUIWinRootObject = mUIWinRootObject_Treasured;
                        break;
                    }
                    mUIWinRootObject_Treasured = FTBSUtility.createUIGameObject(ui_root, "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_TreasuredWindow.prefab");
                    mUIWinRootObject = mUIWinRootObject_Treasured;
                    break;
                }

                if (mUIWinRootObject_Org != null)                   // その他（ウインドウが既にある）
                {
                    mUIWinRootObject_Org.SetActive(true);
                    mUIWinRootObject = mUIWinRootObject_Org;
                    break;
                }
                mUIWinRootObject_Org =
                            FTBSUtility.createUIGameObject(ui_root, "AssetBundleData/Common/OnMemory/Prefab/UI/UnitUI_ItemWindow.prefab");
                mUIWinRootObject = mUIWinRootObject_Org;
                break;
            } while (false);
            #endregion
        }

        // The "Window" child carries the PopupObject that animates opening and closing.
        mUIWinObject = FTBSUtility.FindObject(mUIWinRootObject, "Window");

        // Buttons are set up after the root is chosen, because SetBtn searches under
        // mUIWinRootObject.
        act.Call();

        SetItemName("Name", mHaveInfo);
        // The "EquipNow" widgets show the item being replaced, taken from mHaveInfoBefore.
        if ((mOpenFlag & OPEN_FLAG.EQUIP_BEFORE_AFTER) != 0) SetItemName("EquipNowName", mHaveInfoBefore);       // 装備差し替え時
        SetItemDesc("Disc", "Note", mHaveInfo);
        if ((mOpenFlag & OPEN_FLAG.EQUIP_BEFORE_AFTER) != 0) SetItemDesc("EquipNowDisc", "EquipNote", mHaveInfoBefore);     // 装備差し替え時
        SetItemIcon("ItemIcon", mHaveInfo);
        if ((mOpenFlag & OPEN_FLAG.EQUIP_BEFORE_AFTER) != 0) SetItemIcon("EquipNowItemIcon", mHaveInfoBefore);              // 装備差し替え時

        #region ステート
        // The state machine is built on the first open and reused by later ones.
        if (mFSM == null)
        {
            mFSM = new CStateManager<ItemWindow>(this, (int)STATE.SIZEOF);

            mFSM.add((int)STATE.NONE, new StateNone());
            mFSM.add((int)STATE.LOOKED, new StateLooked());
            mFSM.add((int)STATE.MAIN, new StateMain());
        }
        // Every open passes through LOOKED, which decides whether the server has to be told before
        // MAIN.
        SetState(STATE.LOOKED);
        #endregion

        #region 背景作成
        // A single FadeBg instance is kept and reused for every open.
        if (mFadeBg == null)
        {
            mFadeBg = new FadeBg();
        }

        PopupObject po = mUIWinObject.SafeGetComponent<PopupObject>();
        po.Open(() =>
            {
                UIButtonOnClick.SetAllActive(true);     // タッチ有効
            }
        );

        // The fade background is raised together with the window root.
        AppManager.FadeBgOn(
            mFadeBg, mUIWinRootObject
            , AppManager.FadeBgDepthType.MIN
            , null
        );
        #endregion
    }

    // 名前
    private void SetItemName(string obj_name, ItemDataManager.HaveInfo hinf)
    {
        // Text comes from the item's master data, not its owned record.
        UILabelCustom label = FTBSUtility.FindObject(mUIWinRootObject, obj_name).GetComponent<UILabelCustom>();
        label.text = hinf.dat.Name;
    }

    // 説明
    private void SetItemDesc(string desc_obj_name, string note_obj_name, ItemDataManager.HaveInfo hinf)  // desc_obj_name=説明のオブジェクトの名前, note_obj_name=宝具のメモのオブジェクトの名前,
    {
        UILabelCustom label = FTBSUtility.FindObject(mUIWinRootObject, desc_obj_name).GetComponent<UILabelCustom>();
        label.text = hinf.dat.Info;
        GameObject note_obj = FTBSUtility.FindObject(mUIWinRootObject, note_obj_name);       // 宝具のメモ
        // Layouts without the note widget skip this step. Where the widget exists, it is shown
        // only for treasured equipment.
        if (note_obj != null)
        {
            note_obj.SetActive(hinf.dat.IsTreasuredEquip());
        }
    }

    // アイコン
    private void SetItemIcon(string obj_name, ItemDataManager.HaveInfo hinf)
    {
        GameObject io_obj = FTBSUtility.FindObject(mUIWinRootObject, obj_name);

        ItemIcon ic = null;
        // Uses the owned record when there is one; otherwise builds the icon from the master id
        // alone.
        if (hinf.inf != null)
        {
            ic = ItemDataManager.SetupIcon(hinf.inf, io_obj);
        }else{
            ic = ItemDataManager.SetupIcon(hinf.dat.Id, io_obj);
        }

        ic.SetDescStr(false);               // 蜘蛛の巣を消す
        ic.SetHaveNum(false);               // 持ってる数字を消す
        ic.SetNew(false);                   // newを消す
        // With the collider off, the icon cannot be tapped.
        ic.SetColliderEnable(false);        // アイコンのコライダーを消す
    }

    #endregion

    #region 閉じる
    /// <summary>
    /// 閉じる
    /// </summary>
    /// <param name="OnCloseEnd">閉じ終わったらコールバック</param>
    public void Close(Action OnCloseEnd = null)
    {
        // Does nothing before the first Open.
        if (mUIWinRootObject == null) return;
        UIButtonOnClick.SetAllActive(false);            // タッチ無効

        PopupObject po = mUIWinObject.SafeGetComponent<PopupObject>();
        po.Close(()=>
            {
                // The caller's callback runs after the window is hidden and the state goes back
                // to NONE.
                AppManager.FadeBgOff(
                    mFadeBg, null
                );

                UIButtonOnClick.SetAllActive(true);         // タッチ有効
                mUIWinRootObject.SetActive(false);
                SetState(STATE.NONE);       // 終わる

                OnCloseEnd.Call();          // 閉じる終わった
            }
            , 0.15f
        );
    }

    #region ボタンをセットする
    /// <summary>
    /// A button missing from the current layout is skipped. A null func hides the button and stops
    /// here.
    /// </summary>
    private void SetBtn(string btn_name, Func<bool> func, string btn_str_id = null)
    {
        GameObject btn = FTBSUtility.FindObject(mUIWinRootObject, btn_name);
        if (btn == null) return;            // ないときは設定しない

        btn.SetActive(func != null);
        if (func == null) return;           // ボタンハイドここまで

        UIButtonOnClick ui_but = btn.GetComponent<UIButtonOnClick>();
        ui_but.onClickEvent = (GameObject clickObj) =>
            {
                // The window closes only when the callback's result is true; a false result keeps
                // it open.
                if (func.Call(false)) Close(null);
            };

        if (btn_str_id != null)         // ボタンの文字
        {
            UILabelCustom label = FTBSUtility.FindObject(btn, "Label").GetComponent<UILabelCustom>();
            // The label text is looked up by string id, so str_id values are keys, not display
            // text.
            label.text = StringManager.Instance.GetString(btn_str_id);
        }
    }
    #endregion
    #endregion

    #region ステート制御
    /// <summary>
    /// Does nothing until the first Open creates the state machine. The LOOKED-to-MAIN move happens
    /// only when this is called.
    /// </summary>
    public void Update()
    {
        // FSM更新.
        if (mFSM == null) return;
        mFSM.update();
    }
    /// <summary>
    /// GetState and SetState need the state machine, so they are only valid after the first Open.
    /// </summary>
    private STATE GetState()
    {
        return (STATE)mFSM.getState();
    }
    private void SetState(STATE state)
    {
        mFSM.setState((int)state);
    }


    /// <summary>
    /// Idle state entered when Close finishes; it does no work.
    /// </summary>
    class StateNone : IState<ItemWindow>
    {
        public void begin(ItemWindow that)
        {

        }
        public void update(ItemWindow that)
        {

        }
        public void end(ItemWindow that)
        {

        }
    }

    /// <summary>
    /// The window sits here after LOOKED, waiting for button clicks.
    /// </summary>
    class StateMain : IState<ItemWindow>
    {
        public void begin(ItemWindow that)
        {

        }
        public void update(ItemWindow that)
        {

        }
        public void end(ItemWindow that)
        {
        }
    }

    /// <summary>
    /// 見せた（サーバと通信する場合はテーブルが返ってくるまで待つ）
    /// </summary>
    class StateLooked : IState<ItemWindow>
    {
        public void begin(ItemWindow that)
        {

            // Offline, the receive handler is called straight away so LOOKED still moves on to
            // MAIN on its next update. That handler clears mHaveInfo.inf.is_new when inf is set.
            if (AppManager.IsNetOffline)        // オフライン
            {
                that.recv_item_view_detail_r(null);     // 通信したことにして終わり
            }else{                              // サーバ通信あり

                // Online, it sends only when NEW_UPDATE is set, an owned record exists and its
                // is_new is nonzero; in every other case it goes straight to MAIN.
                if ((that.mOpenFlag & OPEN_FLAG.NEW_UPDATE) != 0 && that.mHaveInfo.inf != null && that.mHaveInfo.inf.is_new != 0)     // 新規更新通信を行う
                {
                    that.send_item_view_detail();       // is_new更新
                }else{
                    that.SetState(STATE.MAIN);          //  メインへ戻す
                }
            }

        }
        public void update(ItemWindow that)
        {
            // The flag is cleared by send and set by receive, so this waits for the reply to this
            // send.
            if (that.isDone_recv_item_view_detail_r)        // 取得できた
            {
                that.SetState(STATE.MAIN);          //  メインへ戻す
            }
        }
        public void end(ItemWindow that)
        {
        }
    }

    #endregion

    #region 通信系
    private CStateManager<ItemWindow> mFSM = null;       // ステートマシン.
    /// <summary>
    /// Also set by the offline path in StateLooked without any send.
    /// </summary>
    public bool isDone_recv_item_view_detail_r { get; private set; }         // 受信した

    /// <summary>
    /// アイテム詳細閲覧通知
    /// </summary>
    public void send_item_view_detail()
    {
        isDone_recv_item_view_detail_r = false;
        // Identified by the owned record's unique id. StateLooked only sends when that record is
        // non-null.
        NetworkManager.Instance.Protocol.send_item_view_detail(mHaveInfo.inf.item_uniqid);
    }

    /// <summary>
    /// The reply parameter is not read; only the fact that a reply arrived matters.
    /// </summary>
    public void recv_item_view_detail_r(CGameClientProtocol.CJsonRecvParamItemViewDetailR param)
    {
        isDone_recv_item_view_detail_r = true;
        if (mHaveInfo.inf != null) mHaveInfo.inf.is_new = 0;           // 更新
    }
    #endregion
}
