/*
 * Runs the sub menu's top page, a hub of buttons that lead to the other sub menu pages or open
 * outside content. Awake finds the buttons, sets their click handlers, creates most sibling pages
 * under this object's parent, builds a web view and hides itself. UnitMenu instead creates its
 * page on first access. Each navigation button slides this page out and, once the title slide
 * ends, sets a SubMenuScene state; the back button sets MENU_END instead. The agreement button
 * opens the web view on a resource URL, and two further buttons call into a manager only when its
 * instance exists.
 */
using SydeRel;
using System;
using UnityEngine;

public class SubMenuTop : MonoBehaviour
{
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuSlideObj;
	
	private UIButtonOnClick mBackBtn;
	
	private UIButtonOnClick mOptionBtn;
	private UIButtonOnClick mStoryLogBtn;	
	private UIButtonOnClick mPlayerInfoBtn;	
	private UIButtonOnClick mUnitBtn;	
	private UIButtonOnClick mDataBtn;
	private UIButtonOnClick mInviteBtn;

	private UIButtonOnClick mSerialCodeBtn;
	private UIButtonOnClick mHelpBtn;
	
	private UIButtonOnClick mAgreementBtn;
	private UIButtonOnClick mOfficialBtn;	
	private UIButtonOnClick mRecBtn;
	
	/// <summary>
	/// Created once in Awake and reused by every agreement click.
	/// </summary>
	private GameObject mWebViewObject = null;
	
	// 各ページ
	private SubMenuOption mOptionMenu;
	public SubMenuOption OptionMenu {
		get
		{
			return mOptionMenu;
		}
	}
	private SubMenuStoryLog mStoryLogMenu;
	public SubMenuStoryLog StoryLogMenu {
		get
		{
			return mStoryLogMenu;
		}
	}
	private SubMenuPlayerInfo mPlayerInfoMenu;
	public SubMenuPlayerInfo PlayerInfoMenu {
		get
		{
			return mPlayerInfoMenu;
		}
	}
	private SubMenuUnit mUnitMenu;
	public SubMenuUnit UnitMenu {
		get
		{
			// Built lazily: the first read adds a new empty child of the parent holding a
			// SubMenuUnit, and later reads return that same page.
			if(mUnitMenu == null)
			{
				//親を取得.
				GameObject root = this.gameObject.transform.parent.gameObject;
				// UIPanel any child root object.
				mUnitMenu = NGUITools.AddChild(root).AddComponent<SubMenuUnit>();
				mUnitMenu.name = "SubMenuUnitUI";
			}
			return mUnitMenu;
		}
	}
	private SubMenuData mDataMenu;
	public SubMenuData DataMenu {
		get
		{
			return mDataMenu;
		}
	}
	private SubMenuInvite mInviteMenu;
	public SubMenuInvite InviteMenu {
		get
		{
			return mInviteMenu;
		}
	}
	private SubMenuSerialCode mSerialCodeMenu;
	public SubMenuSerialCode SerialCodeMenu {
		get
		{
			return mSerialCodeMenu;
		}
	}
	private SubMenuHelp mHelpMenu;
	public SubMenuHelp HelpMenu {
		get
		{
			return mHelpMenu;
		}
	}
	
