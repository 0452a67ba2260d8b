/*
 * Drives the in-battle pause menu. Awake finds the two sliding panels and the buttons, and builds
 * the team, help and option sub-menus next to it. OnEnable and OnDisable hook the button clicks
 * only while the menu is active. OpenMenu and CloseMenu slide both panels in or out, keep buttons
 * frozen until the top panel's animation ends, then run an optional follow-up action. Picking a
 * sub-menu closes this menu first and opens the sub-menu in that follow-up; each sub-menu's close
 * action calls OpenMenu again, so one of them is shown at a time.
 */
using UnityEngine;
using System;
using SydeRel;

public class BattleMenu : MonoBehaviour {

	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuSlideObj;
	
	private UIButtonOnClick mTeamInfoBtn;
	private UIButtonOnClick mHelpBtn;
	private UIButtonOnClick mOptionBtn;
	private UIButtonOnClick mRetireBtn;
	private UIButtonOnClick mDebugBtn;
	private UIButtonOnClick mCloseBtn;

	private BattleMenuTeam mBattleMenuTeam;
	private BattleMenuOption mOptionMenu;
	private BattleMenuHelp mHelpMenu;

	private int mBaseDepth;

	/// <summary>
	/// Invoked by the back button; the owner sets it to tear down the whole menu.
	/// </summary>
	public Action CloseBtnAct{
		get{
			return mCloseBtnAct;
		}
		set{
			mCloseBtnAct = value;
		}
	}
	private Action mCloseBtnAct = () => {};

	/// <summary>
	/// Unity runs Awake before the first OnEnable, so the buttons are already found here; since
	/// CloseMenu deactivates the object, these handlers are removed and re-added with each close
	/// and open.
	/// </summary>
	void OnEnable () {
		mTeamInfoBtn.onClickEvent += ClickTeamBtn;
		mHelpBtn.onClickEvent += ClickHelpBtn;
		mOptionBtn.onClickEvent += ClickOptionBtn;
		mRetireBtn.onClickEvent += ClickRetireBtn;
		mCloseBtn.onClickEvent += ClickCloseBtn;
	}

	void OnDisable () {
		mTeamInfoBtn.onClickEvent -= ClickTeamBtn;
		mHelpBtn.onClickEvent -= ClickHelpBtn;
		mOptionBtn.onClickEvent -= ClickOptionBtn;
		mRetireBtn.onClickEvent -= ClickRetireBtn;
		mCloseBtn.onClickEvent -= ClickCloseBtn;
	}

	// Use this for initialization
	void Awake () {
		// AddComponent, so each Awake attaches a fresh slide controller to the Top and Window
		// children.
		mTopSlideObj = gameObject.FindObject("Top").AddComponent<SlideFadeObject>();
		mMenuSlideObj = gameObject.FindObject("Window").AddComponent<SlideFadeObject>();
		mTeamInfoBtn = gameObject.FindObject("Btn0").GetComponent<UIButtonOnClick>();
		mHelpBtn = gameObject.FindObject("Btn1").GetComponent<UIButtonOnClick>();
		mOptionBtn = gameObject.FindObject("Btn2").GetComponent<UIButtonOnClick>();
		mRetireBtn = gameObject.FindObject("Btn3").GetComponent<UIButtonOnClick>();
		mCloseBtn = gameObject.FindObject("BackBtn").GetComponent<UIButtonOnClick>();

		gameObject.SetUIPageTitle("BATTLE_MENU");
		{
			// Sub-menus are created under this menu's parent as siblings, so deactivating this
			// menu does not deactivate them.
			GameObject parent = gameObject.transform.parent.gameObject;
			// バトルチームメニュー
			mBattleMenuTeam = CreatePrefabToObject(parent, "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleMenuTeamUI.prefab").AddComponent<BattleMenuTeam>();
			// Closing any sub-menu brings this menu back with no follow-up action.
			mBattleMenuTeam.CloseBtnAct = () => {
				OpenMenu(null);
			};

			// オプションメニュー
			mOptionMenu = CreatePrefabToObject(parent, "AssetBundleData/Common/OnMemory/Prefab/UI/SubMenuOptionUI.prefab").AddComponent<BattleMenuOption>();
			mOptionMenu.CloseBtnAct = () => {
				OpenMenu(null);
			};

			// ヘルプメニュー
			mHelpMenu = CreatePrefabToObject(parent, "AssetBundleData/Common/OnMemory/Prefab/UI/SubMenuHelpUI.prefab").AddComponent<BattleMenuHelp>();
			mHelpMenu.CloseBtnAct = () => {
				OpenMenu(null);
			};
		}

		// チュートリアル時はリタイアボタンを無効にします
		if( TutorialManager.Instance.IsTutorial ) {
			mRetireBtn.SetEnabled(false, true);
		}
	}

