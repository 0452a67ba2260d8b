/*
 * Runs the unit management screen as a single MonoBehaviour that owns a state machine keyed by
 * UNIT_STATE. Awake loads unit data, finds the UI and model roots, builds the background,
 * registers one state object per slot, fills the owned-unit list and enters StartState. Update
 * then advances the machine each frame. The states share this object's public fields: the selected
 * unit, the strengthen and evolve results, the pending team update, and done flags that each send_
 * method clears and its recv_ counterpart sets. The class also runs the sortable unit icon list,
 * the popup windows that CloseWin hides, and a tutorial registry that turns named buttons on and
 * off.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using SydeRel;
using static LordaNia.CGameClientProtocol;
/**
*ユニット画面を記載する
*/
public class UnitScene : CSingletonMonoBehaviour<UnitScene>
{
    //=======================================================================
    //定数定義
    //=======================================================================
    private const string UI_FRONT_ROOT = "UIRoot";
    /// <summary>
    /// Children that Awake looks up by name with transform.FindChild; Awake reads .gameObject on
    /// the result, so each of these children must exist under this object.
    /// </summary>
    private const string UI_BACK_ROOT = "UIBackRoot";
    private const string MODEL_ROOT = "ModelRoot";
    
    /// <summary>
    /// Values for SetBg; SIZEOF has no case there, so passing it sets the background texture to
    /// null.
    /// </summary>
    public enum BG_TYPE
    {
        MENU,
        ANIM,
        SIZEOF,
    }
    /// <summary>
    /// GET through LOCK match, by index, the label array built in SetUnitListUI, and the saved sort
    /// type is stored as this enum; ID has no label and is only handed to SetSortTypePrePost.
    /// </summary>
    public enum SortType
    {   
        GET,
        RARE,
        ELEMENT,
        HP,
        ATK,
        LV,
        COST,
        LOCK,
        ID,
        SIZEOF,
    }

    //UnitScene FSMのEnum
    public enum UNIT_STATE
    {
        /// <summary>
        /// NONE (-1) marks NextUnitState_TeamUpate as having no pending target; SIZEOF gives the
        /// slot count passed to the state manager.
        /// </summary>
        NONE = -1,
        TOP,
        TEAM,
        TEAM_UPDATE,
        STRENGTH_SELECT_BASE,               //強化画面_ベーカムユニット選択
        STRENGTH_CONF,                      //強化画面_食材の確認
        STRENGTH_SELECT_FABRIC,             //強化画面_選択した食材を選ぶ
        STRENGTH_ANIM,                      //強化画面_演出
        STRENGTH_RESULT,                    //強化画面_結果画面
        EVOLVE_SELECT_BASE,                 //進化画面_ベーカムユニット選択
        EVOLVE_CONF,                        //進化画面_食材の確認
        EVOLVE_ANIM,                        //進化画面_演出
        EVOLVE_RESULT,                      //進化画面_結果画面
        EQUIP_SELECT_UNIT,                  //装備画面_ベーカムユニット選択
        EQUIP_SELECT_EQUIP,                 //装備画面_装備選択
        LIST,                               //一覧画面
        SELL,                               //売却画面
        SIZEOF,
    }

    //=======================================================================
    //メンバ変数
    //=======================================================================
    //UnitScene FSM
    private CStateManager<UnitScene> mFSM;
    /// <summary>
    /// Display entries for every non-null owned unit, rebuilt by CreateUnitHaveInfo; UnitClickIdx
    /// indexes into this list and GetUnitHaveInfo hands out this same instance.
    /// </summary>
    private List<UnitDataManager.HaveInfo> mUnitHaveInfo = new List<UnitDataManager.HaveInfo>();
    public UnitDataManager.HaveInfo mStrengthHaveInfo = new UnitDataManager.HaveInfo();

    //アイコン一覧　IconListUI
    public IconListUI UnitListUI { get; private set; }
    //表示項目
    public UnitIcon.DispValType UIcnDispValType { get; private set; }

    //エボルベーカム名
    public UnitData mEvolveUnitData = null;

    //アイコンのPOSID
    public uint UnitPosID = 0;

    //納品数
    public int[] Cost = null;

    //選択中ユニットのインデックス
    public int UnitClickIdx = 0;
    //選択中ユニットのユニークID
    public static ulong UnitClickUniqId = 0;

    //強化画面の選択をリセットするかのフラグ
    public bool isDoneResetStrengthSelect = false;

    //強化画面サーバより貰う情報
    public int StrengthExp = 0;
    public int StrengthMoney = 0;
    public COMBINE_SUCCESS_TYPE StrengthSuccessType = COMBINE_SUCCESS_TYPE.NORMAL;
    public int StrengthFabricNum = 0;
    public int StrengthUnitSameNum = 0;
    public string StrengthUnitSameLvStr;
    public int EvolveFabricNum = 0;

    //チーム更新を送るかのフラグ
    public bool IsTeamUpdateReq = false;

    //チーム更新後に遷移するステート
    public UNIT_STATE NextUnitState_TeamUpate = UNIT_STATE.NONE;

    //装備の錬金情報
    public ItemDataManager.HaveInfo mEquipCrrHaveInfo = null;

