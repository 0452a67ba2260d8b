/*
 * Unity icon component for a unit. Setup(uint) looks up owned-unit info by unit id, resets child
 * objects found once by name, and starts an asynchronous load of the unit's icon atlas. When the
 * load finishes, it sets the icon, rarity frame, background and element frame sprites, shows
 * rarity stars, and then calls the caller's callback. Setup(UnitInfo) also fills the level label
 * and the new, lock and equip badges, and selects level display. For a known unit, a hold press
 * opens the unit detail screen outside the tutorial, and an update handler keeps the badges
 * current.
 */
using SydeRel;
using LordaNia;
using System;
using UnityEngine;

public class UnitIcon : UIIconBase
{
	/// <summary>
	/// Passed as an int to the base SetDispValType; SIZEOF equals the count of the values before it
	/// (6).
	/// </summary>
	public enum DispValType
	{
		LV,
		ID,
		RARE,
		HP,
		ATK,
		COST,
		SIZEOF
	}

	/// <summary>
	/// Merged by onDetail into the flags passed to the detail screen; Init resets it to NONE.
	/// </summary>
	private UnitDetail.START_FLAG mUnitDetailStartFlag;

	/// <summary>
	/// Lets the name lookups run only once per component, while later Init calls still reset
	/// visibility.
	/// </summary>
	private bool mIsDoneFindObject;

	public UnitDataManager.HaveInfo HaveInfo
	{
		get;
		private set;
	}

	public GameObject mRare
	{
		get;
		private set;
	}

	public GameObject mRare2
	{
		get;
		private set;
	}

	public GameObject mBg
	{
		get;
		private set;
	}

	public GameObject mLock
	{
		get;
		private set;
	}

	public GameObject mRareStar
	{
		get;
		private set;
	}

	public void SetUnitDetailStartFlag(UnitDetail.START_FLAG st_flag)
	{
		this.mUnitDetailStartFlag = st_flag;
	}

	private void Awake()
	{
		base.Awake();
		this.Init();
	}

	private void Init()
	{
		if (!this.mIsDoneFindObject)
		{
			// Children are found by name; a missing child stays null, and every use of these five
			// in this class checks for null.
			this.mRare = FTBSUtility.FindObject(base.gameObject, "Rare");
			this.mRare2 = FTBSUtility.FindObject(base.gameObject, "Rare2");
			this.mBg = FTBSUtility.FindObject(base.gameObject, "Bg");
			this.mLock = FTBSUtility.FindObject(base.gameObject, "Lock");
			this.mRareStar = FTBSUtility.FindObject(base.gameObject, "RareStar");
			this.mIsDoneFindObject = true;
		}
		if (this.mRare != null)
		{
			this.mRare.SetActive(true);
		}
		if (this.mRare2 != null)
		{
			this.mRare2.SetActive(true);
		}
		if (this.mBg != null)
		{
			this.mBg.SetActive(true);
		}
		if (this.mLock != null)
		{
			this.mLock.SetActive(false);
		}
		if (this.mRareStar != null)
		{
			this.mRareStar.SetActive(false);
		}
		// Setup calls Init, so a start flag must be set after Setup or it is cleared here.
		this.SetUnitDetailStartFlag(UnitDetail.START_FLAG.NONE);
		this.mIsBlinkDispValSingle = true;
	}

	public void Setup(CGameClientProtocol.UnitInfo uinf, Action<UnitIcon> loadedAct = null)
	{
		// The unit-id lookup in Setup(uint) is replaced by info for this owned unit, which SetLv,
		// SetNew, SetLock and SetEquip read through HaveInfo.inf.
		this.Setup(uinf.unit_id, loadedAct);
		this.HaveInfo = UnitDataManager.Instance.GetHaveInfo(uinf);
		this.SetLv();
		this.SetNew();
		this.SetLock();
		this.SetEquip();
		this.SetDispValType(UnitIcon.DispValType.LV, false);
	}

	public void Setup(uint unit_id = 0u, Action<UnitIcon> loadedAct = null)
	{
		this.HaveInfo = UnitDataManager.Instance.GetHaveInfoFromUnitId(unit_id);
		base.Init();
		this.Init();
		this.SetEnable();
		// Runs after the atlas loads: it shows the stars, then invokes the caller's callback.
		this.SetIconSp(delegate(UnitIcon UnitIcon)
		{
			this.SetRareStar(true);
			ActionExtensions.Call<UnitIcon>(loadedAct, this);
		});
		// An id of 0 or a unit without data gets neither the hold-press handler nor the update
		// handler.
		if (unit_id == 0u)
		{
			return;
		}
		if (this.HaveInfo.dat == null)
		{
			return;
		}
		UIButtonOnClick component = base.gameObject.GetComponent<UIButtonOnClick>();
		if (!TutorialManager.Instance.IsTutorial)
		{
			component.onHoldPressEvent = new Action<GameObject>(this.onHoldPressDetail);
		}
		if (this.mNew != null || this.mLock != null || this.mEquip != null)
		{
			component.onUpdate = delegate(GameObject gobj)
			{
				// The new badge is refreshed only while it is active, whereas lock and equip are
				// refreshed on every call.
				if (this.IsNewActive())
				{
					this.SetNew();
				}
				this.SetLock();
				this.SetEquip();
			};
		}
	}

