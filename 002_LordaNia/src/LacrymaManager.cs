/*
 * Runs the battle's puzzle board of Lacryma pieces. It spawns pieces with weighted random types
 * and sizes, turns touches into chains of same-type neighbours through a small state machine, and
 * breaks chains that are long enough. Update drives the state machine: CLacrymaTchNone starts a
 * chain on a touch, and CLacrymaTchKeep extends it, backs it up, draws it and finally breaks or
 * drops it. A break queues each piece's data, writes one history record, updates the combo counter
 * and refills the board by reviving broken pieces. The manager also wires the time gauge, heat
 * gauge and combo counter events, slides the board in and out, and plays the heat-max effects,
 * which change break timing and piece gravity.
 */
using UnityEngine;
using System.Collections.Generic;
using static BattleSaveData;
using SydeRel;

public class LacrymaManager : MonoBehaviour
{
    // =================================================
    // 定義
    // =================================================
    public enum STATE
    {
        /// <summary>
        /// Idle state; its handlers do nothing.
        /// </summary>
        NONE,
        /// <summary>
        /// Waiting for a touch that starts a chain.
        /// </summary>
        LACRYMA_TCH_NONE,
        /// <summary>
        /// A chain is being held and dragged.
        /// </summary>
        LACRYMA_TCH_KEEP,

        /// <summary>
        /// Count of states, passed to CStateManager as its size, so it must stay the last member.
        /// </summary>
        SIZEOF,
    }

    /// <summary>
    /// Time budget for staggering a normal break: each piece's delay step is this divided by the
    /// chain length, capped by LACRYMA_BREAK_TIME_MAX.
    /// </summary>
    public const float LACRYMA_BREAK_ALL_TIME = 0.75f;
    public const float LACRYMA_BREAK_TIME_MAX = 0.125f;
    /// <summary>
    /// Fixed delay step between pieces during heat max, whatever the count. Example: 30 pieces
    /// start their breaks over 0 to 0.29 seconds.
    /// </summary>
    public const float LACRYMA_BREAK_HEAT_MAX_TIME = 0.01f;
    /// <summary>
    /// Number of line renderers built in Awake. CLacrymaTchKeep creates more if a chain needs them,
    /// and it caps its chain sound index at this minus one.
    /// </summary>
    private const int CREATE_LINE_NUM = 10;

    private const string LINE_PREFAB_PATH = "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/LacrymaLine.prefab";

    // =================================================
    // フィールド・プロパティ
    // =================================================
    private static LacrymaManager mInstance = null;
    /// <summary>
    /// Set in Awake, so it is null until a manager has woken and then points at the most recent
    /// one.
    /// </summary>
    public static LacrymaManager Instance
    {
        get { return mInstance; }
    }

    /// <summary>
    /// Records of finished breaks, one per BreakLacryma call; only ResetLacrymaHistory clears them.
    /// </summary>
    private List<LacrymaHistory> mLacrymaHistory;
    /// <summary>
    /// Data of the pieces in the break being processed. AddDelLacrymaData fills it, and
    /// UpdateLacryma empties it after turning it into a history record.
    /// </summary>
    private List<LacrymaData> mDelLacrymaData;

    private GameObject mLacrymaPrefab;

    /// <summary>
    /// Set by SetActive; CLacrymaTchNone ignores touches while it is false.
    /// </summary>
    private bool mIsActive;
    public bool IsActive
    {
        get { return mIsActive; }
    }
    /// <summary>
    /// Becomes true on the first tap or shuffle of a turn, which starts the action timer.
    /// </summary>
    private bool mIsStart;
    private GameObject mBottomObj;
    public GameObject BottomObj
    {
        get { return mBottomObj; }
    }
    /// <summary>
    /// Parent of every piece created by CreateLacryma.
    /// </summary>
    private GameObject mLacrymaClipRoot;

    private BattleUIBottomMove mBottomMoveObj;
    private GameObject mLeftObj;
    private MoveObject mLeftMoveObj;
    private GameObject mRightObj;
    private MoveObject mRightMoveObj;
    /// <summary>
    /// Target of the board and side panels when they slide in.
    /// </summary>
    private Vector3 mStartPos = Vector3.zero;
    /// <summary>
    /// The board and side panels are placed at these positions in Awake, and they are the targets
    /// when the panels slide out.
    /// </summary>
    private Vector3 mBottomEndPos = new Vector3(0f, -603f, 0f);
    private Vector3 mLeftEndPos = new Vector3(-270f, 0f, 0f);
    private Vector3 mRightEndPos = new Vector3(270f, 0f, 0f);

    private BattleTimeGage mTimeGage;
    public BattleTimeGage TimeGage
    {
        get { return mTimeGage; }
    }

    private UIButtonOnClick mShuffle;

    private HeatGage mHeatGage;
    public HeatGage HeatGage
    {
        get { return mHeatGage; }
    }

    private ComboCounter mCombo;
    public ComboCounter Combo
    {
        get { return mCombo; }
    }

    /// <summary>
    /// mComboNum counts breaks in the current combo window, and mMaxComboNum keeps the highest
    /// value it reached. mMaxChainNum and mTotalLacrymaPoint are updated in AddLacrymaHistory and
    /// keep their values through ResetLacrymaHistory.
    /// </summary>
    private int mComboNum;
    private int mMaxComboNum;
    private int mMaxChainNum;
    private int mTotalLacrymaPoint;

    private CStateManager<LacrymaManager> mFSM;
    /// <summary>
    /// Written by SetState before each transition.
    /// </summary>
    private STATE mPrevState;
    /// <summary>
    /// Every piece on the board, including broken ones that ResetCreateLacryma revives.
    /// </summary>
    private List<LacrymaObject> mLacrymaList;
    public List<LacrymaObject> LacrymaList
    {
        get { return mLacrymaList; }
    }

    /// <summary>
    /// The current chain in touch order. Its last element is the piece that a new piece must match
    /// in type and be near.
    /// </summary>
    private List<LacrymaObject> mLacrymaLinkList;
    public List<LacrymaObject> LacrymaLinkList
    {
        get { return mLacrymaLinkList; }
    }
    /// <summary>
    /// Pieces added to a heat-max break in CLacrymaTchKeep together with the chain.
    /// </summary>
    private List<LacrymaObject> mLacrymaLinkPossList;
    public List<LacrymaObject> LacrymaLinkPossList
    {
        get { return mLacrymaLinkPossList; }
    }

    private GameObject mUiRootObject;
    public GameObject UiRootObject
    {
        get { return mUiRootObject; }
    }
    private Camera mUICamera;
    public Camera UICamera
    {
        get { return mUICamera; }
    }