	/// <summary>
	/// Creates the prefab at path as a UI child of root; the caller adds the controlling component.
	/// </summary>
	GameObject CreatePrefabToObject(GameObject root ,string path){
		GameObject ui = root.createUIGameObject(path);
		return ui;
	}

	public void SetDepth(int depht)
	{
	}

	// パネルを開く
	public void OpenMenu(Action endAct = null) {
		// Buttons are frozen through the static SetAllActive switch until the slide-in finishes,
		// so a click cannot land mid-animation.
		gameObject.SetActive(true);
		
		// ボタン止める
		UIButtonOnClick.SetAllActive (false);
		
        UILabelCustom label = gameObject.FindObject("Round").GetComponent<UILabelCustom>();
        // StageNo is zero-based here: StageNo 0 with StageNum 3 shows "BATTLE 1/3".
        label.text = "BATTLE " + (BattleSceneManager.Instance.StageNo + 1) + "/" + BattleInfoManager.Instance.StageNum;
        
		// Both panels take 0.4 s with no delay, so only the top panel's completion re-enables
		// buttons and runs endAct; the window's callback is empty.
		mTopSlideObj.StartSlideIn (SlideFadeObject.STYLE.RIGHT, 0.4f, 0, () => {
			UIButtonOnClick.SetAllActive (true);		// ボタン動かす
			endAct.Call();
		});
		mMenuSlideObj.StartSlideIn (SlideFadeObject.STYLE.LEFT, 0.4f, 0, () => {
		});
	}

	// パネルを閉じる
	public void CloseMenu(Action endAct = null) {
		// ボタン止める
		UIButtonOnClick.SetAllActive (false);

		// The object is deactivated only after the top panel has slid out, which also removes the
		// click handlers through OnDisable.
		mTopSlideObj.StartSlideOut (SlideFadeObject.STYLE.LEFT, 0.4f, 0, () => {
			gameObject.SetActive(false);
			UIButtonOnClick.SetAllActive (true);		// ボタン動かす
			endAct.Call();
		});
		mMenuSlideObj.StartSlideOut (SlideFadeObject.STYLE.RIGHT, 0.4f, 0, () => {
		});
	}

	void ClickCloseBtn(GameObject obj) {

		// 親（BattleMenuBase)に値を伝える
		mCloseBtnAct.Call();
	}

	// チームボタンクリック
	void ClickTeamBtn(GameObject obj) {
		// 自分のメニューを閉じる
		CloseMenu(() => {
			// Runs after the slide-out, so this menu is already inactive when the team menu opens.
			mBattleMenuTeam.OpenMenu();
		});
	}
	// ヘルプボタンクリック
	void ClickHelpBtn(GameObject obj) {
		// 自分のメニューを閉じる
		CloseMenu(() => {
			mHelpMenu.OpenMenu();
		});
	}
	// オプションボタンクリック
	void ClickOptionBtn(GameObject obj) {
		// 自分のメニューを閉じる
		CloseMenu(() => {
			mOptionMenu.OpenMenu();
		});
	}
	// リタイアボタンクリック
	void ClickRetireBtn(GameObject obj) {
		OpenRetireMenu();
	}

	// リタイアメニューを開く
	void OpenRetireMenu()
	{
		// Confirmation dialog with an empty title and the localized retire question.
		SystemWindow window = new SystemWindow();
		window.Open( string.Empty
		            ,SingletonTemplate<StringManager>.Instance.GetString("BATTLE_RETIRE_CONF"),
		            () => {
				
				// ここで戦闘を終了する
				if(SingletonTemplate<MPFManager>.Instance.IsMPF){
					// The retire path is chosen in order: MPF mode first, then a raid boss,
					// otherwise a normal quest; only one of the three runs.
					BattleSceneManager.Instance.Init_MPFRetire();
				} else if(SingletonTemplate<RaidManager>.Instance.IsRaidBoss){
                    BattleSceneManager.Instance.Init_RaidSend();
                } else {
					BattleSceneManager.Instance.Init_QuestRetire();
				}

				return true;
            },() => {
				return true;
			});
	}
}
