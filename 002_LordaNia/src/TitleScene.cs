/*
 * Runs the game's startup screen as a state machine. Awake registers one state object for each
 * TITLE_STATE and starts in GET_ACCESS_POINT on the first load of the scene, or in TITLE after
 * that. Update then ticks the current state every frame. A title tap, once the agreement web view
 * is accepted, leads to session creation, the sound-version check, the app-version check, the
 * asset-bundle list, the asset bundles, an optional sound install, and finally manager init.
 * Manager init either shows the new-game dialog or logs in with the cached UUID. Server responses
 * reach the public onRecv/recv methods, which advance the machine with SetState or load the next
 * scene. The nested states share scene fields such as mMustSoundLoad, mDataLoadCount and
 * mSoundVersion.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using Talvorix.Application.Cache;
using SydeRel;
using static LordaNia.CGameClientProtocol;
using BillingLibrary;


/// <summary>
/// タイトルシーン.
/// </summary>
public class TitleScene : CSingletonMonoBehaviour<TitleScene>
{
	/// <summary>
	/// バージョン情報
	/// </summary>
	public enum APP_VERSION_TYPE
	{
		MAJOR,
		EMERGENCY,
		CLEAN_CACHE,
		MINOR,
		NOTCACHECLEAR
	}
	/// <summary>
	/// タイトルシーンでのステート.
	/// </summary>
	public enum TITLE_STATE
	{
		/// <summary>
		/// Each state is registered under its integer value, and SIZEOF sizes the state manager in
		/// Awake, so any new state has to be declared before SIZEOF and also added with mFSM.add.
		/// </summary>
		GET_ACCESS_POINT,	//!< アクセスポイント
		TITLE,				//!< タイトル
		VERSION_CHECK,		//!< バージョンチェック
		CSVLOAD,			//!< csvファイルのダウンロード
		TESTLOAD,			//!< テストローディングシーン（バージョンチェック対象外）
		ASSETLOAD,			//!< アセットバンドルファイルのダウンロード
		SOUND_LOAD,			//!< サウンドデータロード
		MANAGER_INIT,		//!< 各種管理クラス初期化

		SIZEOF,		//! サイズ
	}

	//! アセットリストファイル名
	private const string LOAD_ASSET_CSV = "AssetBundleList.csv";
	//! ロードするデータ数
	private const int LOAD_ASSET_DATA_COUNT = 2;

	//! csvデータ
	public string[][] mCsvData;

	/// <summary>
	/// Both store URLs are filled from the access-point response in CGetAccessPoint.EndLoad.
	/// CreateErrorPopup opens the Android one.
	/// </summary>
	public string mAndroidStoreUrl = string.Empty;
	public string mIOSStoreUrl = string.Empty;

	//! ステート管理
	private CStateManager<TitleScene> mFSM = null;
	/// <summary>
	/// This flag is static, so it survives reloads of the scene. It is cleared only after an
	/// access-point response arrives with a non-empty body, and from then on Awake starts directly
	/// in TITLE.
	/// </summary>
	private static bool mIsFirst = true;

	GameObject	mTitleObject  = null;
	public GameObject mInviteDialog = null;
	public GameObject mInviteOkButton = null;
	public GameObject mInviteLabel = null;

	public PopupObject mInvitePopupObject;

	public GameObject mLoadDialog = null;

	public LoadPanel mLoadPanelComponent = null;

	/// <summary>
	/// onRecvGetSoundVersion sets this before VERSION_CHECK. CAssetLoad, CTestLoad and
	/// UpdateLoadedDataCountText read it to decide whether to pass through SOUND_LOAD and which
	/// counter total to show.
	/// </summary>
	public bool mMustSoundLoad;
	public CriFsInstallRequest installRequest;

	private GameObject mUIRootObject;
	public GameObject UIRootObject{
		get{return mUIRootObject;}
	}

	/// <summary>
	/// The server's sound version is written to save data only when CSoundLoad sees the install
	/// finish. An install that never completes therefore leaves the old saved version, and the next
	/// sound-version check asks for a load again.
	/// </summary>
	public uint mSoundVersion;

	//! ロード中のデータ（アセット）カウント
	public int mDataLoadCount;

	/// <summary>
	/// Both web view objects are created once in Awake and reused by every button and dialog that
	/// opens a page.
	/// </summary>
	public GameObject mWebViewObject;
	public GameObject mStartupAgreementWebViewObject;

	private UIButtonOnClick	mInfoBtn;
	private UIButtonOnClick	mFileRepairBtn;
	private UIButtonOnClick	mDataBtn;
	/// <summary>
	/// Filled from ApplicationCache in Awake. The data button's URL embeds it.
	/// </summary>
	private string mUUID;
	private string mPlayerID;
	/// <summary>
	/// CTitle.begin assigns this. Its click handler is swapped for a no-op once startup proceeds,
	/// so further taps cannot start the flow twice.
	/// </summary>
	private UIButtonOnClick	mTitleSprite;

	private string GetBgmName()
	{
		return "bgm01_Title";
	}

	/// <summary>
	/// ステートの変更.
	/// </summary>
	/// <param name="state">セットするステート.</param>
	public void SetState( TITLE_STATE state )
	{
		// States are addressed by their integer value, so the enum cast has to match the keys used
		// in Awake.
		mFSM.setState( (int)state );
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	private void Awake()
	{
		// Singleton guard: a duplicate removes only its own component and returns before
		// registering states or building any UI.
		if( this != Instance )
		{
			Destroy( this );
			return;
		}
		// Every TITLE_STATE except SIZEOF gets a handler. setState must only be called with one of
		// these registered keys.
		mFSM = new CStateManager<TitleScene>( this, (int)TITLE_STATE.SIZEOF );
		mFSM.add( (int)TITLE_STATE.GET_ACCESS_POINT, new CGetAccessPoint() );
		mFSM.add( (int)TITLE_STATE.TITLE, new CTitle() );
		mFSM.add( (int)TITLE_STATE.VERSION_CHECK, new CVersionCheck() );
		mFSM.add( (int)TITLE_STATE.CSVLOAD, new CCsvLoad() );
		mFSM.add( (int)TITLE_STATE.TESTLOAD, new CTestLoad() );
		mFSM.add( (int)TITLE_STATE.ASSETLOAD, new CAssetLoad() );
		mFSM.add( (int)TITLE_STATE.MANAGER_INIT, new CManagerInit() );
		mFSM.add( (int)TITLE_STATE.SOUND_LOAD, new CSoundLoad() );

		mUIRootObject = transform.FindChild("UIRoot").gameObject;
		// Builds the title UI under UIRoot. The "touch screen" prompt stays hidden until
		// CTitle.begin shows it, so it does not appear while the access point is being fetched.
		GameObject uiObj = FTBSUtility.createUIGameObject( mUIRootObject, "LocalData/Prefab/UI/TitleUI_Top.prefab" );

		mTitleObject = FTBSUtility.FindObject( uiObj, "title_panel" );
		GameObject	touch_button = FTBSUtility.FindObject( mTitleObject, "TOUCH_SCREEN" );
		touch_button.SetActive( false );

		// The counter restarts at zero on each load of the scene. CAssetLoad and CSoundLoad
		// increment it.
		mDataLoadCount = 0;

		mMustSoundLoad = false;

		LoadingWindow.Create ();

		// Reparenting through transform.parent keeps the world transform, so localScale is reset
		// to one afterwards to keep the prefab at its authored size under the UI root.
		GameObject webView = (GameObject)FTBSUtility.getResource("LocalData/Prefab/UI/WebView.prefab", typeof(GameObject));
		mWebViewObject = Instantiate(webView) as GameObject;
		mWebViewObject.transform.parent = UIRootObject.transform;
		mWebViewObject.transform.localScale = Vector3.one;

		GameObject agreementWebView = (GameObject)FTBSUtility.getResource("LocalData/Prefab/UI/StartupAgreementWebView.prefab", typeof(GameObject));
		mStartupAgreementWebViewObject = Instantiate(agreementWebView) as GameObject;
		mStartupAgreementWebViewObject.transform.parent = UIRootObject.transform;
		mStartupAgreementWebViewObject.transform.localScale = Vector3.one;

		mInfoBtn = FTBSUtility.FindObject( mTitleObject, "InfoBtn" ).GetComponent<UIButtonOnClick>();
		// Opens the information list page. The URL is the resource base URL from the access point
		// joined with a path taken from the string table, and the close callback does nothing.
		mInfoBtn.onClickEvent = (GameObject obj)=>
		{
			string listPrefix = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_WEBVIEW_INFOMATION_LIST_URL");
			string url = Config.mResUrl + "/" + listPrefix;
			WebView webobj = mWebViewObject.GetComponent<WebView>();
			webobj.SetCaption(SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_WEBVIEW_CAPTION_INFOMATION"));
			webobj.SetUrl(url);
			webobj.SetCallBack(()=>{return;});
			webobj.Open();
		};
		mFileRepairBtn = FTBSUtility.FindObject( mTitleObject, "FileRepairBtn" ).GetComponent<UIButtonOnClick>();
		// File repair first goes through the agreement check, then asks for confirmation. OK
		// disables the title buttons and clears Unity's asset bundle cache, then continues exactly
		// like a title tap: test load when offline, session creation otherwise. Cancel only closes
		// the window.
		mFileRepairBtn.onClickEvent = (GameObject obj)=>
		{
			Action agreement = () =>
			{
				// Saving 1 here makes CheckAgreementWebView run its action directly next time
				// instead of showing the agreement page again.
				GameSaveData.GetEtcSaveData().mAgreementCheck = 1;
				GameSaveData.SaveEtcSaveData();
				SystemWindow window = new SystemWindow();
				window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_FILE_REPAIR_INFO"),
					()=>
					{
						mInfoBtn.SetOnClickActive(false);
						mFileRepairBtn.SetOnClickActive(false);
						mDataBtn.SetOnClickActive(false);
						mTitleSprite.onClickEvent = (GameObject a)=>{return;};
						// Caching.CleanCache deletes every asset bundle Unity has cached, so the
						// following asset load downloads them all again.
						Caching.CleanCache();
						GameObject	touch_button = FTBSUtility.FindObject( mTitleObject, "TOUCH_SCREEN" );
						touch_button.SetActive( false );
						if(AppManager.IsNetOffline == true)
						{
							SetState(TITLE_STATE.TESTLOAD);
						}
						else
						{
							CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_session_create();
						}
						return true;
					},
					()=>
					{
						return true;
					}
				);
			};
			CheckAgreementWebView(agreement);
		};
		mDataBtn = FTBSUtility.FindObject( mTitleObject, "DataBtn" ).GetComponent<UIButtonOnClick>();
		// Opens the account-link registration page for the cached UUID. The button is only shown
		// once a non-empty UUID has been loaded from the cache.
		mDataBtn.onClickEvent = (GameObject obj)=>
		{
			string pfID = string.Empty;
			pfID = "34";
			string typeID = string.Empty;
			typeID = 2.ToString();
			// The page address is formed from the platform id, the cached UUID and the type id, in
			// that order of the format placeholders.
			string url = string.Format("https://account-link.example/ntv/{0}/reg/top?UUID={1}&type={2}", pfID, mUUID, typeID);

			WebView webobj = mWebViewObject.GetComponent<WebView>();
			webobj.SetCaption(SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_BRIDGE_LOGIN_WEBVIEW_CAPTION"));
			webobj.SetUrl(url);
			webobj.SetCallBack(()=>{return;});
			webobj.Open();
		};

		UILabelCustom	player_id_label = FTBSUtility.FindObject( mTitleObject, "PlayerIdLabel" ).GetComponent<UILabelCustom>();
		player_id_label.SetActive( false );
		mDataBtn.gameObject.SetActive( false );
		// Both cache callbacks only reveal UI. The data button and the player ID label stay hidden
		// whenever the stored value is null or empty.
		ApplicationCache.Load( "UUID", (string value)=>
			{
				mUUID = value;
				if( mUUID.IsNullOrEmpty() == false )
				{
					mDataBtn.gameObject.SetActive( true );
				}
			}
		);
		ApplicationCache.Load( "PLAYER_ID", (string value)=>
			{
				mPlayerID = value;
				if( mPlayerID.IsNullOrEmpty() == false )
				{
					UILabelCustom	id_label = FTBSUtility.FindObject( mTitleObject, "PlayerIdLabel" ).GetComponent<UILabelCustom>();
					id_label.text = "ID : " + mPlayerID;
					id_label.SetActive( true );
				}
			}
		);
		// All three buttons stay unclickable until CTitle.begin enables them, so nothing can be
		// tapped while the access point is still loading.
		mInfoBtn.SetOnClickActive(false);
		mFileRepairBtn.SetOnClickActive(false);
		mDataBtn.SetOnClickActive(false);

		// Reset on every entry to the title. onRecvLogin and onRecvUserCreate set it true again on
		// success.
		CSingletonMonoBehaviour<NetworkManager>.Instance.mIsLogin = false;

		BillingManager.Initialize();

		// On the first load the server addresses are not known yet, so the access-point fetch has
		// to run before anything that talks to the game server.
		if( mIsFirst )
		{
			mFSM.setState( (int)TITLE_STATE.GET_ACCESS_POINT );
		}
		else
		{
			mFSM.setState( (int)TITLE_STATE.TITLE );
		}

		// Make sure the title panel is visible once setup completes, whichever starting state was
		// chosen above.
		mTitleObject.SetActive( true );
	}

	/// <summary>
	/// 開始
	/// </summary>
	private void Start()
	{
		CSoundManager.PlayBgm( GetBgmName() );
	}

	/// <summary>
	/// 更新.
	/// </summary>
	private void Update()
	{
		onUpdate();
	}

	private void onUpdate()
	{
		mFSM.update();
	}

	void OnDestroy()
	{
		// Outside the tutorial, leaving the title asks the quest scene to play its start voice.
		if( SingletonTemplate<TutorialManager>.Instance.IsTutorial == false )
		{
			QuestScene.IsPlayStartVoice = true;
		}

		Destroy(gameObject);
	}

	/// <summary>
	/// If the saved agreement flag is 0, this opens the agreement web view and passes func as its
	/// accept callback, so func runs only after acceptance. Any other value runs func immediately.
	/// The callers' funcs store the flag as 1 themselves. The page address uses the Android
	/// agreement URL key from the string table.
	/// </summary>
	public void CheckAgreementWebView(Action func)
	{
		uint mAgreementCheck = GameSaveData.GetEtcSaveData().mAgreementCheck;
		if(mAgreementCheck == 0)
		{
			string listPrefix = string.Empty;
			listPrefix = Config.mResUrl + "/" + SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_AGREEMENTWEBVIEW_URL_ANDROID");

			StartupAgreementWebView webobj = mStartupAgreementWebViewObject.GetComponent<StartupAgreementWebView>();
			webobj.SetUrl(listPrefix);
			webobj.SetCallBack(func, ()=>{return;});
			webobj.Open();
		}
		else
		{
			func();
		}
	}

	/// <summary>
	/// ユーザ作成レスポンス
	/// <summary>
	public bool onRecvUserCreate( LordaNia.CGameClientProtocol.CJsonRecvParamUserCreateR param )
	{
		// A non-zero result returns false. Result 44 shows the invite error message while the
		// invite dialog stays open, because the dialog is closed only on success. Any other error
		// brings back the new-game choice dialog.
		if(param.result != 0)
		{
			if(param.result == 44)
			{
				SystemWindow window = new SystemWindow();
				window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_INVITE_ERROR"),
					()=>
					{
						return true;
					}
				);
			}
			else
			{
				CreateNewgameInformation();
			}
			return false;
		}

		// InviteVisible holds the raw access-point string and is compared to the literal "false".
		// When the invite dialog is showing, its OK handler is detached before the 0.15 second
		// close so a second tap cannot send another create, and the player creation scene loads
		// after the close.
		if( AppManager.InviteVisible != "false" )
		{
			UIButtonOnClick	btn = mInviteOkButton.GetComponent<UIButtonOnClick>();
			btn.onClickEvent -= InviteOkButton;
			mInvitePopupObject.Close(()=>
				{
					AppManager.LoadLevel( "CreatePlayerScene", null );
				}
				,0.15f);
		}
		else
		{
			AppManager.LoadLevel( "CreatePlayerScene", null );
		}

		// Marks the session as logged in after a successful user creation, just as onRecvLogin
		// does after a login.
		CSingletonMonoBehaviour<NetworkManager>.Instance.mIsLogin = true;

		return true;
	}

	/// <summary>
	/// load.catalogレスポンス
	/// <summary>
	public bool onRecvLoad( LordaNia.CGameClientProtocol.CJsonRecvParamLoadR param )
	{
		// The tutorial flag is derived from the saved clear flag before GameStartCheck uses it to
		// decide whether a battle can be resumed.
		SingletonTemplate<TutorialManager>.Instance.IsTutorial = !SingletonTemplate<TutorialManager>.Instance.IsTutorialClearFlag();

		//リトライ
		if(GameSaveData.GetBillingData().billing_trans_id != string.Empty)
		{
			// A non-empty transaction id means a purchase was left unfinished. Restore hands the
			// receipt to GetReceiptString, which either deposits it or continues startup. The
			// deposit responses clear the id and then call GetNowTime, so both paths end in
			// GameStartCheck.
			BillingManager.Restore(GetReceiptString);
		}
		//通常
		else
		{
			GetNowTime();
		}

		return true;
	}

	/// <summary>
	/// 現在時間取得処理
	/// <summary>
	private void GetNowTime()
	{
		// The server time is refreshed first. recv_server_utc_r is the callback, and it runs
		// GameStartCheck.
		AppManager.UpdateNowTime(recv_server_utc_r);
	}


	//server_utc取得処理
	//ゲームステータス確認処理
	public void recv_server_utc_r()
	{
		GameStartCheck();
	}

	/// <summary>
	/// ゲームステータス確認処理
	/// <summary>
	private void GameStartCheck()
	{
		//ネットオンライン時
		if(AppManager.IsNetOffline == false)
		{
			// An interrupted battle is offered for resume only outside the tutorial. During the
			// tutorial it is ended straight away.
			if( PlayerData.Instance.IsBattleFlg == true )
			{
				if( TutorialManager.Instance.IsTutorial == true )
				{
					BattleNoResume();
				}
				else
				{
					BattleResumeConf();
				}
			}
			else
			{
				// With no pending battle, the quest scene is reached through the loading scene,
				// which reads mNextSceneName.
				LoadingScene.mNextSceneName = "QuestScene";
				AppManager.LoadLevel( "LoadingScene", null );
			}
		}
		//ネットオフライン時
		else
		{
			LoadingScene.mNextSceneName = "QuestScene";
			AppManager.LoadLevel( "LoadingScene", null );
		}
	}

	public void GetReceiptString(string res)
	{
		// An empty receipt means nothing needs depositing, so startup continues with the time
		// fetch.
		if(res == string.Empty)
		{
			GetNowTime();
		}
		else
		{
			SingletonTemplate<BillingPointShopManager>.Instance.SendBillingDeposit(res);
		}
	}

	/// <summary>
	/// ログインレスポンス
	/// <summary>
	public bool onRecvLogin( CJsonRecvParamLoginR param )
	{
		// On failure, the error dialog offers a retry that calls Login again.
		if( param.result != 0 )
		{
			CreateLoginErrorInformation();
			return false;
		}
		
		//デバイス情報上げる処理
		SystemInfo systemInfo = new SystemInfo();
		// Device information goes out before the load request. The load response comes back in
		// onRecvLoad.
		string json = CJSONDataManager.toJSONData( systemInfo );
		CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_device_info( json );

		//load.catalogに作成
		CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_load();

		// The flag is set right after the sends, without waiting for their responses.
		CSingletonMonoBehaviour<NetworkManager>.Instance.mIsLogin = true;
		return true;
	}
	/// <summary>
	/// バトル再開確認
	/// <summary>
	public void BattleResumeConf()
	{
        // Yes resumes through the loading scene into the battle scene. No discards the battle
        // through BattleNoResume.
        SystemWindow window = new SystemWindow();
        window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_BATTLE_DATA_CONTINUE"),
                    () =>
                    {
                        LoadingScene.mNextSceneName = "BattleScene";
                        AppManager.LoadLevel("LoadingScene", null);

                        return true;
                    },
                    () =>
                    {
                        BattleNoResume();
                        
                        return true;
                    }
                    );
    }
	/// <summary>
	/// バトル再開拒否
	/// <summary>
	public void BattleNoResume()
	{
		//ネットオフライン時
		if(AppManager.IsNetOffline == true)
		{
			// Offline there is no server, so the end handler is called directly with null.
			// recv_battle_end_r does not read its parameter.
			this.recv_battle_end_r(null);
		}
		else
		{
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_battle_end();
		}
	}

	/// <summary>
	/// バトル終了レスポンス
	/// <summary>
	public bool recv_battle_end_r( LordaNia.CGameClientProtocol.CJsonRecvParamBattleEndR param )
	{
		// Clears the battle flag, both battle save records and the battle info manager before
		// moving on, so the next start does not offer a resume again.
		PlayerData.Instance.IsBattleFlg = false;

		//バトルセーブデータ書き換え
		GameSaveData.GetBattleSaveData().Clear();
		GameSaveData.SaveBattleSaveData();

		GameSaveData.GetBattleInfoSaveData().Clear();
		GameSaveData.SaveBattleInfoSaveData();
		SingletonTemplate<BattleInfoManager>.Instance.Reset();

		LoadingScene.mNextSceneName = "QuestScene";
		AppManager.LoadLevel( "LoadingScene", null );

		return true;
	}

	public void CreateNewgameInformation()
	{
		// Two choices. New game stores a UUID and opens the invite dialog. Continue opens the
		// bridge login dialog to take over an existing account.
		SystemWindow window = new SystemWindow();
		window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_NEWGAME_INFORMATION"), SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_NEWGAME"), SystemWindow.BtnType.YES,
			()=>
				{
					// Config.mUUID takes precedence when it is non-empty. Otherwise the freshly
					// generated GUID string becomes the saved UUID.
					Guid guid = Guid.NewGuid();
					string uuid = guid.ToString();
					if(Config.mUUID != string.Empty)
					{
						GameSaveData.GetUUIDSaveData().mUUID = Config.mUUID;
					}
					else
					{
						GameSaveData.GetUUIDSaveData().mUUID = uuid;
					}
					CreateInviteDialog();
					return true;
				}
			,
			SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_CONTINUE") ,SystemWindow.BtnType.YES,
			()=>
				{
					CreateBridgeLoginDialog();
					return true;
				}
			);
	}

	public void CreateLoginErrorInformation()
	{
		SystemWindow window = new SystemWindow();
		// The only button retries Login, which reads the UUID from the cache again.
		window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("STARTUP_LOGIN_ERROR"), SydeRel.SingletonTemplate<StringManager>.Instance.GetString("STARTUP_RELOGIN"),
			()=>
			{
				Login();
				return true;
			}
			);
	}

	/// <summary>
	/// ダイアログボックスを作成する.
	/// </summary>
	private void CreateInviteDialog()
	{
		// The invite prefab is loaded from an asset bundle, instantiated under the UI root, and
		// its parts are then found by global name. Those names must be unique in the scene. The OK
		// handler is added with += and removed again in onRecvUserCreate.
		if( AppManager.InviteVisible != "false" )
		{
			CSingletonMonoBehaviour<AssetLoadManager>.Instance.GetResourceFromAssetbundle( "AssetBundleData/Common/Async/Title/Prefab/UI/TitleUI/TitleUI_Invite.prefab", typeof( GameObject ), ( obj ) =>
				{
					mInviteDialog = obj as GameObject;

					GameObject uiObj = Instantiate( mInviteDialog ) as GameObject;
					uiObj.transform.parent = mUIRootObject.transform;
					uiObj.transform.localScale = Vector3.one;

					mInviteOkButton = GameObject.Find( "invite_button_sprite" );
					UIButtonOnClick btn = mInviteOkButton.GetComponent<UIButtonOnClick>();
					btn.onClickEvent += InviteOkButton;

					mInviteLabel = GameObject.Find( "invite_input_label_bmpfont" );
					UILabelCustom label = mInviteLabel.GetComponent<UILabelCustom>();
					label.text = string.Empty;

					GameObject dialog = GameObject.Find("TitleUI_Invite(Clone)");
					mInvitePopupObject = dialog.GetComponent<PopupObject>();
					mInvitePopupObject.Open(null);
				}
			);
		}
		else
		{
			// With invites hidden, the user is created at once with no invite code.
			UserCreate(string.Empty);
		}
	}

	/// <summary>
	/// Login opens the bridge web page, first creating a UUID if none is saved. Closing the page
	/// calls CloseBridgeWebView, which shows this dialog again. Next needs a saved UUID; without
	/// one it shows an error and returns false. With one it sends a login check, whose response
	/// caches the UUID and logs in.
	/// </summary>
	private void CreateBridgeLoginDialog()
	{
		SystemWindow window = new SystemWindow();
		window.Open(
			string.Empty, 
			SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_BRIDGE_LOGIN_INFORMATION"), 
			SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_LOGIN"), SystemWindow.BtnType.YES,
			()=>
			{
				if(GameSaveData.GetUUIDSaveData().mUUID == string.Empty)
				{
					Guid guid = Guid.NewGuid();
					string uuid = guid.ToString();
					GameSaveData.GetUUIDSaveData().mUUID = uuid;
				}

				CreateBridgeWebView();
				return true;
			}, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_NEXT"), SystemWindow.BtnType.YES,
			()=>
			{
				if(GameSaveData.GetUUIDSaveData().mUUID == string.Empty)
				{
					SystemWindow errWindow = new SystemWindow();
					errWindow.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("STARTUP_LOGIN_INFORMATION"), SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_OK"),
						()=>
						{
							return true;
						}
					);
					return false;
				}

				LoginInfo login = new LoginInfo();
				login.uuid = GameSaveData.GetUUIDSaveData().mUUID;
				login.device_type = (int)DEVICE_TYPE.ANDROID;
				CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_login_check(login);

				return true;
			}
		);
	}

	private void CreateBridgeWebView()
	{
		string pfID = string.Empty;
		pfID = "34";
		string typeID = string.Empty;
		typeID = 2.ToString();
		string UUID = GameSaveData.GetUUIDSaveData().mUUID;

		// The update page receives the saved UUID, which the later login check sends back to the
		// server.
		string url = string.Format("https://account-link.example/ntv/{0}/update/top?UUID={1}&type={2}", pfID, UUID, typeID);

		WebView webobj = mWebViewObject.GetComponent<WebView>();
		webobj.SetCaption(SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_BRIDGE_LOGIN_WEBVIEW_CAPTION"));
		webobj.SetUrl(url);
		// Closing the web view leads back to the bridge login dialog rather than continuing
		// startup.
		webobj.SetCallBack(CloseBridgeWebView);
		webobj.Open();
	}

	private void CloseBridgeWebView()
	{
		CreateBridgeLoginDialog();
	}

	private void InviteOkButton( GameObject clickObj )
	{
		UILabelCustom	label = mInviteLabel.GetComponent<UILabelCustom>();
		// The label text is used as the invite code as typed. An empty label means no code.
		UserCreate(label.text);
	}

	private void UserCreate(string invite_code)
	{
		Authentication user = new Authentication();
		user.uuid = GameSaveData.GetUUIDSaveData().mUUID;
		user.device_type = (int)DEVICE_TYPE.ANDROID;
		// An empty string becomes null, so the create request carries no invite code rather than
		// an empty one.
		if( invite_code == string.Empty )
		{
			user.invite_code = null;
		}
		else
		{
			user.invite_code = invite_code;
		}

		//ネットオンライン時
		if(AppManager.IsNetOffline == false)
		{
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_user_create( user );
		}
		else
		{
			// Offline there is no account server, so the debug scene is loaded instead.
			AppManager.LoadLevel( "DebugScene", null );
		}
	}

	/// <summary>
	/// The login request is filled and sent inside the cache callback, so the UUID in it is
	/// whatever value the cache returns. The response arrives in onRecvLogin.
	/// </summary>
	private void Login()
	{
		LoginInfo login = new LoginInfo();

		ApplicationCache.Load( "UUID", (value)=>{
			SystemInfo systemInfo = new SystemInfo();
			string json = CJSONDataManager.toJSONData( systemInfo );
			login.uuid = value;
			login.device_type = (int)DEVICE_TYPE.ANDROID;
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_login( login );
		});
	}

	/// <summary>
	/// ロードダイアログ作成.
	/// </summary>
	private void	CreateLoadDialog()
	{
		// The loading window is parented under the UI root. CAssetLoad and CTestLoad both expect
		// it to be open.
		LoadingWindow.Instance.Open(mUIRootObject.transform);
	}

	/// <summary>
	/// サウンドバージョン取得結果受領（処理：サウンドバージョンチェック）
	/// </summary>
	public void onRecvGetSoundVersion( LordaNia.CGameClientProtocol.CJsonRecvParamGetSoundVersionR param )
	{
		// A sound load is forced in three cases: the saved version is 0 (never installed), it
		// differs from the server's, or the sound manager reports its files missing. For example,
		// saved 3 and server 4 gives a load, while saved 4, server 4 and files present gives none.
		// The version is handed to the sound manager before moving to VERSION_CHECK.
		mSoundVersion = param.version;
		uint dataVersion = GameSaveData.GetSoundVersionData().mSoundVersion;

		//初回(未取得時)
		if(dataVersion == 0)
		{
			mMustSoundLoad = true;
		}
		//バージョン違うときは再ロード
		else if(dataVersion != param.version)
		{
			mMustSoundLoad = true;
		}
		//ファイルがない
		else if( CSingletonMonoBehaviour<CSoundManager>.Instance.CheckFile() == false )
		{
			mMustSoundLoad = true;
		}
		else
		{
			mMustSoundLoad = false;
		}

		CSingletonMonoBehaviour<CSoundManager>.Instance.SoundVersion = mSoundVersion;

		SetState(TITLE_STATE.VERSION_CHECK);
	}

	/// <summary>
	/// バージョンチェックレスポンス.
	/// </summary>
	public void onRecvGetAndroidVersion( CJsonRecvParamGetAndroidVersionR param )
	{
		VersionCheck(param.version);
	}

	public void onRecvGetIOSVersion( CJsonRecvParamGetIosVersionR param )
	{
		VersionCheck(param.version);
	}

	private void VersionCheck(string version)
	{
		string[] versionList = version.Split('.');

		string prevCleanCacheVersion = GameSaveData.GetEtcSaveData().mCleanCacheVersion;
		string prevMinorVersion = GameSaveData.GetEtcSaveData().mMinorVersion;
		GameSaveData.GetEtcSaveData().mCleanCacheVersion = versionList[(int)APP_VERSION_TYPE.CLEAN_CACHE];
		GameSaveData.GetEtcSaveData().mMinorVersion = versionList[(int)APP_VERSION_TYPE.MINOR];
		GameSaveData.SaveEtcSaveData();

		if(versionList[(int)APP_VERSION_TYPE.MAJOR].ToInt() > Config.mAppVersion.ToInt())
		{
			CSingletonMonoBehaviour<AssetLoadManager>.Instance.CleanCache();
			CreateErrorPopup();
		}
		else if(versionList[(int)APP_VERSION_TYPE.EMERGENCY].ToInt() > Config.mEmergencyVersion.ToInt())
		{
			CSingletonMonoBehaviour<AssetLoadManager>.Instance.CleanCache();
			CreateErrorPopup();
		}
		else
		{
			if(versionList[(int)APP_VERSION_TYPE.CLEAN_CACHE] != prevCleanCacheVersion)
			{
				CSingletonMonoBehaviour<AssetLoadManager>.Instance.CleanCache();	
			}
			SetState(TITLE_STATE.CSVLOAD);
		}
	}

	private void CreateErrorPopup()
	{
		SystemWindow window = new SystemWindow();
		// OK opens the Android store URL and ends the app, so startup never continues past a
		// required update.
		window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_VERSION_ERROR"), SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_OK"),
			()=>
			{
				string url = string.Empty;
				url = mAndroidStoreUrl;
				Application.OpenURL(url);
				AppManager.EndApp();
				return true;
			}
			);
	}

	/// <summary>
	///  バーチャルセッション確立通知完了
	/// </summary>
	public void recv_session_create_r( LordaNia.CGameClientProtocol.CJsonRecvParamSessionCreateR param )
	{
		// The session is ready, so the next step is the sound-version request, answered in
		// onRecvGetSoundVersion.
		CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_get_sound_version();
	}

	public void recv_billing_deposit_ios_r( CJsonRecvParamBillingDepositIosR param )
	{
		// Shows a success or failure message. Either way OK continues startup through GetNowTime,
		// and the pending transaction id and receipt are cleared below so the restore is not tried
		// again on the next start.
		SystemWindow window = new SystemWindow();
		if(param.result != 0)
		{
			window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("SHOP_BILLING_POINT_DEPOSIT_ERROR_FOR_TITLE"),
				()=>
					{
						GetNowTime();
						return true;
					}
				);
		}
		else
		{
			window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("SHOP_BILLING_POINT_DEPOSIT_SUCCESS_FOR_TITLE"),
				()=>
					{
						GetNowTime();
						return true;
					}
				);
		}
		GameSaveData.GetBillingData().billing_trans_id = string.Empty;
		GameSaveData.SaveBillingData();
		BillingManager.ReceiptDestroy();
	}
	public void recv_billing_deposit_android_r( CJsonRecvParamBillingDepositAndroidR param )
	{
		// Same flow as the iOS deposit response: a message chosen by result, GetNowTime on OK,
		// then the transaction id and receipt are cleared.
		SystemWindow window = new SystemWindow();
		if(param.result != 0)
		{
			window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("SHOP_BILLING_POINT_DEPOSIT_ERROR_FOR_TITLE"),
				()=>
					{
						GetNowTime();
						return true;
					}
				);
		}
		else
		{
			window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("SHOP_BILLING_POINT_DEPOSIT_SUCCESS_FOR_TITLE"),
				()=>
					{
						GetNowTime();
						return true;
					}
				);
		}
		GameSaveData.GetBillingData().billing_trans_id = string.Empty;
		GameSaveData.SaveBillingData();
		BillingManager.ReceiptDestroy();
	}
	public void recv_billing_deposit_android_amazon_r( CJsonRecvParamBillingDepositAndroidAmazonR param )
	{
		// Same flow as the other deposit responses.
		SystemWindow window = new SystemWindow();
		if(param.result != 0)
		{
			window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("SHOP_BILLING_POINT_DEPOSIT_ERROR_FOR_TITLE"),
				()=>
					{
						GetNowTime();
						return true;
					}
				);
		}
		else
		{
			window.Open(string.Empty, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("SHOP_BILLING_POINT_DEPOSIT_SUCCESS_FOR_TITLE"),
				()=>
					{
						GetNowTime();
						return true;
					}
				);
		}
		GameSaveData.GetBillingData().billing_trans_id = string.Empty;
		GameSaveData.SaveBillingData();
		BillingManager.ReceiptDestroy();
	}

	/// <summary>
	/// データロード中のデータカウントテキストのアップデート
	/// </summary>
	public void UpdateLoadedDataCountText()
	{
		// The counter reads loaded/total. For example, a count of 2 shows "2/7" when sound must
		// load (2 + 5) and "2/2" when it does not.
		string dataCountText = string.Empty;

		if(mMustSoundLoad == true)
		{
			dataCountText = string.Format("{0}/{1}", mDataLoadCount.ToString(), (LOAD_ASSET_DATA_COUNT + 5).ToString());
		}
		else
		{
			dataCountText = string.Format("{0}/{1}", mDataLoadCount.ToString(), LOAD_ASSET_DATA_COUNT.ToString());
		}
		CSingletonMonoBehaviour<LoadingWindow>.Instance.SetNumText(dataCountText);
	}



	/// <summary>
	/// ログインチェック結果受領
	/// <summary>
	public void recv_login_check_r( CJsonRecvParamLoginCheckR param )
	{
		// A failed check shows the generic error window and stops. On success the saved UUID is
		// cached so later launches log in directly, and Login is called.
		if(param.result != 0)
		{
			ErrorManager.Instance.CreateErrorWindow(ErrorManager.ERROR_TYPE.ERROR_NO_HANDLING_RPC, string.Empty, string.Empty);
			return;
		}

		ApplicationCache.Save("UUID", GameSaveData.GetUUIDSaveData().mUUID);
		Login();
	}

	/// <summary>
	/// アクセスポイント.
	/// </summary>
	private class	CGetAccessPoint : IState<TitleScene>
	{
		/// <summary>
		/// Field names match the JSON keys of the access-point response. device_info_timeout
		/// defaults to "0" so ToInt has a value when the key is absent.
		/// </summary>
		public class JsonParseAccessPoint
		{
			public string app = string.Empty;
			public string res = string.Empty;
			public string akamaires = string.Empty;
			public string android = string.Empty;
			public string ios = string.Empty;
			public string invite_visible = string.Empty;
			public string device_info_timeout = "0";
		}

		private TitleScene mScene;
		private IEnumerator mLoadAccessPointCoroutine;
		private string accessUrl = string.Empty;
		private string recvText = string.Empty;

		/// <summary>
		/// Builds the request parameter in steps: the JSON
		/// {"version":"&lt;app&gt;.&lt;emergency&gt;"} is Base64-encoded from UTF-8, those Base64
		/// characters are packed by the network engine, the packed bytes are Base64-encoded again,
		/// and the result is URL-escaped. The coroutine is only created here and is stepped by
		/// update, not started through StartCoroutine.
		/// </summary>
		public void begin( TitleScene that )
		{
			var encoding = System.Text.Encoding.GetEncoding("UTF-8");

			CWWWNetworkGameEngine network = new CWWWNetworkGameEngine();
			string ver = "\"version\"";
			string val = string.Format("\"{0}.{1}\"", Config.mAppVersion, Config.mEmergencyVersion);
			string json = string.Format("{0}:{1}", ver, val);
			json = "{" + json + "}";
			string base64json = System.Convert.ToBase64String(encoding.GetBytes(json));
			Byte[] bytes = Encoding.UTF8.GetBytes(base64json);
			byte[] data = network.pack(bytes);
			string param = Convert.ToBase64String(data);

			accessUrl = Config.mAppUrl + "/?param=" + Uri.EscapeDataString(param);

			mLoadAccessPointCoroutine = LoadAccessPoint();
			mScene = that;
			LoadingAnimation.Instance.Open();
		}

		/// <summary>
		/// Advances the request one step per frame. EndLoad runs inside the final MoveNext, after
		/// which the enumerator is dropped.
		/// </summary>
		public void update( TitleScene that )
		{
			if( mLoadAccessPointCoroutine != null )
			{
				var result = mLoadAccessPointCoroutine.MoveNext();
				if( !result )
				{
					mLoadAccessPointCoroutine = null;
				}
			}
		}

		public void end( TitleScene that )
		{
		}

		private void EndLoad()
		{
			// An empty body shows an error window and leaves the machine in this state. Nothing
			// here retries the request.
			if( recvText.IsNullOrEmpty() )
			{
				ErrorManager.Instance.CreateErrorWindow(ErrorManager.ERROR_TYPE.ERROR_APPLICATION_EXCEPTION, string.Empty, string.Empty);
				return;
			}

			// Cleared only here, so later loads of the title scene skip the fetch.
			TitleScene.mIsFirst = false;

			JsonParseAccessPoint accessPoint = CJSONDataManager.parseJSONData<JsonParseAccessPoint>( recvText );
			// The parsed values are copied into a second object and applied from there. The app
			// URL in Config is replaced, so every later server call goes to the address from this
			// response.
			JsonParseAccessPoint accessPointSendAndroid = new JsonParseAccessPoint();
			accessPointSendAndroid.app = accessPoint.app;
			accessPointSendAndroid.res = accessPoint.res;
			accessPointSendAndroid.akamaires = accessPoint.akamaires;
			accessPointSendAndroid.android = accessPoint.android;
			accessPointSendAndroid.ios = accessPoint.ios;
			accessPointSendAndroid.invite_visible = accessPoint.invite_visible;
			accessPointSendAndroid.device_info_timeout = accessPoint.device_info_timeout;
			Config.mAppUrl = accessPointSendAndroid.app;
			Config.mResUrl = accessPointSendAndroid.res;
			Config.mAkamaiResUrl = accessPointSendAndroid.akamaires;
			CSingletonMonoBehaviour<NetworkManager>.Instance.Init( Config.mAppUrl );
			CSingletonMonoBehaviour<CSoundManager>.Instance.InitPath( Config.mAkamaiResUrl, Config.mResDLSoundDirectory );
			mScene.mAndroidStoreUrl = accessPointSendAndroid.android;
			mScene.mIOSStoreUrl = accessPointSendAndroid.ios;
			AppManager.InviteVisible = accessPointSendAndroid.invite_visible;
			AppManager.DeviceInfoTimeout = accessPointSendAndroid.device_info_timeout.ToInt();
			// The next state is set before the loading animation closes.
			mScene.SetState( TITLE_STATE.TITLE );
			LoadingAnimation.Instance.Close();
		}

		private IEnumerator LoadAccessPoint()
		{
			// The request is polled until done, one frame per yield. The using block disposes it
			// before EndLoad runs.
			using (WWW www = new WWW(accessUrl))
			{
				while (!www.isDone)
				{
					yield return null;
				}

				recvText = www.text;
			}
			EndLoad();
		}
	}

	/// <summary>
	/// タイトル.
	/// </summary>
	private class	CTitle : IState<TitleScene>
	{
		private const string	BGM_NAME = "battle_01.ogg";
		
		private TitleScene mScene;

		public void begin( TitleScene that )
		{
			mScene = that;

			that.mTitleObject.SetActive( true );

			// The full-screen title background is the tap target that starts the game.
			GameObject	title_button = that.mTitleObject.transform.FindChild( "title_bg_sprite" ).gameObject;
			mScene.mTitleSprite = title_button.GetComponent<UIButtonOnClick>();
			mScene.mTitleSprite.onClickEvent = ClickTitleSprite;

			GameObject	touch_button = FTBSUtility.FindObject( mScene.mTitleObject, "TOUCH_SCREEN" );
			touch_button.SetActive( true );

			// ボイスを再生する
			string[] voiceId =
			{
			"voice_k_00042",
			"voice_d_00063",
			"voice_a_00055",
			"voice_b_00058",
			"voice_c_00055",
			"voice_e_00052",
			"voice_v_00041"
			};
			// Plays one of the seven voice ids above, chosen at random.
			CSoundManager.PlayVoice( voiceId[RandomUtils.Range(0, voiceId.Length)] );
			mScene.mInfoBtn.SetOnClickActive(true);
			mScene.mFileRepairBtn.SetOnClickActive(true);
			mScene.mDataBtn.SetOnClickActive(true);
		}

		public void update( TitleScene that )
		{
		}

		public void end( TitleScene that )
		{
		}

		/// <summary>
		/// Does the same as the file-repair path, without the cache clear or confirmation: after
		/// the agreement it saves the flag, disables the buttons, makes further taps do nothing and
		/// hides the prompt. It then enters TESTLOAD when offline or sends session creation when
		/// online.
		/// </summary>
		private void ClickTitleSprite( GameObject clickObj )
		{
			Action agreement = () =>
			{
				GameSaveData.GetEtcSaveData().mAgreementCheck = 1;
				GameSaveData.SaveEtcSaveData();
				mScene.mInfoBtn.SetOnClickActive(false);
				mScene.mFileRepairBtn.SetOnClickActive(false);
				mScene.mDataBtn.SetOnClickActive(false);
				mScene.mTitleSprite.onClickEvent = (GameObject a)=>{return;};
				GameObject	touch_button = FTBSUtility.FindObject( mScene.mTitleObject, "TOUCH_SCREEN" );
				touch_button.SetActive( false );
				if(AppManager.IsNetOffline == true)
				{
					mScene.SetState( TITLE_STATE.TESTLOAD );
				}
				else
				{
					CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_session_create();
				}
			};
			mScene.CheckAgreementWebView(agreement);
		}
	}

	/// <summary>
	/// バージョンチェック.
	/// </summary>
	private class	CVersionCheck : IState<TitleScene>
	{
		public void begin( TitleScene that )
		{
			// Only the Android version request is sent. Its response goes to
			// onRecvGetAndroidVersion and then to VersionCheck.
			if( !AppManager.IsNetOffline )
			{
				CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_get_android_version();	// Android用
			}
		}

		public void update( TitleScene that )
		{
		}

		public void end( TitleScene that )
		{
		}
	}

	/// <summary>
	/// csvファイルのロード.
	/// </summary>
	private class	CCsvLoad : IState<TitleScene>
	{
		private string csvPath = string.Empty;
		private TitleScene mScene;

		private bool mIsLoading;
		private IEnumerator mLoadAssetList;

		public void begin( TitleScene that )
		{
			mScene = that;
			// LoadedCsv is the completion callback for the asset bundle list and moves the machine
			// on to ASSETLOAD.
			CSingletonMonoBehaviour<AssetLoadManager>.Instance.LoadAssetbundleList( LoadedCsv );
		}

		public void update( TitleScene that )
		{
		}

		public void end( TitleScene that )
		{
		}
		
		public void LoadedCsv()
		{
			mScene.SetState( TITLE_STATE.ASSETLOAD );
		}
	}

	/// <summary>
	/// アセットのロード.
	/// </summary>
	private class	CAssetLoad : IState<TitleScene>
	{
		private const int ENGINE_NUM = 4;

		private Dictionary<string, int> mLoadAssetList;
		private CFileAccessEngine[] engineList;

		private bool mIsLoading;
		private int nowCount;
		private int prevCount;
		private int mMaxLoadCount;
		private IEnumerator mLoadAsset;

		private TitleScene mScene;

		public void begin( TitleScene that )
		{
			mScene = that;
			// Loading happens in two chained steps. The counter goes to 1 here, the startup
			// bundles load, StartUpCallBack raises it to 2 and loads the common on-memory bundles,
			// and CommonCallBack chooses sound install or manager init. The frame rate is held at
			// 60 while loading and restored in end.
			mIsLoading = true;

			// ロードダイアログを作成する.
			that.CreateLoadDialog();

			GameObject	progress = GameObject.Find( "loading_gauge_progressbar" ).gameObject;

			CSingletonMonoBehaviour<LoadingWindow>.Instance.SetNumTextVisible(false);

			mScene.mDataLoadCount++;
			that.UpdateLoadedDataCountText();

			CSingletonMonoBehaviour<LoadingWindow>.Instance.SetSliderValue(0f);
			CSingletonMonoBehaviour<LoadingWindow>.Instance.SetDetailText(SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_INFO_DOWNLOAD"));

			CSingletonMonoBehaviour<AssetLoadManager>.Instance.LoadAssetbundleStartUp(StartUpCallBack);
			if(that.mMustSoundLoad == true)
			{
				// Adds the five sound steps to the loader's maximum count so the overall rate
				// leaves room for the later sound install.
				CSingletonMonoBehaviour<AssetLoadManager>.Instance.AddLoadMaxCountAll(5);
			}
			Application.targetFrameRate = 60;
		}

		public void update( TitleScene that )
		{
			if( !mIsLoading )
			{
				return;
			}

			// While the loader reports less than complete, the slider follows the overall rate.
			// update stops doing anything once CommonCallBack clears mIsLoading.
			if(CSingletonMonoBehaviour<AssetLoadManager>.Instance.GetLoadRate() < 1)
			{
				float progress = CSingletonMonoBehaviour<AssetLoadManager>.Instance.GetLoadRateAll();
				CSingletonMonoBehaviour<LoadingWindow>.Instance.SetSliderValue(progress);
				return;
			}
		}

		public void end( TitleScene that )
		{
			Application.targetFrameRate = CSingletonMonoBehaviour<AppManager>.Instance.frameRate;
		}

		public void StartUpCallBack()
		{
			mScene.mDataLoadCount++;
			CSingletonMonoBehaviour<LoadingWindow>.Instance.SetDetailText(SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_INFO_DEVELOP"));
			mScene.UpdateLoadedDataCountText();
			CSingletonMonoBehaviour<AssetLoadManager>.Instance.LoadAssetbundle_CommonOnMemory(CommonCallBack);
		}

		public void CommonCallBack()
		{
			mScene.UpdateLoadedDataCountText();
			mIsLoading = false;
			// With a sound install pending, the old files are deleted first and the loading window
			// stays open for CSoundLoad. Otherwise the window is closed here before manager init.
			if(mScene.mMustSoundLoad == true)
			{
				CSingletonMonoBehaviour<CSoundManager>.Instance.DeleteFile();//古いファイルを削除
				mScene.SetState( TITLE_STATE.SOUND_LOAD );
			}
			else if(mScene.mMustSoundLoad == false)
			{
				CSingletonMonoBehaviour<LoadingWindow>.Instance.SetNumTextVisible(false);
				CSingletonMonoBehaviour<LoadingWindow>.Instance.SetDetailText(string.Empty);
				CSingletonMonoBehaviour<LoadingWindow>.Instance.Close();
				mScene.SetState( TITLE_STATE.MANAGER_INIT );
			}
		}
	}

	/// <summary>
	/// 練成管理クラスの初期化を行う
	/// </summary>
	private class	CManagerInit : IState<TitleScene>
	{
		private TitleScene mScene;
		public void begin( TitleScene that )
		{
			mScene = that;

			// These loads read data from the on-memory bundles, so this state must come after the
			// asset load, or after the test load when offline.
			SingletonTemplate<StringManager>.Instance.Load(  "AssetBundleData/Common/OnMemory/csv/ui_string.csv", false );
			SingletonTemplate<BillingProductInfoManager>.Instance.Load();
			SingletonTemplate<LoadBillingUseData>.Instance.Init();
			SingletonTemplate<GameEventManager>.Instance.Init();
			SingletonTemplate<ItemDataManager>.Instance.Init();
			SingletonTemplate<MissionManager>.Instance.Init();
			SingletonTemplate<PlayerData>.Instance.Init();
			SingletonTemplate<RaidManager>.Instance.Init();
			SingletonTemplate<UnitDataManager>.Instance.Init();
			SingletonTemplate<CommissionManager>.Instance.Load();

			// Created once by name and kept across scenes, so re-entering the title scene does not
			// make a second one.
			if(GameObject.Find("LobiManager") == null)
			{
				GameObject obj = new GameObject("LobiManager");
				obj.AddComponent<LobiManager>();
				GameObject.DontDestroyOnLoad(obj);
			}

			if(AppManager.IsNetOffline == false)
			{
				CSingletonMonoBehaviour<CSoundManager>.Instance.InitCriware();
				// An empty cached UUID means no account exists on this device yet, so the new-game
				// dialog is shown. Otherwise the cached UUID is used to log in.
				ApplicationCache.Load( "UUID", (value)=>{
					string uuid = value;
					if(uuid == string.Empty)
					{
						mScene.CreateNewgameInformation();
					}
					else
					{
						mScene.Login();
					}
				});
			}
			else
			{
				// Offline always goes to the new-game dialog, which in turn ends in UserCreate
				// loading the debug scene.
				mScene.CreateNewgameInformation();
			}
		}

		public void update( TitleScene that )
		{
		}

		public void end( TitleScene that )
		{
		}
	}

	/// <summary>
	/// テストローディング.
	/// </summary>
	private class	CTestLoad : IState<TitleScene>
	{
		private TitleScene mScene;
		private bool mIsLoading;

		/// <summary>
		/// Shows a simulated load: the slider starts at 0 and update fills it with no real work
		/// behind it.
		/// </summary>
		public void begin( TitleScene that )
		{
			mScene = that;
			that.CreateLoadDialog();

			GameObject	progress = GameObject.Find( "loading_gauge_progressbar" ).gameObject;
			CSingletonMonoBehaviour<LoadingWindow>.Instance.SetSliderValue(0f);
			mIsLoading = false;
		}

		public void update( TitleScene that )
		{
			// タップを受け付けない状態でアニメーションを表示させたいだけ
			if( mIsLoading )
			{
				return;
			}

			// Adds 0.05 per frame, so filling from 0 takes about 20 frames. After that mIsLoading
			// stays true and update returns at once, so the branch below runs only once.
			if(CSingletonMonoBehaviour<LoadingWindow>.Instance.GetSliderValue() < 1f)
			{
				CSingletonMonoBehaviour<LoadingWindow>.Instance.AddSliderValue(0.05f);
			}
			else
			{
				mIsLoading = true;

				if(AppManager.IsNetOffline == false)
				{
					if(mScene.mMustSoundLoad == true)
					{
						CSingletonMonoBehaviour<CSoundManager>.Instance.DeleteFile();//古いファイルを削除
						mScene.SetState( TITLE_STATE.SOUND_LOAD );
					}
					else if(mScene.mMustSoundLoad == false)
					{
						CSingletonMonoBehaviour<LoadingWindow>.Instance.SetNumTextVisible(false);
						CSingletonMonoBehaviour<LoadingWindow>.Instance.Close();
						mScene.SetState( TITLE_STATE.MANAGER_INIT );
					}
				}
				else
				{
					CSingletonMonoBehaviour<LoadingWindow>.Instance.Close();
					that.SetState( TITLE_STATE.MANAGER_INIT );
				}
			}
		}

		public void end( TitleScene that )
		{
		}
	}

	/// <summary>
	/// サウンドロード.
	/// </summary>
	private class	CSoundLoad : IState<TitleScene>
	{
		private float ProgressValue = 0.0f;
		private float ProgressValueMax = 0.0f;
		private float ProgressAddValue = 0.0f;
		private int prev = 0;
		private int LoadCount = 0;

		public void begin( TitleScene that )
		{
			// The remaining part of the slider is split into five equal steps. For example, a
			// slider at 0.6 leaves 0.4, giving 0.08 per loaded sound step.
			ProgressValueMax = 1.0f - CSingletonMonoBehaviour<LoadingWindow>.Instance.GetSliderValue();
			ProgressAddValue = ProgressValueMax/5;
			//ダイアログの文言を読み込みに
			CSingletonMonoBehaviour<LoadingWindow>.Instance.SetDetailText(SydeRel.SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_INFO_DOWNLOAD"));
			CSingletonMonoBehaviour<CSoundManager>.Instance.Install();
			ProgressValue = 0.0f;
			LoadCount = 0;
			prev = 0;
		}

		public void update( TitleScene that )
		{
			// Until the install finishes, each increase in the sound manager's load count since
			// the previous frame moves the slider and the shared counter forward. When it
			// finishes, the new sound version is saved, the window closes and manager init starts.
			if( CSingletonMonoBehaviour<CSoundManager>.Instance.IsInstallDone == false)
			{
				if(LoadCount > prev)
				{
					int addcount = LoadCount - prev;
					CSingletonMonoBehaviour<LoadingWindow>.Instance.AddSliderValue(ProgressAddValue * addcount);
					that.mDataLoadCount += addcount;
				}
			}
			else
			{
				GameSaveData.GetSoundVersionData().mSoundVersion = that.mSoundVersion;
				GameSaveData.SaveSoundVersonData();
				CSingletonMonoBehaviour<LoadingWindow>.Instance.SetNumTextVisible(false);
				CSingletonMonoBehaviour<LoadingWindow>.Instance.SetDetailText(string.Empty);
				CSingletonMonoBehaviour<LoadingWindow>.Instance.Close();
				that.SetState( TITLE_STATE.MANAGER_INIT );
			}
			// prev keeps last frame's count before the fresh value is read, so the next frame's
			// difference covers only the progress made in between.
			prev = LoadCount;
			LoadCount = CSingletonMonoBehaviour<CSoundManager>.Instance.GetLoadCount();
			that.UpdateLoadedDataCountText();
		}

		public void end( TitleScene that )
		{
		}
	}
}