    /// <summary>
    /// Pool of two-point lines that draw the chain; line i joins chain pieces i and i+1.
    /// </summary>
    private List<LineRenderer> mLineRendList;
    public List<LineRenderer> LineRendList
    {
        get { return mLineRendList; }
    }
    /// <summary>
    /// Hides every line but keeps it in the pool, so the next chain can reuse it.
    /// </summary>
    private void ResetLineRendList()
    {
        for (int i = 0; i < mLineRendList.Count; i++)
        {
            mLineRendList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Heat-max effect players. Each is created on the first heat max and reused afterwards.
    /// </summary>
    private UILWFObject mLwfHeatMaxStart = null;
    private UILWFObject mLwfHeatMaxBack = null;
    private UILWFObject mLwfHeatMaxBack2 = null;
    private UILWFObject mLwfHeatMaxForward = null;

    private UIWidget mBg;

    private bool mIsLacrymaBoardMove;
    private bool mIsLacrymaBoardActive;

    /// <summary>
    /// Pool of LacrymaPiece objects; each piece's Idx equals its position in this list.
    /// </summary>
    private List<LacrymaPiece> mLacrymaPiece;
    /// <summary>
    /// Indices of pieces free for reuse, handed out oldest first.
    /// </summary>
    private List<int> mLacrymaPieceEmptyIdxList;

    /// <summary>
    /// Number of pieces of each LACRYMA_TYPE on the board, indexed by (int)type. SetNextType reads
    /// it to top up scarce types.
    /// </summary>
    private int[] mLacrymaNumList;

    private float mTime;

    private bool mIsTouchLacryma;
    public bool IsTouchLacryma
    {
        // When the tutorial flag is false, the getter returns false whatever value was stored, so
        // the tutorial can block touch on its own.
        get { 
            if (mIsTutorialTouchLacryma == false) { return mIsTutorialTouchLacryma; }
            return mIsTouchLacryma; 
        }
        set { mIsTouchLacryma = value; }
    }
    private bool mIsTutorialTouchLacryma;
    public bool IsTutorialTouchLacryma
    {
        get { return mIsTutorialTouchLacryma; }
        set { mIsTutorialTouchLacryma = value; }
    }

    //出現させるラグリマの割合
    public int   SUN_LACRYMA_RATE = 0;
    /// <summary>
    /// Weights copied from BattleSetting in Awake. SetNextType and SetNextSize add skill bonuses to
    /// them, and only each weight's share of the total matters.
    /// </summary>
    public int   MOON_LACRYMA_RATE = 0;
    public int   EARTH_LACRYMA_RATE = 0;
    public int   STAR_LACRYMA_RATE = 0;
    public int   HEAL_LACRYMA_RATE   = 0;
    public int   SMALL_LACRYMA_RATE   = 0;
    public int   MIDDLE_LACRYMA_RATE   = 0;
    public int   LARGE_LACRYMA_RATE   = 0;

    //チュートリアルボタン格納
    private Dictionary<string, GameObject> mTutorialBtn = null;

	// =================================================
	// Unity組み込み関数
	// =================================================
	private void Awake()
	{
        mInstance = this;
        // Starting the tutorial flag at true lets the IsTouchLacryma getter fall through to the
        // stored value.
        IsTutorialTouchLacryma = true;

        //出現させるラグリマの割合設定
        SUN_LACRYMA_RATE = BattleSetting.Instance.SUN_LACRYMA_RATE;
        MOON_LACRYMA_RATE = BattleSetting.Instance.MOON_LACRYMA_RATE;
        EARTH_LACRYMA_RATE = BattleSetting.Instance.EARTH_LACRYMA_RATE;
        STAR_LACRYMA_RATE = BattleSetting.Instance.STAR_LACRYMA_RATE;
        // In MPF mode heal pieces get no weight.
        if (MPFManager.Instance.IsMPF)
        {
            HEAL_LACRYMA_RATE = 0;
        }
        else
        {
            HEAL_LACRYMA_RATE = BattleSetting.Instance.HEAL_LACRYMA_RATE;
        }
        SMALL_LACRYMA_RATE = BattleSetting.Instance.SMALL_LACRYMA_RATE;
        MIDDLE_LACRYMA_RATE = BattleSetting.Instance.MIDDLE_LACRYMA_RATE;
        LARGE_LACRYMA_RATE = BattleSetting.Instance.LARGE_LACRYMA_RATE;

        //リスト
        mLacrymaHistory = new List<LacrymaHistory>();
        mDelLacrymaData = new List<LacrymaData>();
        mLacrymaList = new List<LacrymaObject>();
        mLacrymaLinkList = new List<LacrymaObject>();
        mLacrymaLinkPossList = new List<LacrymaObject>();

        //初期化
        mIsActive = false;
        mIsStart = false;

        //コンポーネント初期化
        mBottomObj = transform.FindWithLog("Bottom").gameObject;
        mBottomObj.transform.localPosition = mBottomEndPos;
        mLacrymaClipRoot = mBottomObj.transform.FindChild("LacrymaClipRoot").gameObject;

        mLeftObj = transform.FindWithLog("Left").gameObject;
        mLeftObj.transform.localPosition = mLeftEndPos;

        mRightObj = transform.FindWithLog("Right").gameObject;
        mRightObj.transform.localPosition = mRightEndPos;

        // The gauge components are added at runtime onto named child objects. The action time
        // comes from the MPF battle info in MPF mode and from BattleSetting otherwise.
        mTimeGage = FTBSUtility.FindObject(gameObject, "Timegauge_frame").AddComponent<BattleTimeGage>();
        if (MPFManager.Instance.IsMPF) { mTimeGage.SetActionTime(MPFManager.Instance.mpf_battle_info.battle_time); }
        else { mTimeGage.SetActionTime(BattleSetting.Instance.ACTION_TIME); }
        // Tapping the time gauge calls SkipEvent.
        mTimeGage.mOnClickEventAct = SkipEvent;

        mBottomMoveObj = mBottomObj.AddComponent<BattleUIBottomMove>();
        mLeftMoveObj = mLeftObj.AddComponent<MoveObject>();
        mRightMoveObj = mRightObj.AddComponent<MoveObject>();

        mShuffle = FTBSUtility.FindObject(gameObject, "Shuffle").GetComponent<UIButtonOnClick>();
        // Registers the shuffle button for tutorial locking; outside the tutorial this does
        // nothing.
        TutorialBtnAdd("BTN_BATTLE_SHUFFLE", mShuffle.gameObject);
        mHeatGage = FTBSUtility.FindObject(gameObject, "Heatgauge").AddComponent<HeatGage>();
        mCombo = FTBSUtility.FindObject(gameObject, "ComboObject").AddComponent<ComboCounter>();

        mComboNum = 0;
        mMaxComboNum = 0;
        mMaxChainNum = 0;
        mTotalLacrymaPoint = 0;

        mLacrymaPrefab = (GameObject)FTBSUtility.getResource
            ("AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/Lacryma.prefab", typeof(GameObject));
        // One counter per LACRYMA_TYPE value.
        mLacrymaNumList = new int[System.Enum.GetValues(typeof(LACRYMA_TYPE)).Length];

        // Runs after mBottomObj is found, because pieces are parented to it.
        CreateLacrymaPiece();
        mUiRootObject = BattleSceneManager.Instance.UiRootObject;
        // Camera that renders this object's layer; GetTchLacryma casts touch rays from it.
        mUICamera = NGUITools.FindCameraForLayer(gameObject.layer);
        mLineRendList = new List<LineRenderer>();

        mBg = GameObject.Find("Lacryma_bg").GetComponent<UIWidget>();

        //FSM初期化
        mFSM = new CStateManager<LacrymaManager>(this, (int)(STATE.SIZEOF));
        mFSM.add((int)STATE.NONE, new CNone());
        mFSM.add((int)STATE.LACRYMA_TCH_NONE, new CLacrymaTchNone());
        mFSM.add((int)STATE.LACRYMA_TCH_KEEP, new CLacrymaTchKeep());

        // SetState stores the state the FSM held before this switch in mPrevState.
        SetState(STATE.LACRYMA_TCH_NONE);

        mTime = 0;
        IsTouchLacryma = true;

        CreateLine(CREATE_LINE_NUM);
    }

    /// <summary>
    /// The subscriptions use components found in Awake, which Unity runs before OnEnable. OnDisable
    /// removes the same handlers, so re-enabling the object does not subscribe them twice.
    /// </summary>
    private void OnEnable()
    {
        mCombo.onEndEvent += EndComboTime;
        mShuffle.onClickEvent += ShuffleEvent;
        mHeatGage.onStartEvent += StartHeatGageMax;
        mHeatGage.onEndEvent += EndHeatGageMax;
        mTimeGage.onEndEvent += EndActionTime;

        BattleSceneManager.AddBattlePauseEvent(OnPause);
    }
    private void OnDisable()
    {
        mCombo.onEndEvent -= EndComboTime;
        mShuffle.onClickEvent -= ShuffleEvent;
        mHeatGage.onStartEvent -= StartHeatGageMax;
        mHeatGage.onEndEvent -= EndHeatGageMax;
        mTimeGage.onEndEvent -= EndActionTime;

        BattleSceneManager.RemoveBattlePauseEvent(OnPause);
    }

    /// <summary>
    /// Passes the battle pause on to each piece on the board.
    /// </summary>
    public void OnPause(bool pause)
    {
        mLacrymaList.ForEach(n => n.SetPause(pause));
    }

    /// <summary>
    /// Each frame runs the current touch state.
    /// </summary>
    private void Update()
	{
        mFSM.update();
    }

    /// <summary>
    /// Builds num hidden lines, each with two vertices for its two end points.
    /// </summary>
    private void CreateLine(int num)
    {
        for (int i = 0; i < num; i++)
        {
            LineRenderer lineRend = null;
            {
                GameObject lineObject = FTBSUtility.createUIGameObject
                    (BattleSceneManager.Instance.UiRootObject,
                    LINE_PREFAB_PATH);
                lineRend = lineObject.GetComponent<LineRenderer>();
                lineRend.SetVertexCount(2);
            }
            LineRendList.Add(lineRend);
            lineRend.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Creates 150 pieces under the board, each numbered by its index and uninitialised. Their
    /// indices are not put on the free list here, so GetEmptyLacrymaPiece reuses them only after
    /// SetEmptyLacrymaPiece or ResetAllLacrymaPiece.
    /// </summary>
    private void CreateLacrymaPiece()
    {
        GameObject prefab = (GameObject)FTBSUtility.getResource
            ("AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/LacrymaPiece.prefab", typeof(GameObject));
        mLacrymaPiece = new List<LacrymaPiece>();
        mLacrymaPieceEmptyIdxList = new List<int>();
        for (int i = 0; i < 150; i++)
        {
            LacrymaPiece piece = NGUITools.AddChild(mBottomObj, prefab).GetComponent<LacrymaPiece>();
            piece.Idx = i;
            piece.UnInit();
            mLacrymaPiece.Add(piece);
        }
    }

    /// <summary>
    /// Takes the oldest free index. When none is free, it instantiates one more piece and appends
    /// it, so the pool only grows. Example: with 150 pieces and an empty free list, the new piece
    /// gets Idx 150.
    /// </summary>
    public LacrymaPiece GetEmptyLacrymaPiece()
    {
        if (mLacrymaPieceEmptyIdxList.Count > 0)
        {
            int idx = mLacrymaPieceEmptyIdxList[0];
            mLacrymaPieceEmptyIdxList.RemoveAt(0);
            return mLacrymaPiece[idx];
        }
        else
        {
            GameObject prefab = (GameObject)FTBSUtility.getResource
            ("AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/LacrymaPiece.prefab", typeof(GameObject));
            LacrymaPiece piece = NGUITools.AddChild(mBottomObj, prefab).GetComponent<LacrymaPiece>();
            piece.Idx = mLacrymaPiece.Count;
            piece.UnInit();
            mLacrymaPiece.Add(piece);
            return piece;
        }
    }

    /// <summary>
    /// There is no duplicate check. A piece handed back twice has its index listed twice and can
    /// then be handed out twice.
    /// </summary>
    public void SetEmptyLacrymaPiece(LacrymaPiece piece)
    {
        mLacrymaPieceEmptyIdxList.Add(piece.Idx);
    }

    /// <summary>
    /// Marks every pooled piece free again. The list is rebuilt from empty, so no index appears
    /// twice.
    /// </summary>
    public void ResetAllLacrymaPiece()
    {
        mLacrymaPieceEmptyIdxList.Clear();
        for (int i = 0; i < mLacrymaPiece.Count; i++)
        {
            SetEmptyLacrymaPiece(mLacrymaPiece[i]);
        }
    }

    public STATE GetState()
    {
        return (STATE)mFSM.getState();
    }

    /// <summary>
    /// Stores the outgoing state in mPrevState, then switches.
    /// </summary>
    public void SetState(STATE state)
    {
        mPrevState = GetState();
        mFSM.setState((int)(state));
    }

    /// <summary>
    /// Picks the piece under the current touch. The ray hits colliders in the layer-12 mask whose
    /// parent carries a LacrymaObject, and broken, deleted and touch-inactive pieces are dropped.
    /// With several hits, the one nearest the ray origin in x and y wins. While a chain exists,
    /// hits that can link to the chain's tail are preferred. Returns null when nothing qualifies.
    /// </summary>
    public LacrymaObject GetTchLacryma()
    {
        Ray ray = mUICamera.ScreenPointToRay(CTouch.getPosNow());
        int layerMask = 1 << 12;
        RaycastHit[] touches = (Physics.RaycastAll(ray, Mathf.Infinity, layerMask));
        List<LacrymaObject> touchLacryma = new List<LacrymaObject>();
        for (int i = 0; i < touches.Length; i++)
        {
            RaycastHit hit = (touches[i]);
            GameObject tchObj = hit.collider.gameObject;
            if (tchObj == null) { continue; }
            Transform parent = tchObj.GetParent();
            if (parent == null) { continue; }
            LacrymaObject getLacryma = parent.GetComponent<LacrymaObject>();
            if (getLacryma == null) { continue; }
            if (getLacryma.IsBreak) { continue; }
            if (getLacryma.IsDel) { continue; }
            if (getLacryma.IsTouchActive == false) { continue; }
            touchLacryma.Add(getLacryma);
        }

        if (touchLacryma.Count <= 0) { return null; }
        if (touchLacryma.Count == 1) { return touchLacryma[0]; }

        Vector2 rayToVec2 = (Vector2)ray.origin;
        int selectNum = -1;
        float nearDistance = Mathf.Infinity;
        // This first pass considers only pieces that could extend the chain, so an overlapping
        // piece of another type does not take the touch.
        if (LacrymaLinkList.Count > 0)
        {
            for (int i = 0; i < touchLacryma.Count; i++)
            {
                if (IsLinkPossLacryma(touchLacryma[i], LacrymaLinkList[LacrymaLinkList.Count - 1]))
                {
                    Vector2 vec = touchLacryma[i].GetPosition();
                    Vector2 vector = vec - rayToVec2;
                    float sqr = vector.sqrMagnitude;
                    if (sqr < nearDistance)
                    {
                        nearDistance = sqr;
                        selectNum = i;
                    }
                }
            }
            if (selectNum >= 0)
            {
                return touchLacryma[selectNum];
            }
        }

        // Fallback: the nearest of all hits, used when there is no chain or no hit can link.
        selectNum = 0;
        nearDistance = Mathf.Infinity;
        for (int i = 0; i < touchLacryma.Count; i++)
        {
            Vector2 vec = touchLacryma[i].GetPosition();
            Vector2 vector = vec - rayToVec2;
            float sqr = vector.sqrMagnitude;
            if (sqr < nearDistance)
            {
                nearDistance = sqr;
                selectNum = i;
            }
        }
        return touchLacryma[selectNum];
    }

    /// <summary>
    /// True when the two local centres are no farther apart than the sum of both radii plus
    /// NEAR_MARGIN; the comparison uses squared values. Example: radii 20 and 30 with a margin of
    /// 10 give 60, so centres 50 apart (2500 ≤ 3600) count as near.
    /// </summary>
    public bool IsNearLacryma(LacrymaObject tgt_lac, LacrymaObject link_lac)
    {
        LacrymaObject tgtLacryma = tgt_lac;
        LacrymaObject linkLacryma = link_lac;
        Vector2 tgtPos = tgtLacryma.GetLocalPosition();
        Vector2 linkPos = linkLacryma.GetLocalPosition();
        Vector2 subVector = linkPos - tgtPos;
        float nearDistance = tgtLacryma.GetRadius()
            + linkLacryma.GetRadius()
            + BattleSetting.Instance.NEAR_MARGIN;
        float nearDistanceSqr = nearDistance * nearDistance;
        if (subVector.sqrMagnitude <= nearDistanceSqr)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Appends a piece to the chain. It first clears the candidate marks without a redraw, then
    /// tells the piece its chain index and calls SearchLinkPoss on it as the new tail. The
    /// candidate marks are redrawn once at the end.
    /// </summary>
    public void AddLinkLacryma(LacrymaObject lac)
    {
        ClearLinkPossLacryma(false);

        if (LacrymaLinkList.Count >= 1)
        { LacrymaObject prevLacryma = LacrymaLinkList[LacrymaLinkList.Count - 1]; }

        LacrymaLinkList.Add(lac);
        lac.AddLink(LacrymaLinkList.Count - 1);

        if (LacrymaLinkList.Count >= 1)
        { lac.SearchLinkPoss(); }

        UpdateDispLinkPossLacryma();
    }

    /// <summary>
    /// Drops the chain's last piece. The argument must be that piece: it is the one told to cancel,
    /// while the removal from the list always takes the tail. If a piece remains, the new tail runs
    /// SearchLinkPoss again before the redraw.
    /// </summary>
    public void CancelLinkLacryma(LacrymaObject lac)
    {
        ClearLinkPossLacryma(false);

        lac.CancelLink();
        LacrymaLinkList.RemoveAt(LacrymaLinkList.Count - 1);

        if (LacrymaLinkList.Count >= 1)
        {
            LacrymaObject prevLacryma = LacrymaLinkList[LacrymaLinkList.Count - 1];
            prevLacryma.SearchLinkPoss();
        }

        UpdateDispLinkPossLacryma();
    }

    /// <summary>
    /// Linking requires the same type, neither piece frozen, and nearness; the distance check runs
    /// last.
    /// </summary>
    public bool IsLinkPossLacryma(LacrymaObject tgt_lac, LacrymaObject link_lac)
    {
        if (tgt_lac.GetLacrymaType() != link_lac.GetLacrymaType()) { return false; }
        if ((tgt_lac.IsFreeze == true) || (link_lac.IsFreeze == true)) { return false; }
        if (IsNearLacryma(tgt_lac, link_lac) == false) { return false; }
        return true;
    }

    /// <summary>
    /// The default redraws the marks. Callers that redraw right afterwards pass false.
    /// </summary>
    public void ClearLinkPossLacryma(bool is_update_disp=true)
    {
        LacrymaList.ForEach(n => n.ClearLinkPoss(is_update_disp));
    }

    public void UpdateDispLinkPossLacryma()
    {
        LacrymaList.ForEach(n => n.UpdateDispLinkPoss());
    }

    /// <summary>
    /// Breaks every piece in break_list with staggered delays. Each piece's data is queued in
    /// mDelLacrymaData. Only the last piece gets is_history_up and the total points of the whole
    /// queue; the others get 0. Each piece also receives an action that revives one replacement
    /// through ResetCreateLacryma(1). break_list must not be empty, because UpdateLacryma reads the
    /// first queued record.
    /// </summary>
    public void BreakLacryma(List<LacrymaObject> break_list)
    {
        bool is_history_up = false;
        int del_point = 0;

        float delay_time = 0f;
        System.Action del_action = null;

        for (int i = 0, num = break_list.Count; i < num; i++)
        {
            AddDelLacrymaData(break_list[i].GetLacrymaData());
            RemoveLacryma(break_list[i].gameObject);
            if (i == num - 1)
            {
                is_history_up = true;
                del_point = GetDelLacrymaPointNum();
            }

            del_action = () => { ResetCreateLacryma(1); };
            // Break receives the delay accumulated so far, so the first piece starts at 0.
            break_list[i].Break(delay_time, del_point, num, is_history_up, del_action);

            if (GetIsHeatMax() == true)
            {
                //ヒートマックス時の消し方が変更される20170118
                delay_time += LACRYMA_BREAK_HEAT_MAX_TIME;
            }
            else
            {
                // Example outside heat max with 5 pieces: the step is min(0.75/5, 0.125) = 0.125,
                // so the delays are 0, 0.125, 0.25, 0.375 and 0.5. With 10 pieces the step is
                // 0.075.
                delay_time += Mathf.Min(LACRYMA_BREAK_ALL_TIME / break_list.Count,
                    LACRYMA_BREAK_TIME_MAX);
            }
        }
        if (TutorialManager.Instance.IsTutorial)
        {
            TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_LACRYMA_DEL;
        }
        // UpdateLacryma runs before UpdateCombo because it turns the queue into the history record
        // whose type UpdateCombo checks for DUST.
        UpdateLacryma();
        UpdateCombo();
    }

    /// <summary>
    /// Instantiates a new piece under the clip root, places it, adds it to the board list and
    /// counts its type.
    /// </summary>
    public LacrymaObject CreateLacryma(LACRYMA_TYPE type, LACRYMA_SIZE size, int point)
    {
        GameObject obj = NGUITools.AddChild(mLacrymaClipRoot, mLacrymaPrefab);
        LacrymaObject lacryma = obj.SafeGetComponent<LacrymaObject>();
        lacryma.Init(type, size, point);
        SetLacryma(lacryma);
        mLacrymaList.Add(lacryma);
        mLacrymaNumList[(int)type]++;
        return lacryma;
    }

    /// <summary>
    /// Revives the first broken piece in mLacrymaList instead of instantiating one, so the board
    /// list keeps its size. The piece is reset, re-initialised and placed like a new one.
    /// </summary>
    private LacrymaObject ResetCreateLacryma(LACRYMA_TYPE type, LACRYMA_SIZE size, int point)
    {
        LacrymaObject lacryma_no_del = mLacrymaList.Find(n =>
        {
            if (n.IsBreak == true) { return true; }
            return false;
        });

        LacrymaObject lacryma = lacryma_no_del;
        lacryma.SetActive(true);
        lacryma.Reset();
        lacryma.Init(type, size, point);
        SetLacryma(lacryma);
        mLacrymaNumList[(int)type]++;
        return lacryma;
    }

    /// <summary>
    /// Drops the piece at a random spot: x in -200 to 200, and y at 115 plus -30 to 30, so 85 to
    /// 145. Its gravity follows the heat state, and the piece is frozen if any character's skill
    /// freezes its type.
    /// </summary>
    private void SetLacryma(LacrymaObject lacryma)
    {
        float posX = Random.Range(-200f, 200f);
        int posY = 115;

        float posZ = Random.Range(-30f, 30.00f);
        if (GetIsHeatMax() == true)
        {
            LacrymaGravityChange(lacryma.gameObject, BattleDefine.HEAT_MAX_LACRYMA_GRAVITY);
        }
        else
        {
            LacrymaGravityChange(lacryma.gameObject, BattleDefine.DEFAULT_LACRYMA_GRAVITY);
        }
        if (IsLacrymaFreeze(lacryma.GetLacrymaType()) == true)
        {
            lacryma.SetFreeze(true);
        }
        lacryma.gameObject.transform.localPosition = new Vector3(posX, posY + posZ, 0.0f);
    }

    /// <summary>
    /// Creates as many pieces as the gap between LACRYMA_NUM_MAX and the current board size.
    /// Example: a maximum of 40 with 35 on the board creates 5; a full board creates none.
    /// </summary>
    public void CreateLacryma(int num)
    {
        if (mLacrymaList.Count != BattleSetting.Instance.LACRYMA_NUM_MAX)
        {
            num = BattleSetting.Instance.LACRYMA_NUM_MAX - mLacrymaList.Count;
        }
        else { return; }

        // Returns without creating pieces when the board already holds more than the maximum.
        if(num < 0){ return; }

        for (int i = 0; i < num; i++)
        {
            LACRYMA_TYPE type = SetNextType();
            LACRYMA_SIZE size = SetNextSize(type);
            // Points equal the size's enum value. Heal pieces are forced to MIDDLE size with
            // matching points.
            int point = (int)size;
            if (type == LACRYMA_TYPE.HEAL)
            {
                size = LACRYMA_SIZE.MIDDLE;
                point = (int)size;
            }
            CreateLacryma(type, size, point);
        }

    }

    /// <summary>
    /// Revives num broken pieces one at a time. Each roll sees the type counts left by the previous
    /// revival.
    /// </summary>
    public void ResetCreateLacryma(int num)
    {
        for (int i = 0; i < num; i++)
        {
            LACRYMA_TYPE type = SetNextType();
            LACRYMA_SIZE size = SetNextSize(type);
            int point = (int)size;
            if (type == LACRYMA_TYPE.HEAL)
            {
                size = LACRYMA_SIZE.MIDDLE;
                point = (int)size;
            }
            ResetCreateLacryma(type, size, point);
        }
    }

    /// <summary>
    /// Each saved entry rebuilds its own piece through Load.
    /// </summary>
    public void CreateLoadLacryma(List<SaveBattleLacrymaData> data)
    {
        data.ForEach(n => {
            LacrymaObject load_lacryma = n.Load();
        });
    }
    /// <summary>
    /// Overwrites the first data.Count pieces of mLacrymaList, in list order, with the saved type,
    /// size, points, position and rotation. The board must already hold at least that many pieces.
    /// </summary>
    public void CreateLoadLacryma_Reset(List<SaveBattleLacrymaData> data)
    {
        data.Count.Times(i => {
            LacrymaObject load_lacryma = mLacrymaList[i];
            load_lacryma.SetData(data[i].mType, data[i].mSize, data[i].mPointNum);
            load_lacryma.SetLocalPosition(data[i].mPos);
            load_lacryma.transform.localRotation = data[i].mRotate;
        });
    }

    public void RemoveLacryma(GameObject obj)
    {
    }

    /// <summary>
    /// Clears only the records. mMaxChainNum and mTotalLacrymaPoint keep their values, so
    /// GetChainMax and GetTotalLacrymaPoint still cover earlier records, while the GetHistory
    /// getters see only records added after the clear.
    /// </summary>
    public void ResetLacrymaHistory()
    {
        mLacrymaHistory.Clear();
    }
    /// <summary>
    /// After adding a record, mTotalLacrymaPoint adds only that record's points, and the whole
    /// history is walked again for the max chain. Example: records of 3 and 4 give a total of 7.
    /// </summary>
    public void AddLacrymaHistory(LacrymaHistory item)
    {
        mLacrymaHistory.Add(item);
        mTotalLacrymaPoint += item.mPointNum;
        mLacrymaHistory.ForEach(n => {
            if (mMaxChainNum < n.mChainNum) { mMaxChainNum = n.mChainNum; }

        });
    }
    public List<LacrymaHistory> GetLacrymaHistory()
    {
        return mLacrymaHistory;
    }

    /// <summary>
    /// Highest point count among records of the given type; 0 when there are none.
    /// </summary>
    public int GetHistoryPointMax(LACRYMA_TYPE type)
    {
        int num = 0;
        mLacrymaHistory.ForEach(n => {
            if (n.mType == type)
            {
                if (num < n.mPointNum) { num = n.mPointNum; }
            }
        });
        return num;
    }
    /// <summary>
    /// Same, limited to records made during heat max.
    /// </summary>
    public int GetHistoryHeatPointMax(LACRYMA_TYPE type)
    {
        int num = 0;
        mLacrymaHistory.ForEach(n => {
            if (n.mType == type)
            {
                if (n.mIsHeatMaxDel == true)
                {
                    if (num < n.mPointNum) { num = n.mPointNum; }
                }
            }
        });
        return num;
    }
    public int GetHistoryPointTotal(LACRYMA_TYPE type)
    {
        int num = 0;
        mLacrymaHistory.ForEach(n => {
            if (n.mType == type)
            {
                if (num < n.mPointNum) { num = n.mPointNum; }
            }
        });
        return num;
    }
    public int GetHistoryHeatPointTotal(LACRYMA_TYPE type)
    {
        int num = 0;
        mLacrymaHistory.ForEach(n => {
            if (n.mType == type)
            {
                if (n.mIsHeatMaxDel == true)
                {
                    if (num < n.mPointNum) { num = n.mPointNum; }
                }
            }
        });
        return num;
    }
    /// <summary>
    /// Longest chain among records of the given type; 0 when there are none.
    /// </summary>
    public int GetHistoryChainMax(LACRYMA_TYPE type)
    {
        int num = 0;
        mLacrymaHistory.ForEach(n => {
            if (n.mType == type)
            {
                if (num < n.mChainNum) { num = n.mChainNum; }
            }
        });
        return num;
    }

    /// <summary>
    /// Longest chain in the current history. GetChainMax, by contrast, keeps its value through
    /// ResetLacrymaHistory.
    /// </summary>
    public int GetHistoryChainMax()
    {
        int num = 0;
        mLacrymaHistory.ForEach(n => {
            if (num < n.mChainNum) { num = n.mChainNum; }
        });
        return num;
    }
    //アサルトの獲得ポイント演出のためにチェーン数の最大を取得する。毎ターンターン数をリセットするので。
    public int GetChainMax()
    {
        return mMaxChainNum;
    }

    public int GetTotalLacrymaPoint()
    {
        return mTotalLacrymaPoint;
    }

    /// <summary>
    /// Longest heat-max chain of the given type; 0 when there are none.
    /// </summary>
    public int GetHistoryHeatChainMax(LACRYMA_TYPE type)
    {
        int num = 0;
        mLacrymaHistory.ForEach(n => {
            if (n.mType == type)
            {
                if (n.mIsHeatMaxDel == true)
                {
                    if (num < n.mChainNum) { num = n.mChainNum; }
                }
            }
        });
        return num;
    }
    /// <summary>
    /// Longest heat-max chain of any type.
    /// </summary>
    public int GetHistoryHeatChainMax()
    {
        int num = 0;
        mLacrymaHistory.ForEach(n => {
            if (n.mIsHeatMaxDel == true)
            {
                if (num < n.mChainNum) { num = n.mChainNum; }
            }
        });
        return num;
    }
    /// <summary>
    /// Chain length of the latest record, or 0 with an empty history.
    /// </summary>
    public int GetHistoryChainNow()
    {
        if (mLacrymaHistory.Count <= 0)
        {
            return 0;
        }
        return mLacrymaHistory[mLacrymaHistory.Count - 1].mChainNum;
    }
    /// <summary>
    /// Sums the chain lengths for the type; with invoke_heat true, heat-max records are left out.
    /// Example: a normal record of 3 and a heat-max record of 5 give 8, or 3 with invoke_heat.
    /// </summary>
    public int GetHistoryChainTotal(LACRYMA_TYPE type, bool invoke_heat = false)
    {
        int num = 0;
        mLacrymaHistory.ForEach(n => {
            if (n.mType == type)
            {
                if(invoke_heat==true && n.mIsHeatMaxDel==true)
                {  }
                else
                    { num += n.mChainNum; }
            }
        });
        return num;
    }
    /// <summary>
    /// Sums only the heat-max chains of the type.
    /// </summary>
    public int GetHistoryHeatChainTotal(LACRYMA_TYPE type)
    {
        int num = 0;
        mLacrymaHistory.ForEach(n => {
            if (n.mType == type)
            {
                if (n.mIsHeatMaxDel == true)
                { num += n.mChainNum; }
            }
        });
        return num;
    }

    /// <summary>
    /// Queues a broken piece and lowers its type's count, clamped so it never falls below 0.
    /// </summary>
    public void AddDelLacrymaData(LacrymaData item)
    {
        mDelLacrymaData.Add(item);
        mLacrymaNumList[(int)item.mType] = Mathf.Clamp(mLacrymaNumList[(int)item.mType] - 1, 0, int.MaxValue);
    }
    public void ResetDelLacrymaData()
    {
        mDelLacrymaData.Clear();
    }
    /// <summary>
    /// Sum of points in the queue; 0 when the queue is empty.
    /// </summary>
    public int GetDelLacrymaPointNum()
    {
        int num = 0;
        mDelLacrymaData.ForEach(n => { num += n.mPointNum; });
        return num;
    }
    public int GetDelLacrymaChainNum()
    {
        // The chain length of the pending break is the number of queued pieces.
        int num = 0;
        num = mDelLacrymaData.Count;
        return num;
    }
    /// <summary>
    /// Returns the type of the first queued piece and throws when the queue is empty.
    /// </summary>
    public LACRYMA_TYPE GetDelLacrymaType()
    {
        LACRYMA_TYPE type = LACRYMA_TYPE.SUN;
        type = mDelLacrymaData[0].mType;
        return type;
    }
    public List<LacrymaData> GetDelLacrymaData()
    {
        return mDelLacrymaData;
    }
    /// <summary>
    /// Turns the queue into one history record: the type of the first piece, the summed points, the
    /// piece count as the chain length, and the current heat state. It logs the count, adds the
    /// record, then empties the queue for the next break.
    /// </summary>
    public void UpdateLacryma()
    {
        LACRYMA_TYPE type = GetDelLacrymaType();
        int pointNum = GetDelLacrymaPointNum();

        LacrymaHistory lacriHistory = new LacrymaHistory();
        lacriHistory.SetLacrymaHistory(type, pointNum, mDelLacrymaData.Count, GetIsHeatMax());
        BattleInfoManager.Instance.AddLacrymaLog(type, mDelLacrymaData.Count);//バトル内で消した数を記入する
        AddLacrymaHistory(lacriHistory);
        ResetDelLacrymaData();
    }

    /// <summary>
    /// Counts breaks that land while the combo timer runs. If the timer is not running, the count
    /// restarts at 0 and the timer starts; otherwise the count goes up and is displayed. Example:
    /// three breaks in one window give 0, 1, 2. A DUST record leaves the combo untouched.
    /// </summary>
    public void UpdateCombo()
    {
        if (mLacrymaHistory.Count > 0)
        { if (mLacrymaHistory[mLacrymaHistory.Count - 1].mType == LACRYMA_TYPE.DUST) { return; } }

        if (GetIsCombo() == false)
        {
            mComboNum = 0;
            mCombo.StartComboTime();
        }
        else
        {
            mComboNum++;
            mCombo.UpdateComboCounter(mComboNum);
            // The tutorial step fires on the first counted combo, when the count reaches 1.
            if ((TutorialManager.Instance.IsTutorial == true) && (mComboNum == 1))
            {
                TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_COMBO;
            }
        }
        if (mMaxComboNum < mComboNum)
        {
            mMaxComboNum = mComboNum;
        }
    }

    public bool GetIsCombo()
    {
        return mCombo.GetIsComboTime();
    }
    /// <summary>
    /// Called when the combo timer ends; mMaxComboNum keeps its value.
    /// </summary>
    public void ResetCombo()
    {
        mComboNum = 0;
    }
    public int GetComboNum()
    {
        return mComboNum;
    }
    public int GetMaxComboNum()
    {
        return mMaxComboNum;
    }

    /// <summary>
    /// Shuffling is refused while touch is off, while a button is pressed or an action plays, and
    /// outside the character and Lacryma parts. The first shuffle of a turn also starts the turn,
    /// as a first tap would.
    /// </summary>
    public void Shuffle()
    {
        if(IsTouchLacryma == false) { return; }
        if (UIButtonOnClick.IsAnyPress == true) { return; }
        if (BattleSceneManager.Instance.isAction == true) { return; }
        if ((BattleSceneManager.Instance.GetState() != BattleSceneManager.BATTLE_STATE.CHARA_PART)
            && (BattleSceneManager.Instance.GetState() != BattleSceneManager.BATTLE_STATE.LACRYMA_PART))
        {
            return;
        }

        if (GetStart() == false)
        {
            SetStart(true);
        }

        string seName = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_SHUFFLE);
        CSoundManager.PlaySe(seName);

        //座標系順に並びかえる 右側からシャッフルされる現象を解消するため
        mLacrymaList.Sort((LacrymaObject o1, LacrymaObject o2) =>
        {
            // The sort is descending by local y: higher pieces come first, so the per-piece
            // shuffle runs from top to bottom. Equal heights compare as 0.
            if (o1.GetLocalPositionY() > o2.GetLocalPositionY())
            {
                return -1;
            }
            else if (o1.GetLocalPositionY() < o2.GetLocalPositionY())
            {
                return +1;
            }
            return 0;
        });

        mLacrymaList.ForEach(n => {
            n.Shuffle();
        });
    }
    /// <summary>
    /// Click handler for the shuffle button; the clicked object is ignored.
    /// </summary>
    public void ShuffleEvent(GameObject obj)
    {
        Shuffle();
    }

    /// <summary>
    /// Abandons the current chain. It clears the candidate marks with a redraw, unlinks and
    /// rescales each chained piece, hides the lines and returns to waiting for a touch.
    /// </summary>
    public void ResetTouch()
    {
        ClearLinkPossLacryma(true);

        for (int i = 0; i < LacrymaLinkList.Count; i++)
        {
            LacrymaLinkList[i].CancelLink();
            LacrymaLinkList[i].ResetScale();
        }
        ResetLineRendList();
        LacrymaLinkList.Clear();
        SetState(STATE.LACRYMA_TCH_NONE);
    }

    /// <summary>
    /// Slides the board and side panels in or out. The chain is dropped and the pieces become
    /// kinematic during the move. When sliding in, physics resumes only once the bottom tween
    /// finishes; sliding out leaves the pieces kinematic. The side panels take 0.5 seconds with
    /// quartic easing, and the bottom tween's completion clears mIsLacrymaBoardMove.
    /// </summary>
    public void SetLacrymaBoard(bool flg)
    {
        mIsLacrymaBoardActive = flg;
        mIsLacrymaBoardMove = true;
        ResetTouch();
        LacrymaIsKinematic(true);
        if (flg)
        {
            mBottomMoveObj.StartChange(mBottomObj.transform.localPosition,
                mStartPos,
                () => mBottomObj.transform.localPosition = mBottomMoveObj.Now(),
                () =>
                {
                    mBottomObj.transform.localPosition = mBottomMoveObj.Now();
                    mIsLacrymaBoardMove = false;

                    LacrymaIsKinematic(false);
                });

            mLeftMoveObj.StartChange(mLeftObj.transform.localPosition,
                mStartPos,
                0.5f,
                () => mLeftObj.transform.localPosition = mLeftMoveObj.Get(),
                () => { },
                0f,
                Easing.TYPE.QUARTIC_IN);
            mRightMoveObj.StartChange(mRightObj.transform.localPosition,
                mStartPos,
                0.5f,
                () => mRightObj.transform.localPosition = mRightMoveObj.Get(),
                () => { },
                0f,
                Easing.TYPE.QUARTIC_IN);
        }
        else
        {
            mBottomMoveObj.StartChange(mBottomObj.transform.localPosition,
                mBottomEndPos,
                () => mBottomObj.transform.localPosition = mBottomMoveObj.Now(),
                () => 
                {
                    mBottomObj.transform.localPosition = mBottomMoveObj.Now();
                    mIsLacrymaBoardMove = false;
                });

            mLeftMoveObj.StartChange(mLeftObj.transform.localPosition,
                mLeftEndPos,
                0.5f,
                () => mLeftObj.transform.localPosition = mLeftMoveObj.Get(),
                () => { },
                0f,
                Easing.TYPE.QUARTIC_IN);
            mRightMoveObj.StartChange(mRightObj.transform.localPosition,
                mRightEndPos,
                0.5f,
                () => mRightObj.transform.localPosition = mRightMoveObj.Get(),
                () => { },
                0f,
                Easing.TYPE.QUARTIC_IN);
        }
    }

    //スキル効果:行動時間増加 が可能、行動時間が伸びたぶん再計算
    public void ResetActionTime(float skip_bounus)
    {
        // The action time becomes the skill-adjusted base plus the bonus, and the gauge is then
        // reset to it.
        float act_time = BattleSceneManager.Instance.PlayerActionTimeSkillEffect();
        SetActionTime(act_time + skip_bounus);
        ResetTimeGage();
    }

    public void SetActive(bool flg)
    {
        // Starts the slide before storing the flag.
        SetLacrymaBoard(flg);
        mIsActive = flg;
    }

    public bool GetActive()
    {
        return mIsActive;
    }

    public bool GetIsLacrymaBoardMove()
    {
        return mIsLacrymaBoardMove;
    }

    public bool GetLacrymaBoardActive()
    {
        return mIsLacrymaBoardActive;
    }

    /// <summary>
    /// Starting enables touch and the time gauge. StartActionTime runs before the heat check
    /// because StartHeatGageMax returns early while the time gauge is not running. That way, heat
    /// that filled before the turn began gets its heat-max start here.
    /// </summary>
    public void SetStart(bool flg)
    {
        mIsStart = flg;
        if (mIsStart)
        {
            IsTouchLacryma = true;
            StartActionTime();

            if (mHeatGage.GetHeatValue() >= BattleSetting.Instance.HEAT_GAGE_MAX)
            {
                StartHeatGageMax();
            }
        }
    }

    public bool GetStart()
    {
        return mIsStart;
    }
    
    /// <summary>
    /// Rolls a piece type. The weights are the base rates plus skill bonuses, with negatives
    /// clamped to 0. Index 0 has weight 0, and index i maps to the i-th LACRYMA_TYPE value in
    /// declaration order. A roll r in [0, sum) picks the first index whose running sum exceeds r.
    /// Example: weights 0, 10, 20, 30, 40, 0 and r = 35 give running sums 0, 10, 30, 60, so index 3
    /// is picked. If all weights are 0, the roll is 0 and index 1 is kept.
    /// </summary>
    public LACRYMA_TYPE SetNextType()
    {
        float[] lacrymaTypeRate = BattleSceneManager.Instance.LacrymaTypeRateSkillEffect();

        //Healラグリマ生成割合
        int heal_rate = HEAL_LACRYMA_RATE + (int)lacrymaTypeRate[4];
        // MPF mode suppresses heal pieces after the skill bonus is added, so no bonus brings them
        // back.
        if (MPFManager.Instance.IsMPF) { heal_rate = 0; }

        // Heal is also held back in the tutorial until its TUTORIAL_END step.
        if (TutorialManager.Instance.IsTutorial && ((int)TutorialManager.Instance.GetState() < (int)TutorialManager.TUTORIAL_STATE.TUTORIAL_END))
        { heal_rate = 0; }
        int[] randRate = new int[] {//ラグリマそれぞれの確率
            0,
            MOON_LACRYMA_RATE + (int)lacrymaTypeRate[0],
            SUN_LACRYMA_RATE + (int)lacrymaTypeRate[1],
            STAR_LACRYMA_RATE + (int)lacrymaTypeRate[2], 
            EARTH_LACRYMA_RATE + (int)lacrymaTypeRate[3], 
            heal_rate };
        int maxRate = 0;
        for (int i = 0; i < randRate.Length; i++)
        {
            if (randRate[i] < 0) { randRate[i] = 0; } //事故防止ガード
            maxRate += randRate[i];
        }
        int randNum = Random.Range(0, maxRate);

        int rateCount = 0;
        int generateNum = 1;//ラグリマのタイプ

        for (int i = 0; i < randRate.Length; i++)
        {
            rateCount += randRate[i];

            if (randNum < rateCount)
            {
                generateNum = i;
                break;
            }
        }
        //特定ラグリマの数が０だったらもうけさせる
        for (int i = 0; i < mLacrymaNumList.Length; i++)
        {
            // Overrides the roll with the first type, other than NONE and DUST, that is on the
            // board but appears fewer than LINK_BREAK_MIN times, so that type can still reach a
            // breakable chain. Example: with LINK_BREAK_MIN at 3 and two pieces of some type on
            // the board, that type is returned. Types that are absent or have 3 or more pieces
            // leave the roll as it is.
            if (i == (int)LACRYMA_TYPE.NONE) { continue; }
            if (i == (int)LACRYMA_TYPE.DUST) { continue; }
            if (mLacrymaNumList[i] == 0) { continue; }
            if (mLacrymaNumList[i] >= BattleSetting.Instance.LINK_BREAK_MIN) { continue; }

            generateNum = i;
            break;
        }
        return (LACRYMA_TYPE)System.Enum.GetValues(typeof(LACRYMA_TYPE)).GetValue(generateNum);
    }
    /// <summary>
    /// Rolls a size the same way, from the base size rates plus the skill bonuses for this type.
    /// Index 0 has weight 0, and all-zero weights keep index 1.
    /// </summary>
    public LACRYMA_SIZE SetNextSize(LACRYMA_TYPE type)
    {
        float[] lacrymaRankRate = BattleSceneManager.Instance.LacrymaRankRateSkillEffect(type);

        int[] randRate = new int[] {//ラグリマそれぞれの確率
            0,
            SMALL_LACRYMA_RATE + (int)lacrymaRankRate[0],
            MIDDLE_LACRYMA_RATE + (int)lacrymaRankRate[1],
            LARGE_LACRYMA_RATE + (int)lacrymaRankRate[2]};
        int maxRate = 0;
        for (int i = 0; i < randRate.Length; i++)
        {
            if (randRate[i] < 0) { randRate[i] = 0; } //事故防止ガード
            maxRate += randRate[i];
        }
        int randNum = Random.Range(0, maxRate);

        int rateCount = 0;
        int generateNum = 1;//ラグリマのサイズ

        for (int i = 0; i < randRate.Length; i++)
        {
            rateCount += randRate[i];

            if (randNum < rateCount)
            {
                generateNum = i;
                break;
            }
        }
        return (LACRYMA_SIZE)System.Enum.GetValues(typeof(LACRYMA_SIZE)).GetValue(generateNum);
    }

    public void StartActionTime()
    {
        mTimeGage.StartTimeGage();
    }
    public void ResetTimeGage()
    {
        mTimeGage.ResetTimeGage();
    }
    public void SetActiveTimeGaugeLabel(bool flg)
    {
        mTimeGage.TimeLabelSetActive(flg);
    }
    public bool GetIsTimeActive()
    {
        return mTimeGage.GetIsStartTimeGage();
    }
    public bool GetIsTimePause()
    {
        return mTimeGage.GetIsStartTimePause();
    }
    public bool GetIsTimeEffectEnd()
    {
        return mTimeGage.GetIsEffectEnd();
    }

    /// <summary>
    /// When time runs out, heat max ends with it and the combo timer pauses.
    /// </summary>
    public void EndActionTime()
    {
        if (GetIsHeatMax() == true)
        {
            EndHeatGageMax();
        }
        SetComboTimePause(true);
    }
    public void EndComboTime()
    {
        ResetCombo();
    }
    public void AddHeatGage(int num)
    {
        mHeatGage.UpdateValue(num);
    }
    public void ResetHeatGage()
    {
        mHeatGage.ResetValue();
    }
    /// <summary>
    /// Begins heat max only while the time gauge runs and no special is in use. It adds action
    /// time, switches the BGM, plays a voice from a random occupied character slot and plays four
    /// effects. It then counts the heat max in the score and switches every piece to heat-max
    /// gravity.
    /// </summary>
    public void StartHeatGageMax()
    {
        if (GetIsTimeActive() == false) { return; }

        if (BattleSceneManager.Instance.IsUseSp == true) { return; }

        AddActionTime(BattleSetting.Instance.ADD_HEAT_MAX_ACT_TIME);
        mHeatGage.StartHeatMax();
        //BGM
        string bgmName = BattleSceneManager.Instance.GetBgmName(BattleDefine.BATTLE_BGM.BGM_HEATMAX_1);
        CSoundManager.PlayBgm(bgmName);
        //SE
        string seName = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_HEAT_MAX);
        CSoundManager.PlaySe(seName);
        //セリフ
        List<int> useIdxList = new List<int>();
        for(int i=0;i< BattleSceneManager.Instance.CharaStates.Length;i++)
        {
            if(BattleSceneManager.Instance.CharaStates[i] != null)
            {
                useIdxList.Add(i);
            }
        }
        // Picks from the indices of non-null slots only, so an empty slot is never asked to speak.
        int playVoiceIdx = useIdxList.ElementAtRandom();
         
        BattleSceneManager.Instance.CharaStates[playVoiceIdx].SetVoiceAtkRankUp();
        
        GameObject widget_prefab = BattleSceneManager.Instance.LwfWidgetPrefab;
        GameObject ui_root = BattleSceneManager.Instance.UiRootObject;

        // Front effects go one depth above the highest widget in the UI root panel.
        int depth = UIDepthManager.GetWidgetDepthMax(ui_root.GetComponent<UIPanel>());
        depth++;
        // Each effect is built once, and its end callback hides it. Later heat maxes reactivate
        // and replay the same object.
        if (mLwfHeatMaxStart == null)
        {
            GameObject add_heat_max_start;
            add_heat_max_start = NGUITools.AddChild(ui_root, widget_prefab);
            {
                mLwfHeatMaxStart = add_heat_max_start.GetComponent<UILWFObject>();
                mLwfHeatMaxStart.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_start.lwfdata/battle_heatmax_start", depth, false, () => {
                    if(TutorialManager.Instance.IsTutorial)
                    { TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_HEAT_MAX_EFF_END; }
                    mLwfHeatMaxStart.gameObject.SetActive(false);
                });
            }
            add_heat_max_start.AddComponent<LwfControlBattle>();
        }
        mLwfHeatMaxStart.gameObject.SetActive(true);
        mLwfHeatMaxStart.changeDepth(depth);
        mLwfHeatMaxStart.play();

        // Back effects are parented to the background, one depth above it. They are offset so
        // their origin sits at the screen's top-left corner relative to the background.
        int depth_max = mBg.depth;
        depth_max++;
        if (mLwfHeatMaxBack == null)
        {
            GameObject add_heat_max_back;
            add_heat_max_back = NGUITools.AddChild(mBg.gameObject, widget_prefab);
            {
                mLwfHeatMaxBack = add_heat_max_back.GetComponent<UILWFObject>();
                mLwfHeatMaxBack.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_back_add.lwfdata/battle_heatmax_back_add",
                    new Vector3(
                    -AppManager.ScreenWidth / 2 - mBg.GetLocalPositionX(),
                    AppManager.ScreenHeight / 2 - mBg.GetLocalPositionY(), 0), depth_max, false, () => {
                        mLwfHeatMaxBack.gameObject.SetActive(false);
                    });
            }
            add_heat_max_back.AddComponent<LwfControlBattle>();
        }
        mLwfHeatMaxBack.gameObject.SetActive(true);
        mLwfHeatMaxBack.changeDepth(depth_max);
        mLwfHeatMaxBack.play();

        if (mLwfHeatMaxBack2 == null)
        {
            GameObject add_heat_max_back2;
            add_heat_max_back2 = NGUITools.AddChild(mBg.gameObject, widget_prefab);
            {
                mLwfHeatMaxBack2 = add_heat_max_back2.GetComponent<UILWFObject>();
                mLwfHeatMaxBack2.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_back2_add.lwfdata/battle_heatmax_back2_add",
                    new Vector3(
                    -AppManager.ScreenWidth / 2 - mBg.GetLocalPositionX(),
                    AppManager.ScreenHeight / 2 - mBg.GetLocalPositionY(), 0), depth_max, false, () => {
                        mLwfHeatMaxBack2.gameObject.SetActive(false);
                    });
            }
            add_heat_max_back2.AddComponent<LwfControlBattle>();
        }
        mLwfHeatMaxBack2.gameObject.SetActive(true);
        mLwfHeatMaxBack2.changeDepth(depth_max);
        mLwfHeatMaxBack2.play();


