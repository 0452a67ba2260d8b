/*
 * Drives one physics-driven lacryma piece in battle. Awake caches its child sprites and colliders,
 * takes a unique id from a static counter, and, inside a battle scene, builds four LWF effect
 * widgets and a point display under the manager's bottom object. Init or Reset prepares the object
 * for use, SetData picks sprites and sizes the colliders, and Update eases the display scale
 * toward the target set by AddLink or CancelLink. SearchLinkPoss spreads link candidates
 * recursively through the manager's shared list. Break arms a delayed action that Update fires;
 * when the break effect ends, IsBreak is set and the caller's action runs.
 */
using System.Collections.Generic;
using UnityEngine;
using SydeRel;

[RequireComponent(typeof (CircleCollider2D))]
[RequireComponent(typeof (Rigidbody2D))]
public class LacrymaObject : MonoBehaviour
{
	/// <summary>
	/// A chainNum at or above this picks size_type 2 for the break effect label in Break.
	/// </summary>
	private const int LACRYMA_BREAK_CHAIN_LARGE = 7;

	/// <summary>
	/// A chainNum from this value up to one below the large value picks size_type 1, and anything
	/// lower picks 0. For example, chain 3 gives 0, chain 5 gives 1 and chain 7 gives 2.
	/// </summary>
	private const int LACRYMA_BREAK_CHAIN_MIDDLE = 4;

	/// <summary>
	/// Changed only by Pause and Resume. While it is true, Update returns at once and the rigidbody
	/// stays kinematic and asleep.
	/// </summary>
	private bool mIsPause;

	private CircleCollider2D mCollider;

	private Rigidbody2D mRigidbody;

	/// <summary>
	/// Touch hit area. Its radius is the physics radius, plus TOUCH_COLL_MARGIN when a link is
	/// possible or heat is at max.
	/// </summary>
	private SphereCollider mTouchColl;

	private LacrymaData mLacrymaData;

	private UISprite mLacrymaSp;

	/// <summary>
	/// Native sprite sizes captured in SetData. Update multiplies them by mSclNow.
	/// </summary>
	private float mLacrymaBaseW;

	private float mLacrymaBaseH;

	/// <summary>
	/// Current display scale. Each Update moves it toward mSclTgt, and 1 means native size.
	/// </summary>
	private float mSclNow;

	private float mSclTgt;

	/// <summary>
	/// Renewed in Awake and Reset. SearchLinkPoss compares it to skip the piece itself.
	/// </summary>
	private int mUniqID;

	private int mLinkID;

	private bool mIsLink;

	private bool mIsLinkPoss;

	/// <summary>
	/// Pieces that this piece's own SearchLinkPoss marked, in the order it found them.
	/// </summary>
	private List<LacrymaObject> mLinkPossList;

	private UISprite mCenterMarkSp;

	private UISprite mOutlineSp;

	private float mOutlineBaseW;

	private float mOutlineBaseH;

	private UISprite mWhiteSp;

	private float mWhiteBaseW;

	private float mWhiteBaseH;

	/// <summary>
	/// Shared by all instances and incremented before each use, so the first id handed out is 1.
	/// </summary>
	private static int _UniqID;

	/// <summary>
	/// Becomes true only when the break effect finishes, through mBreakAct.
	/// </summary>
	private bool mIsBreak;

	/// <summary>
	/// True from Break until Update sees the delay has elapsed.
	/// </summary>
	private bool mIsDel;

	private float mDelay;

	private float mDelTime;

	/// <summary>
	/// Built by Break and invoked exactly once by Update after mDelay seconds.
	/// </summary>
	private System.Action onDelAct;

	/// <summary>
	/// Captured when Break is called, so a combo that ends during the delay still counts in
	/// CreatePiece_HeatGauge.
	/// </summary>
	private bool mIsCombo;

	/// <summary>
	/// Captured at Break as "heat not yet max" and passed to each heat gauge piece.
	/// </summary>
	private bool mIsHeatAdd;

	private UILWFObject mBreakLwf;

	/// <summary>
	/// Assigned inside the delayed action and read only by mBreakLwf's end callback set up in
	/// Awake.
	/// </summary>
	private System.Action mBreakAct;

	private UILWFObject mLastLwf;

	/// <summary>
	/// Far-off local position where the break and last effects are parked while hidden.
	/// </summary>
	private Vector3 mInitPos = new Vector3(2000f, 2000f, 0f);

	private UISprite mFreezeSp;

	private ColorChange mFreezeColorChange;

	private bool mIsFreeze;

	/// <summary>
	/// Cleared by Break, so a breaking piece reports itself as no longer touchable.
	/// </summary>
	private bool mIsTouchActive;

	private LacrymaPoint mLacrymaPoint;

	private UILWFObject mLacrymaBreakAtkLwf;

	private UILWFObject mLacrymaChangeLwf;

	public float SclTgt
	{
		set
		{
			this.mSclTgt = value;
		}
	}

	public int UniqID
	{
		get
		{
			return this.mUniqID;
		}
	}

	public int LinkID
	{
		get
		{
			return this.mLinkID;
		}
	}

	public bool IsLink
	{
		get
		{
			return this.mIsLink;
		}
	}

	public bool IsLinkPoss
	{
		get
		{
			return this.mIsLinkPoss;
		}
		set
		{
			this.mIsLinkPoss = value;
		}
	}

