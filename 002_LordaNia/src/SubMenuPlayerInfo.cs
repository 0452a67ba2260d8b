/*
 * Builds the player-information sub-menu. On Awake it finds its UI children by name and fills
 * labels with the star count, level and player ID. It also sets an icon for the current team's
 * first unit, wires the back and billing-point buttons, creates the billing-point window, and then
 * hides itself. OpenMenu and CloseMenu slide the title and menu parts in or out while all buttons
 * are blocked. Submitting the name input runs IsCanUseName, then SendChangeName; the reply, routed
 * through SubMenuScene, reaches recv_player_name_update_r, which commits the input's text to
 * PlayerData or reverts it. Offline, SendChangeName calls that handler directly.
 */
using UnityEngine;
using System;
using SydeRel;

/// <summary>
/// サブメニュー：プレイヤー情報
/// </summary>
public class SubMenuPlayerInfo : MonoBehaviour
{
    /// <summary>
    /// Slides the page title; the end of its slide is what re-enables buttons and runs the caller's
    /// callback in OpenMenu and CloseMenu.
    /// </summary>
    private SlideFadeObject mTopSlideObj;

    private SlideFadeObject mMenuSlideObj;

    /// <summary>
    //--戻るボタン
    /// </summary>
    private UIButtonOnClick mBackBtn = null;

    /// <summary>
    //--課金ポイント確認ボタン
    /// </summary>
    private UIButtonOnClick mBillingPointBtn = null;

    private string mDefaultName;
    private string mDefaultComment;
    private SubMenuPlayerInfoUI_BillingPointWindow mWindow;

    /// <summary>
    //--クエストの星数
    /// </summary>
    private UILabelCustom mStarNumLabel;

    /// <summary>
    //--初期化
    /// </summary>
    private void Awake()
    {
        mTopSlideObj = FTBSUtility.FindObject(this.gameObject, "PageTitle").AddComponent<SlideFadeObject>();
        FTBSUtility.SetUIPageTitle(this.gameObject, StringManager.Instance.GetString("SUBMENU_PLAYERINFO"));

        mMenuSlideObj = FTBSUtility.FindObject(this.gameObject, "MenuItem").AddComponent<SlideFadeObject>();

        mBackBtn = FTBSUtility.FindObject(this.gameObject, "BackBtn").GetComponent<UIButtonOnClick>();
        mBackBtn.onClickEvent = ClickBackBtn;

        mStarNumLabel = FTBSUtility.FindObject(this.gameObject, "StarNumLabel").GetComponent<UILabelCustom>();
		// Offline the label shows a fixed 10 instead of PlayerData's QuestStarNum.
		uint star = 0;
		if (!AppManager.IsNetOffline)
		{
			star = SydeRel.SingletonTemplate<PlayerData>.Instance.QuestStarNum;
		}
		else
		{
			star = 10;
		}
		mStarNumLabel.text = star.ToString();

        var playerLevelLabel = FTBSUtility.FindObject(this.gameObject, "PlayerLvLabel").GetComponent<UILabelCustom>();
        playerLevelLabel.text = string.Format(StringManager.Instance.GetString("PLAYERINFO_LV"), PlayerData.Instance.Level);

        var team_info = PlayerData.Instance.GetCrrTeamInfo();
        // The icon comes from the first unit of the current team: unit_uniqid[0] is the key looked
        // up in unit_info.
        var unit_info = UnitDataManager.Instance.unit_info[team_info.unit_uniqid[0]];
        var charaIcon = FTBSUtility.FindObject(this.gameObject, "CharaIcon");
        UnitIcon icon = UnitDataManager.SetupIcon(unit_info, charaIcon);

		{	// playerName helper.
			var playerName = PlayerData.Instance.Name;
			var nameLabel = FTBSUtility.FindObject(this.gameObject, "Name").GetComponent<UILabelCustom>();
			nameLabel.text = playerName;

			var nameChangeBtn = FTBSUtility.FindObject(this.gameObject, "NameChangeBtn").GetComponent<UIInputCustom>();
			nameChangeBtn.value = playerName;
			// The input's limit and the submit handler both cap names at 10 characters.
			nameChangeBtn.characterLimit = 10;
			nameChangeBtn.savedAs = StringManager.Instance.GetString("STARTUP_DEFAULT_NAME");
			// On submit, a value longer than 10 characters is cut to its first 10; for example, 12
			// characters keep indexes 0 to 9. The value is then checked: a usable name is sent,
			// otherwise the input goes back to the name PlayerData held when the submit began.
			EventDelegate.Set(nameChangeBtn.onSubmit, () => {
				var currentNameMemory = PlayerData.Instance.Name;
				if (nameChangeBtn.value.Length > 10) {
					nameChangeBtn.value = nameChangeBtn.value.Substring(0, 10);
				}

				var com = IsCanUseName(nameChangeBtn.value);
				if (com) {
					SendChangeName(nameChangeBtn.value);
				}else {
					nameChangeBtn.value = currentNameMemory;
				}

				return;
			});
		}

		var playerIDLabel = FTBSUtility.FindObject(this.gameObject, "PlayerIdLabel").GetComponent<UILabelCustom>();
		playerIDLabel.text = string.Format(StringManager.Instance.GetString("PLAYERINFO_ID"), SydeRel.SingletonTemplate<PlayerData>.Instance.PlayerInfoData.player_id);

        mBillingPointBtn = FTBSUtility.FindObject(this.gameObject, "BillingPointCheckBtn").GetComponent<UIButtonOnClick>();
        mBillingPointBtn.onClickEvent = ClickBillingPointBtn;

        // The window prefab is created under this panel; its component's Awake hides it until
        // ClickBillingPointBtn opens it.
        var dialog = FTBSUtility.createUIGameObject(this.gameObject, "AssetBundleData/Scene/Home/Prefab/UI/SubMenuUI/SubMenuPlayerInfoUI_BillingPointWindow.prefab");
        mWindow = dialog.AddComponent<SubMenuPlayerInfoUI_BillingPointWindow>();

        // The panel starts inactive and is shown only by OpenMenu.
        this.gameObject.SetActive(false);
    }