    //ネットワークからのフラグ
    public bool isDone_recv_unit_equip_update_r = false;
    /// <summary>
    /// Each flag is set to false by its send_ method just before the request goes out and set to
    /// true by the matching recv_ method, so a state can wait for the reply by polling it.
    /// </summary>
    public bool isDone_recv_unit_sell_r = false;
    public bool isDone_recv_unit_combine_strength_r = false;
    public bool isDone_recv_unit_combine_evolve_r = false;

    /// <summary>
    /// Cached once in Awake from the children named by the constants above and exposed through
    /// read-only properties.
    /// </summary>
    private GameObject mUIFrontRootObject = null;
    private GameObject mUIBackRootObject = null;
    private GameObject mModelRoot = null;

    /// <summary>
    /// The background UITexture found in Awake; mTexMenuBg holds its texture as loaded, so
    /// SetBg(MENU) can restore it after the animation background was shown.
    /// </summary>
    private UITexture mUITexBgObj = null;
    private Texture mTexMenuBg = null;
    private Texture mTexAnimBg = null;

    // 納品数ウィンドウ
    public UIGrid mRareConfGrid;
    /// <summary>
    /// Local position of the grid, captured only on the first lookup of the grid, not on later
    /// window activations.
    /// </summary>
    public Vector3 mRareConfGridBasePos;
    public GameObject mUIRareConfWinRoot = null;

    public UIGrid mLastConfGrid;
    public Vector3 mLastConfGridBasePos;
    public GameObject mUILastConfWinRoot = null;

    /// <summary>
    /// Passed to AppManager.FadeBgOff when CloseWin hides the popups.
    /// </summary>
    public FadeBg mFadeBg = new FadeBg();
    public EquipSortWindow mEquipSortWindow = new EquipSortWindow();
    public GameObject mUISellObject = null;
    public GameObject mUIStrengthObject = null;

    /// <summary>
    /// Sorts the owned-unit list; SetUnitListUI configures it, and GetSortComparFunc reads its
    /// current SortType.
    /// </summary>
    private SortWindow<UnitDataManager.HaveInfo> mSortWindow = new SortWindow<UnitDataManager.HaveInfo>();

    //リストのスクロールアイテム
    private GameObject mUIScrlItem = null;

    //FSMのスタートはこの値で切り替える
    public static UNIT_STATE StartState = UNIT_STATE.TOP;
    /// <summary>
    /// State that was active before the last SetState; Awake seeds it with StartState, so before
    /// any transition it equals the current state.
    /// </summary>
    private UNIT_STATE mPrevState;

    //=======================================================================
    //プロパティ定義
    //=======================================================================
    /// <summary>
    /// UnitUIのルートディレクトリ
    /// </summary>
    public GameObject UIFrontRootObject { get { return mUIFrontRootObject; } }

    /// <summary>
    /// UnitUIのバックグラウンドルートディレクトリ
    /// </summary>
    public GameObject UIBackRootObject { get { return mUIBackRootObject; } }

    /// <summary>
    /// UnitUIのルートディレクトリ
    /// </summary>
    public GameObject ModelRoot { get { return mModelRoot; } }

    //選択中の装備が宝具かどうか
    public bool IsTreasuredEquip()
    {
        // Returns false when no equipment is selected or the selection has no data, so callers
        // need not check for null first.
        return mEquipCrrHaveInfo != null && mEquipCrrHaveInfo.dat != null && mEquipCrrHaveInfo.dat.IsTreasuredEquip();
    }

    //=======================================================================
    //シーン遷移等演出環境周り
    //=======================================================================
    //背景をセットする
    public void SetBg( BG_TYPE bg_type )
    {
        // Stays null for any type without a case, which clears the background texture.
        Texture t = null;
        switch (bg_type)
        {
        case BG_TYPE.MENU:
            t = mTexMenuBg;
            break;
        case BG_TYPE.ANIM:
            // The animation background is loaded on the first ANIM request and reused for later
            // ones.
            if( mTexAnimBg == null ) {
                //テクスチャ
                mTexAnimBg = FTBSUtility.getResource(
                    "AssetBundleData/Scene/Home/Textures/UnitUI/UnitUI_AnimBg.png",
                    typeof(Texture)
                ) as Texture;
            }
            t = mTexAnimBg;
            break;
        }
        mUITexBgObj.mainTexture = t;
    }

    //納品数ウィンドウ
    // ランク
    public GameObject UIRareConfWinRoot
    {
        // Reading this property has side effects: the first read builds the sell window prefab
        // under the front root, and later reads reactivate that instance, so reading it shows the
        // window.
        get
        {
            if (mUIRareConfWinRoot == null)
            {
                mUIRareConfWinRoot = FTBSUtility.createUIGameObject(
                    UIFrontRootObject,
                    "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_SellWindow.prefab"
                );
            }
            else
            {
                mUIRareConfWinRoot.SetActive(true);
            }
            // The grid is looked up once per instance, and its starting position is kept in
            // mRareConfGridBasePos.
            if (mRareConfGrid == null)
            {
                mRareConfGrid = FTBSUtility.FindObject(mUIRareConfWinRoot, "Grid").GetComponent<UIGrid>();
                mRareConfGridBasePos = mRareConfGrid.gameObject.GetLocalPosition();
            }
            return mUIRareConfWinRoot;
        }
        // The setter is empty, so an assignment to this property changes nothing.
        set
        {
        }
    }