	// Use this for initialization
	private void Awake ()
	{
		// PageTitle.
		mTopSlideObj = FTBSUtility.FindObject (this.gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		FTBSUtility.SetUIPageTitle (this.gameObject, "SUBMENU_TOP");
		
		// TopMenu.
		mMenuSlideObj = FTBSUtility.FindObject (this.gameObject, "TopMenuItem").AddComponent<SlideFadeObject>();
		
		mBackBtn = FTBSUtility.FindObject (this.gameObject, "BackBtn").GetComponent<UIButtonOnClick>();
		
		// Each menu item gets its click component added at runtime. The back button uses
		// GetComponent instead, so it must already carry one.
		mOptionBtn = FTBSUtility.FindObject (this.gameObject, "ItemOPTION").AddComponent<UIButtonOnClick>();
		mStoryLogBtn = FTBSUtility.FindObject (this.gameObject, "ItemSTORYLOG").AddComponent<UIButtonOnClick>();
		mPlayerInfoBtn = FTBSUtility.FindObject (this.gameObject, "ItemPLAYERINFO").AddComponent<UIButtonOnClick>();
		mUnitBtn = FTBSUtility.FindObject (this.gameObject, "ItemUNIT").AddComponent<UIButtonOnClick>();
		mDataBtn = FTBSUtility.FindObject (this.gameObject, "ItemDATA").AddComponent<UIButtonOnClick>();
		mInviteBtn = FTBSUtility.FindObject (this.gameObject, "ItemINVITE").AddComponent<UIButtonOnClick>();
		mSerialCodeBtn = FTBSUtility.FindObject (this.gameObject, "ItemSERIALCODE").AddComponent<UIButtonOnClick>();
		mHelpBtn = FTBSUtility.FindObject (this.gameObject, "ItemHELP").AddComponent<UIButtonOnClick>();
		mAgreementBtn = FTBSUtility.FindObject (this.gameObject, "ItemAGREEMENT").AddComponent<UIButtonOnClick>();
		mOfficialBtn = FTBSUtility.FindObject (this.gameObject, "ItemOFFICIAL").AddComponent<UIButtonOnClick>();
		mRecBtn = FTBSUtility.FindObject (this.gameObject, "ItemREC").AddComponent<UIButtonOnClick>();
		
		
		// Handlers are assigned with = once here. Unlike on the sub pages, the back handler stays
		// attached while this page is hidden.
		mBackBtn.onClickEvent = ClickBackBtn;
		
		mOptionBtn.onClickEvent = ClickOptionBtn;
		mStoryLogBtn.onClickEvent = ClickStoryLogBtn;
		mPlayerInfoBtn.onClickEvent = ClickPlayerInfoBtn;
		mUnitBtn.onClickEvent = ClickUnitBtn;
		mDataBtn.onClickEvent = ClickDataBtn;
		mInviteBtn.onClickEvent = ClickInviteBtn;
		mSerialCodeBtn.onClickEvent = ClickSerialCodeBtn;
		mHelpBtn.onClickEvent = ClickHelpBtn;
		mAgreementBtn.onClickEvent = ClickAgreementBtn;
		mOfficialBtn.onClickEvent = ClickOfficialBtn;
		mRecBtn.onClickEvent = ClickRecBtn;
		
		//親を取得.
		GameObject root = this.gameObject.transform.parent.gameObject;
		// UIPanel any child root object.
		mOptionMenu = FTBSUtility.createUIGameObject(root, "AssetBundleData/Common/OnMemory/Prefab/UI/SubMenuOptionUI.prefab")
								 .AddComponent<SubMenuOption>();
		
		// UIPanel any child root object.
		mStoryLogMenu = FTBSUtility.createUIGameObject(root, "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuStoryLogUI.prefab")
							   .AddComponent<SubMenuStoryLog>();
		// UIPanel any child root object.
		mPlayerInfoMenu = FTBSUtility.createUIGameObject(root, "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuPlayerInfoUI.prefab")
							   .AddComponent<SubMenuPlayerInfo>();
		// UIPanel any child root object.
		mDataMenu = FTBSUtility.createUIGameObject(root, "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuDataUI.prefab")
		                       .AddComponent<SubMenuData>();
		// UIPanel any child root object.
		mInviteMenu = FTBSUtility.createUIGameObject(root, "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuInviteUI.prefab")
		                       .AddComponent<SubMenuInvite>();
		// UIPanel any child root object.
		mSerialCodeMenu = FTBSUtility.createUIGameObject(root, "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuSerialCodeUI.prefab")
							   .AddComponent<SubMenuSerialCode>();
		// Like the pages above, the help page is created as a child of the parent rather than of
		// this object. Hiding this page with SetActive(false) therefore leaves those pages free to
		// be shown.
		mHelpMenu = FTBSUtility.createUIGameObject(root, "AssetBundleData/Common/OnMemory/Prefab/UI/SubMenuHelpUI.prefab")
						   .AddComponent<SubMenuHelp>();

		// 招待OFFなら
		if( AppManager.InviteVisible != "false" )
		{
			mInviteBtn.SetActive(true);
			mSerialCodeBtn.SetActive(true);
			mHelpBtn.SetActive(true);
		}
		else
		{
			mInviteBtn.SetActive(false);
			mSerialCodeBtn.SetActive(false);
			mHelpBtn.SetActive(false);		
		}
		
		// WEBVIEW
		GameObject webViewPrefab = (GameObject)FTBSUtility.getResource("LocalData/Prefab/UI/WebView.prefab", typeof( GameObject ) );
		mWebViewObject = GameObject.Instantiate(webViewPrefab) as GameObject;
		// Assigning transform.parent keeps the world scale, so the local scale is set back to one
		// under the parent.
		mWebViewObject.transform.parent = root.transform;
		mWebViewObject.transform.localScale = UnityEngine.Vector3.one;
		
		// Starts hidden; OpenMenu activates it.
		this.gameObject.SetActive(false);
	}
	
	// メニューを開く.
	public void OpenMenu(Action endAct = null)
	{
		this.gameObject.SetActive(true);
		
		UIButtonOnClick.SetAllActive (false);
		
		// Buttons everywhere stay locked until the 0.4 s title slide ends, and both slides share
		// that timing.
		mTopSlideObj.StartSlideIn (SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () => {
			UIButtonOnClick.SetAllActive (true);
			endAct.Call();
		});
		
		mMenuSlideObj.StartSlideIn (SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () => {
		});
		
	}
	
	// メニューを閉じる.
	private void CloseMenu(Action endAct = null)
	{
		UIButtonOnClick.SetAllActive (false);
		
		mTopSlideObj.StartSlideOut (SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () => {
			// Hiding and re-enabling happen only after the slide. Then endAct runs, which for the
			// buttons below sets the next scene state.
			this.gameObject.SetActive(false);
			UIButtonOnClick.SetAllActive (true);
			endAct.Call();
		});
		
		mMenuSlideObj.StartSlideOut (SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () => {
		});
	}
	
	public void	ClickBackBtn(GameObject obj)
	{
		CloseMenu( () => {
			// Leaving the top page ends the sub menu rather than returning to another page.
			SubMenuScene.Instance.SetState (SubMenuScene.STATE.MENU_END);
		});
	}

	public void	ClickOptionBtn(GameObject obj)
	{
		CloseMenu( () => {
			// Every navigation handler follows this pattern: the state change waits for the close
			// slide to finish.
			SubMenuScene.Instance.SetState (SubMenuScene.STATE.MENU_OPTION);
		});
	}
	public void	ClickStoryLogBtn(GameObject obj)
	{
		CloseMenu( () => {
			SubMenuScene.Instance.SetState (SubMenuScene.STATE.MENU_STORYLOG);
		});
	}
	public void	ClickPlayerInfoBtn(GameObject obj)
	{
		CloseMenu( () => {
			SubMenuScene.Instance.SetState (SubMenuScene.STATE.MENU_PLAYERINFO);
		});
	}
	public void	ClickUnitBtn(GameObject obj)
	{
		CloseMenu( () => {
			SubMenuScene.Instance.SetState (SubMenuScene.STATE.MENU_UNIT);
		});
	}
	public void	ClickDataBtn(GameObject obj)
	{
		CloseMenu( () => {
			SubMenuScene.Instance.SetState (SubMenuScene.STATE.MENU_DATA);
		});
	}

	public void	ClickInviteBtn(GameObject obj)
	{
		CloseMenu( () => {
			SubMenuScene.Instance.SetState (SubMenuScene.STATE.MENU_INVITE);
		});
	}

	public void	ClickSerialCodeBtn(GameObject obj)
	{
		CloseMenu( () => {
			SubMenuScene.Instance.SetState (SubMenuScene.STATE.MENU_SERIALCODE);
		});
	}

	public void	ClickHelpBtn(GameObject obj)
	{
		CloseMenu( () => {
			SubMenuScene.Instance.SetState (SubMenuScene.STATE.MENU_HELP);
		});
	}

	public void	ClickAgreementBtn(GameObject obj)
	{
		string agreement_url = string.Empty;
		// The string is a path joined to Config.mResUrl with a slash, so a value of "a/b" gives
		// mResUrl + "/a/b".
		agreement_url = SingletonTemplate<StringManager>.Instance.GetString( "WEBVIEW_AGREEMENT_URL_ANDROID" );


		// WebView取得
		WebView webView = mWebViewObject.GetComponent<WebView>();	
	
		// タイトル
		// 利用規約.
		webView.SetCaption( SingletonTemplate<StringManager>.Instance.GetString( "SHOP_BILLING_POINT_LABEL_1" ) );	
		
		//接続先URLを取得.
		webView.SetUrl( Config.mResUrl + "/" + agreement_url );	
		// This page is not closed, so no scene state changes when the web view opens.
		webView.Open ();	
	}

	
	public void	ClickOfficialBtn(GameObject obj)
	{
		// A Unity object converts to false when it is missing or destroyed, so the click does
		// nothing then.
		if (!LobiManager.Instance) {
			return;
		}
		// 公式Lobiコミュニティページの起動.
		LobiManager.LobiOfficialCommunity();
	}
	
	public void	ClickRecBtn(GameObject obj)
	{
		// Same guard as the button above.
		if (!LobiManager.Instance) {
			return;
		}
		// Lobiプレイ誘導ダイアログの起動
		LobiManager.PresentLobiPlay();
	}
}
