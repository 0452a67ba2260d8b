/*
 * Runs the gacha screen. Awake loads master data, builds the top and result UI prefabs under
 * UIRoot, and starts a state machine that Update ticks every frame. Entering selection sends a
 * list request, and the server replies arrive in the recv_ methods: they show the top UI, store
 * the pulled units and, after a run reply, start the draw animation. The animation states build
 * LWF widgets once, show a door chosen by gacha type, wait for a touch and then open the door,
 * whose named events chain effects, silhouette, exclamation and character animations based on the
 * count and highest rarity of the pulled units. The end state shows a single-result or
 * multi-result panel, DispTopUI returns to selection, and a tutorial button registry lets tutorial
 * code enable buttons and show arrows on them by name.
 */
using UnityEngine;
using System;
using SydeRel;
using static LordaNia.CGameClientProtocol;
using System.Collections.Generic;

//! ガチャ実装クラス
public class GachaScene : CSingletonMonoBehaviour<GachaScene> {
    /// <summary>
    /// States of the scene FSM. The usual flow is INIT, GACHA_SELECT, DIRECTION_INIT,
    /// DIRECTION_WAIT, DIRECTION_PLAY, DIRECTION_END, then back to GACHA_SELECT through DispTopUI.
    /// SIZEOF is not a state; it is the count handed to CStateManager, so any new state must be
    /// added above it.
    /// </summary>
    public enum GACHA_STATE {
        INIT,
        GACHA_SELECT,

        GACHA_DIRECTION_INIT,
        GACHA_DIRECTION_WAIT,
        GACHA_DIRECTION_PLAY,
        GACHA_DIRECTION_END,

        SIZEOF
    }

    /// <summary>
    /// Replaced wholesale by each recv_gacha_list_r reply with the server's gacha_info array.
    /// </summary>
    public GachaInfo[] mGachaInfoList;
    /// <summary>
    /// Units from the last result reply. Its length chooses the silhouette label and the single or
    /// multi result panel, and GetMaxRarity reads it. It must be set before the door events and
    /// EndLwf run.
    /// </summary>
    public UnitInfo[] mGetUnitInfoList;

	/// <summary>
	/// Static copy of the last state passed to SetState, so it can be read without the instance.
	/// Direct mFSM.setState calls, like the one in Awake, do not update it.
	/// </summary>
	public static GACHA_STATE nowState = GACHA_STATE.INIT;

    /// <summary>
    /// Built in Awake with one state object per GACHA_STATE value and advanced once per frame by
    /// Update.
    /// </summary>
    private CStateManager<GachaScene> mFSM;

    // FSM set
    public void SetState(GACHA_STATE state) {
        mFSM.setState((int)state);
		nowState = state;
    }

    private void Awake()
    {
        // Singleton guard. A second instance destroys its own component and returns before loading
        // data or creating UI, so only one set of prefabs exists. Destroying the component also
        // runs OnDestroy below, which removes its GameObject.
        if(this != Instance)
        {
            Destroy(this);
            return;
        }

        // マスターデータ読み込み
        SingletonTemplate<GachaManager>.Instance.Load();
        // Master data is loaded before any UI is built.
        SingletonTemplate<GachaDiscountManager>.Instance.Load();

        // Every prefab and LWF widget in this class is parented to this object, so the scene must
        // contain an active object named UIRoot when Awake runs.
        mUIRoot = GameObject.Find("UIRoot");

        //Base
        mUIBase = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_Base.prefab");

        //Top
        mUITop = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_Top.prefab");

        // The component is found by searching UIRoot for the prefab's name with a (Clone) suffix,
        // so the lookup breaks if the prefab's root is renamed.
        mGachaUITop = FTBSUtility.FindObject(mUIRoot.gameObject, "GachaUI_Top(Clone)").GetComponent<GachaUITop>();

        //MultiResult
        mUIMultiResult = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_MultiResult.prefab");
        mGachaUIMultiResult = FTBSUtility.FindObject(mUIRoot.gameObject, "GachaUI_MultiResult(Clone)").GetComponent<GachaMultiResult>();
        // Gives the multi-result panel a reference to the top UI component.
        mGachaUIMultiResult.SetGachaUITopObj(mGachaUITop);

        //SingleResult
        mUISingleResult = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Scene/Home/Prefab/UI/GachaUI/GachaUI_SingleResult.prefab");
        mGachaUISingleResult = FTBSUtility.FindObject(mUIRoot.gameObject, "GachaUI_SingleResult(Clone)").GetComponent<GachaSingleResult>();

        // All three panels start hidden. The top panel appears when the list reply arrives, and
        // the result panels appear in EndLwf.
        mUITop.SetActive(false);
        mUIMultiResult.SetActive(false);
        mUISingleResult.SetActive(false);

        // The capacity is SIZEOF, so every enum value below it has a slot for a state object.
        mFSM = new CStateManager<GachaScene>(this, (int)GACHA_STATE.SIZEOF);
        mFSM.add((int)GACHA_STATE.INIT,                 new CInit());
        mFSM.add((int)GACHA_STATE.GACHA_SELECT,         new CGachaSelect());

        mFSM.add((int)GACHA_STATE.GACHA_DIRECTION_INIT, new CGachaDirectionInit());
        mFSM.add((int)GACHA_STATE.GACHA_DIRECTION_WAIT, new CGachaDirectionWait());
        mFSM.add((int)GACHA_STATE.GACHA_DIRECTION_PLAY, new CGachaDirectionPlay());
        mFSM.add((int)GACHA_STATE.GACHA_DIRECTION_END,  new CGachaDirectionEnd());

        // Entering INIT hands over to GACHA_SELECT at once through CInit.begin, which is where the
        // first list request is sent.
        mFSM.setState((int)GACHA_STATE.INIT);
    }