	public List<LacrymaObject> LinkPossList
	{
		// Returns the live list, so callers see and can change this piece's candidates directly.
		get
		{
			return this.mLinkPossList;
		}
	}

	public UISprite CenterMarkSp
	{
		get
		{
			return this.mCenterMarkSp;
		}
	}

	public UISprite OutlineSp
	{
		get
		{
			return this.mOutlineSp;
		}
	}

	public UISprite WhiteSp
	{
		get
		{
			return this.mWhiteSp;
		}
	}

	public int GetRenderQueue()
	{
		// Reads the render queue from the main sprite's material.
		return this.mLacrymaSp.material.renderQueue;
	}

	public bool IsBreak
	{
		get
		{
			return this.mIsBreak;
		}
	}

	public bool IsDel
	{
		get
		{
			return this.mIsDel;
		}
	}

	public bool IsFreeze
	{
		get
		{
			return this.mIsFreeze;
		}
	}

	public bool IsTouchActive
	{
		get
		{
			return this.mIsTouchActive;
		}
	}

	/// <summary>
	/// 生成時の処理
	/// </summary>
	private void Awake()
	{
		// The static counter goes up before the id is copied, so ids stay distinct across
		// instances.
		LacrymaObject._UniqID++;
		this.mUniqID = LacrymaObject._UniqID;

		this.mSclNow = 1.0f;
		this.mSclTgt = this.mSclNow;

		//使うリソースファイルをロードしておく
		GameObject obj = null;
		{

		// The prefab must have children named CenterMark, Outline, White, Freeze and TouchColl.
		// Transform.FindChild returns null for a missing child, and reading .gameObject on null
		// throws.
		obj = this.transform.FindChild("CenterMark").gameObject;
		this.mCenterMarkSp = obj.GetComponent<UISprite>();
		this.mCenterMarkSp.SetActive(false);
		obj = this.transform.FindChild("Outline").gameObject;
		this.mOutlineSp = obj.GetComponent<UISprite>();
		this.mOutlineSp.SetActive(false);
		obj = this.transform.FindChild("White").gameObject;
		this.mWhiteSp = obj.GetComponent<UISprite>();
		this.mWhiteSp.SetActive(false);

		obj = this.transform.FindChild("Freeze").gameObject;
		this.mFreezeSp = obj.GetComponent<UISprite>();
		// SetFreeze uses this component to fade the freeze overlay out.
		this.mFreezeColorChange = this.mFreezeSp.AddComponent<ColorChange>();
		this.mFreezeSp.SetActive(false);

		}

		this.mCollider = this.GetComponent<CircleCollider2D>();
		this.mTouchColl = this.transform.FindChild("TouchColl").gameObject.GetComponent<SphereCollider>();
		// The touch collider is on the layer LacrymaManager.GetTchLacryma casts against, as the prefab sets it.
		this.mTouchColl.gameObject.layer = 12;
		this.mRigidbody = this.GetComponent<Rigidbody2D>();
		// Half gravity makes the piece fall more slowly than a normal body.
		this.mRigidbody.gravityScale = 0.5f;
		this.mLacrymaSp = this.GetComponent<UISprite>();

		this.mLacrymaData = new LacrymaData();

		this.mLinkPossList = new List<LacrymaObject>();
		

		// The effect widgets and the point display exist only when a battle scene manager is
		// present. Break, CreateLastLacrymaTouch, CreatePoint, SetAtkBreak and SetChangeLacryma
		// all rely on them.
		if (BattleSceneManager.Instance)
		{
			// Lwf用ウィジェットプレハブ
			GameObject widgetPrefab = BattleSceneManager.Instance.LwfWidgetPrefab;
			{
				// 親指定
				GameObject parent = LacrymaManager.Instance.BottomObj;
				GameObject lwfWidgetObj = NGUITools.AddChild(parent,widgetPrefab);
				mBreakLwf = lwfWidgetObj.GetComponent<UILWFObject>();
				// When the break animation ends, its callback runs the action Break queued in
				// mBreakAct, then hides the widget and parks it off-screen.
				mBreakLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_effect_lacryma_01_add.lwfdata/battle_effect_lacryma_01_add",this.transform.localPosition,20,false,delegate{
					if(mBreakAct != null){
						mBreakAct();
					}
					mBreakLwf.SetActive(false);
					mBreakLwf.SetLocalPosition(mInitPos);
				});
				lwfWidgetObj.AddComponent<LwfControlBattle>();

				//最初は非表示にしておく
				lwfWidgetObj.SetActive(false);
				// The widget is stopped and parked until Break plays it.
				mBreakLwf.stop();
				mBreakLwf.SetLocalPosition(mInitPos);
			}

