/*
 * Shows a detail screen for one unit on top of the current scene, then returns to that scene or
 * hands off to UnitScene. The first Start builds the screen's prefabs and a state machine. START
 * fades out, hides the caller's scene root, fills the labels, stars and buttons from the unit's
 * HaveInfo, loads the model and fades back in to MAIN. End slides the UI out and fades, then goes
 * to LOCK, which sends a changed lock flag, and LOOKED, which marks a new unit as seen when asked.
 * END restores input, the scene root and the top UI, or opens a UnitScene mode. The machine only
 * advances when Update is called, and the recv_ methods set the done flags that LOCK and LOOKED
 * poll.
 */
using UnityEngine;
using System.Collections.Generic;

using LordaNia;
using static LordaNia.CGameClientProtocol;
using SydeRel;

//-----------------------
// ユニット詳細画面
//-----------------------
public class UnitDetail : SingletonTemplate<UnitDetail>
{
#region type define
	/// <summary>
	/// Screen states, indexed by value in the state machine; SIZEOF is passed as the state count
	/// and must stay last.
	/// </summary>
	public enum STATE
	{
		NONE = 0,
		START,
		MAIN,
		LOCK,
		LOOKED,
		END,
		SIZEOF,
	}

	/// <summary>
	/// Bit flags combined with | and tested with &amp; != 0. Start widens them: RARE_ANIM adds
	/// VIEW_MODE, and VIEW_MODE adds MOTION_WIN, so RARE_ANIM alone ends up as all three bits.
	/// </summary>
	public enum START_FLAG
	{
		NONE = 0,
		FADE_OUT_DI = 1,
		FADE_WHITE = 1 << 1,
		NEW_UPDATE = 1 << 2,
		VIEW_MODE = 1 << 3,
		RARE_ANIM = 1 << 4,
		LOCK_DI = 1 << 5,
		MOTION_WIN = 1 << 6,
		BTN_DI = 1 << 7,
		DISABLE_DECK = 1 << 8,
		DISP_BACKBTN = 1 << 9,
		FROM_RESULT = 1 << 10,
		NEW_GET = 1 << 11,
		TRANSLATE_TEXT = 1 << 12,
		SPECIAL_ABILITY = 1 << 13,
		FLAG_LIST = 1 << 14,
		FLAG_SHOW = 1 << 15,
		TYPE_OBTAIN = 1 << 16,
		LV_STATUS_DISPLAY = 1 << 17,
		NOT_BACK = 1 << 18,
		MODE_EVOLVE_SELECT = 1 << 19,
	}
#endregion

#region member variables
	private GameObject mUIBackRoot;
	private GameObject mUIFrontRoot;
	private GameObject mUIBack;
	
	/// <summary>
	/// Set in the model-load callback, true only with RARE_ANIM and Rare of 3 or more;
	/// StartViewerMode reads it to decide whether to show the rare animation again.
	/// </summary>
	public bool is_rare_lwf;

	private UIButtonOnClick mBackButton;

	private CStateManager<UnitDetail> mFSM;
	private bool mIsInitDone = false;
	
	/// <summary>
	/// Set by the equip, strength and evolve buttons just before End; StateEnd reads them to pick a
	/// UnitScene state and then clears all three.
	/// </summary>
	public bool bEquip, bStrength, bEvolve;

	// 排他制御
	private bool isDone_recv_unit_locked_update_r;
	/// <summary>
	/// Cleared by send_unit_view_detail, set by recv_unit_view_detail_r, polled by
	/// StateLooked.update to move on to END.
	/// </summary>
	private bool isDone_recv_unit_view_detail_r;
	
	// フレーム
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuSlideObj;
#endregion

#region properties
	public GameObject mSelfRoot { get; private set; }
	public GameObject mModelRoot { get; private set; }
	public GameObject mSceneRoot { get; private set; }
	
	// 画面UI
	public GameObject mUIFront { get; private set; }
	public GameObject mUIRightBlock { get; private set; }
	public GameObject mUIBottomBlock { get; private set; }
	public GameObject mUIBtnGroup { get; private set; }
	public GameObject mUIScaleDownBtn { get; private set; }
	/// <summary>
	/// Positions captured once in Init, so viewer mode can slide the blocks off screen and default
	/// mode can slide them back to the same place.
	/// </summary>
	public Vector3 mUIRightBlockInitPos { get; private set; }
	public Vector3 mUIBottomBlockInitPos { get; private set; }
	public Vector3 mUIBtnGroupInitPos { get; private set; }

	// Userデータ
	public UnitDataManager.HaveInfo mUnitHaveInfo { get; private set; }
	
	// ロック状態
	public UISprite mLockSp { get; private set; }
	public Vector3 mUnitNameInitPos { get; private set; }
	/// <summary>
	/// Lock value taken at Start; End compares it with the current value and goes through LOCK only
	/// when the user toggled it.
	/// </summary>
	public byte mIsLockKeep { get; private set; }

	// 起動時のPlayerTopUIアクティブ状態を要確保
	public bool mIsActivePlayerTopUI { get; private set; }
	/// <summary>
	/// Overrides the top UI visibility that StateEnd restores when the screen closes.
	/// </summary>
	public void SetActivePlayerTopUI(bool is_active)
	{
		mIsActivePlayerTopUI = is_active;
	}
	// 終了時、再度オブジェクトがスタートする状態かどうか
	public bool mIsReStart { get; set; }

	public void SetLockSp(bool is_lock)
	{
		// The sprite follows mUnitHaveInfo.inf.is_locked, so callers change that field first and
		// then call this.
		mLockSp.spriteName = (mUnitHaveInfo.inf.is_locked != 0 ? "Button_lock_on" : "Button_lock_off");
	}
	
	// callback
	public System.Action mOnStart { get; private set; }
	public System.Action mOnEndFadeOut { get; private set; }
	public System.Action mOnEndFadeIn { get; private set; }
	
	// class
	public UnitDetailCamera mUnitDetailCamera { get; private set; }
	public UnitDetailModel mUnitDetailModel { get; set; }

	// Rare
	public List<UILWFObject> mStarLwf { get; private set; }
	public UILWFObject mRareLwf { get; private set; }
	public Vector3 mRareLwfInitPos { get; private set; }

	/// <summary>
	/// Input.multiTouchEnabled as it was before Start forced it on; StateEnd puts it back.
	/// </summary>
	public bool mMultiTouchEnabledKeep { get; private set; }

	// Rare grid
	public UIGrid mRareStarGrid { get; private set; }
	public Vector3 mRareStarGridInitPos { get; private set; }
	
