//
//    キャラクター名入力シーン
//
//=============================================================================
//	インクルード.
//=============================================================================
using System;
using UnityEngine;
using SydeRel;
using LordaNia;

//
// CreatePlayerScene
//

public class CreatePlayerScene : CSingletonMonoBehaviour<CreatePlayerScene>
{
    /// <summary>
    /// SIZEOF is not a state but the count passed to CStateManager, so any new state goes before
    /// it.
    /// </summary>
    public enum CREATEPLAYER_STATE
    {
        CREATEPLAYER,
        TEST_CREATEPLAYER,
        SIZEOF
    }

    // 変数.
    public const int NAME_MAX_LENGTH = 10;
    /// <summary>
    /// Holds the two states keyed by CREATEPLAYER_STATE. Start picks one, and Update drives it each
    /// frame through onUpdate.
    /// </summary>
    CStateManager<CreatePlayerScene> mFSM;
    /// <summary>
    /// The name panel found in Awake. Both states show it in begin and hide it in end.
    /// </summary>
    GameObject mCreatePlayerObject;
    bool mIsTutorialSkip;
    /// <summary>
    /// The name field. It is trimmed on submit and read again by CCreatePlayer's OK handler.
    /// </summary>
    private UIInputCustom mInput;

    // メソッド.
    //------------------------------------------------
    // 開始イベント
    //------------------------------------------------
    void Awake()
    {
        // 既に生成されているのに、もう一度呼ばれたので、自殺する
        if (this != CreatePlayerScene.Instance)
        {
            // A second instance removes only this component and returns before building the state
            // machine or hooking the input, so just the first instance runs the scene.
            Destroy (this);
            return;
        }
        // Create State Machine.
        mFSM = new CStateManager<CreatePlayerScene>(this, (int)CREATEPLAYER_STATE.SIZEOF);
        // Both states are registered in Awake so that they exist before Start calls setState.
        mFSM.add((int)CREATEPLAYER_STATE.CREATEPLAYER, new CCreatePlayer());
        mFSM.add((int)CREATEPLAYER_STATE.TEST_CREATEPLAYER, new CTestCreatePlayer());
        // パネルを取得
        mCreatePlayerObject = GameObject.Find("create_player_panel");
        mCreatePlayerObject.SetActive(true);
        mIsTutorialSkip = true;
        mInput = gameObject.FindObject("playername_input").GetComponent<UIInputCustom>();
        // On submit the text is cut to its first NAME_MAX_LENGTH characters; a 12-character entry
        // keeps characters 0 to 9.
        EventDelegate.Set(mInput.onSubmit, ()=>
        {
            if (mInput.value.Length > NAME_MAX_LENGTH)
            {
                mInput.value = mInput.value.Substring(0, NAME_MAX_LENGTH);
            }
        });
    }

    //------------------------------------------------
    // 開始(最初のUpdate直前に一度だけ呼ばれる)
    //------------------------------------------------
    void Start()
    {
        // Online goes to CCreatePlayer, which sends the name to the server. Offline goes to
        // CTestCreatePlayer, which loads QuestScene with no request.
        if (!AppManager.IsNetOffline)
        {
            mFSM.setState((int)CREATEPLAYER_STATE.CREATEPLAYER);
        }
        else
        {
            mFSM.setState((int)CREATEPLAYER_STATE.TEST_CREATEPLAYER);
        }
    }

    //------------------------------------------------
    // 更新イベント
    //------------------------------------------------
    void Update()
    {
        onUpdate();
    }

    //------------------------------------------------
    // 更新やりたいだけ
    //------------------------------------------------
    void onUpdate()
    {
        mFSM.update();
    }

    //------------------------------------------------
    // 破棄
    //------------------------------------------------
    void OnDestroy()
    {
        // Destroying this component also removes the GameObject it sits on.
        Destroy(gameObject);
    }

    //------------------------------------------------
    //名前送信のレスポンス関連
    //プレイヤー登録(3_1_1)
    public void onRecvPlayerInsert(CGameClientProtocol.CJsonRecvParamPlayerInsertR param)
    {
        //NGワードだった場合はエラー表示で返す
        if(param.result == 73)
        {
            // Result 73 opens the NG-word window and returns before the device info, the UUID save
            // or send_load.
            var sw = new SystemWindow();
            sw.Open ("",
                     SingletonTemplate<StringManager>.Instance.GetString ("STARTUP_USE_NG_WORD"),
                     () => {
                return true;
            });
			return;
		}
		
		//メーカー/モデル(機種)/OS情報送信を送る
		var SystemInfo = new UnityEngine.SystemInfo();
		// The SystemInfo instance is serialized to JSON as the payload for send_device_info.
		var strSystemInfo = CJSONDataManager.toJSONData<UnityEngine.SystemInfo>(SystemInfo);
		
		NetworkManager.Instance.Protocol.send_device_info(strSystemInfo);
		
		// The UUID from the save data is stored under the "UUID" key before the load request is
		// sent.
		Talvorix.Application.Cache.ApplicationCache.Save("UUID", GameSaveData.GetUUIDSaveData().mUUID);
		NetworkManager.Instance.Protocol.send_load();
	}