        // The depth is read again because the start and back effects may have raised the maximum.
        depth = UIDepthManager.GetWidgetDepthMax(ui_root.GetComponent<UIPanel>());
        depth++;
        if (mLwfHeatMaxForward == null)
        {
            GameObject add_heat_max_start;

            add_heat_max_start = NGUITools.AddChild(ui_root, widget_prefab);
            {
                mLwfHeatMaxForward = add_heat_max_start.GetComponent<UILWFObject>();
                mLwfHeatMaxForward.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_heatmax_forward_add.lwfdata/battle_heatmax_forward_add", depth, false, () => {
                    mLwfHeatMaxForward.gameObject.SetActive(false);
                });
            }
            add_heat_max_start.AddComponent<LwfControlBattle>();
        }
        mLwfHeatMaxForward.gameObject.SetActive(true);
        mLwfHeatMaxForward.changeDepth(depth);
        mLwfHeatMaxForward.play();

        // The score counter is incremented, and the log stores the new total.
        BattleInfoManager.Instance.Score.heat_max += 1;
        BattleInfoManager.Instance.SetHeatMaxNumLog((int)BattleInfoManager.Instance.Score.heat_max);
        useIdxList.Clear();
        useIdxList = null;

        LacrymaGravityChange(BattleDefine.HEAT_MAX_LACRYMA_GRAVITY);
    }
    /// <summary>
    /// Stops the heat BGM, plays the out label on each effect that exists, restores default gravity
    /// and empties the gauge.
    /// </summary>
    public void EndHeatGageMax()
    {
        //BGM
        string bgmName = BattleSceneManager.Instance.GetBgmName(BattleDefine.BATTLE_BGM.BGM_HEATMAX_1);
        CSoundManager.StopBgm(bgmName);

        if (mLwfHeatMaxForward != null)
        {
            mLwfHeatMaxForward.play("Label_out");
        }
        if (mLwfHeatMaxBack!=null)
        {
            mLwfHeatMaxBack.play("Label_out");
        }
        if (mLwfHeatMaxBack2 != null)
        {
            mLwfHeatMaxBack2.play("Label_out");
        }

        LacrymaGravityChange(BattleDefine.DEFAULT_LACRYMA_GRAVITY);
        ResetHeatGage();
    }

    /// <summary>
    /// Turns every piece black and, when effect is true, adds the last-touch effect to each.
    /// </summary>
    public void LacrymaShadow(bool effect = true)
    {
        LacrymaList.ForEach(n => 
        {
            n.SetColor(Color.black);
            if (effect == true)
            {
                n.CreateLastLacrymaTouch();
            }
        });
    }

    /// <summary>
    /// Objects without a Rigidbody2D are left unchanged.
    /// </summary>
    private void LacrymaGravityChange(GameObject obj,float gravity)
    {
        Rigidbody2D rigid = obj.GetComponent<Rigidbody2D>();
        if (rigid != null)
        {
            rigid.gravityScale = gravity;
        }
    }
    private void LacrymaGravityChange(float gravity)
    {
        LacrymaList.ForEach(n =>
        {
            LacrymaGravityChange(n.gameObject, gravity);
        });
    }
    /// <summary>
    /// Restores the white colour on every piece.
    /// </summary>
    public void HealLacrymaShadow()
    {
        LacrymaList.ForEach(n => n.SetColor(Color.white));
    }

    /// <summary>
    /// Changes the size of pieces of the given type, or of all types when type is NONE, whose
    /// current size is from. Their points become (int)to + 1. Type counts stay unchanged, and the
    /// sound plays once per call.
    /// </summary>
    public void LacrymaChangeSize(LACRYMA_TYPE type, LACRYMA_SIZE from, LACRYMA_SIZE to, bool disp_effect)
    {
        LacrymaList.ForEach(n => {
            if (n.GetLacrymaType() == type || type == LACRYMA_TYPE.NONE)
            {
                if (n.GetLacrymaSize() == from)
                {
                    if (from != to)
                    {
                        n.SetData(n.GetLacrymaType(), to, (int)to + 1);
                        if (disp_effect)
                        {
                            n.SetAtkBreak(type, from);
                        }
                    }
                }
            }
        });

        if (disp_effect)
        {
            string seName = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_LACRYMA_CHANGE);
            CSoundManager.PlaySe(seName);
        }
        
    }
    /// <summary>
    /// Retypes every piece of type from and moves one count per piece in mLacrymaNumList. Changing
    /// to DUST plays a different sound.
    /// </summary>
    public void LacrymaChangeType(LACRYMA_TYPE from, LACRYMA_TYPE to, bool disp_effect)
    {
        LacrymaList.ForEach(n => {
            if (n.GetLacrymaType() == from)
            {
                n.SetData(to, n.GetLacrymaSize(), n.GetLacrymaPoint());
                mLacrymaNumList[(int)from]--;
                mLacrymaNumList[(int)to]++;

                if (disp_effect)
                {
                    n.SetChangeLacryma(from, n.GetLacrymaSize());
                }
            }
        });

        if (disp_effect)
        {
            if (to != LACRYMA_TYPE.DUST)
            {
                string seName = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_LACRYMA_CHANGE);
                CSoundManager.PlaySe(seName);
            }
            else
            {
                string seName = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_LACRYMA_AB_STATE_3);
                CSoundManager.PlaySe(seName);
            }
        }
        
    }

    public void SetActionTime(float num)
    {
        mTimeGage.SetActionTime(num);
    }
    /// <summary>
    /// Example: 20 seconds on the gauge plus 5 gives 25.
    /// </summary>
    public void AddActionTime(float num)
    {
        float act_time = mTimeGage.GetActionTime();
        act_time += num;
        SetActionTime(act_time);
    }
    public float GetActionTime()
    {
        return mTimeGage.GetActionTime();
    }

    public bool GetIsHeatMax()
    {
        return mHeatGage.GetIsHeatMax();
    }

    public float GetHeatValue()
    {
        return mHeatGage.GetHeatValue();
    }
    public void SetHeatValue(float num)
    {
        mHeatGage.SetValue(num);
    }

    public float GetRestActionTime()
    {
        return mTimeGage.GetRestActionTime();
    }

    public void SetActionTimePause(bool flg)
    {
        mTimeGage.SetPause(flg);
    }

    public void SetHeatGaugeTimePause(bool flg)
    {
        mHeatGage.SetPause(flg);
    }

    public void SetComboTimePause(bool flg)
    {
        mCombo.SetPause(flg);
    }

    /// <summary>
    /// 残り時間を全てゼロにする。
    /// </summary>
    public void SetActionTimeSkip()
    {
        mTimeGage.Skip();
    }

    public void StartBurstTime()
    {
        mTimeGage.StartBurstTime();
    }

    /// <summary>
    /// ゲームの放置対策としてスキップ
    /// </summary>
    private void SkipEvent()
    {
        // Skips only during the Lacryma part, with no button held and the timer not paused.
        if ((UIButtonOnClick.IsAnyPress == false) 
            && (BattleSceneManager.Instance.GetState() == BattleSceneManager.BATTLE_STATE.LACRYMA_PART) 
            && (GetIsTimePause() == false)) 
        {
            SetActionTimeSkip(); 
        }
    }

    /// <summary>
    /// Cancels a pending heat start and plays the out label on each effect that exists.
    /// </summary>
    public void CancelHeatStart()
    {
        mHeatGage.CancelStart();
        if(mLwfHeatMaxForward != null)
        {
            mLwfHeatMaxForward.play("Label_out");
        }
        if (mLwfHeatMaxBack != null)
        {
            mLwfHeatMaxBack.play("Label_out");
        }
        if (mLwfHeatMaxBack2 != null)
        {
            mLwfHeatMaxBack2.play("Label_out");
        }
    }
    public void CancelActionTimeStart()
    {
        mTimeGage.CancelStart();
    }

    /// <summary>
    /// Also clears the displayed counter. mComboNum is left as it is.
    /// </summary>
    public void CancelComboStart()
    {
        mCombo.CancelStart();
        mCombo.ResetComboCounter();
    }

    /// <summary>
    /// True when every pooled piece reports IsEnd, and also when the pool is empty.
    /// </summary>
    public bool GetIsPieceMoveEnd()
    {
        bool isEnd = false;
        List<LacrymaPiece> pieceList = mLacrymaPiece.FindAll(n => 
        {
            if (n.IsEnd == true) { return false; }
            return true;
        });
        if (pieceList.Count == 0) { isEnd = true; }
        return isEnd;
    }


    /// <summary>
    /// True when any character holds a LACRYMA_FREEZE effect whose values include the type's enum
    /// name, such as "SUN" for LACRYMA_TYPE.SUN. Null character slots are skipped, and the scan
    /// stops at the first match.
    /// </summary>
    private bool IsLacrymaFreeze(LACRYMA_TYPE type)
    {
        bool freeze = false;
        BattleUnitData[] useCharas = BattleSceneManager.Instance.CharaStates;
        for(int i=0;i< useCharas.Length;i++)
        {
            if (useCharas[i] == null) { continue; }
            {
                useCharas[i].GetSkillEffectList().ForEach(n =>
                {
                    if (n.SkillEffectType == SKILL_EFFECT_TYPE.LACRYMA_FREEZE)
                    {
                        if (freeze == false)
                        {
                            freeze = n.GetValues().Exists(o => { return o.Equals(type.ToString()); });
                        }
                    }
                });
                if (freeze == true) { break; }
            }
        }
        return freeze;
    }

    /// <summary>
    /// Sets the frozen flag of every piece of the type to the current skill result, so it freezes
    /// or unfreezes them.
    /// </summary>
    public void LacrymaFreeze(LACRYMA_TYPE type)
    {
        bool freeze = IsLacrymaFreeze(type);

        LacrymaList.ForEach(n =>
        {
            if (freeze == true)
            {
                if (n.GetLacrymaType() == type)
                {
                    n.SetFreeze(true);
                }
            }
            else 
            {
                if (n.GetLacrymaType() == type)
                {
                    n.SetFreeze(false);
                }
            }
        });
    }

    /// <summary>
    /// Applies to broken pieces kept in the list as well.
    /// </summary>
    public void LacrymaIsKinematic(bool flg)
    {
        mLacrymaList.ForEach(n => n.IsKinematic(flg));
    }

    /// <summary>
    /// チュートリアル用ボタンリストを作成：空の文字列を引数にすればすべて非押下となる
    /// </summary>
    /// <param name="name"></param>
    public void TutorialButtonSetings(string[] name)
    {
        //チュートリアルじゃなければ抜ける
       if (TutorialManager.Instance.IsTutorial == false)
        {
            return;
        }

         //コンテナが初期化されていれば動作可能

        if (mTutorialBtn != null)
        {
            //すべて非押下に
            mTutorialBtn.ForEach(n =>
            {
                // Every registered button is disabled first. Then each name in the array that is a
                // registered key is enabled; unknown names are skipped, and a null array leaves
                // every button disabled. Nothing happens until TutorialBtnAdd has created the
                // dictionary.
                if (n.Value != null)
                {
                    UIButtonOnClick btn = n.Value.GetComponent<UIButtonOnClick>();
                    btn.SetAllActivePass(false);
                }
            });

            //引数の値を解析し一致すれば押下可能
            if (name != null)
            {
                name.ForEach(n =>
                {
                   if (mTutorialBtn.ContainsKey(n))
                       {
                           UIButtonOnClick btn = mTutorialBtn[n].GetComponent<UIButtonOnClick>();
                           btn.SetAllActivePass(true);
                       }
                }); 
            }
        }
    }

    /// <summary>
    /// チュートリアル用ボタンリストを登録
    /// </summary>
    /// <param name="key"></param>
    /// <param name="obj"></param>
    public void TutorialBtnAdd(string key, GameObject obj)
    {
        //チュートリアルじゃなければ抜ける
        if (TutorialManager.Instance.IsTutorial == false)
        {
            return;
        }

        //コンテナが初期化されていなければ初期化する
        if (mTutorialBtn == null)
        {
            mTutorialBtn = new Dictionary<string, GameObject>();
        }

        //既存のキーでなければ追加する
        if (!mTutorialBtn.ContainsKey(key))
        {
            // A key registered twice keeps its first object.
            mTutorialBtn.Add(key, obj);
        }
    }

    // =================================================
    // CNoneクラス
    // =================================================
    private class CNone : IState<LacrymaManager>
	{
        public void begin(LacrymaManager that)
        {
        }

        public void update(LacrymaManager that)
        {
        }

        public void end(LacrymaManager that)
        {
        }
    }
    // =================================================
    // CLacrymaTchNoneクラス
    // =================================================
    private class CLacrymaTchNone : IState<LacrymaManager>
    {
        public void begin(LacrymaManager that)
        {
        }

        public void update(LacrymaManager that)
        {
            // Touch is gated first by IsTouchLacryma, then by the battle being in the character
            // part or the time gauge running.
            if (that.IsTouchLacryma == false) { return; }

            //行動終了後でなければ処理を抜ける
            if ((BattleSceneManager.Instance.GetState() == BattleSceneManager.BATTLE_STATE.CHARA_PART) || that.GetIsTimeActive())
            { }
            else
            { return; }

            // Outside heat max, a held touch that slides onto a piece also starts a chain. During
            // heat max, only a fresh press does.
            if ((that.HeatGage.GetIsHeatMax() == false && (CTouch.isTouchPush() == true || CTouch.isTouchKeep() == true))
                || (that.HeatGage.GetIsHeatMax() == true && CTouch.isTouchPush() == true))
            {
                LacrymaObject tchLacryma = that.GetTchLacryma();
                if ((tchLacryma != null) && that.GetActive())
                {
                    //チュートリアルならラグリマ制限かける
                    if (TutorialManager.Instance.IsTutorial && (TutorialManager.Instance.TouchLacrymaTypeEnableFlg != 0x0))
                    {
                        // The tutorial mask has bit n set for each allowed type n; a zero mask
                        // allows every type.
                        if ((TutorialManager.Instance.TouchLacrymaTypeEnableFlg & 0x01 << (int)tchLacryma.GetLacrymaType()) == 0x00)
                        { return; } //フラグが一致しなければ処理しない
                    }

                    //Tap開始で行動時間スタート
                    if (that.GetStart() == false)
                    {
                        // The first tap of the turn starts the time and lifts the time, combo and
                        // heat gauge pauses.
                        that.SetStart(true); //タップを有効にする
                        that.SetActionTimePause(false);//ポーズも解除
                        that.SetComboTimePause(false);
                        that.SetHeatGaugeTimePause(false); //推し活モード特効持ち兼 未解放バグ対応用
                    }

                    //Freezeがかかっていない時はリンクに追加
                    if (tchLacryma.IsFreeze == false)
                    {
                        // A frozen piece cannot start a chain. Otherwise the piece becomes the
                        // chain's first, and the state moves to holding.
                        string seName = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_LACRYMA_CHAIN);
                        CSoundManager.PlaySe(seName);

                        that.AddLinkLacryma(tchLacryma);
                        that.SetState(STATE.LACRYMA_TCH_KEEP);
                    }
                }
            }
        }

        public void end(LacrymaManager that)
        {
        }
    }
    // =================================================
    // CLacrymaTchKeepクラス
    // =================================================
    private class CLacrymaTchKeep : IState<LacrymaManager>
    {
        /// <summary>
        /// The last piece processed during this hold, so a finger resting on one piece is handled
        /// only once. It is replaced only by another non-null piece, so sliding off and back onto
        /// the same piece does nothing.
        /// </summary>
        private LacrymaObject mOldTchLacryma;
        public void begin(LacrymaManager that)
        {
            mOldTchLacryma = null;
        }

        public void update(LacrymaManager that)
        {
            //バトルが終わっていたら放棄
            if (that.GetIsTimeActive() == false)
            {
                // Time ran out during the hold, so the chain is dropped without breaking.
                that.ResetTouch();
                return;
            }

            LacrymaObject tchLacryma = that.GetTchLacryma();

            //前回タッチしたラグリマと比較
            if ((tchLacryma != null) && (tchLacryma != mOldTchLacryma) && (tchLacryma.IsFreeze == false))
            {
                mOldTchLacryma = tchLacryma;

                //リンクに含まれない かつ 近くにある場合はリンクに追加
                if (tchLacryma.IsLink == false && that.IsLinkPossLacryma
                    (tchLacryma, that.LacrymaLinkList[that.LacrymaLinkList.Count - 1]))
                {
                    // The sound step follows the chain length before the add, capped at 9.
                    // Example: a chain of 4 plays SE_LACRYMA_CHAIN_1 + 3, and a chain of 10 or
                    // more plays + 9.
                    int num = that.LacrymaLinkList.Count < CREATE_LINE_NUM ? that.LacrymaLinkList.Count - 1 : 9;
                    string seName = BattleSceneManager.Instance.GetSeName
                        ((BattleDefine.BATTLE_SE)(BattleDefine.BATTLE_SE.SE_LACRYMA_CHAIN_1 + num));
                    CSoundManager.PlaySe(seName);
                    that.AddLinkLacryma(tchLacryma);


                }
                //2つ前に選択したラグリマと同じ場合はキャンセルする
                else if (
                    that.LacrymaLinkList.Count >= 2
                    && tchLacryma.UniqID == that.LacrymaLinkList[that.LacrymaLinkList.Count - 2].UniqID)
                {
                    // Moving back onto the second-to-last piece undoes the last link.
                    that.CancelLinkLacryma(that.LacrymaLinkList[that.LacrymaLinkList.Count - 1]);
                }
            }

            //Lineの再描画
            for (int i = 0; i < that.LacrymaLinkList.Count - 1; i++)
            {
                // Line i joins chain pieces i and i+1; lines missing from the pool are created and
                // added.
                LineRenderer lineRend = null;
                if (that.LineRendList.Count <= i)
                {
                    {
                        GameObject lineObject = FTBSUtility.createUIGameObject
                            (BattleSceneManager.Instance.UiRootObject,
                            LINE_PREFAB_PATH);
                        lineRend = lineObject.GetComponent<LineRenderer>();
                        lineRend.SetVertexCount(2);
                    }
                    that.LineRendList.Add(lineRend);
                }
                else
                {
                    lineRend = that.LineRendList[i];
                    lineRend.gameObject.SetActive(true);
                }
                for (int j = 0; j < 2; j++)
                {
                    Vector3 pos = that.LacrymaLinkList[j + i].gameObject.transform.position;
                    // Every end point is drawn at z = 1.0.
                    pos.z = 1.0f;
                    lineRend.SetPosition( j, pos);
                }
                // The render queue is set 100 above the first chain piece's. It is set on
                // sharedMaterial, so the change reaches every renderer that uses that material.
                lineRend.sharedMaterial.renderQueue = that.LacrymaLinkList[0].GetRenderQueue() + 100;
            }

            for (int i = 0; i < that.LineRendList.Count; i++)
            {
                LineRenderer lineRend = that.LineRendList[i];
                // Lines beyond the chain's link count are hidden; with a single chained piece,
                // that means all of them.
                if (i >= that.LacrymaLinkList.Count - 1)
                {
                    lineRend.gameObject.SetActive(false);
                }
            }

            //リリースでラグリマを破壊
            if (CTouch.isTouchRelease() || that.HeatGage.GetIsHeatMax()==true)
            {
                // During heat max this branch runs every frame without waiting for a release: the
                // chain and its link candidates break at once, whatever their count.
                if (that.HeatGage.GetIsHeatMax())
                {
                    List<LacrymaObject> break_list = new List<LacrymaObject>();
                    that.LacrymaLinkList.ForEach(n => { break_list.Add(n); });
                    that.LacrymaLinkPossList.ForEach(n => { break_list.Add(n); });

                    //リンク解除しとく
                    that.CancelLinkLacryma(that.LacrymaLinkList[that.LacrymaLinkList.Count - 1]);
                    // break_list was copied before the tail was unlinked, so the tail still
                    // breaks.
                    that.BreakLacryma(break_list);
                    break_list.Clear();
                    break_list = null;//明示的にnullをいれて解放しておく
                }
                else if (that.LacrymaLinkList.Count >= BattleSetting.Instance.LINK_BREAK_MIN)
                {
                    // A normal release breaks the chain if it has at least LINK_BREAK_MIN pieces;
                    // shorter chains are only unlinked.
                    that.BreakLacryma(that.LacrymaLinkList);
                }
                else    //単体消しはリンク解除
                {
                    for (int i = 0; i < that.LacrymaLinkList.Count; i++)
                    {
                        that.LacrymaLinkList[i].CancelLink();
                    }
                }
                // Every path ends the same way: the marks are cleared, the chain is emptied, the
                // state returns to waiting and the lines are hidden.
                that.ClearLinkPossLacryma(true);
                that.LacrymaLinkList.Clear();
                that.SetState(STATE.LACRYMA_TCH_NONE);
                that.ResetLineRendList();
            }
        }

        public void end(LacrymaManager that)
        {
        }
    }
}