	// 起動条件
	public START_FLAG mStartFlag { get; private set; }
#endregion

#region common
	/// <summary>
	/// Runs once, guarded by mIsInitDone. It registers one state object per STATE, instantiates the
	/// screen, base and detail prefabs, caches the UI nodes and their initial positions, and leaves
	/// the root inactive in NONE.
	/// </summary>
	private void Init()
	{
		if(mIsInitDone)
		{
			return;
		}
		
		mFSM = new CStateManager<UnitDetail>(this, (int)STATE.SIZEOF);
		mFSM.add((int)STATE.NONE, new StateNone());
		mFSM.add((int)STATE.START, new StateStart());
		mFSM.add((int)STATE.MAIN, new StateMain());
		mFSM.add((int)STATE.LOCK, new StateLock());
		mFSM.add((int)STATE.LOOKED, new StateLooked());
		mFSM.add((int)STATE.END, new StateEnd());
		
		mSelfRoot = FTBSUtility.createUIGameObject("AssetBundleData/Common/OnMemory/Prefab/UI/UnitDetail.prefab");
		// The root is kept across scene loads, so the screen and its cached references stay valid
		// when StateEnd loads UnitScene.
		GameObject.DontDestroyOnLoad(mSelfRoot);
		
		mUIBackRoot   = FTBSUtility.FindObject(mSelfRoot, "UIBackRoot");
		mUIFrontRoot  = FTBSUtility.FindObject(mSelfRoot, "UIFrontRoot");
		mModelRoot    = FTBSUtility.FindObject(mSelfRoot, "ModelRoot");

		mUnitDetailCamera = FTBSUtility.FindObject(mModelRoot, "Camera").SafeGetComponent<UnitDetailCamera>();
		
		mUIBack = FTBSUtility.createUIGameObject(mUIBackRoot, "AssetBundleData/Common/OnMemory/Prefab/UI/UnitUI_Base.prefab");
		
		mUIFront = FTBSUtility.createUIGameObject(mUIFrontRoot, "AssetBundleData/Common/OnMemory/Prefab/UI/UnitUI_Detail.prefab");
		
		
		// タイトル
		FTBSUtility.SetUIPageTitle(mUIFront, SingletonTemplate<StringManager>.Instance.GetString("UNIT_DETAIL_LABEL"), this.ClickBack);
		
		// Frontグループ
		mRareStarGrid = FTBSUtility.FindObject(mUIFront, "RareStarRoot").GetComponent<UIGrid>();
		mRareStarGridInitPos = mRareStarGrid.GetLocalPosition();

		mUIRightBlock = FTBSUtility.FindObject(mUIFront, "RightBlock");
		mUIRightBlockInitPos = mUIRightBlock.GetLocalPosition();
		
		mUIBottomBlock = FTBSUtility.FindObject(mUIFront, "BottomBlock");
		mUIBottomBlockInitPos = mUIBottomBlock.GetLocalPosition();
		
		mUIBtnGroup = FTBSUtility.FindObject(mUIFront, "BtnGroup");
		mUIBtnGroupInitPos = mUIBtnGroup.GetLocalPosition();
		
		mUIScaleDownBtn = FTBSUtility.FindObject(mUIFront, "ScaleDownBtn");
		
		mLockSp = FTBSUtility.FindObject(mUIFront, "LockBtn").GetComponent<UISprite>();
		
		mUnitNameInitPos = FTBSUtility.FindObject(mUIFront, "UnitName").GetLocalPosition();
		
		mRareLwf = FTBSUtility.FindObject(mUIFront, "RareLwf").GetComponent<UILWFObject>();
		mRareLwfInitPos = mRareLwf.GetLocalPosition();

		// Hidden until StateStart.SetupDisp activates it.
		mSelfRoot.SetActive(false);
		SetState(STATE.NONE);
		
		mIsInitDone = true;
		
		// 初期化
		bEquip = false; bStrength = false; bEvolve = false;
		
		is_rare_lwf = false;
	}

	/// <summary>
	/// Destroys the model component and drops the star list, which SetupDisp rebuilds. StateEnd
	/// passes true so the root stays visible during the closing fade and the state stays as
	/// StateEnd sets it; the default false hides the root and resets to NONE.
	/// </summary>
	public void UnInit(bool is_self_active = false)
	{
		if(mUnitDetailModel != null)
		{
			mUnitDetailModel.UnInit();
			mUnitDetailModel = null;
		}
		if(mSelfRoot != null)
		{
			mSelfRoot.SetActive(is_self_active);
		}
		if(!is_self_active)
		{
			SetState(STATE.NONE);
		}
		if(mStarLwf != null)
		{
			mStarLwf.Clear();
			mStarLwf = null;
		}
	}

	/// <summary>
	/// Does nothing before Init; afterwards it ticks the current state's update, which is how LOCK
	/// and LOOKED notice network replies.
	/// </summary>
	public void Update()
	{
		if(!mIsInitDone)
		{
			return;
		}
		
		mFSM.update();
	}

	/// <summary>
	/// Convenience overload with no start or end callbacks.
	/// </summary>
	public void Start(UnitDataManager.HaveInfo hinf, START_FLAG st_flg = START_FLAG.NONE)
	{
		Start(hinf, null, null, null, st_flg);
	}
	
	/// <summary>
	/// Opens the screen, initialising it on first use. A call made while a session is in progress
	/// (any state other than NONE or END) is ignored.
	/// </summary>
	public void Start(UnitDataManager.HaveInfo hinf,
	                  System.Action onStart,
	                  System.Action onEndFadeOut,
	                  System.Action onEndFadeIn,
	                  START_FLAG st_flg = START_FLAG.NONE)
	{
		if(!mIsInitDone)
		{
			Init();
		}

		if(GetState() != STATE.NONE && GetState() != STATE.END)
		{
			return;
		}
		
		mStartFlag = st_flg;
		
		if((mStartFlag & START_FLAG.RARE_ANIM) != 0)
		{
			mStartFlag |= START_FLAG.VIEW_MODE;
		}
		if((mStartFlag & START_FLAG.VIEW_MODE) != 0)
		{
			mStartFlag |= START_FLAG.MOTION_WIN;
		}
		
		mIsReStart = false;
		// From NONE this is a fresh open, so the caller's scene root and top UI state are saved
		// for StateEnd. From END the values saved earlier are kept and the session is marked as a
		// restart.
		if(GetState() == STATE.NONE)
		{
			// 再生先のシーンのルートを取っておく
			mSceneRoot = GameObject.Find(Application.loadedLevelName);
			// PlayerTopUIアクティブ状態を要確保
			if(AppManager.PlayerTopUI != null)
			{
				mIsActivePlayerTopUI = AppManager.PlayerTopUI.activeSelf;
			}
		}
		else
		{
			mIsReStart = true;
		}

		mUnitHaveInfo = hinf;
		mIsLockKeep = mUnitHaveInfo.inf.is_locked;
		mOnStart = onStart;
		mOnEndFadeOut = onEndFadeOut;
		mOnEndFadeIn = onEndFadeIn;
		// Saves the current multi-touch setting and enables multi-touch for this screen.
		mMultiTouchEnabledKeep = Input.multiTouchEnabled;
		Input.multiTouchEnabled = true;

		SetState(STATE.START);
	}