	//ロード処理(未登録:3_2_2)
	public bool onRecvLoad(CGameClientProtocol.CJsonRecvParamLoadR param)
	{
		// The load response is not read. The scene change happens only when UpdateNowTime calls
		// back recv_server_utc_r.
		AppManager.UpdateNowTime(recv_server_utc_r);
		return true;
	}

	public void recv_server_utc_r()
	{
        // LoadingScene reads its next scene name, so the name must be assigned before LoadLevel.
        LoadingScene.mNextSceneName = "QuestScene";
        AppManager.LoadLevel("LoadingScene", null, true);
	}

	//名前チェック(2_1_1 形式：4_1)
	public bool recv_player_name_check_r(CGameClientProtocol.CJsonRecvParamPlayerNameCheckR param)
	{
        // Result 73 shows the NG-word window, whose close handler re-enables every button that
        // ClickOkButton disabled before sending the check. The method still returns true.
        if (param.result == 73)
        {
            var sw = new SystemWindow();
            sw.Open ("",
                     SingletonTemplate<StringManager>.Instance.GetString ("STARTUP_USE_NG_WORD"),
                     () => {
                UIButtonOnClick.SetAllActive(true);
                return true;
            });
			return true;
		}
		
		// Any other result starts the tutorial at TUTORIAL_STORY and goes through LoadingScene to
		// QuestScene. The checked name stays in TutorialManager.player_name, set by ClickOkButton.
		SingletonTemplate<TutorialManager>.Instance.IsTutorial = true;
		SingletonTemplate<TutorialManager>.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_STORY);
		LoadingScene.mNextSceneName = "QuestScene";
		AppManager.LoadLevel("LoadingScene", null, true);
		