	private void onHoldPressDetail(GameObject gobj)
	{
		this.onDetail(UnitDetail.START_FLAG.MOTION_WIN);
	}

	public void onDetail(UnitDetail.START_FLAG st_flg = UnitDetail.START_FLAG.NONE)
	{
		// A hold press on a new unit yields MOTION_WIN | NEW_UPDATE, plus any flag stored through
		// SetUnitDetailStartFlag.
		UnitDetail.START_FLAG st_flag = (!this.IsNewActive()) ? UnitDetail.START_FLAG.NONE : UnitDetail.START_FLAG.NEW_UPDATE;
		st_flg |= st_flag;
		st_flg |= this.mUnitDetailStartFlag;
		UnitDetail.Instance.Start(this.HaveInfo, st_flg);
	}

	private void SetLv()
	{
		this.SetLv(this.HaveInfo.inf.level);
	}

	public void SetLv(uint lv)
	{
		if (this.mText == null)
		{
			return;
		}
		if (this.HaveInfo == null)
		{
			return;
		}
		this.mText.SetActive(true);
		this.mTextStr = StringManager.Instance.GetString("COMMON_LV");
		// Below MaxLv the number is appended to the localized prefix, e.g. level 50 of 99; at
		// MaxLv or above, the max text is shown with a yellow-to-red gradient.
		if (lv < this.HaveInfo.dat.MaxLv)
		{
			this.mTextStr += lv;
			this.mIsTextStrGradient = false;
		}
		else
		{
			this.mTextStr += StringManager.Instance.GetString("UNIT_LV_MAX");
			this.mIsTextStrGradient = true;
			this.mTextLabel.gradientTop = Color.yellow;
			this.mTextLabel.gradientBottom = Color.red;
		}
		this.mTextLabel.text = this.mTextStr;
		this.mTextLabel.applyGradient = this.mIsTextStrGradient;
	}

	public void SetRareStar(bool is_active = true)
	{
		if (this.mRareStar == null)
		{
			return;
		}
		if (this.HaveInfo.dat == null)
		{
			return;
		}
		this.mRareStar.SetActive(is_active);
		if (!is_active)
		{
			return;
		}
		UILabelCustom component = this.mRareStar.GetComponent<UILabelCustom>();
		component.text = string.Empty;
		// One star per rarity point: Rare 3 gives "★★★".
		for (int i = 0; i < this.HaveInfo.dat.Rare; i++)
		{
			component.text += "★";
		}
	}

	public void SetDispValType(UnitIcon.DispValType type, bool is_single = false)
	{
		base.SetDispValType((int)type, delegate
		{
			// The text is built when the base class asks for it; LV reuses the label that SetLv
			// built, and a unit without data shows an empty string.
			if (this.HaveInfo.dat == null)
			{
				return string.Empty;
			}
			string text = string.Empty;
			switch ((UnitIcon.DispValType)this.mDispValType)
			{
			case UnitIcon.DispValType.LV:
				text = this.mTextStr;
				break;
			case UnitIcon.DispValType.ID:
				text += this.HaveInfo.dat.BookId;
				break;
			case UnitIcon.DispValType.RARE:
				text += this.HaveInfo.dat.Rare;
				break;
			case UnitIcon.DispValType.HP:
				text += this.HaveInfo.dat.HpValue;
				break;
			case UnitIcon.DispValType.ATK:
				text += this.HaveInfo.dat.AtkValue;
				break;
			case UnitIcon.DispValType.COST:
				text += this.HaveInfo.dat.Cost;
				break;
			}
			return text;
		}, is_single);
	}

	public void SetNew()
	{
		bool is_active = false;
		// The new badge appears only in the scene named "UnitScene".
		if (Application.loadedLevelName == "UnitScene" && UnitDataManager.IsNew(this.HaveInfo.inf))
		{
			is_active = true;
		}
		this.SetNew(is_active);
	}

	public void SetLeader()
	{
		this.SetLeader(true);
	}

	public void SetLeader(bool is_active)
	{
		// Leader and support marks reuse the new-badge object with a different sprite name.
		this.SetNewSpriteName("Leader", is_active);
	}

	public void SetSupport()
	{
		this.SetSupport(true);
	}

	public void SetSupport(bool is_active)
	{
		this.SetNewSpriteName("Support", is_active);
	}