    /// <summary>
    /// Initial state. Its only job is to move to GACHA_SELECT.
    /// </summary>
    private class CInit : IState<GachaScene>{
        GachaScene      mScene;
        public CInit(){}
        public void begin( GachaScene that ){
            mScene  = that;
            that.SetState(GACHA_STATE.GACHA_SELECT);
        }
        public void update( GachaScene that ){}
        public void end( GachaScene that ){}
    }

    private class CGachaSelect : IState<GachaScene>{
        GachaScene      mScene;
        public CGachaSelect(){}
        public void begin( GachaScene that ){
            mScene  = that;
            // The list request is sent each time selection is entered, including after DispTopUI.
            // The reply, recv_gacha_get_list_r, shows the top UI and reinitialises it.
            CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_gacha_get_list();
            // Clears any previous guide label before setting the selection help text. end clears
            // it again so the text does not stay visible during the draw animation.
            AppManager.ResetMoveLavel() ;
            AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_GATYA_SELECT"));
        }
        public void update( GachaScene that ){}
        public void end( GachaScene that ){
            AppManager.ResetMoveLavel() ;
        }
    }

    /// <summary>
    /// Entered from the run reply. It hides the player top UI, disables all buttons and hides both
    /// result panels, then calls InitLwf. InitLwf starts the door and touch animations and a fade,
    /// and the fade's callback moves the FSM to WAIT.
    /// </summary>
    private class CGachaDirectionInit : IState<GachaScene>{
        GachaScene      mScene;
        public CGachaDirectionInit(){}
        public void begin( GachaScene that ){
            mScene = that;
            AppManager.SetActive_PlayerTopUI(false);
            // Buttons stay disabled during the fade-in. WAIT turns them back on.
            UIButtonOnClick.SetAllActive(false);
            that.mUIMultiResult.SetActive(false);
            that.mUISingleResult.SetActive(false);
            that.InitLwf();
        }
        public void update( GachaScene that ){}
        public void end( GachaScene that ){}
    }

    /// <summary>
    /// Waits for the player to touch the screen before the door opens.
    /// </summary>
    private class CGachaDirectionWait : IState<GachaScene>{
        GachaScene      mScene;
        public CGachaDirectionWait(){}
        public void begin( GachaScene that ){
            UIButtonOnClick.SetAllActive(true);
            mScene = that;
        }
        public void update( GachaScene that ){
            // Acts only on a touch while buttons are enabled. Because it disables them right after
            // the first touch, touches in later frames are ignored until another state enables
            // buttons again.
            if( !CTouch.isTouchPush() || UIButtonOnClick.IsAllActive == false )
                 return;

            // Playing Label_out on the touch widget leads to its End_out event, which InitLwf
            // wired to SetState(GACHA_DIRECTION_PLAY).
            that.mLwfTouch.play("Label_out");
            UIButtonOnClick.SetAllActive(false);
        }
        public void end( GachaScene that ){}
    }