	private STATE GetState()
	{
		// Reports NONE before Init has created the state machine.
		return (mFSM != null)? (STATE)mFSM.getState(): STATE.NONE;
	}
	
	private void SetState(STATE state)
	{
		if(mFSM != null)
		{
			mFSM.setState((int)state);
		}
	}

#endregion
#region network
	/// <summary>
	/// Sends the unit's current lock value as a one-element array and clears the done flag so
	/// StateLock waits for the reply.
	/// </summary>
	private void send_unit_locked_update()
	{
		this.isDone_recv_unit_locked_update_r = false;

		CGameClientProtocol.UnitLocked ulk = new CGameClientProtocol.UnitLocked();
		ulk.unit_uniqid = mUnitHaveInfo.inf.unit_uniqid;
		ulk.is_locked = mUnitHaveInfo.inf.is_locked;
		
		CGameClientProtocol.UnitLocked[] arr = {ulk};

		CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_unit_locked_update(arr);
	}
	
	/// <summary>
	/// Also called with null when offline. It copies the lock value into the shared unit_info entry
	/// for this unit id, so other screens see the change.
	/// </summary>
	public void recv_unit_locked_update_r(CGameClientProtocol.CJsonRecvParamUnitLockedUpdateR param)
	{
		this.isDone_recv_unit_locked_update_r = true;
		// 共有データ書き換え
		SingletonTemplate<UnitDataManager>.Instance.unit_info[mUnitHaveInfo.inf.unit_uniqid].is_locked = mUnitHaveInfo.inf.is_locked;
	}
	
	
	/// <summary>
	/// Tells the server the unit was viewed; StateLooked waits on the flag cleared here.
	/// </summary>
	private void send_unit_view_detail()
	{
		this.isDone_recv_unit_view_detail_r = false;

		CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_unit_view_detail(mUnitHaveInfo.inf.unit_uniqid);
	}
	
	/// <summary>
	/// Also called with null when offline. Clears is_new on the HaveInfo this screen holds.
	/// </summary>
	public void recv_unit_view_detail_r(CGameClientProtocol.CJsonRecvParamUnitViewDetailR param)
	{
		this.isDone_recv_unit_view_detail_r = true;
		
		// 確認済みにしておく
		mUnitHaveInfo.inf.is_new = 0;
	}
#endregion
#region mode
	/// <summary>
	/// Tweens obj from from to to over time seconds with exponential ease-out, writing the tween's
	/// current value to the local position on each tick.
	/// </summary>
	private void StartMove(GameObject obj, Vector3 from, Vector3 to, float time)
	{
		MoveObject mo = obj.SafeGetComponent<MoveObject>();
		mo.StartChange(from, to, time, () => {
			obj.SetLocalPosition(mo.Now());
		}, () => {}, 0.0f, Easing.TYPE.EXPONENTIAL_OUT);
	}

	/// <summary>
	/// Tweens the rare animation's position and scale together over the same time and easing.
	/// </summary>
	private void StartRareLwfChange(Vector3 pos_from, Vector3 pos_to, Vector3 scale_from, Vector3 scale_to, float time)
	{
		MoveObject mo = mRareLwf.SafeGetComponent<MoveObject>();
		mo.StartChange(pos_from, pos_to, time, () => {
			mRareLwf.SetLocalPosition(mo.Now());
		}, () => {}, 0.0f, Easing.TYPE.EXPONENTIAL_OUT);

		ScaleObject so = mRareLwf.SafeGetComponent<ScaleObject>();
		so.StartChange(scale_from, scale_to, time, () => {
			mRareLwf.transform.localScale = so.Now();
		}, () => {}, 0.0f, Easing.TYPE.EXPONENTIAL_OUT);
	}