	public void SetLock()
	{
		this.SetLock(this.HaveInfo.inf.is_locked != 0);
	}

	public void SetLock(bool is_active)
	{
		if (this.mLock == null)
		{
			return;
		}
		this.mLock.SetActive(is_active);
	}

	public void SetEquip()
	{
		bool is_equip = UnitDataManager.IsEquip(this.HaveInfo.inf);
		bool is_treasured_equip = UnitDataManager.IsTreasuredEquip(this.HaveInfo.inf);
		this.SetEquip(is_equip, is_treasured_equip);
	}

	public void SetTeam()
	{
		this.SetTeam(UnitDataManager.Instance.IsTeamUnit(this.HaveInfo.inf.unit_uniqid));
	}

	public void SetTeam(bool is_active)
	{
		if (this.mText2 == null)
		{
			return;
		}
		this.mText2.SetActive(is_active);
		// Team text is white, while cost-over text is red and first goes through ParseHTMLTag;
		// both share mText2, so the last call wins.
		if (is_active)
		{
			UILabelCustom component = this.mText2.GetComponent<UILabelCustom>();
			component.text = StringManager.Instance.GetString("UNIT_TEAM");
			this.mIsBlinkText2 = true;
			this.mText2Wgt.color = Color.white;
		}
	}

	public void SetCostOver(bool is_active)
	{
		if (this.mText2 == null)
		{
			return;
		}
		this.mText2.SetActive(is_active);
		if (is_active)
		{
			UILabelCustom component = this.mText2.GetComponent<UILabelCustom>();
			string text = StringManager.Instance.GetString("UNIT_COST_OVER");
			text = FTBSUtility.ParseHTMLTag(text);
			component.text = text;
			this.mIsBlinkText2 = true;
			this.mText2Wgt.color = Color.red;
		}
	}

	/// <summary>
	/// Hides rarity, background and stars in addition to the base objects; the lock object is left
	/// as it was.
	/// </summary>
	protected override void Off()
	{
		base.Off();
		if (this.mRare != null)
		{
			this.mRare.SetActive(false);
		}
		if (this.mRare2 != null)
		{
			this.mRare2.SetActive(false);
		}
		if (this.mBg != null)
		{
			this.mBg.SetActive(false);
		}
		if (this.mRareStar != null)
		{
			this.mRareStar.SetActive(false);
		}
	}

	private void SetIconSp(Action<UnitIcon> loadedAct = null)
	{
		// When the unit has no data, this returns before loading, so the callback from Setup never
		// runs.
		this.SetQuestion();
		if (this.HaveInfo.dat == null)
		{
			return;
		}
		// The atlas id is zero-padded to four digits in both places, e.g. 12 becomes 0012.
		string filePath = string.Format("AssetBundleData/Common/Async/Home/Textures/UnitIcon/UnitIcon_Atlas_{0:D4}/UnitIcon_Atlas_{0:D4}.prefab", this.HaveInfo.dat.IconAtlasId);
		AssetLoadManager.Instance.GetResourceFromAssetbundle(filePath, typeof(GameObject), delegate(UnityEngine.Object obj)
		{
			this.SetColliderEnable(true);
			UISprite component = base.gameObject.GetComponent<UISprite>();
			GameObject gameObject = (GameObject)obj;
			component.atlas = gameObject.GetComponent<UIAtlas>();
			component.spriteName = this.HaveInfo.dat.IconId;
			if (this.mRare != null)
			{
				int rareIdx = UnitDataManager.GetRareIdx012(this.HaveInfo.dat.Rare);
				this.mRare.SetActive(true);
				component = this.mRare.GetComponent<UISprite>();
				component.spriteName = string.Format("chara_icon_flame_rare_{0}", rareIdx);
				// The second rarity frame is shown only when the rarity index is above 0.
				if (this.mRare2 != null && rareIdx > 0)
				{
					this.mRare2.SetActive(true);
					component = this.mRare2.GetComponent<UISprite>();
					component.spriteName = string.Format("chara_icon_flame_rare2_{0}", rareIdx);
				}
			}
			if (this.mBg != null)
			{
				this.mBg.SetActive(true);
				component = this.mBg.GetComponent<UISprite>();
				// ElementType minus one selects both the background and frame sprites, e.g.
				// element value 1 gives suffix 0.
				component.spriteName = string.Format("chara_icon_bg_{0}", (int)this.HaveInfo.dat.ElementType - 1);
			}
			this.mFrame.SetActive(true);
			component = this.mFrame.GetComponent<UISprite>();
			component.spriteName = string.Format("chara_icon_flame_{0}", (int)this.HaveInfo.dat.ElementType - 1);
			if (loadedAct != null)
			{
				ActionExtensions.Call<UnitIcon>(loadedAct, this);
			}
		});
	}
}
