/*
 * Tracks one marked RPC number and turns a network or application error into a full reset plus a
 * modal window. The window's OK button loads the title scene. CreateErrorWindow always calls
 * GameInit first, so managers, asset bundles, the send queue and the session id are already
 * cleared when the window opens. SetErrorRPC sets the mark and CheckErrorRPC uses it up once.
 */
using SydeRel;
using UnityEngine;

public class ErrorManager : SingletonTemplate<ErrorManager> {

	public enum ERROR_TYPE {
		ERROR_SESSION = 0,
		ERROR_MAINTENANCE,
		ERROR_NO_HANDLING_RPC,
		ERROR_APPLICATION_EXCEPTION,
	}
	
	SystemWindow mSystemWindow;
	/// <summary>
	/// -1 means no RPC is marked.
	/// </summary>
	int mRPC = -1;

	public ErrorManager() {
		mSystemWindow = new SystemWindow();
	}

	public void SetErrorRPC( int rpc )
	{
		mRPC = rpc;
	}

	/// <summary>
	/// Returns true only for the marked RPC and then resets the mark. For example, after
	/// SetErrorRPC(5), CheckErrorRPC(5) is true once and false on the next call.
	/// </summary>
	public bool CheckErrorRPC( int rpc )
	{
		bool bret = false;
		if( mRPC == rpc ) {
			mRPC = -1;
			bret = true;
		}

		return bret;
	}

	public void CreateErrorWindow( ERROR_TYPE etype , string _condition = "" , string _stackTrace = "" )
	{
		GameInit();
		if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
		{
			// チュートリアル中の想定外エラー時はチュートリアルを消す
			UIButtonOnClick.SetTutorialAllActive(true);
			SingletonTemplate<TutorialManager>.Instance.DestroyTutorialObject();
		}
		
		// Each of the four types opens one window with its own message string. Any other value
		// opens no window, but the reset and tutorial teardown have already run.
		if( etype == ERROR_TYPE.ERROR_SESSION ) {
			// ADV画面中のエラーに備えて一応
			GameObject webView = GameObject.Find("WebView(Clone)");
			if(webView != null) {
				WebView adv = webView.GetComponent<WebView>();
				adv.Close();
			}
			// なんでもお願い中のエラーに備えて一応
			GameObject helpUI = GameObject.Find("SubMenuHelpUI(Clone)");
			if(helpUI != null) {
				SubMenuHelp help = helpUI.GetComponent<SubMenuHelp>();
				help.CloseMenu(null);
			}
			mSystemWindow.Open( string.Empty , SingletonTemplate<StringManager>.Instance.GetString( "LOCAL_NETWORK_ERROR_SESSIONTIMEOUT" ) , SingletonTemplate<StringManager>.Instance.GetString( "LOCAL_STARTUP_DIALOG_OK" ) ,()=>{AppManager.LoadLevel( "TitleScene" , null , true ); return true;} );
		} else if( etype == ERROR_TYPE.ERROR_MAINTENANCE ) {
			mSystemWindow.Open( string.Empty , SingletonTemplate<StringManager>.Instance.GetString( "LOCAL_NETWORK_ERROR_MAINTENANCE" ) , SingletonTemplate<StringManager>.Instance.GetString( "LOCAL_STARTUP_DIALOG_OK" ) ,()=>{AppManager.LoadLevel( "TitleScene" , null , true ); return true;} );
		} else if( etype == ERROR_TYPE.ERROR_NO_HANDLING_RPC ) {
			mSystemWindow.Open( string.Empty , SingletonTemplate<StringManager>.Instance.GetString( "LOCAL_NETWORK_ERROR_RPC" ) , SingletonTemplate<StringManager>.Instance.GetString( "LOCAL_STARTUP_DIALOG_OK" ) ,()=>{AppManager.LoadLevel( "TitleScene" , null , true ); return true;} );
		} else if( etype == ERROR_TYPE.ERROR_APPLICATION_EXCEPTION ) {
			// The exception text, condition and stack trace each go on their own line. With the
			// default empty arguments, the last two lines are blank.
			mSystemWindow.Open( string.Empty , SingletonTemplate<StringManager>.Instance.GetString( "LOCAL_ERROR_EXCEPTION" ) + "\n" + _condition + "\n" + _stackTrace , SingletonTemplate<StringManager>.Instance.GetString( "LOCAL_STARTUP_DIALOG_OK" ) ,()=>{AppManager.LoadLevel( "TitleScene" , null , true ); return true;} );
		}
		return;
	}

	/// <summary>
	/// Clearing EffectAppendManager here empties its table, so its next Load reads the CSV again.
	/// </summary>
	public void GameInit()
	{
		// UIボタンのクリックを有効に戻す
		UIButtonOnClick.SetAllActive( true );

		// アセットバンドルのアンロード
		AssetLoadManager.Instance.UnloadAssetbundle_CommonOnMemory();
		AssetLoadManager.Instance.UnloadAssetbundle_SceneHome();
		AssetLoadManager.Instance.UnloadAssetbundle_SceneBattle();
		AssetLoadManager.Instance.UnloadAssetbundle_Async();

		// 送信キューを空に戻す
		NetworkManager.Instance.NetworkEngine.clearSendQueue();

		// セッションIDをクリア
		NetworkManager.Instance.Protocol.setSessionID( string.Empty );

		// BGM停止
		CSoundManager.Stop();

		// ユニット詳細情報を解放
		UnitDetail.Instance.UnInit( false );

		// マネージャー破棄
		// StringManager
		SingletonTemplate<StringManager>		.Instance.Clear();
		// BattleDataManager
		SingletonTemplate<BattleDataManager>	.Instance.Clear();
		// BillingProductInfoManager
		SingletonTemplate<BillingProductInfoManager>.Instance.Clear();
		// EffectAppendManager
		SingletonTemplate<EffectAppendManager>	.Instance.Clear();
		// EnemyDataManager
		SingletonTemplate<EnemyDataManager>		.Instance.Clear();
		// GachaManager
		SingletonTemplate<GachaManager>			.Instance.Clear();
		// GachaDiscountManager
		SingletonTemplate<GachaDiscountManager>	.Instance.Clear();
		// GachaLineupManager
		SingletonTemplate<GachaLineupManager>	.Instance.Clear();
		// MissionManager
		SingletonTemplate<MissionManager>		.Instance.Destroy();
		// PlayerData
		SingletonTemplate<PlayerData>			.Instance.Destroy();
		// QuestManager
		SingletonTemplate<QuestManager>			.Instance.Clear();
		// QuestHubManager
		SingletonTemplate<QuestHubManager>		.Instance.Clear();
		// QuestSectionManager
		SingletonTemplate<QuestSectionManager>	.Instance.Clear();
		// ShopLineupManager
		SingletonTemplate<ShopLineupManager>	.Instance.Clear();
		// UnitDataManager
		SingletonTemplate<UnitDataManager>		.Instance.Destroy();
		// CommissionManager
		SingletonTemplate<CommissionManager>		.Instance.Clear();
	}
}