	// ビューワーモード
	private void StartViewerMode(float time)
	{
		mUIScaleDownBtn.SetActive(true);
		if(mUnitDetailCamera.IsViewMode)
		{
			return;
		}

		Vector3 right_pos = mUIRightBlockInitPos;
		right_pos.x = AppManager.ScreenWidth / 2;
		StartMove(mUIRightBlock, mUIRightBlockInitPos, right_pos, time);

		Vector3 btn_pos = mUIBtnGroupInitPos;
		btn_pos.y = -AppManager.ScreenHeight / 2;
		StartMove(mUIBtnGroup, mUIBtnGroupInitPos, btn_pos, time);

		Vector3 bottom_pos = mUIBottomBlockInitPos;
		bottom_pos.y = -AppManager.ScreenHeight / 2;
		StartMove(mUIBottomBlock, mUIBottomBlockInitPos, bottom_pos, time);

		// Grows the rare animation from its shrunk default-mode size back to its initial position
		// and scale 1.
		StartRareLwfChange(mRareLwf.GetLocalPosition(), mRareLwfInitPos,
		                   mRareLwf.transform.localScale, Vector3.one, time);

		mUnitDetailCamera.StartViewerMode();
		if(mRareLwf != null && is_rare_lwf)
		{
			mRareLwf.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Records the requested hand-off and closes the screen; StateEnd then opens the equip state of
	/// UnitScene.
	/// </summary>
	private void StartEquip()
	{
		bEquip = true;
		End();
	}

	private void StartStrength()
	{
		bStrength = true;
		End();
	}

	private void StartEvolve()
	{
		bEvolve = true;
		End();
	}

	/// <summary>
	/// Default-mode switch with a 0.5 second tween, used by the scale-down button.
	/// </summary>
	private void StartDefaultMode()
	{
		StartDefaultMode(0.5f);
	}

	// デフォルトモード
	private void StartDefaultMode(float time)
	{
		mUIScaleDownBtn.SetActive(false);
		if(!mUnitDetailCamera.IsViewMode)
		{
			return;
		}

		StartMove(mUIRightBlock, mUIRightBlock.GetLocalPosition(), mUIRightBlockInitPos, time);
		StartMove(mUIBtnGroup, mUIBtnGroup.GetLocalPosition(), mUIBtnGroupInitPos, time);
		StartMove(mUIBottomBlock, mUIBottomBlock.GetLocalPosition(), mUIBottomBlockInitPos, time);

		StartRareLwfChange(mRareLwfInitPos, new Vector3(-110.0f, -140.0f, 0.0f),
		                   Vector3.one, new Vector3(0.6f, 0.6f, 1.0f), time);

		if(mRareLwf != null)
		{
			mRareLwf.gameObject.SetActive(false);
		}
		mUnitDetailCamera.StartDefaultMode(time);
	}

	/// <summary>
	/// The page title's back button closes the screen.
	/// </summary>
	private void ClickBack(GameObject obj)
	{
		End();
	}

	/// <summary>
	/// Closes the window UnitScene has open, if that is the loaded scene, and slides the frame out.
	/// After the fade it goes to LOCK only if the lock button is shown and the lock value differs
	/// from the one saved at Start; otherwise it skips to LOOKED.
	/// </summary>
	private void End()
	{
		if(Application.loadedLevelName == "UnitScene")
		{
			CSingletonMonoBehaviour<UnitScene>.Instance.CloseWin();
		}
		UIFrameOut();
		AppManager.FadeOut(() => {
			if(mLockSp.gameObject.activeSelf && mIsLockKeep != mUnitHaveInfo.inf.is_locked)
			{
				SetState(STATE.LOCK);
			}
			else
			{
				SetState(STATE.LOOKED);
			}
		});
	}
#endregion
#region StateNone
	/// <summary>
	/// Idle state while the screen is closed.
	/// </summary>
	private class StateNone : IState<UnitDetail>
	{
		public StateNone()
		{
		}
		
		public void begin(UnitDetail that)
		{
			// ステート処理(begin)
		}
		
		public void update(UnitDetail that)
		{
			// ステート処理(update)
		}
		
		public void end(UnitDetail that)
		{
			// ステート処理(end)
		}
	}
#endregion
#region StateStart
	/// <summary>
	/// Builds the screen and plays the opening. mParent is kept for the lock and viewer button
	/// handlers, which receive only the clicked GameObject; the other fields track how far the rare
	/// animations have got.
	/// </summary>
	private class StateStart : IState<UnitDetail>
	{
		private UnitDetail mParent;
		private int mMotIdx;
		private bool mIsEndRareLwf;
		private int mEndStarLwfCnt;

		public StateStart()
		{
		}
		
		/// <summary>
		/// On a restart or with FADE_OUT_DI, setup runs at once; otherwise it runs after a fade-out
		/// to black, or to white with FADE_WHITE.
		/// </summary>
		public void begin(UnitDetail that)
		{
			// ステート処理(begin)
			mParent = that;
			mMotIdx = 0;
			if(that.mIsReStart || ((that.mStartFlag & START_FLAG.FADE_OUT_DI) != 0))
			{
				SetupDisp(that);
			}
			else
			{
				Color fadeColor = Color.black;
				if((that.mStartFlag & START_FLAG.FADE_WHITE) != 0)
				{
					fadeColor = Color.white;
				}
				AppManager.FadeOut(UIDepthManager.PANEL_DEPTH.LETTER_BOX, fadeColor, () => {
					SetupDisp(that);
				});
			}
		}
		
		public void update(UnitDetail that)
		{
			// ステート処理(update)
		}
		
		public void end(UnitDetail that)
		{
			// ステート処理(end)
		}

		/// <summary>
		/// Swaps the caller's scene for this screen and fills every field from mUnitHaveInfo. It
		/// then loads the model asynchronously; the model callback starts the animations, fades in
		/// and enters MAIN.
		/// </summary>
		private void SetupDisp(UnitDetail that)
		{
			// movieのサブパネルがスタートしているので念のため
			AppManager.SetActive_PlayerTopUI(false);
			
			that.mSceneRoot.SetActive(false);
			that.mSelfRoot.SetActive(true);

			UnitDataManager.HaveInfo uhinf = that.mUnitHaveInfo;
			UnitDataManager.RARE_TYPE rare_type = UnitDataManager.GetRareType(uhinf.dat.Rare);

			// ロック
			GameObject lockBtn = that.mLockSp.gameObject;
			UIButtonOnClick lockBtnClick = lockBtn.GetComponent<UIButtonOnClick>();
			lockBtnClick.onClickEvent = this.ClickLock;
			that.SetLockSp(uhinf.inf.is_locked != 0);

			// A unit id of 0 is treated as created rather than owned. Created units and friend
			// units get no lock button and no action buttons.
			bool is_created = (uhinf.inf.unit_uniqid == 0);
			bool is_from_friend = (is_created || UnitDataManager.IsFriendInfo(uhinf.inf));
			
			lockBtn.SetActive(!is_from_friend);
			// LOCK_DI keeps the lock button visible but disabled.
			lockBtnClick.SetEnabled(((that.mStartFlag & START_FLAG.LOCK_DI) == 0), true);
			
			// スケールダウンボタン
			lockBtnClick = FTBSUtility.FindObject(that.mUIFront, "ScaleDownBtn").GetComponent<UIButtonOnClick>();
			lockBtnClick.onClickEvent = (GameObject obj) => {
				that.StartDefaultMode();
			};
			
			// 回転ボタン
			lockBtnClick = FTBSUtility.FindObject(that.mUIFront, "RotateXBtn").GetComponent<UIButtonOnClick>();
			lockBtnClick.onHoldPressEvent = (GameObject obj) => {};

			// 操作ボタングループ
			if(is_from_friend || ((that.mStartFlag & START_FLAG.BTN_DI) != 0) || IsBtnDiScene())
			{
				that.mUIBtnGroup.SetActive(false);
			}
			else
			{
				that.mUIBtnGroup.SetActive(true);
				// 装備ボタン
				lockBtnClick = FTBSUtility.FindObject(that.mUIBtnGroup, "Equip").GetComponent<UIButtonOnClick>();
				lockBtnClick.onClickEvent = (GameObject obj) => {
					that.StartEquip();
				};
				
				// 強化ボタン
				lockBtnClick = FTBSUtility.FindObject(that.mUIBtnGroup, "Strength").GetComponent<UIButtonOnClick>();
				lockBtnClick.onClickEvent = (GameObject obj) => {
					that.StartStrength();
				};

				// 進化ボタン
				GameObject evoBtn = FTBSUtility.FindObject(that.mUIBtnGroup, "Evolve");
				UISprite evoBtnBg = evoBtn.GetComponent<UISprite>();
				UISprite evoBtnIcon = evoBtn.transform.FindChild("Evolve").GetComponent<UISprite>();
				UILabelCustom evoBtnTxt = evoBtn.transform.FindChild("Label").GetComponent<UILabelCustom>();
				
				lockBtnClick = FTBSUtility.FindObject(that.mUIBtnGroup, "Evolve").GetComponent<UIButtonOnClick>();
				// Evolve is offered only when MaxEvolve is above 0 and EvolveId is not 0.
				// Otherwise the button is greyed out and its click does nothing.
				bool enabledEvoBtn = true;
				if(that.mUnitHaveInfo.dat.MaxEvolve <= 0)
				{
					enabledEvoBtn = false;
				}
				else if(that.mUnitHaveInfo.dat.EvolveId == 0)
				{
					enabledEvoBtn = false;
				}
				
				if(!enabledEvoBtn)
				{
					// 最大ランク
					lockBtnClick.SetOnClickActive(false);
					lockBtnClick.onClickEvent = (GameObject obj) => {
						// ボタンを押してもなにもしない
					};
					// ボタングレーアウト
					evoBtnBg.color = Color.gray;
					evoBtnIcon.color = Color.gray;
					evoBtnTxt.color = Color.gray;
				}
				else
				{
					// 最大ランク以外
					lockBtnClick.SetOnClickActive(true);
					lockBtnClick.onClickEvent = (GameObject obj) => {
						that.StartEvolve();
					};
					// ボタン白に
					evoBtnBg.color = Color.white;
					evoBtnIcon.color = Color.white;
					evoBtnTxt.color = Color.white;
				}
			}
			
			// 名前
			GameObject nameRoot = FTBSUtility.FindObject(that.mUIFront, "UnitName");
			UILabelCustom label = nameRoot.GetComponent<UILabelCustom>();
			label.text = string.Empty + uhinf.dat.Name;
			nameRoot.SetLocalPosition(that.mUnitNameInitPos);

			// rareStar
			that.mStarLwf = new List<UILWFObject>();
			that.mRareStarGrid.SetLocalPosition(that.mRareStarGridInitPos);
			GameObject rare_star_root = FTBSUtility.FindObject(that.mUIFront, "RareStarRoot");
			// Walks the numbered star objects from 1 until one is missing. Star n is lit when n <=
			// Rare and shown when n <= Rare + MaxEvolve; each hidden star shifts the grid right by
			// one cell. Example: Rare 3, MaxEvolve 1, five stars gives stars 1 to 3 lit, star 4
			// shown unlit, star 5 hidden, and the grid moved one cell.
			for(int i=0; ; ++i)
			{
				nameRoot = FTBSUtility.FindObject(rare_star_root, UnitUI_DetailObjName.Get_RareStarX(i + 1));
				if(nameRoot == null)
				{
					break;
				}
				bool is_crr_rare_disp = ((i + 1) <= uhinf.dat.Rare);
				UISprite spRareStarIcon = nameRoot.GetComponent<UISprite>();
				GameObject star_lwf_root = FTBSUtility.FindObject(nameRoot, "StarLwf");
				
				mEndStarLwfCnt = 0;
				// With RARE_ANIM every star starts unlit, and each star that would be lit gets a
				// star animation that lights it; each animation's End event raises mEndStarLwfCnt.
				if((that.mStartFlag & START_FLAG.RARE_ANIM) != 0)
				{
					spRareStarIcon.spriteName = "RareOff";
					star_lwf_root.SetActive(is_crr_rare_disp);
					if(is_crr_rare_disp)
					{
						UILWFObject uilwf = star_lwf_root.GetComponent<UILWFObject>();
						string tmp_name = star_lwf_root.name;
						// The object's name is saved before the resource is set and put back
						// after, so name-based lookups still find it.
						uilwf.SetLwfResouce("AssetBundleData/Common/OnMemory/LWF/unit_detail_star.lwfdata/unit_detail_star", false, () => {});
						star_lwf_root.name = tmp_name;
						uilwf.setLwfEventHandle("End", () => {
							mEndStarLwfCnt++;
						} );
						// Stopped here so the model callback can play the stars one after another.
						uilwf.stop();
						that.mStarLwf.Add(uilwf);
					}
				}
				else
				{
					spRareStarIcon.spriteName = is_crr_rare_disp ? "RareOn" : "RareOff";
					star_lwf_root.SetActive(false);
				}

				int star_max_count = uhinf.dat.Rare + uhinf.dat.MaxEvolve;
				bool is_disp = ((i + 1) <= star_max_count);
				spRareStarIcon.enabled = is_disp;
				if(!is_disp)
				{
					that.mRareStarGrid.AddLocalPositionX(that.mRareStarGrid.cellWidth);
				}
			}
			
			// キャラアイコン
			nameRoot = FTBSUtility.FindObject(that.mUIFront, "CharaIconSmall");
			// The small icon shows the unit without its own stars; tapping it cycles the model's
			// motion.
			UnitIcon unitIcon = UnitDataManager.SetupIcon(uhinf.inf.unit_id,
			                                              nameRoot);
			unitIcon.SetRareStar(false);
			lockBtnClick = nameRoot.GetComponent<UIButtonOnClick>();
			lockBtnClick.onClickEvent = (GameObject obj) => {
				// キャラアイコンタップ時はモーション変更
				that.mUnitDetailModel.ChangeMotion(-1);
			};
			lockBtnClick.onHoldPressEvent = (GameObject obj) => {};
			
			// Viewerアイコン
			lockBtnClick = FTBSUtility.FindObject(that.mUIFront, "ViewerBtn").GetComponent<UIButtonOnClick>();
			lockBtnClick.onClickEvent = this.ClickView;
			
			// 上段
			// No
			label = FTBSUtility.FindObject(that.mUIFront, "NoNum").GetComponent<UILabelCustom>();
			label.text = uhinf.dat.BookId.ToString();

			// Lv
			GameObject lvObj = FTBSUtility.FindObject(that.mUIFront, "Icon");
			GameObject nowLvObj = FTBSUtility.FindObject(that.mUIFront, "LvNow");
			nowLvObj.SetActive(!is_created);
			// A created unit shows only its max level, with blank experience text and no gauge.
			if(is_created)
			{
				// 作成時
				label = FTBSUtility.FindObject(that.mUIFront, "LvMAX").GetComponent<UILabelCustom>();
				label.text = SingletonTemplate<StringManager>.Instance.GetString("UNIT_LV_MAX") + SingletonTemplate<StringManager>.Instance.GetString("COMMON_LV") + uhinf.dat.MaxLv;
				// Exp
				label = FTBSUtility.FindObject(that.mUIFront, "Exp").GetComponent<UILabelCustom>();
				label.text = string.Empty;
				label = FTBSUtility.FindObject(that.mUIFront, "ExpNum").GetComponent<UILabelCustom>();
				label.text = string.Empty;
				UISlider slider = FTBSUtility.FindObject(that.mUIFront, "ExpGaugeFrame").GetComponent<UISlider>();
				slider.SetActive(false);
			}
			else
			{
				lvObj.SetLocalPositionY(0);
				// 通常時
				label = FTBSUtility.FindObject(that.mUIFront, "LvNow").GetComponent<UILabelCustom>();
				label.text = SingletonTemplate<StringManager>.Instance.GetString("COMMON_LV") + uhinf.inf.level;
				label = FTBSUtility.FindObject(that.mUIFront, "LvMAX").GetComponent<UILabelCustom>();
				label.text = SingletonTemplate<StringManager>.Instance.GetString("UNIT_LV_MAX") + SingletonTemplate<StringManager>.Instance.GetString("COMMON_LV") + uhinf.dat.MaxLv;
				// Exp
				label = FTBSUtility.FindObject(that.mUIFront, "ExpNum").GetComponent<UILabelCustom>();
				UISlider slider = FTBSUtility.FindObject(that.mUIFront, "ExpGaugeFrame").GetComponent<UISlider>();
				// The experience table is keyed by level. Entry level holds the experience where
				// this level starts, and entry level+1 the experience needed for the next.
				// Example: level 4, table[4]=100, table[5]=160, exp 130 gives 30 still needed and
				// a half-full gauge. With no entry for level+1, the unit is treated as max level:
				// 0 needed and a full gauge.
				MasterUnitExpData expData = SingletonTemplate<UnitDataManager>.Instance.UnitExpData.GetData( (uint)uhinf.dat.ExpId );
				// 次のレベル達成に必要な経験値が格納されている配列の添え字がinf.levelになっている
				uint next_lv = uhinf.inf.level + 1;
				bool is_lv_max = !(expData.mUnitExpData.ContainsKey(next_lv));
				double now_exp = expData.mUnitExpData[next_lv - 1];
				double next_exp = is_lv_max ? 0 : expData.mUnitExpData[next_lv];
				double require_exp = is_lv_max ? 0 : (next_exp - uhinf.inf.exp);
				label.text = ((long)require_exp).ToString();
				slider.value = is_lv_max ? 1.0f : (float)((uhinf.inf.exp - now_exp) / (next_exp - now_exp));
				// The experience row shows only below MaxLv, and never for a friend's unit, whose
				// gauge is also emptied.
				bool is_exp_visible = uhinf.inf.level < uhinf.dat.MaxLv;
				GameObject expObj = FTBSUtility.FindObject(that.mUIFront, "Exp");
				if(UnitDataManager.IsFriendInfo(uhinf.inf))
				{
					// フレンドの場合はExp表示を消す.
					is_exp_visible = false;
					slider.value = 0.0f;
				}
				label.SetActive(is_exp_visible);
				expObj.SetActive(is_exp_visible);
			}

			// HP
			label = FTBSUtility.FindObject(that.mUIFront, "HPNum").GetComponent<UILabelCustom>();
			label.text = uhinf.dat.HpValue.ToString();
			// A skill bonus is appended as "(+n)" only when it is positive; the same applies to
			// attack below.
			if(uhinf.dat.HpSkillPlus > 0)
			{
				label.text += ("(+" + uhinf.dat.HpSkillPlus + ")");
			}
			
			// Attack
			label = FTBSUtility.FindObject(that.mUIFront, "AtkNum").GetComponent<UILabelCustom>();
			label.text = uhinf.dat.AtkValue.ToString();
			if(uhinf.dat.AtkSkillPlus > 0)
			{
				label.text += ("(+" + uhinf.dat.AtkSkillPlus + ")");
			}
			
			// Cost
			label = FTBSUtility.FindObject(that.mUIFront, "CostNum").GetComponent<UILabelCustom>();
			label.text = uhinf.dat.Cost.ToString();
			
			// スキル情報
			GameObject basicInfRoot = FTBSUtility.FindObject(that.mUIFront, "BasicInfo");
			GameObject basicInfBlockRoot = FTBSUtility.FindObject(basicInfRoot, "Info1");
			QuestScene.SetSkillNameAndDesc(basicInfBlockRoot, uhinf.dat.SkillData);
			
			string skillName = "-";
			string skillInfo = "-";
			uint skillLevel = 0;
			// Only the first special entry is shown; with none, both texts stay "-" and the level
			// stays 0.
			if(uhinf.dat.SpData != null && uhinf.dat.SpData.Length > 0)
			{
				skillName = uhinf.dat.SpData[0].SpName;
				skillInfo = uhinf.dat.SpData[0].Info;
				skillLevel = uhinf.inf.special_level;
			}

			label = FTBSUtility.FindObject(basicInfRoot, "Info2_Name").GetComponent<UILabelCustom>();
			label.text = string.Empty + skillName;
			
			label = FTBSUtility.FindObject(basicInfRoot, "Info2_Disc").GetComponent<UILabelCustom>();
			label.text = string.Empty + skillInfo;
			
			label = FTBSUtility.FindObject(basicInfRoot, "SpLv").GetComponent<UILabelCustom>();
			label.text = string.Empty;
			// The level text stays empty at level 0. At or above the special's MaxLv it reads as
			// max with a yellow-to-red gradient; otherwise it shows the number without a gradient.
			if(skillLevel > 0)
			{
				label.text = SingletonTemplate<StringManager>.Instance.GetString("COMMON_LV");
				if(skillLevel >= uhinf.dat.SpData[0].MaxLv)
				{
					label.text += SingletonTemplate<StringManager>.Instance.GetString("UNIT_LV_MAX");
					label.applyGradient = true;
					label.gradientTop = Color.yellow;
					label.gradientBottom = Color.red;
				}
				else
				{
					label.text += skillLevel;
					label.applyGradient = false;
				}
			}
			
			// EquipInfo
			string itemName = "-";
			string itemInfo = "-";
			// A positive equipment unique id names an owned item, whose item id replaces the one
			// from GetEquipId before the item data is built.
			if(UnitDataManager.IsEquip(uhinf.inf))
			{
				ulong itemUniqId = UnitDataManager.GetEquipUniqId(uhinf.inf);
				uint itemId = UnitDataManager.GetEquipId(uhinf.inf);
				if(itemUniqId > 0)
				{
					ItemInfo item_info = SingletonTemplate<ItemDataManager>.Instance.item_info[itemUniqId];
					itemId = item_info.item_id;
				}
				ItemData item = ItemDataManager.CreateItemData(itemId);
				itemName = item.Name;
				itemInfo = item.Info;
			}
			
			label = FTBSUtility.FindObject(basicInfRoot, "Info3_Name").GetComponent<UILabelCustom>();
			label.text = string.Empty + itemName;
			
			label = FTBSUtility.FindObject(basicInfRoot, "Info3_Disc").GetComponent<UILabelCustom>();
			label.text = string.Empty + itemInfo;
			
			// すきる
			GameObject atkInfRoot = FTBSUtility.FindObject(that.mUIFront, "AttackInfo");
			// Three attack slots: slot 1 is always filled, and slots 2 and 3 only when their
			// attack points are positive, otherwise they show "-".
			for(int i=0; i<3; ++i)
			{
				string atkName = "-";
				string atkValue = "-";
				string atkPoint = "-";
				
				int now_atk_point = uhinf.dat.GetAtkPoint(i+1);
				if(i == 0 || (i > 0 && now_atk_point > 0))
				{
					atkName = uhinf.dat.GetAtkName(i+1);
					atkValue = uhinf.dat.GetAtkValue(i+1).ToString();
					atkPoint = now_atk_point.ToString();
				}
				
				basicInfBlockRoot = FTBSUtility.FindObject(atkInfRoot, UnitUI_DetailObjName.Get_InfoX(i+1));
				label = FTBSUtility.FindObject(basicInfBlockRoot, "Info_Name").GetComponent<UILabelCustom>();
				label.text = string.Empty + atkName;
				label = FTBSUtility.FindObject(basicInfBlockRoot, "Info_AtkNum").GetComponent<UILabelCustom>();
				label.text = atkValue.ToString();
				label = FTBSUtility.FindObject(basicInfBlockRoot, "Info_PointNum").GetComponent<UILabelCustom>();
				label.text = atkPoint.ToString();
			}
			
			// Attack(Special)
			GameObject skillInfRoot = FTBSUtility.FindObject(that.mUIFront, "SkillInfo");
			// data_index is shared by all three slots, so each slot takes the next skill that has
			// a trigger and is not a leader skill. Slots left without one are hidden. Example:
			// [leader, A, no trigger, B] fills A and B and hides slot 3.
			int data_index = 0;
			for(int i=0; i<3; ++i)
			{
				string s_skillName = "-";
				string s_skillInfo = "-";
				bool is_valid = false;
				
				while(uhinf.dat.SkillData != null && data_index < uhinf.dat.SkillData.Length)
				{
					SkillData skillData = uhinf.dat.SkillData[data_index++];
					if(skillData.Trigger == null)
					{
						continue;
					}
					// リーダースキルでなければ
					if(skillData.IsLeaderTrigger() == true)
					{
						continue;
					}
					s_skillName = skillData.Name;
					s_skillInfo = skillData.Info;
					is_valid = true;
					break;
				}
				
				basicInfBlockRoot = FTBSUtility.FindObject(skillInfRoot, UnitUI_DetailObjName.Get_InfoX(i+1));
				if(is_valid)
				{
					basicInfBlockRoot.SetActive(true);
					label = FTBSUtility.FindObject(basicInfBlockRoot, "Info_Name").GetComponent<UILabelCustom>();
					label.text = string.Empty + s_skillName;
					label = FTBSUtility.FindObject(basicInfBlockRoot, "Info_Disc").GetComponent<UILabelCustom>();
					label.text = string.Empty + s_skillInfo;
				}
				else
				{
					// ドンドン上に押し上げていく
					basicInfBlockRoot.SetActive(false);
				}
			}

			// Runs once the model is loaded. A null result leaves the model and camera
			// uninitialised; the rest of the opening still runs.
			FTBSUtility.SettingModel(uhinf.dat.ModelId,
			                         uhinf.dat.MotionId,
			                         FTBSUtility.TYPE_NONE,
			                         (GameObject retObj)=>
			{
				// モデルセット完了
				GameObject obj = retObj;
				if(obj != null)
				{
					that.mUnitDetailModel = obj.AddComponent<UnitDetailModel>();
					that.mUnitDetailCamera.Init(obj);
				}

				// 開始時は常にデフォルトモード
				that.StartDefaultMode(0);

				that.is_rare_lwf = ((that.mStartFlag & START_FLAG.RARE_ANIM) != 0) && (uhinf.dat.Rare >= 3);
				that.mRareLwf.gameObject.SetActive(that.is_rare_lwf);
				mIsEndRareLwf = false;
				
				if(that.mRareLwf.gameObject.activeSelf)
				{
					string fname = string.Empty;
					// RARE and GREAT pick their own animation; every other rare type uses the
					// third file.
					switch(rare_type)
					{
					case UnitDataManager.RARE_TYPE.RARE:
						fname = "AssetBundleData/Common/OnMemory/LWF/unit_detail_rare_1.lwfdata/unit_detail_rare_1";
						break;
					case UnitDataManager.RARE_TYPE.GREAT:
						fname = "AssetBundleData/Common/OnMemory/LWF/unit_detail_rare_2.lwfdata/unit_detail_rare_2";
						break;
					default:
						fname = "AssetBundleData/Common/OnMemory/LWF/unit_detail_rare_3.lwfdata/unit_detail_rare_3";
						break;
					}
					
					string tmp_name = that.mRareLwf.name;
					that.mRareLwf.SetLwfResouce(fname, false, null);
					that.mRareLwf.name = tmp_name;
					that.mRareLwf.setLwfEventHandle("End_in", () => {
						mIsEndRareLwf = true;
					} );
					that.mRareLwf.stop();
				}
				// Plays the star animations as a chain through a counter shared by all the Next
				// handlers: star 0 plays first, and each Next event plays the following star, or
				// the rare animation after the last. Example with three stars: 0 then 1 then 2,
				// then the rare animation.
				if((that.mStartFlag & START_FLAG.RARE_ANIM) != 0)
				{
					int star_lwf_next_idx = 1;
					that.mStarLwf[0].play();
					for(int i_st=0; i_st<that.mStarLwf.Count; ++i_st)
					{
						that.mStarLwf[i_st].setLwfEventHandle(
							"Next",
							() => {
								if(star_lwf_next_idx >= that.mStarLwf.Count)
								{
									that.mRareLwf.play();
								}
								else
								{
									that.mStarLwf[star_lwf_next_idx].play();
								}
								star_lwf_next_idx++;
						});
					}
				}
				if((that.mStartFlag & START_FLAG.VIEW_MODE) != 0)
				{
					that.StartViewerMode(0.5f);
				}
				if((that.mStartFlag & START_FLAG.MOTION_WIN) != 0)
				{
					that.mUnitDetailModel.ChangeMotion(1);
				}

				// The caller's start callback runs before the frame slides in and the fade-in
				// starts; MAIN is entered when the fade-in ends.
				that.mOnStart.Call();

				that.UIFrameIn();
				Color fadeColor = Color.black;
				if((that.mStartFlag & START_FLAG.FADE_WHITE) != 0)
				{
					fadeColor = Color.white;
				}
				AppManager.FadeIn(fadeColor, () => {
					// stateモデルから遷移
					that.SetState(UnitDetail.STATE.MAIN);
				});
			});
		}
		
		/// <summary>
		/// Scenes in which the action buttons are always hidden.
		/// </summary>
		private bool IsBtnDiScene()
		{
			return (Application.loadedLevelName == "BattleScene"	||
					Application.loadedLevelName == "BattleResultScene"	||
					Application.loadedLevelName == "MPFResultScene");
		}

		
		/// <summary>
		/// XOR with 1 flips the lock between 0 and 1 and updates the icon. The server is told only
		/// when the screen closes, in StateLock.
		/// </summary>
		private void ClickLock(GameObject obj)
		{
			UnitDataManager.HaveInfo uhinf = mParent.mUnitHaveInfo;
			uhinf.inf.is_locked ^= 1;
			mParent.SetLockSp(uhinf.inf.is_locked != 0);
		}
		
		/// <summary>
		/// The first tap enters viewer mode. In viewer mode with RARE_ANIM, a tap while the rare or
		/// star animations are still running jumps them all to their loop, and a later tap closes
		/// the screen. Without RARE_ANIM a tap cycles the motion.
		/// </summary>
		private void ClickView(GameObject obj)
		{
			if(!mParent.mUnitDetailCamera.IsViewMode)
			{
				mParent.StartViewerMode(0.5f);
			}
			else
			{
				if((mParent.mStartFlag & START_FLAG.RARE_ANIM) != 0)
				{
					bool need_skip = false;
					if(mParent.mRareLwf.gameObject.activeSelf && !mIsEndRareLwf)
					{
						need_skip = true;
					}
					else if(mEndStarLwfCnt < mParent.mUnitHaveInfo.dat.Rare)
					{
						need_skip = true;
					}
					
					if(need_skip)
					{
						mIsEndRareLwf = true;
						for(int i=0; i<mParent.mStarLwf.Count; ++i)
						{
							mParent.mStarLwf[i].play("Label_loop");
						}
						mParent.mRareLwf.play("Label_loop");
					}
					else
					{
						mParent.End();
					}
				}
				else
				{
					mParent.mUnitDetailModel.ChangeMotion(-1);
				}
			}
		}
	}
#endregion
#region StateMain
	/// <summary>
	/// Idle while the user interacts; all input is handled by the button callbacks set in
	/// SetupDisp.
	/// </summary>
	private class StateMain : IState<UnitDetail>
	{
		public StateMain()
		{
		}
		
		public void begin(UnitDetail that)
		{
			// ステート処理(begin)
		}
		
		public void update(UnitDetail that)
		{
			// ステート処理(update)
		}
		
		public void end(UnitDetail that)
		{
			// ステート処理(end)
		}
	}
#endregion
#region StateLock
	/// <summary>
	/// Offline, the reply handler is called directly, so the shared data still takes the new lock
	/// value and update moves on at once.
	/// </summary>
	private class StateLock : IState<UnitDetail>
	{
		public StateLock()
		{
		}
		
		public void begin(UnitDetail that)
		{
			if(AppManager.IsNetOffline)
			{
				that.recv_unit_locked_update_r(null);
			}
			else
			{
				that.send_unit_locked_update();
			}
		}
		
		public void update(UnitDetail that)
		{
			if(that.isDone_recv_unit_locked_update_r)
			{
				that.SetState(STATE.LOOKED);
			}
		}
		
		public void end(UnitDetail that)
		{
			// ステート処理(end)
		}
	}
#endregion
#region StateLooked
	/// <summary>
	/// A view notice is sent only with NEW_UPDATE and a unit still marked new; otherwise it goes
	/// straight to END. Offline, the reply handler runs directly and update then moves to END.
	/// </summary>
	private class StateLooked : IState<UnitDetail>
	{
		public StateLooked()
		{
		}
		
		public void begin(UnitDetail that)
		{
			if(AppManager.IsNetOffline)
			{
				that.recv_unit_view_detail_r(null);
			}
			else
			{
				if(((that.mStartFlag & START_FLAG.NEW_UPDATE) != 0) &&	UnitDataManager.IsNew(that.mUnitHaveInfo.inf))
				{
					that.send_unit_view_detail();
				}
				else
				{
					that.SetState(STATE.END);
				}
			}
		}
		
		public void update(UnitDetail that)
		{
			if(that.isDone_recv_unit_view_detail_r)
			{
				that.SetState(STATE.END);
			}
		}
		
		public void end(UnitDetail that)
		{
			// ステート処理(end)
		}
	}
#endregion
#region StateEnd
	/// <summary>
	/// Tears the session down and returns control to the caller's scene or to UnitScene.
	/// </summary>
	private class StateEnd : IState<UnitDetail>
	{
		public StateEnd()
		{
		}
		
		public void begin(UnitDetail that)
		{
			// true keeps the root visible and the state unchanged, because the branches below
			// decide what to show next.
			that.UnInit(true);
			
			Input.multiTouchEnabled = that.mMultiTouchEnabledKeep;
			// This callback may call Start again. Since the state is still END, Start then marks a
			// restart and enters START, and the restore below is skipped.
			that.mOnEndFadeOut.Call();
			// A hand-off restores the caller's scene, stores the unit id and the requested mode
			// for UnitScene, and either loads UnitScene or, if it is already loaded, sets its
			// state directly.
			if(that.bEquip || that.bStrength ||that.bEvolve)
			{
				that.mSelfRoot.SetActive(false);
				that.mSceneRoot.SetActive(true);
				AppManager.SetActive_PlayerTopUI(that.mIsActivePlayerTopUI);
				that.SetState(STATE.NONE);
				
				UnitScene.UnitClickUniqId = that.mUnitHaveInfo.inf.unit_uniqid;
				if(that.bEquip)
				{
					UnitScene.StartState = UnitScene.UNIT_STATE.EQUIP_SELECT_EQUIP;
				}
				if(that.bStrength)
				{
					UnitScene.StartState = UnitScene.UNIT_STATE.STRENGTH_CONF;
				}
				if(that.bEvolve)
				{
					UnitScene.StartState = UnitScene.UNIT_STATE.EVOLVE_CONF;
				}
				if(Application.loadedLevelName != "UnitScene"){
					AppManager.LoadLevel("UnitScene", null);
				}else{
					CSingletonMonoBehaviour<UnitScene>.Instance.CloseWin();
					if(that.bEquip)
					{
						CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.EQUIP_SELECT_EQUIP);
					}
					if(that.bStrength)
					{
						CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.STRENGTH_CONF);
					}
					if(that.bEvolve)
					{
						CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.EVOLVE_CONF);
					}
				}
				AppManager.FadeIn(() => {
					that.mOnEndFadeIn.Call();
				});
			}
			else
			{
				// On a restart the new session owns the screen, so the scene root and top UI are
				// left as they are.
				if(!that.mIsReStart)
				{
					that.mSelfRoot.SetActive(false);
					that.mSceneRoot.SetActive(true);
					AppManager.SetActive_PlayerTopUI(that.mIsActivePlayerTopUI);
					that.SetState(STATE.NONE);
					AppManager.FadeIn(() => {
						that.mOnEndFadeIn.Call();
					});
				}
			}
			// Cleared on every path so the next session starts with no restart and no pending
			// hand-off.
			that.mIsReStart = false;
			that.bEquip = false; that.bStrength = false; that.bEvolve = false;
		}
		