    /// <summary>
    /// Opens the door shown in InitLwf. From this point the door's own events, wired in
    /// SetLwfWaitingList, start the effects, and the door's End_out moves the FSM to END.
    /// </summary>
    private class CGachaDirectionPlay : IState<GachaScene>{
        GachaScene      mScene;
        public CGachaDirectionPlay(){}
        public void begin( GachaScene that ){
            mScene = that;
           
            // もう用済み・開くのみ
            string type = that.mGachaUITop.GetGachaType();
            if( type == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL)){
                that.mLwfDoorNormal.play("Label_out");
            }
            else if( type == CEnumGachaKind.toString((int)GACHA_KIND.PREMIUM)){
                that.mLwfDoorPremium.play("Label_out");
            }
            else if( type == CEnumGachaKind.toString((int)GACHA_KIND.EVENT) 
            || type == CEnumGachaKind.toString((int)GACHA_KIND.TICKET)){
                that.mLwfDoorEvent.play("Label_out");
            }
        }
        public void update( GachaScene that ){}
        public void end( GachaScene that ){}
    }

    /// <summary>
    /// Final animation state. It re-enables buttons and calls EndLwf to show the results, and
    /// during the tutorial it advances the tutorial flag to GACHA_RESULT.
    /// </summary>
    private class CGachaDirectionEnd : IState<GachaScene>{
        GachaScene      mScene;
        public CGachaDirectionEnd(){}
        public void begin( GachaScene that ){
            mScene = that;
            UIButtonOnClick.SetAllActive(true);
            that.EndLwf();

            if(  TutorialManager.Instance.IsTutorial ){
                TutorialManager.Instance.tutorial_flag =  TutorialManager.TUTORIAL_FLAG.GACHA_RESULT ;
            }
        }
        public void update( GachaScene that ){}
        public void end( GachaScene that ){}
    }

    /* Network Recv */
    /* ここから */
    public void recv_gacha_list_r( CJsonRecvParamGachaListR param ){
        mGachaInfoList = param.gacha_info;
    }

    /// <summary>
    /// Reply to the request sent in CGachaSelect.begin. The payload is not read here; the reply
    /// only shows and initialises the top UI.
    /// </summary>
    public void recv_gacha_get_list_r( CJsonRecvParamGachaGetListR param ){
        mUITop.SetActive(true);
        mGachaUITop.Init();
    }

    /// <summary>
    /// Reply to a gacha run. The pulled units are not read from this reply; they come from
    /// recv_gacha_result_r.
    /// </summary>
    public void recv_gacha_run_r( CJsonRecvParamGachaRunR param ){
        // Hides the selection UI and starts the draw animation. During the tutorial this waits
        // until the tutorial-clear request's callback runs; otherwise it runs at once.
        Action call = () => {
            mUITop.SetActive(false);
            SetState(GACHA_STATE.GACHA_DIRECTION_INIT);
        };

        if(  TutorialManager.Instance.IsTutorial )
        {
            TutorialManager.Instance.send_tutorial_clear(() => call() );
        }
        else
        {
            call();
        }
    }

    public void recv_gacha_result_r( CJsonRecvParamGachaResultR param ){
        // Replaced wholesale by each result reply. The animation event handlers and EndLwf read
        // these units later.
        mGetUnitInfoList = param.unit_info;
    }
    /* ここまで */

    /* 特殊callback */
    public void DispTopUI(){
        mGachaUITop.UpdateGachaData();
        mUITop.SetActive(true);
        mUIMultiResult.SetActive(false);
        mUISingleResult.SetActive(false);
        SetState( GACHA_STATE.GACHA_SELECT );

        // チュートリアル
        if( TutorialManager.Instance.IsTutorial ){
            TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.GACHA;
        }
    }

    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {
        // Drives the FSM. Among the states, only CGachaDirectionWait does work in update (touch
        // polling); the others act only in begin and end.
        mFSM.update();
    }

    void OnDestroy()
    {
        // Removes the host GameObject whenever this component is destroyed, including the
        // duplicate case in Awake.
        GameObject.Destroy(this.gameObject);
    }

    /// <summary>
    /// Parent for every UI prefab and LWF widget this class creates; found by name in Awake.
    /// </summary>
    public GameObject  mUIRoot ;

    // baseのポインタ
    public GameObject mUIBase;

    //TopUI
    public GameObject  mUITop ;
    public GachaUITop mGachaUITop;

    //MultiResultのポインタ
    public GameObject mUIMultiResult;
    public GachaMultiResult mGachaUIMultiResult;

    //SingleResultのポインタ
    public GameObject mUISingleResult;
    public GachaSingleResult mGachaUISingleResult;

    // LWF
    private string mLwfDoorNormalPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_door_normal.lwfdata/gacha_door_normal";
    private string mLwfDoorPremiumPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_door_rare.lwfdata/gacha_door_rare";
    private string mLwfDoorEventPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_door_event.lwfdata/gacha_door_event";
    private string mLwfMobChara1Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_mobchara_1.lwfdata/gacha_mobchara_1";
    private string mLwfMobChara2Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_mobchara_2.lwfdata/gacha_mobchara_2";
    private string mLwfMobChara3Path = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_mobchara_3.lwfdata/gacha_mobchara_3";
    private string mLwfEffectNormalPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_1.lwfdata/gacha_eff_1";
    private string mLwfEffectPremiumPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_2.lwfdata/gacha_eff_2";
    private string mLwfEffectEventPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_3.lwfdata/gacha_eff_3";
    private string mLwfExclamationPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_exclamation.lwfdata/gacha_exclamation";
    private string mLwfSilhouettePath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_silhouette.lwfdata/gacha_silhouette";
    private string mLwfTouchPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_touch.lwfdata/gacha_touch";
    private string mLwfEffectAddNormalPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_1_add.lwfdata/gacha_eff_1_add";
    private string mLwfEffectAddPremiumPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_2_add.lwfdata/gacha_eff_2_add";
    private string mLwfEffectAddEventPath = "AssetBundleData/Scene/Home/LWF/Gacha/gacha_eff_3_add.lwfdata/gacha_eff_3_add";
    /// <summary>
    /// Widget GameObjects created together on the first InitLwf call. This first field also serves
    /// as the flag for whether they have been built.
    /// </summary>
    private GameObject mLwfDoorNormalObject;
    private GameObject mLwfDoorPremiumObject;
    private GameObject mLwfDoorEventObject;
    private GameObject mLwfMobChara1Object;
    private GameObject mLwfMobChara2Object;
    private GameObject mLwfMobChara3Object;
    private GameObject mLwfEffectNormalObject;
    private GameObject mLwfEffectPremiumObject;
    private GameObject mLwfEffectEventObject;
    private GameObject mLwfExclamationObject;
    private GameObject mLwfSilhouetteObject;
    private GameObject mLwfTouchObject;
    private GameObject mLwfEffectAddNormalObject;
    private GameObject mLwfEffectAddPremiumObject;
    private GameObject mLwfEffectAddEventObject;
    /// <summary>
    /// LWF components taken from the widget objects. They stay null until the first InitLwf call,
    /// so SetActiveLwfAll and the event handlers must not run before it.
    /// </summary>
    public UILWFObject mLwfDoorNormal;
    public UILWFObject mLwfDoorPremium;
    public UILWFObject mLwfDoorEvent;
    public UILWFObject mLwfMobChara1;
    public UILWFObject mLwfMobChara2;
    public UILWFObject mLwfMobChara3;
    public UILWFObject mLwfEffectNormal;
    public UILWFObject mLwfEffectPremium;
    public UILWFObject mLwfEffectEvent;
    public UILWFObject mLwfExclamation;
    public UILWFObject mLwfSilhouette;
    public UILWFObject mLwfTouch;
    public UILWFObject mLwfEffectAddNormal;
    public UILWFObject mLwfEffectAddPremium;
    public UILWFObject mLwfEffectAddEvent;

    /// <summary>
    /// Called from CGachaDirectionInit on every draw. The first call builds and wires all widgets;
    /// every call shows the door for the current gacha type and the touch prompt, then fades in.
    /// </summary>
    private void InitLwf()
    {
        // All fifteen widgets are created in this one block, so checking a single field tells
        // whether they exist. Later draws reuse the widgets, and the event handlers are registered
        // only once.
        if( mLwfDoorNormalObject == null )
        {
            mLwfDoorNormalObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfDoorPremiumObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfDoorEventObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfMobChara1Object = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfMobChara2Object = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfMobChara3Object = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfEffectNormalObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfEffectPremiumObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfEffectEventObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfExclamationObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfSilhouetteObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfTouchObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfEffectAddNormalObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfEffectAddPremiumObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfEffectAddEventObject = FTBSUtility.createUIGameObject(mUIRoot.gameObject, "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab");
            mLwfDoorNormal = mLwfDoorNormalObject.GetComponent<UILWFObject>();
            mLwfDoorPremium = mLwfDoorPremiumObject.GetComponent<UILWFObject>();
            mLwfDoorEvent = mLwfDoorEventObject.GetComponent<UILWFObject>() ;
            mLwfMobChara1 = mLwfMobChara1Object.GetComponent<UILWFObject>();
            mLwfMobChara2 = mLwfMobChara2Object.GetComponent<UILWFObject>();
            mLwfMobChara3 = mLwfMobChara3Object.GetComponent<UILWFObject>();
            mLwfEffectNormal = mLwfEffectNormalObject.GetComponent<UILWFObject>();
            mLwfEffectPremium = mLwfEffectPremiumObject.GetComponent<UILWFObject>();
            mLwfEffectEvent = mLwfEffectEventObject.GetComponent<UILWFObject>();
            mLwfExclamation = mLwfExclamationObject.GetComponent<UILWFObject>();
            mLwfSilhouette = mLwfSilhouetteObject.GetComponent<UILWFObject>();
            mLwfTouch = mLwfTouchObject.GetComponent<UILWFObject>();
            mLwfEffectAddNormal = mLwfEffectAddNormalObject.GetComponent<UILWFObject>();
            mLwfEffectAddPremium = mLwfEffectAddPremiumObject.GetComponent<UILWFObject>();
            mLwfEffectAddEvent = mLwfEffectAddEventObject.GetComponent<UILWFObject>();
            // Hides every widget as soon as it is created, so only the ones chosen below become
            // visible.
            SetActiveLwfAll(false);

            // Each widget loads its animation with its own panel depth, and these depths set how
            // the layers stack.
            mLwfDoorNormal.SetLwfResouceScreen(mLwfDoorNormalPath, (int)UIDepthManager.PANEL_DEPTH.GACHA_DOOR_NORMAL, false, null);
            mLwfDoorPremium.SetLwfResouceScreen(mLwfDoorPremiumPath, (int)UIDepthManager.PANEL_DEPTH.GACHA_DOOR_PREMIUM, false, null);
            mLwfDoorEvent.SetLwfResouceScreen(mLwfDoorEventPath, (int)UIDepthManager.PANEL_DEPTH.GACHA_DOOR_EVENT, false, null);
            mLwfSilhouette.SetLwfResouceScreen(mLwfSilhouettePath, (int)UIDepthManager.PANEL_DEPTH.GACHA_SILHOUETTE, false, null);
            mLwfExclamation.SetLwfResouceScreen(mLwfExclamationPath, (int)UIDepthManager.PANEL_DEPTH.GACHA_EXCLAMATION, false, null);
            mLwfMobChara1.SetLwfResouceScreen(mLwfMobChara1Path, (int)UIDepthManager.PANEL_DEPTH.GACHA_MOBCHARA_BRONZE, false, null);
            mLwfMobChara2.SetLwfResouceScreen(mLwfMobChara2Path, (int)UIDepthManager.PANEL_DEPTH.GACHA_MOBCHARA_SILVER, false, null);
            mLwfMobChara3.SetLwfResouceScreen(mLwfMobChara3Path, (int)UIDepthManager.PANEL_DEPTH.GACHA_MOBCHARA_GOLD, false, null);
            mLwfTouch.SetLwfResouceScreen(mLwfTouchPath, (int)UIDepthManager.PANEL_DEPTH.GACHA_TOUCH, false, null) ;
            mLwfEffectAddNormal.SetLwfResouceScreen(mLwfEffectAddNormalPath, (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_ADD_1, false, null) ;
            mLwfEffectAddPremium.SetLwfResouceScreen(mLwfEffectAddPremiumPath, (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_ADD_2, false, null) ;
            mLwfEffectAddEvent.SetLwfResouceScreen(mLwfEffectAddEventPath, (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_ADD_3, false, null) ;
            mLwfEffectNormal.SetLwfResouceScreen(mLwfEffectNormalPath, (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_1, false, null);
            mLwfEffectPremium.SetLwfResouceScreen(mLwfEffectPremiumPath, (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_2, false, null);
            mLwfEffectEvent.SetLwfResouceScreen(mLwfEffectEventPath, (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_3, false, null);

            // Whichever door is opened, its End_out event ends the animation by entering
            // GACHA_DIRECTION_END.
            mLwfDoorNormal.setLwfEventHandle("End_out", () => SetState( GachaScene.GACHA_STATE.GACHA_DIRECTION_END));
            mLwfDoorPremium.setLwfEventHandle("End_out", () => SetState( GachaScene.GACHA_STATE.GACHA_DIRECTION_END));
            mLwfDoorEvent.setLwfEventHandle("End_out", () => SetState( GachaScene.GACHA_STATE.GACHA_DIRECTION_END));

            // The touch prompt's closing animation advances from WAIT to PLAY.
            mLwfTouch.setLwfEventHandle("End_out", () => SetState(GachaScene.GACHA_STATE.GACHA_DIRECTION_PLAY));

            // Only the doors get the chained event handlers. The effect, exclamation, silhouette
            // and character widgets are started by these door events.
            SetLwfWaitingList(mLwfDoorNormal);
            SetLwfWaitingList(mLwfDoorPremium);
            SetLwfWaitingList(mLwfDoorEvent);
        }

        // Chooses the door by type, using the same test as CGachaDirectionPlay. For example, if
        // the type equals the PREMIUM string, the premium door is shown at its depth and plays
        // Label_in. EVENT and TICKET share the event door.
        string type = mGachaUITop.GetGachaType();
        if( type == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
        {
            mLwfDoorNormal.SetActive(true);
            mLwfDoorNormal.changeDepth( (int)UIDepthManager.PANEL_DEPTH.GACHA_DOOR_NORMAL) ;
            mLwfDoorNormal.play("Label_in");
        }
        else if( type == CEnumGachaKind.toString((int)GACHA_KIND.PREMIUM))
        {
            mLwfDoorPremium.SetActive(true);
            mLwfDoorPremium.changeDepth( (int)UIDepthManager.PANEL_DEPTH.GACHA_DOOR_PREMIUM) ;
            mLwfDoorPremium.play("Label_in");
        }
        else if( type == CEnumGachaKind.toString((int)GACHA_KIND.EVENT)
        || type == CEnumGachaKind.toString((int)GACHA_KIND.TICKET))
        {
            mLwfDoorEvent.SetActive(true);
            mLwfDoorEvent.changeDepth((int)UIDepthManager.PANEL_DEPTH.GACHA_DOOR_PREMIUM) ;
            mLwfDoorEvent.play("Label_in");
        }
        // The touch prompt is shown for every type, on top at GACHA_TOUCH depth.
        mLwfTouch.SetActive(true);
        mLwfTouch.changeDepth( (int)UIDepthManager.PANEL_DEPTH.GACHA_TOUCH) ;
        mLwfTouch.play("Label_in") ;

        // Fades in from black over 0.4 seconds on the system UI root. The callback resets
        // FadeManager and enters WAIT, so touches count only after the fade has finished.
        CSingletonMonoBehaviour<FadeManager>.Instance.StartFadeIn(AppManager.SystemUIRoot, Color.black, 0.4f, UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, (() =>
        {
            CSingletonMonoBehaviour<FadeManager>.Instance.Reset();
            SetState( GachaScene.GACHA_STATE.GACHA_DIRECTION_WAIT);
        }));
    }

    /// <summary>
    /// Shows the result after the door closes. With exactly one unit, the single-result panel opens
    /// at once for that unit. Any other count (for example 10, or 0) fades to white over 0.4
    /// seconds; the callback then hides all LWF widgets, restores the player top UI and fills the
    /// multi-result panel with the gacha name and unit icons.
    /// </summary>
    public void EndLwf()
    {
        int so = mGetUnitInfoList.Length;
        if( so == 1 ){
            mUISingleResult.SetActive(true);
            mGachaUISingleResult.Init(mGetUnitInfoList[0]);
        }
        else{
            CSingletonMonoBehaviour<FadeManager>.Instance.StartFadeOut(AppManager.SystemUIRoot, Color.white, 0.4f, UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, (() =>
            {
                SetActiveLwfAll(false);
                AppManager.SetActive_PlayerTopUI(true);
                mUIMultiResult.SetActive(true);
                string name = mGachaUITop.GetGachaName();
                mGachaUIMultiResult.SetGachaText(name);
                mGachaUIMultiResult.SetUnitIcon(mGetUnitInfoList);
            }));
        }


    }

    /// <summary>
    /// Shows or hides all fifteen LWF widgets together. It needs the widgets built by InitLwf.
    /// </summary>
    public void SetActiveLwfAll(bool active)
    {
        mLwfDoorNormal.SetActive(active);
        mLwfDoorPremium.SetActive(active);
        mLwfDoorEvent.SetActive(active);
        mLwfMobChara1.SetActive(active);
        mLwfMobChara2.SetActive(active);
        mLwfMobChara3.SetActive(active);
        mLwfEffectNormal.SetActive(active);
        mLwfEffectPremium.SetActive(active);
        mLwfEffectEvent.SetActive(active);
        mLwfExclamation.SetActive(active);
        mLwfSilhouette.SetActive(active);
        mLwfTouch.SetActive(active);
        mLwfEffectAddNormal.SetActive(active);
        mLwfEffectAddPremium.SetActive(active);
        mLwfEffectAddEvent.SetActive(active);
    }

    /// <summary>
    /// Registers the animation-sequence handlers on one door; InitLwf calls it once for each door.
    /// The handlers read the gacha type and mGetUnitInfoList when the event fires, not when they
    /// are registered.
    /// </summary>
    private void SetLwfWaitingList(UILWFObject door)
    {
        // When the door reaches Start_eff_add, the add effect for the current type starts. EVENT
        // and TICKET share the event variant.
        door.setLwfEventHandle("Start_eff_add", () =>
        {
            string type = mGachaUITop.GetGachaType();
            if( type == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
            {
                mLwfEffectAddNormal.play();
                mLwfEffectAddNormal.changeDepth( (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_ADD_1);
                mLwfEffectAddNormal.SetActive(true);
            }
            else if( type == CEnumGachaKind.toString((int)GACHA_KIND.PREMIUM))
            {
                mLwfEffectAddPremium.play();
                mLwfEffectAddPremium.changeDepth( (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_ADD_2);
                mLwfEffectAddPremium.SetActive(true);
            }
            else if( type == CEnumGachaKind.toString((int)GACHA_KIND.EVENT)
            || type == CEnumGachaKind.toString((int)GACHA_KIND.TICKET))
            {
                mLwfEffectAddEvent.play();
                mLwfEffectAddEvent.changeDepth( (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_ADD_2);
                mLwfEffectAddEvent.SetActive(true);
            }
        });

        // When the door reaches Start_eff, the main effect for the current type starts, chosen the
        // same way as the add effect.
        door.setLwfEventHandle("Start_eff", () =>
        {
            string type = mGachaUITop.GetGachaType();
            if( type == CEnumGachaKind.toString((int)GACHA_KIND.NORMAL))
            {
                mLwfEffectNormal.play();
                mLwfEffectNormal.changeDepth( (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_1);
                mLwfEffectNormal.SetActive(true);
            }
            else if( type == CEnumGachaKind.toString((int)GACHA_KIND.PREMIUM))
            {
                mLwfEffectPremium.play();
                mLwfEffectPremium.changeDepth( (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_2);
                mLwfEffectPremium.SetActive(true);
            }
            else if( type == CEnumGachaKind.toString((int)GACHA_KIND.EVENT)
            || type == CEnumGachaKind.toString((int)GACHA_KIND.TICKET))
            {
                mLwfEffectEvent.play();
                mLwfEffectEvent.changeDepth( (int)UIDepthManager.PANEL_DEPTH.GACHA_EFFECT_2);
                mLwfEffectEvent.SetActive(true);
            }
        });

        // Chooses the exclamation label from the rarity index of the best pulled unit. An index of
        // 1 gives Label_in_2, 2 gives Label_in_3, and any other value gives Label_in_1.
        door.setLwfEventHandle("Start_exclamation", () =>
        {
            // 登場順による一時的な対応
            mLwfEffectEvent.changeDepth((int)UIDepthManager.PANEL_DEPTH.GACHA_EXCLAMATION) ;

            int max_rarity = GetMaxRarity();
            int rare = UnitDataManager.GetRareIdx012(max_rarity);
            string option = "Label_in_1";
            if( rare == 1 ){
                option = "Label_in_2";
            }
            else if( rare == 2 ){
                option = "Label_in_3";
            }
            mLwfExclamation.play(option);
            mLwfExclamation.SetActive(true);
        });

        // Plays a sound effect and picks the silhouette label from the number of pulled units: 1
        // gives Label_in_1, 2 gives Label_in_2, 3 or 4 gives Label_in_3, and 5 or more (for
        // example 10) gives Label_in_10. With 0 units no label is played, but the widget is still
        // shown.
        door.setLwfEventHandle("Start_silhouette", () =>
        {
            CSoundManager.PlaySe("se103");
            mLwfSilhouette.changeDepth( (int)UIDepthManager.PANEL_DEPTH.GACHA_SILHOUETTE) ;
            int count = mGetUnitInfoList.Length;
            if( count == 1 ){
                mLwfSilhouette.play("Label_in_1");
            }
            else if( count == 2 ){
                mLwfSilhouette.play("Label_in_2");
            }
            else if( (count == 3)||(count == 4) ){
                mLwfSilhouette.play("Label_in_3");
            }
            else if( count >= 5 ){
                mLwfSilhouette.play("Label_in_10");
            }
            mLwfSilhouette.SetActive(true);
        });

        // Picks the character animation from the rarity index of the best pulled unit. An index of
        // 0 uses the first widget (bronze depth), 1 uses the second (silver), and any other value,
        // including 2, uses the third (gold).
        door.setLwfEventHandle("Start_mobchara", () =>
        {
            int max_rarity = GetMaxRarity();
            int rare = UnitDataManager.GetRareIdx012(max_rarity);
            if( rare == 0 ){
                mLwfMobChara1.play("Label_in");
                mLwfMobChara1.changeDepth((int)UIDepthManager.PANEL_DEPTH.GACHA_MOBCHARA_BRONZE);
                mLwfMobChara1.SetActive(true);
            }
            else if( rare == 1 ){
                mLwfMobChara2.play("Label_in");
                mLwfMobChara2.changeDepth((int)UIDepthManager.PANEL_DEPTH.GACHA_MOBCHARA_SILVER);
                mLwfMobChara2.SetActive(true);
            }
            else{
                mLwfMobChara3.play("Label_in");
                mLwfMobChara3.changeDepth((int)UIDepthManager.PANEL_DEPTH.GACHA_MOBCHARA_GOLD);
                mLwfMobChara3.SetActive(true);
            }
        });

        // These sound cues belong to the main effect widgets, not the doors. All four cues on all
        // three effects play the same sound effect.
        mLwfEffectNormal.setLwfEventHandle("Sound_1", () => CSoundManager.PlaySe("se102"));
        mLwfEffectNormal.setLwfEventHandle("Sound_2", () => CSoundManager.PlaySe("se102"));
        mLwfEffectNormal.setLwfEventHandle("Sound_3", () => CSoundManager.PlaySe("se102"));
        mLwfEffectNormal.setLwfEventHandle("Sound_4", () => CSoundManager.PlaySe("se102"));
        mLwfEffectPremium.setLwfEventHandle("Sound_1", () => CSoundManager.PlaySe("se102"));
        mLwfEffectPremium.setLwfEventHandle("Sound_2", () => CSoundManager.PlaySe("se102"));
        mLwfEffectPremium.setLwfEventHandle("Sound_3", () => CSoundManager.PlaySe("se102"));
        mLwfEffectPremium.setLwfEventHandle("Sound_4", () => CSoundManager.PlaySe("se102"));
        mLwfEffectEvent.setLwfEventHandle("Sound_1", () => CSoundManager.PlaySe("se102"));
        mLwfEffectEvent.setLwfEventHandle("Sound_2", () => CSoundManager.PlaySe("se102"));
        mLwfEffectEvent.setLwfEventHandle("Sound_3", () => CSoundManager.PlaySe("se102"));
        mLwfEffectEvent.setLwfEventHandle("Sound_4", () => CSoundManager.PlaySe("se102"));
    }

    // 最大レアリティを取得
    public int GetMaxRarity()
    {
        // Looks up each pulled unit's master data and keeps the largest mRare, starting from
        // element 0. For example, rarities 3, 5 and 4 give 5. It reads index 0 first, so the list
        // must hold at least one unit.
        MasterUnitData data = UnitDataManager.Instance.GetUnitData(mGetUnitInfoList[0].unit_id);
        int max_rare = data.mRare;

        for( int i = 1; i < mGetUnitInfoList.Length; ++i ){
            MasterUnitData data_tmp = UnitDataManager.Instance.GetUnitData(mGetUnitInfoList[i].unit_id);
            if( max_rare < data_tmp.mRare ){
                max_rare = data_tmp.mRare;
            }
        }

        return max_rare;
    }

    // ガチャ回す
    public void GachaAgain()
    {
        // Passes the request on to the top UI component.
        mGachaUITop.GachaAgain();
    }
    
    /// <summary>
    /// Tutorial buttons by key. The dictionary is created on the first TutorialBtnAdd during the
    /// tutorial. While it is null, every tutorial method below does nothing beyond its tutorial
    /// check.
    /// </summary>
    private Dictionary<string, GameObject> mTutorialBtn = null;
    
    
    /// <summary>
    /// Makes exactly the named registered buttons pass through the tutorial lock. It first disables
    /// every registered button, then enables the named ones. For example, with A, B and C
    /// registered and names {B, X}, only B is enabled and X is skipped. A null array leaves all
    /// buttons disabled.
    /// </summary>
    public void TutorialButtonSetings(string[] name)
    {
        if( TutorialManager.Instance.IsTutorial == false ) return;

        if( mTutorialBtn != null ) {
            mTutorialBtn.ForEach(n =>
            { 
                if(n.Value != null) {
                    var obj = n.Value.GetComponent<UIButtonOnClick>();
                    obj.SetAllActivePass(false);
                }
            });
            
            if(name != null) {
                name.ForEach(n =>
                {
                    if(mTutorialBtn.ContainsKey(n) == true) {
                        var obj = mTutorialBtn[n].GetComponent<UIButtonOnClick>();
                        obj.SetAllActivePass(true);
                    }
                });
            }
        }
    }
    
    /// <summary>
    /// Registers a button under a key, only during the tutorial. If the key is already registered,
    /// the first object is kept and the new one is ignored.
    /// </summary>
    public void TutorialBtnAdd(string key, GameObject obj)
    {
        if( TutorialManager.Instance.IsTutorial == false) return;
        
        if( mTutorialBtn == null )
            mTutorialBtn = new Dictionary<string, GameObject>();
        
        if(mTutorialBtn.ContainsKey(key) == false) {
            mTutorialBtn.Add(key, obj);
        }
    }

    /// <summary>
    /// Disables only the named registered buttons and leaves the others as they are. Unknown names
    /// are skipped. params lets callers pass several names directly.
    /// </summary>
    public void TutorialButtonCancel(params string[] name)
    {
        if( TutorialManager.Instance.IsTutorial == false ) return;

        if( mTutorialBtn != null && name != null) {
            name.ForEach(n =>
            {
                if(mTutorialBtn.ContainsKey(n))
                {
                    var obj = mTutorialBtn[n].GetComponent<UIButtonOnClick>();
                    obj.SetAllActivePass(false);
                }
            });
        }
    }

    /// <summary>
    /// Sets the arrow type on the TutorialArrowBtn of a registered button. Nothing happens outside
    /// the tutorial or when the name is not registered.
    /// </summary>
    public void TutorialButtonArrowSetings(string name, TutorialArrowBtn.ARROW_TYPE type ){

        if( TutorialManager.Instance.IsTutorial == false ) return;
        
        if( mTutorialBtn != null ) {
            if(mTutorialBtn.ContainsKey(name) == true) {
                var obj = mTutorialBtn[name].SafeGetComponent<TutorialArrowBtn>();
                obj.SetArrow(type);
            }
        }
    }


    /// <summary>
    /// Hides the arrow on a registered button. It follows the same tutorial and registration checks
    /// as the arrow setter above.
    /// </summary>
    public void TutorialButtonArrowHide(string name)
    {
        if( TutorialManager.Instance.IsTutorial == false ) return;
        
        if( mTutorialBtn != null ) {
            if(mTutorialBtn.ContainsKey(name) == true) {
                var  obj = mTutorialBtn[name].SafeGetComponent<TutorialArrowBtn>();
                obj.SetArrowActive(false);
            }
        }

    }

}