	private void SendChangeName(string name)
	{
		// Offline, the reply handler is called at once with null; its offline branch returns
		// before the parameter is read.
		if (AppManager.IsNetOffline)
		{
			recv_player_name_update_r(null);
			return;
		}
		NetworkManager.Instance.Protocol.send_player_name_update(name);
	}

	private void SendComment(string comment) {
		if (AppManager.IsNetOffline)
		{
		}
	}

	/// <summary>
	/// Takes the new name from the input field's current value, not from the reply, so the input
	/// must still hold the submitted text when this runs.
	/// </summary>
	public bool recv_player_name_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerNameUpdateR param)
	{
		var nameLabel = FTBSUtility.FindObject(this.gameObject, "Name").GetComponent<UILabelCustom>();
		var nameChangeBtn = FTBSUtility.FindObject(this.gameObject, "NameChangeBtn").GetComponent<UIInputCustom>();

		if (AppManager.IsNetOffline)
		{
			PlayerData.Instance.Name = nameChangeBtn.value;
			AppManager.UpdateNameText();
			nameLabel.text = PlayerData.Instance.Name;
			return true;
		}
		
		// Result 73 puts the stored name back into the input and shows the STARTUP_USE_NG_WORD
		// message; any other result commits the input's text.
		if (param.result == 73) {
			nameChangeBtn.value = PlayerData.Instance.Name;
			string str = StringManager.Instance.GetString("STARTUP_USE_NG_WORD");
			SystemWindow window = new SystemWindow();
			window.Open(string.Empty, str, () =>
			{
				return true;
			});
		}else {
			PlayerData.Instance.Name = nameChangeBtn.value;
			AppManager.UpdateNameText();
			nameLabel.text = PlayerData.Instance.Name;
		}

		return true;
	}

    /// <summary>
    //--メニューを開く
    /// </summary>
    public void OpenMenu(Action endAct = null)
    {
        gameObject.SetActive(true);

        // Buttons stay disabled until the title slide-in completes, so nothing can be pressed
        // mid-animation.
        UIButtonOnClick.SetAllActive(false);

        mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0, () =>
        {
            UIButtonOnClick.SetAllActive(true);

            endAct.Call();
        });
        // Both parts get the same 0.4f argument; only the title's callback re-enables buttons and
        // runs endAct, so this one is left empty.
        mMenuSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0, () =>
        {
        });
    }

    /// <summary>
    //--メニューを閉じる
    /// </summary>
    private void CloseMenu(Action endAct = null)
    {
        UIButtonOnClick.SetAllActive(false);

        // The panel is deactivated only after the title slide-out completes; then buttons come
        // back and endAct runs (the back button uses it to switch to MENU_TOP).
        mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0, () =>
        {
            gameObject.SetActive(false);

            UIButtonOnClick.SetAllActive(true);

            endAct.Call();
        });
        mMenuSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0, () =>
        {
        });
    }

    /// <summary>
    //--戻るボタンを押した時の処理
    /// </summary>
    public void ClickBackBtn(GameObject obj)
    {
        CloseMenu(() =>
        {
            SubMenuScene.Instance.SetState(SubMenuScene.STATE.MENU_TOP);
        });
    }

    /// <summary>
    ///--課金ポイント確認ボタン押した時の処理
    /// </summary>
    public void ClickBillingPointBtn(GameObject obj)
    {
        mWindow.Open();
    }

    /// <summary>
    /// プレイヤー名利用可能チェック処理
    /// </summary>
    /// <returns>true:利用可　false:利用不可</returns>
    bool IsCanUseName(string name)
    {
        // 空文字チェック
        if (name.Length == 0)
        {
            SystemWindow window = new SystemWindow();
            window.Open(string.Empty, StringManager.Instance.GetString("STARTUP_NAME_IS_NULL"), StringManager.Instance.GetString("LOCAL_STARTUP_DIALOG_YES"), () =>
            {
                return true;
            });
            return false;
        }

        // 半角スペース、全角スペースを空文字に置き換える
        string name_text = string.Empty;
        // Spaces are stripped only in this copy, for the emptiness test: "A B" passes and is sent
        // with its space, while a name of only half-width or full-width spaces becomes empty and
        // gets the same dialog as an empty name.
        name_text = name.Replace(" ", string.Empty);
        name_text = name_text.Replace("　", string.Empty);

        // 空文字チェック
        if (name_text.Length == 0)
        {
            SystemWindow window = new SystemWindow();
            window.Open(string.Empty, StringManager.Instance.GetString("STARTUP_NAME_IS_NULL"), StringManager.Instance.GetString("LOCAL_STARTUP_DIALOG_YES"), () =>
            {
                return true;
            });
            return false;
        }

        return true;
    }
}