		public void update(UnitDetail that)
		{
			// ステート処理(update)
		}
		
		public void end(UnitDetail that)
		{
			// ステート処理(end)
		}
	}
#endregion
#region Frame
	/// <summary>
	/// Caches the title and main slide objects and slides them in from opposite sides over 0.4
	/// seconds; UIFrameOut reuses these cached objects, so it must run after this.
	/// </summary>
	private void UIFrameIn()
	{
		mTopSlideObj = FTBSUtility.FindObject( mUIFront, "PageTitle" ).SafeGetComponent<SlideFadeObject>();
		mMenuSlideObj = FTBSUtility.FindObject( mUIFront, "MainRoot" ).SafeGetComponent<SlideFadeObject>();
		
		mTopSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, 
		                          ()=>{
		});
		mMenuSlideObj.StartSlideIn( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f );
		UIButtonOnClick.SetAllActive( false );
	}
	
	/// <summary>
	/// Slides the title and main frame out in directions opposite to UIFrameIn, calling onEnd when
	/// the title finishes.
	/// </summary>
	private void UIFrameOut(System.Action onEnd = null)
	{
		mTopSlideObj.StartSlideOut( SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f,
		                           ()=>{
			onEnd.Call();
		});
		mMenuSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f );
	}
#endregion
}