    // レア
    public GameObject UILastConfWinRoot
    {
        get
        {
            if (mUILastConfWinRoot == null)
            {
                // Loads the same prefab as UIRareConfWinRoot but keeps a separate instance, grid
                // and base position.
                mUILastConfWinRoot = FTBSUtility.createUIGameObject(
                    UIFrontRootObject,
                    "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_SellWindow.prefab"
                );
            }
            else
            {
                mUILastConfWinRoot.SetActive(true);
            }
            if (mLastConfGrid == null)
            {
                mLastConfGrid = FTBSUtility.FindObject(mUILastConfWinRoot, "Grid").GetComponent<UIGrid>();
                mLastConfGridBasePos = mLastConfGrid.gameObject.GetLocalPosition();
            }
            return mUILastConfWinRoot;
        }
        set
        {
        }
    }

    //Awake
    void Awake()
    {
        //二個目が生成された場合は壊す
        if (this != UnitScene.Instance)
        {
            // Only this component is destroyed, not its GameObject, and the rest of Awake is
            // skipped so the duplicate never builds a state machine.
            GameObject.Destroy(this);
            return;
        }

		//チュートリアルの場合は、オブジェクトをロードする
		if(TutorialManager.Instance.IsTutorial == true)
		{
			//チュートリアルオブジェクト読み込み
			TutorialManager.Instance.LoadTutolrialObject();
		}
        //ユニット情報のロード
        UnitDataManager.Instance.Load();

        // These lookups need the scene object to carry UIRoot, UIBackRoot and ModelRoot as direct
        // children.
        mUIFrontRootObject  = transform.FindChild(UI_FRONT_ROOT).gameObject;
        mUIBackRootObject   = transform.FindChild(UI_BACK_ROOT).gameObject;
        mModelRoot          = transform.FindChild(MODEL_ROOT).gameObject;
        //非アクティブに
        mModelRoot.SetActive(false);

        // The shared base UI is created under the back root; the MenuBg texture that SetBg changes
        // is found inside it.
        GameObject obj = FTBSUtility.createUIGameObject(
            mUIBackRootObject,
            "AssetBundleData/Common/OnMemory/Prefab/UI/UnitUI_Base.prefab");

        //背景テクスチャ
        mUITexBgObj = FTBSUtility.FindObject(
            obj, "MenuBg" ).GetComponent<UITexture>();
        mTexMenuBg = mUITexBgObj.mainTexture;

		//=====================================================
		// FSM生成
		//=====================================================
		mFSM = new CStateManager<UnitScene>(this, (int)UNIT_STATE.SIZEOF);
		// Each state object sits in the slot whose index is its UNIT_STATE value; SetState and
		// GetState convert between the enum and that index.
		mFSM.add( (int)UNIT_STATE.TOP                       , new UnitStateTop() );
		mFSM.add( (int)UNIT_STATE.TEAM                      , new UnitStateTeam() );
		mFSM.add( (int)UNIT_STATE.TEAM_UPDATE               , new UnitStateTeamUpdate() );
		mFSM.add( (int)UNIT_STATE.STRENGTH_SELECT_BASE      , new UnitStateStrengthSelectBase() );
		mFSM.add( (int)UNIT_STATE.STRENGTH_CONF             , new UnitStateStrengthConf() );
		mFSM.add( (int)UNIT_STATE.STRENGTH_SELECT_FABRIC    , new UnitStateStrengthSelectFabric() );
		mFSM.add( (int)UNIT_STATE.STRENGTH_ANIM             , new UnitStateStrengthAnim() );
		mFSM.add( (int)UNIT_STATE.STRENGTH_RESULT           , new UnitStateStrengthResult() );
		mFSM.add( (int)UNIT_STATE.EVOLVE_SELECT_BASE        , new UnitStateEvolveSelectBase() );
		mFSM.add( (int)UNIT_STATE.EVOLVE_CONF               , new UnitStateEvolveConf() );
		mFSM.add( (int)UNIT_STATE.EVOLVE_ANIM               , new UnitStateEvolveAnim() );
		mFSM.add( (int)UNIT_STATE.EQUIP_SELECT_UNIT         , new UnitStateEquipSelectUnit() );
		mFSM.add( (int)UNIT_STATE.EQUIP_SELECT_EQUIP        , new UnitStateEquipSelectEquip() );
		mFSM.add( (int)UNIT_STATE.LIST                      , new UnitStateList() );
		mFSM.add( (int)UNIT_STATE.SELL						, new UnitStateSell() );
        //所持ユニット情報の生成
        CreateUnitHaveInfo();
        //コスト部分の初期化
        Cost = new int[5];
        //現在のステートの設定
        mPrevState = StartState;
        //ステートの初期化
        mFSM.setState( (int)StartState );
        // StartState is static and is reset to TOP after use, so a caller that wants another entry
        // state must set it before each load of this scene.
        StartState = UNIT_STATE.TOP;
    }

    //Update
    void Update()
    {
        // Advances the state machine once per frame.
        mFSM.update();
    }

