/*
 * Builds the unit library screen. Awake creates the icon list, finds the title, scroll and main
 * panels, and gathers the registered units into mUnitDataAll. It then sets up the sort window with
 * click and per-item callbacks and hides the object. OpenMenu and CloseMenu slide the panels in
 * and out while blocking all buttons, and the back button closes the menu and returns the submenu
 * scene to its top state. When a sort choice is confirmed, the settings are saved and the icon
 * list is rebuilt, and each icon shows either a question mark or the stat matching the current
 * sort key.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;


public class SubMenuUnit : MonoBehaviour
{
	private const int ICON_LINE_MAX = 5; // 列更新で呼ばれる一行アイコン数の最大

	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuSlideObj;
	private SlideFadeObject mMenuItemSlideObj;

	private UIButtonOnClick mBackBtn;

	private List<UnitData> mUnitDataAll;

	private GameObject mUIScrlItem;

	//---------------------------------------------------------------------------------

	private void OnEnable()
	{
		// mBackBtn is assigned in Awake, which Unity runs before the first OnEnable. Awake ends by
		// deactivating the object, so the handler stays detached until OpenMenu activates it
		// again.
		this.mBackBtn.onClickEvent += this.ClickBackBtn;
	}
	private void OnDisable()
	{
		this.mBackBtn.onClickEvent -= this.ClickBackBtn;
	}

	//---------------------------------------------------------------------------------

	private SortWindow<UnitData> mSortWindow = new SortWindow<UnitData>();

	//---------------------------------------------------------------------------------

	private void Awake()
	{
		this.CreateUnitListUI();

		mTopSlideObj = FTBSUtility.FindObject( this.gameObject, "PageTitle" ).AddComponent<SlideFadeObject>();
		FTBSUtility.SetUIPageTitle(this.gameObject, StringManager.Instance.GetString("SUBMENU_UNIT"), null);
 
		mBackBtn = FTBSUtility.FindObject( this.gameObject, "BackBtn" ).GetComponent<UIButtonOnClick>();

		mMenuSlideObj = FTBSUtility.FindObject( this.gameObject, "ScrollPanelBase" ).AddComponent<SlideFadeObject>();
		mMenuItemSlideObj = FTBSUtility.FindObject( this.gameObject, "MainRoot" ).AddComponent<SlideFadeObject>();

		//===
		GameObject have_obj = FTBSUtility.FindObject( this.gameObject, "Have" );
		var have_label = FTBSUtility.FindObject( have_obj, "Label" ).GetComponent<UILabelCustom>();
		have_label.text = StringManager.Instance.GetString("SUBMENU_UNIT_NUMSTR"); // "0/0";

		// have_max counts every unit with a nonzero book ID, registered or not, while mUnitDataAll
		// keeps only those also in unit_book. For example, 30 book entries with 12 registered give
		// have_max 30 and 12 list entries.
		int have_max = 0;

		this.mUnitDataAll = new List<UnitData>();
		UnitData ud = null;
		foreach (var data in UnitDataManager.Instance.GetUnitDataAll())
		{
			if (data.Value.mBookID != 0)
			{
				if (UnitDataManager.Instance.unit_book.Contains (data.Value.mId))
				{
					ud = UnitDataManager.CreateUnitData (data.Key, 1, 1, 0);
					this.mUnitDataAll.Add (ud);
				}
				++have_max;
			}
		}

		int item_num_all = mUnitDataAll.Count;

		int item_num = 0;
		// ユニット数が多くなると処理が重たくなるため、登録済みユニット数で処理する

		uint[] listId = null;

		UnitDataManager.Instance.Load();

		// Offline, the fixed ID array sets the count. Online, the count is the number of unit_book
		// IDs whose created unit has a nonzero BookId. Only listId.Length is used after this.
		if (AppManager.IsNetOffline)
		{
			listId = new uint[]
			{
				// 1v1
				100100001, // 氷瀬 理奈
				300200001, // 霧瀬 リリィ
				400300001, // 桜庭 萌
				200400001, // 今井 ゆき
				300500001, // 結崎 ゆかり
				200600001, // 小山 紗栄子
				400700001, // 小宮 和音
				200800001, // 小雪森 りんね
				400900001, // 杉崎 桜
				201000001, // 神久夜 杏
			};
			item_num = listId.Length; // 手元に登録されているユニット数以上には作らない
		}
		else
		{
			UnitData unit = null;
			listId = SydeRel.ArrayExtensions.FindAll
				(
					UnitDataManager.Instance.unit_book.ToArray(),
					(uint n)=>
						{
							unit = UnitDataManager.CreateUnitData (n, 1, 1, 0);
							if (unit.BookId != 0)
							{
								return true;
							}
							return false;
						}
				);
			item_num = listId.Length; // 手元に登録されているユニット数以上には作らない
		}
		// By position, item_num is passed as have_num and item_num_all (mUnitDataAll.Count) is
		// passed as item_num.
		SetUnitListUI
			(
				item_num, have_max, item_num_all, 

				(GameObject click_obj)=>
				{ // クリック時のON
					UnitIcon ui = click_obj.GetComponent<UnitIcon>();
					ui.onDetail(UnitDetail.START_FLAG.NONE);
				},

				(GameObject item_obj, int index)=>
				{
					// リスト更新時の呼び出し
					UnitIcon unit_icon = null;
					// Skips icon setup when nothing is registered, so mUnitDataAll is never
					// indexed for an empty book.
					if (UnitDataManager.Instance.unit_book == null || UnitDataManager.Instance.unit_book.Count == 0)
					{
						return;
					}

					// The index is copied into a local so the nested icon callback captures this
					// value.
					int idx = index;

					unit_icon = UnitDataManager.SetupIcon
						(
							mUnitDataAll[idx].Id, item_obj, 

							(UnitIcon unit_icon2)=>
							{
								// Units not in unit_book show a question mark. Registered ones
								// show the stat picked by the current sort through
								// UIcnDispValType.
								if (!UnitDataManager.Instance.unit_book.Contains (mUnitDataAll [idx].Id))
								{
									unit_icon2.SetQuestion ();
								}
								else
								{
									unit_icon2.SetDispValType(UIcnDispValType);
								}
							}
						);
				}
			);
		//===

		this.gameObject.SetActive(false);
	}

	//---------------------------------------------------------------------------------

	/// <summary>
	/// ユニット一覧を開く
	/// </summary>
	public void OpenMenu( System.Action endAct = null )
	{
		// Activation also runs OnEnable, which attaches the back button handler.
		this.gameObject.SetActive( true );
		// All buttons are blocked during the slide-in. The two panels slide in parallel with the
		// same 0.4 duration and empty callbacks, so only the title's completion re-enables input
		// and runs endAct.
		UIButtonOnClick.SetAllActive( false );

		// 画面外からスライドイン
		mTopSlideObj.StartSlideIn( SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, ()=>
		{
			UIButtonOnClick.SetAllActive( true );
			endAct.Call();
		});
		mMenuSlideObj.StartSlideIn( SlideFadeObject.STYLE.LEFT, 0.4f, 0f, ()=>{} );
		mMenuItemSlideObj.StartSlideIn( SlideFadeObject.STYLE.LEFT, 0.4f, 0f, ()=>{} );
	}

	/// <summary>
	/// ユニット一覧を閉じる、最終的に非表示
	/// </summary>
	private void CloseMenu( System.Action endAct = null )
	{
		// This mirrors OpenMenu: the title slides left and the panels slide right. The object is
		// deactivated only in the title's completion callback, after which input returns and
		// endAct runs.
		UIButtonOnClick.SetAllActive( false );

		// 今自分がいる方向へスライドアウト
		mTopSlideObj.StartSlideOut( SlideFadeObject.STYLE.LEFT, 0.4f, 0f, () =>
		{
			this.gameObject.SetActive( false );
			UIButtonOnClick.SetAllActive( true );
			endAct.Call();
		});
		mMenuSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, () => {} );
		mMenuItemSlideObj.StartSlideOut( SlideFadeObject.STYLE.RIGHT, 0.4f, 0f, () => {} );
	}

	//---------------------------------------------------------------------------------

	public void ClickBackBtn( GameObject obj )
	{
		// The scene switches to the top submenu only after the close animation has finished.
		CloseMenu( () =>
		{
			SubMenuScene.Instance.SetState( SubMenuScene.STATE.MENU_TOP );
		});
	}

	//========================================================

	public void SetUnitListUI(int have_num, int have_max, int item_num, System.Action<GameObject> click, System.Action<GameObject, int> act)
	{
		// The scroll item prefab is loaded once and reused on later calls.
		if (this.mUIScrlItem == null)
		{
			this.mUIScrlItem = FTBSUtility.getResource(
				"AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_List_ScrlItem.prefab",// ローミング
				typeof(GameObject)
			) as GameObject;
		}
		// The header keys follow the order of SortType, so index n of this array labels sort type
		// n.
		string[] title_name_list = new string[]
		{
			"COMMON_ID",
			"COMMON_RARE",
			"COMMON_ELEMENT",
			"HP",
			"ATK",
			"COMMON_COST",
		};

		// The initial sort type and reverse flag come from saved data. GetSortComparFunc is passed
		// as a delegate so the window can fetch the comparer for whatever type is current. In this
		// class, the icon list is set up only inside the confirm callback.
		mSortWindow.Init( this.gameObject, mUnitDataAll, 
			(int)GameSaveData.GetEtcSaveData().mUnitLibSortType , GameSaveData.GetEtcSaveData().mUnitLibSortIsReverse,title_name_list,
			GetSortComparFunc ,
			() => {
				// 決定
				GameSaveData.GetEtcSaveData().mUnitLibSortType = (SortType)mSortWindow.SortType;
				GameSaveData.GetEtcSaveData().mUnitLibSortIsReverse = mSortWindow.IsReverse;
				GameSaveData.SaveEtcSaveData();

				// ユニット一覧更新処理
				this.UnitListUI.SetBaseClip(); // スクロール位置が消えちゃっていたので
				this.UnitListUI.Setup(have_num, have_max, item_num, this.mUIScrlItem, click, act);
			}
		);


	}


	/// <summary>
	/// ユニット一覧UI
	/// </summary>
	public IconListUI UnitListUI { get; private set; }

	/// <summary>
	/// ユニット一覧UIの作成
	/// </summary>
	public GameObject CreateUnitListUI()
	{
		if (this.UnitListUI == null)
		{
			this.UnitListUI = new IconListUI();
		}
		return this.UnitListUI.Create(this.gameObject);
	}


	/// <summary>
	/// Values 0 to 5 match the header array positions and the saved mUnitLibSortType that is cast
	/// to this enum. SIZEOF equals 6, the number of real sort types.
	/// </summary>
	public enum SortType
	{
		ID=0,
		RARE,
		ELEMENT,
		HP,
		ATK,
		COST,
		SIZEOF,
	}


	/// <summary>
	/// Set as a side effect of GetSortComparFunc, so icons show the stat for the comparer most
	/// recently requested.
	/// </summary>
	public UnitIcon.DispValType UIcnDispValType{get;private set;}

	/// <summary>
	/// Returns a pairwise predicate for the current sort type. ID compares with greater-than while
	/// the others use less-than, and ELEMENT is paired with the LV display. Any other value, such
	/// as SIZEOF, returns null and leaves UIcnDispValType unchanged.
	/// </summary>
	private System.Func<UnitData, UnitData, bool> GetSortComparFunc()
	{
		switch( (SortType)mSortWindow.SortType )
		{
		case SortType.ID:
			{
				UIcnDispValType = UnitIcon.DispValType.ID;
				return (UnitData a, UnitData b) => { return a.BookId > b.BookId; };
			}
		case SortType.RARE:
			{
				UIcnDispValType = UnitIcon.DispValType.RARE;
				return (UnitData a, UnitData b) => { return a.Rare < b.Rare; };
			}
		case SortType.ELEMENT:
			{
				UIcnDispValType = UnitIcon.DispValType.LV;
				return (UnitData a, UnitData b) => { return a.ElementType > b.ElementType; };
			}
		case SortType.HP:
			{
				UIcnDispValType = UnitIcon.DispValType.HP;
				return (UnitData a, UnitData b) => { return a.HpValue < b.HpValue; };
			}
		case SortType.ATK:
			{
				UIcnDispValType = UnitIcon.DispValType.ATK;
				return (UnitData a, UnitData b) => { return a.AtkValue < b.AtkValue; };
			}
		case SortType.COST:
			{
				UIcnDispValType = UnitIcon.DispValType.COST;
				return (UnitData a, UnitData b) => { return a.Cost < b.Cost; };
			}
		}
		return null;
	}
	//---------------------------------------------------------------------------------

}