			// Lwf用ウィジェットプレハブ
			GameObject widgetPrefab2 = BattleSceneManager.Instance.LwfWidgetPrefab;
			{
				// 親指定
				GameObject parent = LacrymaManager.Instance.BottomObj;
				GameObject lwfWidgetObj = NGUITools.AddChild(parent,widgetPrefab2);
				mLastLwf = lwfWidgetObj.GetComponent<UILWFObject>();
				// The last-touch effect simply hides and parks itself when it ends.
				mLastLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_effect_lacryma_02_add.lwfdata/battle_effect_lacryma_02_add",this.transform.localPosition,20,false,delegate{
					mLastLwf.SetActive(false);
					mLastLwf.SetLocalPosition(mInitPos);
				});
				lwfWidgetObj.AddComponent<LwfControlBattle>();

				//最初は非表示にしておく
				lwfWidgetObj.SetActive(false);
				mLastLwf.stop();
				mLastLwf.SetLocalPosition(mInitPos);
			}

			{
				// The point display is loaded as a prefab and kept hidden until CreatePoint shows
				// it.
				GameObject pointPrefab = (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/LacrymaPoint.prefab", typeof(GameObject));
				GameObject parent = LacrymaManager.Instance.BottomObj;
				GameObject obj1 = NGUITools.AddChild(parent, pointPrefab);
				mLacrymaPoint = obj1.AddComponent<LacrymaPoint>();
				mLacrymaPoint.SetActive(false);
			}

			// Lwf用ウィジェットプレハブ
			{
				GameObject widgetPrefab3 = BattleSceneManager.Instance.LwfWidgetPrefab;
				// 親指定
				GameObject parent = LacrymaManager.Instance.BottomObj;
				GameObject lwfWidgetObj = NGUITools.AddChild(parent,widgetPrefab3);
				mLacrymaBreakAtkLwf = lwfWidgetObj.GetComponent<UILWFObject>();
				// At its end this effect only hides. SetAtkBreak moves it to this piece before
				// each play.
				mLacrymaBreakAtkLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_small_lacryma.lwfdata/battle_sp_eff_small_lacryma",this.transform.localPosition,20,false,delegate{
					mLacrymaBreakAtkLwf.SetActive(false);
				});
				lwfWidgetObj.AddComponent<LwfControlBattle>();

				//最初は非表示にしておく
				lwfWidgetObj.SetActive(false);
			}

			// Lwf用ウィジェットプレハブ
			{
				GameObject widgetPrefab4 = BattleSceneManager.Instance.LwfWidgetPrefab;
				// 親指定
				GameObject parent = LacrymaManager.Instance.BottomObj;
				GameObject lwfWidgetObj = NGUITools.AddChild(parent,widgetPrefab4);
				mLacrymaChangeLwf = lwfWidgetObj.GetComponent<UILWFObject>();
				mLacrymaChangeLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_change_lacryma.lwfdata/battle_sp_eff_change_lacryma",this.transform.localPosition,20,false,delegate{
					mLacrymaChangeLwf.SetActive(false);
				});
				lwfWidgetObj.AddComponent<LwfControlBattle>();

				//最初は非表示にしておく
				lwfWidgetObj.SetActive(false);
			}
		}

		// mIsFreeze is still false here, so this hides the freeze overlay without starting a fade.
		SetFreeze(false);
	}


	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="type"></param>
	/// <param name="size"></param>
	/// <param name="point"></param>
	public void Init(LACRYMA_TYPE type,LACRYMA_SIZE size,int point)
	{
		// Returns the piece to its unlinked, idle look and state before new data is applied.
		this.mSclNow = 1.0f;
		this.mSclTgt = this.mSclNow;

		mCenterMarkSp.SetActive(false);
		mOutlineSp.SetActive(false);
		mWhiteSp.SetActive(false);

		mIsPause = false;
		mIsDel = false;
		mIsBreak = false;
		mIsLink = false;
		mIsLinkPoss = false;
		// Clears only this piece's own candidate list. The manager's shared list is not touched
		// here.
		mLinkPossList.Clear();

		mCollider.enabled = true;
		mTouchColl.enabled = true;
		mLacrymaSp.alpha = 1.0f;

		mIsTouchActive = true;

		// 今回は凍結させない
		SetFreeze(false);

		// SetData runs last because it sizes the colliders from the sprite that SetTexture picks.
		this.SetData(type,size,point);
	}


	/// <summary>
	/// プールからの再利用時の初期化
	/// </summary>
	public void Reset()
	{
		// Unlike Init, Reset gives a fresh id but leaves link flags, the delete state and the data
		// unchanged.
		LacrymaObject._UniqID++;
		this.mUniqID = LacrymaObject._UniqID;

		this.mSclNow = 1.0f;
		this.mSclTgt = this.mSclNow;
		this.mLacrymaSp.alpha = 1.0f;

	 	this.mCollider.enabled = true;
		this.mTouchColl.enabled = true;

		mCenterMarkSp.SetActive(false);
		mOutlineSp.SetActive(false);
		mWhiteSp.SetActive(false);

		SetFreeze(false);
	}


	/// <summary>
	/// 神聖時のデータを全設定する。
	/// </summary>
	/// <param name="type"></param>
	/// <param name="size"></param>
	/// <param name="point"></param>
	public void SetData(LACRYMA_TYPE type,LACRYMA_SIZE size,int point)
	{
		// Data is stored first so that later GetLacrymaType calls see the new type.
		this.mLacrymaData.SetLacrymaData(type,size,point);
		this.SetTexture(type,size);
		// The collider radius comes from the shorter sprite side times 0.47. An 80x100 sprite
		// gives 37.6, and the +4 below makes it 41.6.
		if(mLacrymaSp.width== mLacrymaSp.height)
		{
			this.mCollider.radius = this.mLacrymaSp.width * 0.47f;
		}
		else
		if(mLacrymaSp.width > mLacrymaSp.height)
		{
			this.mCollider.radius = this.mLacrymaSp.height * 0.47f;
		}
		else
		{
		 	this.mCollider.radius = this.mLacrymaSp.width * 0.47f;
		}
		mCollider.radius+= 4;
		// The touch radius starts wide here and is recomputed by UpdateDispLinkPoss.
		this.mTouchColl.radius = this.mCollider.radius + BattleSetting.Instance.TOUCH_COLL_MARGIN;

		// MakePixelPerfect in SetTexture has just restored native sizes, so these values are
		// unscaled.
		this.mLacrymaBaseW = this.mLacrymaSp.width;
		this.mLacrymaBaseH = this.mLacrymaSp.height;

		this.mOutlineBaseW = this.mOutlineSp.width;
		this.mOutlineBaseH = this.mOutlineSp.height;

		this.mWhiteBaseW = this.mWhiteSp.width;
		this.mWhiteBaseH = this.mWhiteSp.height;
	}

	public LACRYMA_TYPE GetLacrymaType()
	{
		return this.mLacrymaData.mType;
	}

	public LACRYMA_SIZE GetLacrymaSize()
	{
		return this.mLacrymaData.mSize;
	}

	public int GetLacrymaPoint()
	{
		return this.mLacrymaData.mPointNum;
	}

	public LacrymaData GetLacrymaData()
	{
		return this.mLacrymaData;
	}

	/// <summary>
	/// 更新処理
	/// </summary>
	void Update()
	{
		// Nothing updates until the manager reports the battle has started. With no manager
		// present, updating goes ahead.
		if(LacrymaManager.Instance && !LacrymaManager.Instance.GetStart())
		{
			return;
		}

		if(this.mIsPause)
		{
			return;
		}

		// While the piece waits to be deleted, scaling stops and only the delay timer runs.
		if(this.mIsDel)
		{
			this.mDelTime += TimeManager.deltaTime;
			if(mDelTime >= this.mDelay)
			{
				// The flag is cleared before the call, so the delayed action cannot run twice.
				this.mIsDel = false;
				this.onDelAct();
			}
			return;
		}

		//スケーリングしている場合
		float spd = (this.mSclTgt - this.mSclNow) * BattleDefine.LINK_SCALE_SPD_RATE;
		if(spd != 0.0f)
		{
			// Tiny steps snap to the target, so later frames get spd 0 and stop resizing.
			if(Mathf.Abs(spd) > 0.001f)
			{
				this.mSclNow+= spd;
			}
			else
			{
				this.mSclNow = this.mSclTgt;
			}
		 	// All three sprites scale from their own base sizes. The casts to int truncate toward
		 	// zero.
		 	this.mLacrymaSp.width = (int)(this.mLacrymaBaseW * this.mSclNow);
		 	this.mLacrymaSp.height = (int)(this.mLacrymaBaseH * this.mSclNow);
		 	this.mOutlineSp.width = (int)(this.mOutlineBaseW * this.mSclNow);
		 	this.mOutlineSp.height = (int)(this.mOutlineBaseH * this.mSclNow);
			this.mWhiteSp.width = (int)(this.mWhiteBaseW * this.mSclNow);
		 	this.mWhiteSp.height = (int)(this.mWhiteBaseH * this.mSclNow);
		}
	}


	/// <summary>
	/// リンクに追加する
	/// </summary>
	/// <param name="link_id">リンクのＩＤ</param>
	public void AddLink(int link_id)
	{
		this.mIsLink = true;
		this.mLinkID = link_id;
		// Update grows the piece toward LINK_SCALE_TGT over the next frames.
		this.mSclTgt = BattleDefine.LINK_SCALE_TGT;
		mCenterMarkSp.SetActive(true);
		mCenterMarkSp.SetActive(true);
		mWhiteSp.SetActive(true);

		// CancelLink subtracts the same offset, so mLinkID must not change while the piece is
		// linked.
		this.AddDepth(BattleDefine.LINK_DEPTH_OFS + mLinkID);
	}


	/// <summary>
	/// リンクから外す
	/// </summary>
	public void CancelLink()
	{
		this.mIsLink = false;
		this.mSclTgt = 1.0f;
		mCenterMarkSp.SetActive(false);
		mOutlineSp.SetActive(false);
		mWhiteSp.SetActive(false);

		// Uses the stored mLinkID, which matches the offset AddLink added.
		AddDepth(-(BattleDefine.LINK_DEPTH_OFS + mLinkID));
	}


	/// <summary>
	/// Flood-fills link candidates. Each unlinked, unmarked piece that the manager judges linkable
	/// from this one is marked and added to both lists. Each new candidate then searches from
	/// itself in turn.
	/// </summary>
	public void SearchLinkPoss()
	{
		LacrymaManager mgr = LacrymaManager.Instance;

		for(int i = 0; i < mgr.LacrymaList.Count; i++)
		{
			LacrymaObject next = mgr.LacrymaList[i];

			if(next == null)
			{
				continue;
			}
			if(next.UniqID == this.UniqID)
			{
				continue;
			}
			if(next.IsLink)
			{
				continue;
			}
			// A piece is marked before any recursion, and marked pieces are skipped, so each piece
			// joins at most once and the recursion ends.
			if(next.IsLinkPoss)
			{
				continue;
			}
			
			if(mgr.IsLinkPossLacryma(next,this))
			{
				mgr.LacrymaLinkPossList.Add(next);
				this.mLinkPossList.Add(next);
				next.SetLinkPoss(true);
			}
		}
		
		// 可能チェックが済んでいないリンク可能リストのものに対して可能チェック
		for(int j = 0; j < this.mLinkPossList.Count; j++)
		{
			this.mLinkPossList[j].SearchLinkPoss();
		}
	}


	public void SetLinkPoss(bool flg)
	{
		mIsLinkPoss = flg;
		UpdateDispLinkPoss();
	}


	public void ClearLinkPoss(bool is_update_disp = true)
	{
	   // Clears the whole shared manager list, not only this piece's entries. Other pieces keep
	   // their IsLinkPoss flags.
	   LacrymaManager mgr = LacrymaManager.Instance;

		mgr.LacrymaLinkPossList.Clear();

		this.mLinkPossList.Clear();
		// Passing false resets the flag without changing the white sprite or the touch radius.
		if(is_update_disp)
		{
			SetLinkPoss(false);
		}
		else
		{
			mIsLinkPoss = false;
		}
	}


	public void UpdateDispLinkPoss()
	{
		// Candidates show the white overlay and a wider touch area. Other pieces get a touch area
		// equal to the physics radius.
		if(mIsLinkPoss)
		{
			mWhiteSp.SetActive(true);
			mTouchColl.radius = mCollider.radius + BattleSetting.Instance.TOUCH_COLL_MARGIN;
		}
		else
		{
			mWhiteSp.SetActive(false);
			mTouchColl.radius = mCollider.radius;
		}

		// ヒートMAX時はなぞれる神聖時をすべて
		if(LacrymaManager.Instance.GetIsHeatMax())
		{
			mTouchColl.radius = mCollider.radius + BattleSetting.Instance.TOUCH_COLL_MARGIN;
		}
	}


	/// <summary>
	/// depthを加算する
	/// </summary>
	/// <param name="ofs"></param>
	private void AddDepth(int ofs)
	{
	}


	/// <summary>
	/// 拡大率のリセット
	/// </summary>
	public void ResetScale()
	{
		// Restores native sizes directly. mSclNow and mSclTgt are left as they were.
		this.mLacrymaSp.width = (int)this.mLacrymaBaseW;
		this.mLacrymaSp.height = (int)this.mLacrymaBaseH;

		this.mOutlineSp.width = (int)this.mOutlineBaseW;
		this.mOutlineSp.height = (int)this.mOutlineBaseH;

		this.mWhiteSp.width = (int)this.mWhiteBaseW;
		this.mWhiteSp.height = (int)this.mWhiteBaseH;
	}


	/// <summary>
	/// 半径を返す
	/// </summary>
	/// <returns></returns>
	public float GetRadius()
	{
		return this.mCollider.radius;
	}


	/// <summary>
	/// rigidbodyにランダムな力を加える
	/// </summary>
	public void Shuffle()
	{
		// The impulse is random sideways in [-5, 5] and always has an upward component in [1.5,
		// 3].
		float x = UnityEngine.Random.Range(-5.0f, 5.0f);
		float y = UnityEngine.Random.Range(1.5f, 3.0f);
		Vector2 angle = Vector2.one;
		angle.Set(x,y);
		this.mRigidbody.AddForce(angle, ForceMode2D.Impulse);
	}


	/// <summary>
	/// 神聖時を壊す
	/// </summary>
	/// <param name="delay"></param>
	public void Break(float delay,int point,int chainNum,bool is_last,System.Action lastAct)
	{
		LacrymaManager mgr = LacrymaManager.Instance;

		// Touch is switched off at once, while the visual break waits for the delay.
		mIsTouchActive = false;
		mIsDel = true;
		mDelay = delay;
		mDelTime = 0.0f;
		mIsCombo = mgr.GetIsCombo();
		mIsHeatAdd = !mgr.GetIsHeatMax();
		mCenterMarkSp.SetActive(false);
		mOutlineSp.SetActive(false);

		// The last-touch effect plays immediately, without waiting for the delay.
		if(is_last)
		{
			CreateLastLacrymaTouch();
		}
		// The closure captures point, chainNum, is_last and lastAct, and Update runs it once
		// mDelay has passed.
		onDelAct = (System.Action)(() => {
			string se_name = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_LACRYMA_DEL);
			CSoundManager.PlaySe(se_name);

			this.mLacrymaSp.alpha = 0.0f;
			this.mCenterMarkSp.SetActive(false);
			this.mOutlineSp.SetActive(false);
			this.mWhiteSp.SetActive(false);

			// The break effect is moved to where the piece is when the delay ends.
			mBreakLwf.gameObject.transform.localPosition = gameObject.transform.localPosition;
			
			GameObject uiRootObj = BattleSceneManager.Instance.UiRootObject;
			int size_type = 0;
			if(chainNum >= LACRYMA_BREAK_CHAIN_LARGE)
			{
				size_type = 2;
			}
			else if(chainNum >= LACRYMA_BREAK_CHAIN_MIDDLE)
			{
				size_type = 1;
			}

			string temp = battle_effect_lacryma_01_add_lwfdata.get_Label_Size(size_type);
			mBreakLwf.SetActive(true);
			mBreakLwf.play(temp);

			// Every break spawns pieces at depth 20.
			CreatePiece(20,is_last);

			if(is_last)
			{
				// Only the final break of a chain shows points, and only when the point is nonzero
				// and the type is neither HEAL nor DUST.
				if(point != 0 && GetLacrymaType() != LACRYMA_TYPE.HEAL && GetLacrymaType() != LACRYMA_TYPE.DUST)
				{
					CreatePoint(point,20);
				}
			}

			// Runs from mBreakLwf's end callback, so IsBreak turns true only after the animation
			// has finished.
			System.Action _act = (System.Action)(() => {
				mIsBreak = true;
				if(lastAct != null)
				{
					lastAct();
				}
			});
			mBreakAct = null;
			// Replaces any earlier queued action. It is set after play starts and is read only
			// when the animation ends.
			mBreakAct = _act;
		});
	}


	/// <summary>
	/// サイズに合わせてテクスチャを変更する
	/// </summary>
	/// <param name="type"></param>
	/// <param name="size"></param>
	public void SetTexture(LACRYMA_TYPE type,LACRYMA_SIZE size)
	{
		// Names are built from the enum values minus one. For example, size value 2 and type value
		// 3 give "Lacryma_1_2".
		this.mLacrymaSp.spriteName = string.Format("Lacryma_{0}_{1}",(int)size - 1,(int)type - 1); 
		this.mLacrymaSp.MakePixelPerfect();
		this.mOutlineSp.spriteName = string.Format("Lacryma_outline_{0}_0",(int)size - 1); 
		this.mOutlineSp.MakePixelPerfect();
		this.mOutlineSp.SetActive(false);
		this.mWhiteSp.spriteName = string.Format("Lacryma_white_{0}",(int)size - 1); 
		this.mWhiteSp.MakePixelPerfect();
		this.mWhiteSp.SetActive(false);

		this.mFreezeSp.spriteName = string.Format("Lacryma_freeze_{0}",(int)size - 1); 
		this.mFreezeSp.MakePixelPerfect();
		// The freeze overlay follows the current freeze state rather than being forced hidden.
		if(!this.mIsFreeze)
		{
			mFreezeSp.SetActive(false);
		}
		else
		{
			mFreezeSp.SetActive(true);
		}
	}


	/// <summary>
	/// 	スリープさせる
	/// </summary>
	private void Sleep()
	{
		if (mRigidbody != null)
		{
			// A kinematic body stops responding to physics forces until WakeUp clears the flag.
			mRigidbody.isKinematic = true;    
			mRigidbody.Sleep();         
		}
	}


	/// <summary>
	/// 覚醒させる
	/// </summary>
	private void WakeUp()
	{
		if (mRigidbody != null)
		{
			mRigidbody.isKinematic = false;
			mRigidbody.WakeUp();
		}
	}


	/// <summary>
	/// 一時停止させる
	/// </summary>
	private void Pause()
	{
		// Guards against repeat calls, so Sleep and WakeUp run only when the state actually
		// changes.
		if (mIsPause)
		{
			return;
		}
		
		mIsPause = true;
		
		Sleep();
	}


	/// <summary>
	/// 再開させる
	/// </summary>
	private void Resume()
	{
		if (!mIsPause)
		{
			return;
		}
		
		mIsPause = false;
		
		WakeUp();
	}


	/// <summary>
	/// ポーズ状態を設定する
	/// </summary>
	/// <param name="isPause"></param>
	public void SetPause(bool isPause)
	{
		if (isPause)
		{
			Pause();
		}
		else
		{
			Resume();
		}
	}


	/// <summary>
	/// 表示色を設定する
	/// </summary>
	/// <param name="color"></param>
	public void SetColor(Color color)
	{
		if (mLacrymaSp != null)
		{
			mLacrymaSp.color = color;
		}
	}

	/// <summary>
	/// 表示色を取得する
	/// </summary>
	/// <returns></returns>
	public Color GetColor()
	{
		if (mLacrymaSp != null)
		{
			return mLacrymaSp.color;
		}
		// White is the fallback when no sprite is cached.
		return Color.white;
	}

	public void CreatePoint(int point, int depth)
	{
		// The point display appears at this piece's current local position.
		mLacrymaPoint.SetPoint(gameObject.transform.localPosition, point, depth);
	}

	public void CreateLastLacrymaTouch()
	{
		mLastLwf.SetActive(true);
		mLastLwf.gameObject.transform.localPosition = gameObject.transform.localPosition;
		mLastLwf.play();
	}

	private void CreatePiece(int depth,bool is_last_break)
	{
		// Heat gauge pieces are made before unit icon pieces. Both draw from the manager's piece
		// pool.
		CreatePiece_HeatGauge(depth,is_last_break);
		CreatePiece_UnitIcon(depth,is_last_break);
	}

	/// <summary>
	/// ヒートゲージピースを生成する
	/// </summary>
	private void CreatePiece_HeatGauge(int depth,bool is_last_break)
	{
		LacrymaPiece.TYPE temp = LacrymaPiece.TYPE.HEAT_GAUGE;

		// DUST becomes FALL, and since num stays 0 for FALL, a dust piece spawns no heat pieces.
		if(GetLacrymaType() == LACRYMA_TYPE.DUST)
		{
			temp = LacrymaPiece.TYPE.FALL;
		}

		LacrymaManager mgr = LacrymaManager.Instance;
		int num = 0;
		// コンボの時にだけ増やす
		if(mIsCombo && temp != LacrymaPiece.TYPE.FALL)
		{
			// Thresholds are checked in the order COMBO1, COMBO2, COMBO3, and the first match
			// wins. Below all three, num stays 0.
			if(mgr.GetComboNum() >= BattleSetting.Instance.LACRYMA_HEAT_COMBO1)
			{
				num = BattleSetting.Instance.LACRYMA_HEAT_PEACE1;
			}
			else if(mgr.GetComboNum() >= BattleSetting.Instance.LACRYMA_HEAT_COMBO2)
			{
				num = BattleSetting.Instance.LACRYMA_HEAT_PEACE2;
			}
			else if(mgr.GetComboNum() >= BattleSetting.Instance.LACRYMA_HEAT_COMBO3)
			{
				num = BattleSetting.Instance.LACRYMA_HEAT_PEACE3;
			}
		}
		// The start angle is 90 degrees, give or take 10, and pieces spread over 180 degrees. With
		// num 4 the step is 45, giving 90, 135, 180 and 225.
		float rad = -90 + UnityEngine.Random.Range(-10f,10f);
		rad+= 180.0f;
		// When num is 0 this divides by zero into infinity, but then the loop body never runs.
		float ofs = 180.0f/num;
		for(int i = 0; i < num; i++)
		{
			LacrymaPiece piece = mgr.GetEmptyLacrymaPiece();
			if(piece == null)
			{
				// An empty pool stops spawning early, and no later piece is flagged.
				return;
			}

			UISprite sp = piece.PieceSp.GetComponent<UISprite>();
			sp.spriteName = "lacryma_piece_heatgauge";
			sp.MakePixelPerfect();

			float xvec = Mathf.Sin(rad * Mathf.Deg2Rad);
			float yvec = Mathf.Cos(rad * Mathf.Deg2Rad);
			// Direction uses sin for x and cos for y, so 90 degrees points along +x. Only the
			// final piece of a last break gets the last flag.
			piece.Init(this.gameObject.transform.localPosition,new Vector3(xvec,yvec,0f),null,temp,this.GetLacrymaType(),depth,mIsHeatAdd,is_last_break && i == num-1);
			rad += ofs;
		}
	}


	/// <summary>
	/// ユニットピースを生成する
	/// </summary>
	/// <param name="depth"></param>
	private void CreatePiece_UnitIcon(int depth,bool is_last_break)
	{
		LacrymaPiece.TYPE temp = LacrymaPiece.TYPE.UNIT_ICON;

		// 指定属性が無いか調べる
		BattleUnitData[] stats = BattleSceneManager.Instance.CharaStates;
		List<BattleUnitData> sameList = new List<BattleUnitData>();
		for(int i = 0; i < stats.Length; i++)
		{
			if(stats[i] == null)
			{
				continue;
			}
			if((int)stats[i].ElementType == (int)GetLacrymaType())
			{
				sameList.Add(stats[i]);
			}
		}
		if(sameList.Count == 0)
		{
			temp = LacrymaPiece.TYPE.FALL;
		}

		LacrymaManager mgr = LacrymaManager.Instance;
		// There is one piece per point for each matching unit. With 3 points and 2 units that
		// gives 6 pieces at a 15-degree step, starting near -45.
		int num = mLacrymaData.mPointNum * sameList.Count;
		if(sameList.Count == 0)
		{
			num = mLacrymaData.mPointNum;
		}

		// HPかダストなら固定
		if(GetLacrymaType() == LACRYMA_TYPE.HEAL)
		{
			temp = LacrymaPiece.TYPE.HP_GAUGE;
			num = mLacrymaData.mPointNum;
		}
		else if(GetLacrymaType() == LACRYMA_TYPE.DUST)
		{
			temp = LacrymaPiece.TYPE.FALL;
		}
		
		int ofs_num = 1;

		// 角度範囲は-45〜45
		float rad = -45 + UnityEngine.Random.Range(-10f,10f);
		float idx_ofs = 90f/num;

		if(sameList.Count != 0)
		{
			for(int j = 0; j < sameList.Count; j++)
			{
				for(int i = 0; i < mLacrymaData.mPointNum; i++)
				{
					LacrymaPiece piece = mgr.GetEmptyLacrymaPiece();
					if(piece == null)
					{
						return;
					}

					UISprite sp = piece.PieceSp.GetComponent<UISprite>();
					sp.spriteName = string.Format("lacryma_piece_{0}",(int)GetLacrymaType()-1); 
					sp.MakePixelPerfect();

					float xvec = Mathf.Sin(rad * Mathf.Deg2Rad);
					float yvec = Mathf.Cos(rad * Mathf.Deg2Rad);
					// Each piece heads for its unit's UI. The last flag is set on each unit's
					// final piece, so it is set once per matching unit.
					piece.Init(this.gameObject.transform.localPosition,new Vector3(xvec,yvec,0f),sameList[j].UI,temp,GetLacrymaType(),depth,false,is_last_break && i == (mLacrymaData.mPointNum-1),ofs_num);
					rad += idx_ofs;
				}
			}
		}
		else
		{
			for(int i = 0; i < num; i++)
			{
				LacrymaPiece piece = mgr.GetEmptyLacrymaPiece();
				if(piece == null)
				{
					return;
				}
				
				UISprite sp = piece.PieceSp.GetComponent<UISprite>();
				sp.spriteName = string.Format("lacryma_piece_{0}",(int)GetLacrymaType()-1); 
				sp.MakePixelPerfect();

				float xvec = Mathf.Sin(rad * Mathf.Deg2Rad);
				float yvec = Mathf.Cos(rad * Mathf.Deg2Rad);
				// This branch runs only when no unit matched, so the target passed is always null.
				piece.Init(this.gameObject.transform.localPosition,new Vector3(xvec,yvec,0f),sameList.Count > 0 ? sameList[0].UI : null,temp,GetLacrymaType(),depth,false,is_last_break && i == (num-1),ofs_num);
				rad += idx_ofs;
			}
		}

		sameList.Clear();
		sameList = null;
	}


	/// <summary>
	/// 有効になったとき
	/// </summary>
	void OnEnable()
	{
		if(mIsPause)
		{
			this.SetPause(true);
		}
		if(BattleSceneManager.Instance.IsPause)
		{
			return;
		}

		// Registers OnPause for battle pause events, except while the battle is already paused.
		BattleSceneManager.AddBattlePauseEvent(new BattleSceneManager.BattlePauseEvent(OnPause));
	}


	/// <summary>
	/// 無効時
	/// </summary>
	void OnDisable()
	{
		if(BattleSceneManager.Instance.IsPause)
		{
			return;
		}

		// Unregistering is likewise skipped while the battle is paused, mirroring OnEnable.
		BattleSceneManager.RemoveBattlePauseEvent(new BattleSceneManager.BattlePauseEvent(OnPause));
	}


	public void OnPause(bool pause)
	{
		SetPause(pause);
	}

	public void SetFreeze(bool flg)
	{
		bool prev = mIsFreeze;
		mIsFreeze = flg;
		
		// The null check lets calls made before Awake finds the overlay do nothing harmful.
		if(mFreezeSp != null)
		{
			// Freezing shows the overlay at full white and stops any fade. Unfreezing after a
			// freeze fades it to clear over 0.5 seconds, then hides it. Otherwise the overlay is
			// just hidden.
			if(mIsFreeze)
			{
				mFreezeSp.SetActive(true);
				mFreezeColorChange.Stop();
				mFreezeSp.color = Color.white;
			}
			else if(prev)
			{
				mFreezeSp.SetActive(true);
				mFreezeColorChange.StartColorChage(mFreezeSp.color,
				                                    Color.clear,
				                                    0.5f,
				                                    ColorChange.CHANGE_STYLE.ONE,
				                                    1,
				                                    delegate {
						mFreezeSp.color = mFreezeColorChange.GetColor();
						return;
				}, delegate {
						mFreezeSp.SetActive(false);
						return;
				}, 0,Easing.TYPE.LINER);
			}
			else
			{
				mFreezeSp.SetActive(false);
			}
		}
	}

	public void SetAtkBreak(LACRYMA_TYPE type,LACRYMA_SIZE size)
	{
		GameObject uiRootObj = BattleSceneManager.Instance.UiRootObject;
		// The animation label comes from the size and the swapped-in texture from the type, both
		// as enum values minus one.
		string temp = battle_sp_eff_small_lacryma_lwfdata.get_Label_Size((int)size - 1);
		{
			string tex = string.Format("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_small_lacryma.lwfdata/battle_sp_eff_small_lacryma_{0}.png",(int)type - 1);
			Texture2D mLacrymaBreakTex = (Texture2D)FTBSUtility.getResource(tex,typeof(Texture2D));
			{
				// The effect is placed at this piece, shown, re-textured and played. Its Awake
				// callback hides it at the end.
				mLacrymaBreakAtkLwf.gameObject.transform.localPosition = gameObject.transform.localPosition;
				mLacrymaBreakAtkLwf.SetActive(true);
				mLacrymaBreakAtkLwf.changeTexture(mLacrymaBreakTex);
				mLacrymaBreakAtkLwf.play(temp);
			}
		}			
	}

	public void SetChangeLacryma(LACRYMA_TYPE type,LACRYMA_SIZE size)
	{
		GameObject uiRootObj = BattleSceneManager.Instance.UiRootObject;
		string temp = battle_sp_eff_change_lacryma_lwfdata.get_Label_Size((int)size - 1);
		{
			string tex = string.Format("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_change_lacryma.lwfdata/battle_sp_eff_change_lacryma_{0}.png",(int)type - 1);
			Texture2D mLacrymaChangeTex = (Texture2D)FTBSUtility.getResource(tex,typeof(Texture2D));
			{
				// Same flow as SetAtkBreak, using the change effect's label and texture.
				mLacrymaChangeLwf.gameObject.transform.localPosition = gameObject.transform.localPosition;
				mLacrymaChangeLwf.SetActive(true);
				mLacrymaChangeLwf.changeTexture(mLacrymaChangeTex);
				mLacrymaChangeLwf.play(temp);
			}
		}			
	}
	public void IsKinematic(bool flg)
	{
		mRigidbody.isKinematic = flg;
		// Turning kinematic on also sleeps the body and disables touch. Turning it off re-enables
		// touch but does not wake the body.
		if(flg)
		{
			mRigidbody.Sleep();
		}
		mTouchColl.enabled = !flg;
	}
}