    //ステートのゲット
    public UNIT_STATE GetState()
    {
        // Converts the manager's integer slot back into UNIT_STATE.
        return (UNIT_STATE)mFSM.getState();
    }
    
    //前のステートのゲット
    public UNIT_STATE GetPrevState()
    {
        // Holds the state saved by the last SetState; it is a single value, not a history.
        return mPrevState;
    }

    //ステートのセット
    public void SetState(UNIT_STATE state)
    {
        //演出フラグのリセット
        mIsSlideFadeInDone = false;
        //前のステートの更新
        mPrevState = GetState();
        //ステートの更新
        mFSM.setState((int)state);
    }

    //前のステートに戻す
    public void SetPrevState()
    {
        // SetState saves the current state as previous before switching, so repeated calls swap
        // between two states. For example, going TOP to LIST and then calling SetPrevState returns
        // to TOP and leaves LIST as the previous state. Each call also clears the slide-in flag,
        // so the next UIFrameIn plays again.
        SetState(mPrevState);
    }

    /// <summary>
    /// チーム更新の返り値
    /// </summary>
    /// <param name="param"></param>
    public void recv_team_update_r(CJsonRecvParamTeamUpdateR param)
    {
        // Only ERROR_TEAM_UPDATE_ILLEGAL takes this branch: it shows the cost-over message, and
        // confirming it returns to TOP. A null param, as sent by UnitStateTeamUpdate when offline
        // or when nothing changed, falls to the success branch.
        if (param != null && param.getResult() == RESULT_CODE.ERROR_TEAM_UPDATE_ILLEGAL)
        {
            SystemWindow systemWindow = new SystemWindow();
            string text = StringManager.Instance.GetString("UNIT_COST_OVER_ERROR");
            systemWindow.Open(string.Empty, text, () =>
            {
                SetState(UNIT_STATE.TOP);
                return true;
            });
        }
        else
        {
            // On success the request flag is cleared, then a pending target state is entered once
            // and reset to NONE; with no target, AppManager.LoadLevel is called instead.
            IsTeamUpdateReq = false;

            if (NextUnitState_TeamUpate != UNIT_STATE.NONE)
            {
                SetState(NextUnitState_TeamUpate);
                NextUnitState_TeamUpate = UNIT_STATE.NONE;
            }
            else
            {
                AppManager.LoadLevel();
            }
        }
    }

    /// <summary>
    /// ユニット装備の送信
    /// </summary>
    /// <param name="unit_uniqid"></param>
    /// <param name="item_uniqid_list"></param>
    public void send_unit_equip_update(ulong unit_uniqid,ulong[] item_uniqid_list)
    {
        // Cleared before sending so a true left over from an earlier reply cannot be taken for
        // this one.
        isDone_recv_unit_equip_update_r = false;
        CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_unit_equip_update(unit_uniqid,item_uniqid_list);
    }

    /// <summary>
    /// ユニット装備の返り値
    /// </summary>
    /// <param name="param"></param>
    public void recv_unit_equip_update_r(CJsonRecvParamUnitEquipUpdateR param)
    {
        // The reply's contents are not read here; only completion is recorded.
        isDone_recv_unit_equip_update_r = true;
    }

    /// <summary>
    /// ユニットの売却の送信
    /// </summary>
    /// <param name="unit_uniqid"></param>
    public void send_unit_sell(ulong[] unit_uniqid)
    {
        // Cleared before sending so pollers wait for this sale's reply.
        isDone_recv_unit_sell_r = false;
        CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_unit_sell(unit_uniqid);
    }

    /// <summary>
    /// ユニットの売却の返り値
    /// </summary>
    /// <param name="param"></param>
    public void recv_unit_sell_r(CJsonRecvParamUnitSellR param)
    {
        // Marks the sale reply as received without reading it.
        isDone_recv_unit_sell_r = true;
    }

    /// <summary>
    /// ユニットの強化の送信
    /// </summary>
    /// <param name="base_unit_uniqid"></param>
    /// <param name="material_unit_uniqid"></param>
    public void send_unit_combine_strength(ulong base_unit_uniqid, ulong[] material_unit_uniqid)
    {
        // Sends the base unit and its material unit IDs after clearing the done flag.
        isDone_recv_unit_combine_strength_r = false;
        CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_unit_combine_strength(base_unit_uniqid,material_unit_uniqid);
    }

    /// <summary>
    /// ユニットの強化の返り値
    /// </summary>
    /// <param name="param"></param>
    public void recv_unit_combine_strength_r(CJsonRecvParamUnitCombineStrengthR param)
    {
        // Records completion only; the param is not read.
        isDone_recv_unit_combine_strength_r = true;
    }

    /// <summary>
    /// ユニットの進化の送信
    /// </summary>
    /// <param name="unit_uniqid"></param>
    public void send_unit_combine_evolve(ulong unit_uniqid)
    {
        // Same pattern as the other sends: clear the flag, then send.
        isDone_recv_unit_combine_evolve_r = false;
        CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_unit_combine_evolve(unit_uniqid);
    }

    /// <summary>
    /// ユニットの進化の返り値
    /// </summary>
    /// <param name="param"></param>
    public void recv_unit_combine_evolve_r(CJsonRecvParamUnitCombineEvolveR param)
    {
        // Records completion only; the param is not read.
        isDone_recv_unit_combine_evolve_r = true;
    }