		return true;
	}
	// 内部クラス.
	//============================================================
	// クリエイトプレイヤー用の状態
	//============================================================
	private class CCreatePlayer : IState<CreatePlayerScene>
	{
		/// <summary>
		/// Kept so that end can remove the same handler begin added; without this, each re-entry
		/// into the state would stack another click handler.
		/// </summary>
		private UIButtonOnClick mOkButton;
		/// <summary>
		/// Captured in begin because the click handler receives only the clicked object and needs
		/// the scene to reach mInput.
		/// </summary>
		CreatePlayerScene mScene;
		
		//============================================================
		// 開始.
		//============================================================
		public void begin(CreatePlayerScene that)
		{
			mScene = that;
			that.mCreatePlayerObject.SetActive(true); // パネルアクティブ
			// FindChild looks only at direct children of the panel.
			GameObject okButtonSprite = that.mCreatePlayerObject.transform.FindChild("ok_button_sprite").gameObject;
			mOkButton = okButtonSprite.GetComponent<UIButtonOnClick>();
			mOkButton.onClickEvent += ClickOkButton;
			
			GameObject maxValueObj = GameObject.Find("name_max_value_label");
			UILabelCustom maxValueLabel = maxValueObj.GetComponent<UILabelCustom>();
			// Fills the <maxvalue> placeholder, so "<maxvalue>" becomes "10". Once replaced, the
			// placeholder is gone and a later begin leaves the text unchanged.
			maxValueLabel.text = maxValueLabel.text.Replace("<maxvalue>", NAME_MAX_LENGTH.ToString());
		}
		
		//============================================================
		//更新.
		//============================================================
		public void update(CreatePlayerScene that)
        {
        }
		
		//============================================================
		//終了.
		//============================================================
		public void end(CreatePlayerScene that)
		{
			// Hides the panel and unhooks the click handler, undoing begin.
			that.mCreatePlayerObject.SetActive(false); // パネル非アクティブ
			mOkButton.onClickEvent -= ClickOkButton;
		}
		
		//============================================================
		//決定ボタン押下
		//============================================================
		void ClickOkButton( GameObject clickObj )
		{
			GameObject playername_label_object = GameObject.Find ("playername_label");

			UILabelCustom uiLabel = playername_label_object.GetComponent<UILabelCustom>();

			// Repeats the submit trimming, since OK can be pressed without a submit having fired.
			if (mScene.mInput.value.Length > NAME_MAX_LENGTH)
            {
                mScene.mInput.value = mScene.mInput.value.Substring(0, NAME_MAX_LENGTH);
            }

			string playerName = mScene.mInput.value;
			// The trimmed name goes into playername_label, which is read back below as the name
			// shown and sent.
			uiLabel.text = playerName;

			// Empty or space-only names stop here, after IsCanUseName has shown its own window.
			bool isCanUseName = IsCanUseName(playerName);
			if (isCanUseName == false)
			{
				return;
			}

			GameObject label_object = GameObject.Find ("playername_label");
			UILabelCustom uilable = label_object.GetComponent<UILabelCustom>();

			var sw = new SystemWindow();

			string str = SingletonTemplate<StringManager>.Instance.GetString ("STARTUP_POPUP_NAME_CHECK");
			// The localized template receives the name as {0}.
			str = string.Format(str, uilable.text);

			sw.Open ("", str, SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_YES"),
                    ()=> {
				// On Yes, all buttons are disabled, the name is stored in TutorialManager and the
				// check is sent; recv_player_name_check_r re-enables the buttons on an NG-word
				// result. No only closes the window.
				UIButtonOnClick.SetAllActive(false);
				SingletonTemplate<TutorialManager>.Instance.player_name = uilable.text;
				NetworkManager.Instance.Protocol.send_player_name_check(SingletonTemplate<TutorialManager>.Instance.player_name);
				return true;
            }, SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_NO"),
                    () =>
            {
				return true;
			});
		}

		//============================================================
		//入力された名前が、使用可能かチェック
		//============================================================
		private bool IsCanUseName(string name)
		{
			//完全な空の場合負担しない
			if (name.Length == 0)
			{
				// A zero-length name shows the empty-name window and is refused.
				var sw = new SystemWindow();

				sw.Open("", SingletonTemplate<StringManager>.Instance.GetString("STARTUP_NAME_IS_NULL"),
                        SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_YES"),
                        () =>
                {
					return true;
				});
				return false;
			}

			// Half-width and full-width spaces are removed only for this test. The name itself is
			// sent unchanged, so " a " passes with its spaces, while a name made only of spaces is
			// refused.
			string workName = string.Empty;
			workName = name.Replace(" ", string.Empty); // 半角スペース 
			workName = workName.Replace("　", string.Empty);  // 全角スペース 

			//全ての文字が空なら使用不可
			if (workName.Length == 0)
			{
				var sw = new SystemWindow();

				sw.Open("", SingletonTemplate<StringManager>.Instance.GetString("STARTUP_NAME_IS_NULL"),
                        SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_YES"),
                        () =>
                {
					return true;
				});
				return false;
			}

			return true;
		}
	};
	
	//============================================================
	// クリエイトプレイヤー用の状態(オフライン：テストプレイ用)
	//============================================================
	private class CTestCreatePlayer : IState<CreatePlayerScene>
	{
		/// <summary>
		/// The offline state builds the same panel as CCreatePlayer, but its OK handler does no
		/// validation and sends nothing.
		/// </summary>
		CreatePlayerScene mScene;
		private UIButtonOnClick mOkButton;
		//============================================================
		//開始.
		//============================================================
		public void begin(CreatePlayerScene that)
		{
			mScene = that;
			that.mCreatePlayerObject.SetActive(true); // パネルアクティブ
			GameObject okButtonSprite = that.mCreatePlayerObject.transform.FindChild("ok_button_sprite").gameObject;
			mOkButton = okButtonSprite.GetComponent<UIButtonOnClick>();
			mOkButton.onClickEvent += ClickOkButton;
			
			GameObject maxValueObj = GameObject.Find("name_max_value_label");
			UILabelCustom maxValueLabel = maxValueObj.GetComponent<UILabelCustom>();
			maxValueLabel.text = maxValueLabel.text.Replace("<maxvalue>", NAME_MAX_LENGTH.ToString());
		}
		
		//============================================================
		// 更新.
		//============================================================
		public void update(CreatePlayerScene that)
		{
        }
		
		//============================================================
		// 終了.
		//============================================================
		public void end(CreatePlayerScene that)
		{
			that.mCreatePlayerObject.SetActive(false); // パネル非アクティブ
			mOkButton.onClickEvent -= ClickOkButton;
		}
		
		//============================================================
		//決定ボタン押下
		//============================================================
		void ClickOkButton( GameObject clickObj )
		{
			// On Yes the game goes straight to QuestScene rather than through LoadingScene as the
			// online path does.
			var sw = new SystemWindow();
			
			sw.Open("", SingletonTemplate<StringManager>.Instance.GetString("STARTUP_POPUP_NAME_CHECK"),
			        SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_YES"),
			        ()=> {
				AppManager.LoadLevel("QuestScene", null, true);
				return true;
			},  SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_NO"),
			        () => {
				return true;
			});
		}
	};
};