    //メニューフレームイン
    private SlideFadeObject mTopSlideObj;
    /// <summary>
    /// Cached by UIFrameIn and reused by UIFrameOut, so UIFrameOut needs a preceding UIFrameIn to
    /// have set these.
    /// </summary>
    private SlideFadeObject mMenuSlideObj;
    /// <summary>
    /// True between a completed slide-in and the next UIFrameOut or SetState; while true, UIFrameIn
    /// does nothing.
    /// </summary>
    private bool mIsSlideFadeInDone = false;
    public void UIFrameIn( GameObject ui_gobj, System.Action OnEnd = null )
    {
        // Guards against replaying the slide when a state calls UIFrameIn again on the same
        // screen.
        if( mIsSlideFadeInDone ) {
            return;
        }
        // The screen needs children named PageTitle and MainRoot. Both slide in over 0.4 s from
        // opposite sides, and only the title's completion callback re-enables the buttons, sets
        // the flag and runs OnEnd.
        mTopSlideObj = FTBSUtility.FindObject(ui_gobj,"PageTitle").SafeGetComponent<SlideFadeObject>();
        mMenuSlideObj = FTBSUtility.FindObject(ui_gobj,"MainRoot").SafeGetComponent<SlideFadeObject>();
        mTopSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, 
            () => { 
                UIButtonOnClick.SetAllActive( true );
                mIsSlideFadeInDone = true; 
                OnEnd.Call();
            });
        mMenuSlideObj.StartSlideIn( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, null);
        // Buttons are turned off right after the slides start and stay off until the title slide
        // finishes.
        UIButtonOnClick.SetAllActive( false );
    }

    //メニューフレームアウト
    public void UIFrameOut( GameObject ui_gobj , System.Action onEnd)
    {
        // Buttons are turned off at once, and both slides go out in the opposite direction to how
        // they came in.
        UIButtonOnClick.SetAllActive( false );
        mTopSlideObj.StartSlideOut( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, 
            () => { 
                // Hiding the object and clearing the flag lets the next UIFrameIn on it play the
                // slide again.
                ui_gobj.SetActive(false);
                mIsSlideFadeInDone = false; 
                onEnd.Call();
            });
        mMenuSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, null);
    }
    
    public List<UnitDataManager.HaveInfo> GetUnitHaveInfo()
    {
        // Returns the live list, so changes made by callers or by CreateUnitHaveInfo are seen by
        // every holder.
        return mUnitHaveInfo;
    }

    public UnitDataManager.HaveInfo GetUnitCrrHaveInfo()
    {
        // A nonzero unique ID takes priority: its position in the list becomes UnitClickIdx. With
        // ID zero, or an ID not in the list, the stored UnitClickIdx is used as is, so it must be
        // within the list's range.
        if (UnitClickUniqId > 0)
        {
            List<UnitDataManager.HaveInfo> ls = GetUnitHaveInfo();
            for (int i = 0; i < ls.Count; ++i)
            {
                if (UnitClickUniqId == ls[i].inf.unit_uniqid)
                {
                    UnitClickIdx = i;
                    break;
                }
            }
        }
        return mUnitHaveInfo[UnitClickIdx];
    }

    public void ResetCheckUnitHaveInfo()
    {
        List<UnitDataManager.HaveInfo> ls = GetUnitHaveInfo();
        foreach(UnitDataManager.HaveInfo ui in ls)
        {
            // Clears the check mark on every owned unit entry.
            ui.is_check = false;
        }
    }

    //所持しているユニットの情報の生成
    public void CreateUnitHaveInfo()
    {
        // When unit_info is null this returns before Clear, so the list keeps whatever it held
        // before.
        if(UnitDataManager.Instance.unit_info == null)
            return;
        //リストの初期化
        mUnitHaveInfo.Clear();
        //ユニットの情報を全て取得して、表示用データを作成してリストに登録していく
        foreach(KeyValuePair<ulong,LordaNia.CGameClientProtocol.UnitInfo> pair in UnitDataManager.Instance.unit_info)
        {
            // Null values are skipped, so the list can be shorter than unit_info.
            if(pair.Value == null)
                continue;
            // UnitDataManager builds the display entry from the raw unit info.
            UnitDataManager.HaveInfo hinf = UnitDataManager.Instance.GetHaveInfo( pair.Value );
            mUnitHaveInfo.Add( hinf );
        }
    }

    //アイコンリストのセットアップ
    public GameObject CreateUnitListUI()
    {
        // The IconListUI is created once and reused, but Create is called on every call.
        if( UnitListUI == null ){
            UnitListUI = new IconListUI();
        }
        return UnitListUI.Create( UIFrontRootObject );
    }

    public void SetUnitListUI( System.Action<GameObject> click, System.Action<UnitIcon,int> act = null, System.Action sorted_act=null )
    {
        // This overload assumes UnitListUI already exists, for example made by CreateUnitListUI;
        // it uses the unit count for both have_num and item_num and PlayerData.MaxUnit as the
        // capacity.
        GameObject obj = UnitListUI.Create( UIFrontRootObject );
        var hinfs = UnitScene.Instance.GetUnitHaveInfo();
        int item_num = hinfs.Count;
        SetUnitListUI(hinfs.Count, (int)PlayerData.Instance.MaxUnit, item_num, click, 
            ( GameObject item_obj , int index ) => {
                UnitIcon icn;
                // Guard for an empty list, so the icon callback does not index into it.
                if( hinfs.Count == 0 ) {
                    return ;
                }
                //設定
                icn = UnitDataManager.SetupIcon( hinfs[index].inf, item_obj );
                // UIcnDispValType is set inside GetSortComparFunc, so icons show the value that
                // matches the current sort key.
                icn.SetDispValType( UnitScene.Instance.UIcnDispValType, false );
                icn.SetTeam();

                //アクションの実行
                if( act != null ) {
                    act( icn, index );
                }
            }, sorted_act
        );
    }

    public void SetUnitListUI(int have_num,int have_max,int item_num,System.Action<GameObject> click , System.Action<GameObject, int> act, System.Action sorted_act=null)
    {
        // The scroll item prefab is loaded on first use and cached in the field.
        if( mUIScrlItem == null ){
            mUIScrlItem = FTBSUtility.getResource(
                "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_List_ScrlItem.prefab",
                typeof(GameObject)
            ) as GameObject;
        }

        // Label keys in SortType order GET through LOCK, so a label's index is the SortType value
        // the window sorts by.
        string[] sort_type = new string[]{
            "COMMON_GET",
            "COMMON_RARE",
            "COMMON_ELEMENT",
            "HP",
            "ATK",
            "COMMON_LV",
            "COMMON_COST",
            "COMMON_LOCK",
        };

		// SortType.ID is passed to SetSortTypePrePost together with -1 before Init.
		mSortWindow.SetSortTypePrePost((int)SortType.ID, -1);
		// Starts from the sort type and direction saved in GameSaveData and passes
		// GetSortComparFunc as a method, not its result. The callback saves the chosen sort,
		// rebuilds the list with the captured counts and then runs sorted_act.
		mSortWindow.Init(mUIFrontRootObject, GetUnitHaveInfo(), (int)GameSaveData.GetEtcSaveData().mUnitSortType, GameSaveData.GetEtcSaveData().mUnitSortIsReverse, sort_type,
			GetSortComparFunc,
			() =>
			{
				// Saved before the list is rebuilt, so the next SetUnitListUI reopens with the
				// same sort.
				GameSaveData.GetEtcSaveData().mUnitSortType = (SortType)mSortWindow.SortType;
				GameSaveData.GetEtcSaveData().mUnitSortIsReverse = mSortWindow.IsReverse;
				GameSaveData.SaveEtcSaveData();
				// リスト再配置
				UnitListUI.Setup(have_num, have_max, item_num, mUIScrlItem, click, act);
				// ソート後のアクション
				sorted_act.Call();
			}
		);
    }

	/// <summary>
	/// Builds a two-argument boolean comparison for the current SortType, and sets UIcnDispValType
	/// as a side effect so icons show the sorted value. ELEMENT and ID compare with greater-than
	/// while the other keys use less-than. ID leaves the display type unchanged, and an unlisted
	/// type returns null.
	/// </summary>
	private System.Func<UnitDataManager.HaveInfo, UnitDataManager.HaveInfo, bool> GetSortComparFunc()
	{
		switch ((SortType)mSortWindow.SortType)
		{
		// GET orders by unique ID and shows level.
		case SortType.GET:
			UIcnDispValType = UnitIcon.DispValType.LV;
			// Function that compare two ites of the sorting list.
			return (a, b) => { return a.inf.unit_uniqid < b.inf.unit_uniqid; };

		// Rarity sort; icons show rarity.
		case SortType.RARE:
			UIcnDispValType = UnitIcon.DispValType.RARE;
			// Function that compare two ites of the sorting list.
			return (a, b) => { return a.dat.Rare < b.dat.Rare; };

		// Element sort uses greater-than on the element enum's integer value; icons show level.
		case SortType.ELEMENT:
			UIcnDispValType = UnitIcon.DispValType.LV;
			// Function that compare two ites of the sorting list.
			return (a, b) => { return ((int)a.dat.ElementType) > ((int)b.dat.ElementType); };

		// HP sort; icons show HP.
		case SortType.HP:
			UIcnDispValType = UnitIcon.DispValType.HP;
			// Function that compare two ites of the sorting list.
			return (a, b) => { return a.dat.HpValue < b.dat.HpValue; };

		// Attack sort; icons show attack.
		case SortType.ATK:
			UIcnDispValType = UnitIcon.DispValType.ATK;
			// Function that compare two ites of the sorting list.
			return (a, b) => { return a.dat.AtkValue < b.dat.AtkValue; };

		// Level sort; icons show level.
		case SortType.LV:
			UIcnDispValType = UnitIcon.DispValType.LV;
			// Function that compare two ites of the sorting list.
			return (a, b) => { return a.inf.level < b.inf.level; };

		// Cost sort; icons show cost.
		case SortType.COST:
			UIcnDispValType = UnitIcon.DispValType.COST;
			// Function that compare two ites of the sorting list.
			return (a, b) => { return (a.dat.Cost < b.dat.Cost); };

		// Lock sort; icons show level.
		case SortType.LOCK:
			UIcnDispValType = UnitIcon.DispValType.LV;
			// Function that compare two ites of the sorting list.
			return (a, b) => { return a.inf.is_locked < b.inf.is_locked; };

		// ID sort by BookId with greater-than; UIcnDispValType keeps its previous value.
		case SortType.ID:
			// Function that compare two ites of the sorting list.
			return (a, b) => { return a.dat.BookId > b.dat.BookId; };
		}
		return null;
	}

	//=======================================================================
	//チュートリアル用処理
	//=======================================================================
	//チュートリアル中に押してもいいボタン

	//チュートリアル用の関数
	private Dictionary<string,GameObject> mTutorialBtn;	//チュートリアル用のボタン管理
	/// <summary>
	/// Named buttons that share one key, such as per-item list buttons; every object under a key is
	/// switched together.
	/// </summary>
	private Dictionary<string, List<GameObject>> mTutorialBtnList;	//リストで動的に生成するボタン管理

	//ボタンのセッティング
	public void TutorialButtonSetings(string[] name)
	{
		// Outside the tutorial this and the other tutorial methods return at once, so the
		// registries stay null.
		if (TutorialManager.Instance.IsTutorial == false) return;

		//一旦全てのボタンを無効にして微妙状態にします
		if (mTutorialBtn != null)
		{
			// Every registered single button is turned off first, so after the loop below only the
			// named ones are on. For example, with A, B and C registered and name = {"B"}, only B
			// ends up enabled.
			mTutorialBtn.ForEach(n =>
			{
				if (n.Value != null)
				{
					UIButtonOnClick mUIButOnClick = (UIButtonOnClick)n.Value.GetComponent<UIButtonOnClick>();
					mUIButOnClick.SetAllActivePass(false);
				}
			});
			// Names not registered are ignored.
			if (name != null) name.ForEach(n =>
			{
				if (mTutorialBtn.ContainsKey(n))
				{
					UIButtonOnClick mUIButOnClick = (UIButtonOnClick)mTutorialBtn[n].GetComponent<UIButtonOnClick>();
					mUIButOnClick.SetAllActivePass(true);

				}
			});
		}
		if (mTutorialBtnList != null)
		{
			// The same off-then-on pass runs over the list buttons, each key switching all of its
			// objects.
			mTutorialBtnList.ForEach(n =>
			{
				var vList = n.Value;
				vList.ForEach(o =>
				{
					if (o != null)
					{
						UIButtonOnClick mUIButOnClick = (UIButtonOnClick)o.GetComponent<UIButtonOnClick>();
						mUIButOnClick.SetAllActivePass(false);
					}
				});
			});
			if (name != null) name.ForEach(n =>
			{
				//引っ掛かったものを有効にする
				if (mTutorialBtnList.ContainsKey(n))
				{
					mTutorialBtnList[n].ForEach(o =>
					{
						UIButtonOnClick mUIButOnClick = (UIButtonOnClick)o.GetComponent<UIButtonOnClick>();
						mUIButOnClick.SetAllActivePass(true);
					});

				}
			});
		}
	}

	//ボタンの登録処理
	public void TutorialBtnAdd(string key, GameObject obj)
	{
		if (TutorialManager.Instance.IsTutorial == false) return;

		// The dictionary is created on the first registration; a repeated key keeps the first
		// object and ignores the new one.
		if (mTutorialBtn == null) mTutorialBtn = new Dictionary<string, GameObject>();
		if (mTutorialBtn.ContainsKey(key) == false)
		{
			mTutorialBtn.Add(key, obj);
		}
	}
	//ボタンの登録処理(リストされるもの専用)
	public void TutorialBtnListAdd(string key, GameObject obj)
	{
		if (TutorialManager.Instance.IsTutorial == false) return;

		if (mTutorialBtnList == null) mTutorialBtnList = new Dictionary<string, List<GameObject>>();
		// A repeated key appends to that key's list, so every object added under it is switched
		// together.
		if (mTutorialBtnList.ContainsKey(key))
		{
			mTutorialBtnList[key].Add(obj);
		}
		else
		{
			List<GameObject> lstOBj = new List<GameObject>();
			lstOBj.Add(obj);
			mTutorialBtnList.Add(key, lstOBj);
		}
	}


	//ボタンを無効にする
	public void TutorialButtonCancel(params string[] name)
	{
		// Unlike TutorialButtonSetings, only the named buttons are turned off; other buttons keep
		// their state.
		if (TutorialManager.Instance.IsTutorial == false) return;

		//指定されたボタンを無効にします
		if (mTutorialBtn != null)
		{
			if (name!=null) name.ForEach(n =>
			{
				if (mTutorialBtn.ContainsKey(n))
				{
					UIButtonOnClick mUIButOnClick = (UIButtonOnClick)mTutorialBtn[n].GetComponent<UIButtonOnClick>();
					mUIButOnClick.SetAllActivePass(false);
				}
			});
		}
		if (mTutorialBtnList != null)
		{
			if (name != null) name.ForEach(n =>
			{
				if (mTutorialBtnList.ContainsKey(n))
				{
					mTutorialBtnList[n].ForEach(o =>
					{
						UIButtonOnClick mUIButOnClick = (UIButtonOnClick)o.GetComponent<UIButtonOnClick>();
						mUIButOnClick.SetAllActivePass(false);
					});
				}
			});
		}
	}

	//ボタンの矢印の追加
	public void TutorialButtonArrowSetings(string name ,TutorialArrowBtn.ARROW_TYPE type)
	{
		// Sets the arrow type on the named single button and on every object under the same key in
		// the list registry.
		if (TutorialManager.Instance.IsTutorial == false) return;

		if (mTutorialBtn != null)
		{
			if (mTutorialBtn.ContainsKey(name))
			{
				TutorialArrowBtn mArrow = (TutorialArrowBtn)mTutorialBtn[name].SafeGetComponent<TutorialArrowBtn>();
				mArrow.SetArrow(type);
			}
		}
		if (mTutorialBtnList != null)
		{
			if (mTutorialBtnList.ContainsKey(name))
			{
				mTutorialBtnList[name].ForEach(o =>
				{
					TutorialArrowBtn mArrow = (TutorialArrowBtn)o.SafeGetComponent<TutorialArrowBtn>();
					mArrow.SetArrow(type);
				});
			}
		}
	}


	//ボタンの矢印コンポーネント
	public void TutorialButtonArrowHide(string name)
	{
		// Hides the arrow on the named button and on every list object sharing that key.
		if (TutorialManager.Instance.IsTutorial == false) return;

		if (mTutorialBtn != null)
		{
			if (mTutorialBtn.ContainsKey(name))
			{
				TutorialArrowBtn mArrow = (TutorialArrowBtn)mTutorialBtn[name].SafeGetComponent<TutorialArrowBtn>();
				mArrow.SetArrowActive(false);
			}
		}
		if (mTutorialBtnList != null)
		{
			if (mTutorialBtnList.ContainsKey(name))
			{
				mTutorialBtnList[name].ForEach(o =>
				{
					TutorialArrowBtn mArrow = (TutorialArrowBtn)o.SafeGetComponent<TutorialArrowBtn>();
					mArrow.SetArrowActive(false);
				});
			}
		}
	}

	/// <summary>
	/// Hides every popup the unit screen may have open. The two sell windows close through their
	/// PopupObject with a 0.15 s animation and are deactivated in its callback.
	/// </summary>
	public void CloseWin()
	{
		var win = FTBSUtility.FindObject(mUIRareConfWinRoot, "Window");
		if(win != null)
		{
			var p = win.SafeGetComponent<PopupObject>();
			if(p != null)
			{
				p.Close(()=>
				{
					// Inside the callback the getter runs again; because the window exists, it
					// reactivates it first, and the SetActive(false) then hides it.
					UIRareConfWinRoot.SetActive(false);
					UIButtonOnClick.SetAllActive(true);
				}, 0.15f);
			}
		}
		// レア納品数ウィンドウ
		win = FTBSUtility.FindObject(mUILastConfWinRoot, "Window");
		if(win != null)
		{
			var p = win.SafeGetComponent<PopupObject>();
			if(p != null)
			{
				p.Close(()=>
				{
					UILastConfWinRoot.SetActive(false);
					UIButtonOnClick.SetAllActive(true);
				}, 0.15f);
			}
		}
		// アイテムウィンドウ
		ItemWindow.Instance.Close(null);
		// ソートウィンドウ
		if( mSortWindow != null )
		{
			// Closes the unit sort window.
			mSortWindow.Close();
		}
		// ソートウィンドウ
		if( mEquipSortWindow != null )
		{
			if( mEquipSortWindow.SortWindow != null )
			{
				// The equipment sort window is closed only if its inner window was created.
				mEquipSortWindow.SortWindow.Close();
			}
		}

		if (mUISellObject != null)
		{
			mUISellObject.SetActive(false);
		}
		if (mUIStrengthObject != null)
		{
			mUIStrengthObject.SetActive(false);
		}
		// The shared fade background is turned off last, after every popup has been told to close.
		AppManager.FadeBgOff(mFadeBg, null);
	}


	//チーム更新FSM
	private class UnitStateTeamUpdate : IState<UnitScene>
	{
		/// <summary>
		/// When offline, the reply is simulated at once with a null param, which takes the success
		/// branch of recv_team_update_r.
		/// </summary>
		public void begin(UnitScene that)
		{
			// The offline check comes before the request flag, so offline play never sends a team
			// update.
			if (AppManager.IsNetOffline)
			{
				that.recv_team_update_r(null);
				return;
			}

			//内容が更新されていたら、送る
			if (that.IsTeamUpdateReq)
			{
				//送る
				NetworkManager.Instance.Protocol.send_team_update(PlayerData.Instance.MainTeamId, PlayerData.Instance.team_info);
			}
			else
			{
				//既に処理を終えている
				that.recv_team_update_r(null);
			}
		}

		/// <summary>
		/// Does nothing per frame; after begin, this state only moves on through
		/// recv_team_update_r, which changes the state.
		/// </summary>
		public void update(UnitScene that)
		{
		}

		/// <summary>
		/// Nothing to clean up on leaving this state.
		/// </summary>
		public void end(UnitScene that)
		{
		}
	}
}
