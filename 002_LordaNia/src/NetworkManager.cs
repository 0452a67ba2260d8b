/*
 * Persistent singleton that owns the network engine and the client protocol bound to it. It
 * advances the engine every frame and, once logged in and online, sends a ping each interval.
 * Awake creates and binds both objects, so Init (which sets the endpoint URL) and Login must come
 * after Awake. CreateFilter and DeleteFilter show and hide the shared loading animation around
 * network work.
 */
using UnityEngine;
using SydeRel;
using LordaNia;


/// <summary>
/// ネットワーク管理クラス.
/// </summary>
public class NetworkManager : CSingletonMonoBehaviour<NetworkManager>
{
    //--------------------定数群-------------------------
    private const uint PING_TIME = 60;			//ping実行時間
    
    //---------------------------------------------------

    //--------------------インスタンス変数群-------------------------
	private float mStartTime;																//ping定期実行の管理Time   
    private FTBSClientProtocol protocol;													//ネットワークプロトコル
    private CWWWNetworkGameEngine networkEngine;                                            //通信エンジン
    /// <summary>
    /// Set from outside; periodic pings start only once this is true.
    /// </summary>
    public bool mIsLogin = false;
    
    // 通信とかのフィルター追加／削除
    public void CreateFilter()
    {
        // ロード画面開始処理
        LoadingAnimation.Instance.Open();
    }
    
    /// <summary>
    /// Close only requests the outro. LoadingAnimation keeps the overlay up until its minimum loop
    /// time has passed.
    /// </summary>
    public void DeleteFilter()
    {
        // ロード画面終了処理
        LoadingAnimation.Instance.Close();
    }
    
    //-----------------------------------------------------------

    //--------------------コンストラクタ--------------------------
    //-----------------------------------------------------------

    //--------------------プロパティ群-----------------
    public CWWWNetworkGameEngine NetworkEngine
    {
        get
        {
            return networkEngine;
        }
    }

    public FTBSClientProtocol Protocol
    {
        get
        {
            return protocol;
        }
    }
    //-----------------------------------------------

    //--------------------メソッド群-------------------------

    /// <summary>
    /// MonoBehaviour.
    /// </summary>
    private void Awake()
    {
        // 重複生成されたら削除
        if( this != Instance )
        {
            // The duplicate skips the rest of Awake, so only the surviving instance creates an
            // engine and protocol.
            Destroy( this );
            return;
        }

        // Keeps the manager and its connection objects alive across scene loads.
        DontDestroyOnLoad( gameObject );
	
		networkEngine = new CWWWNetworkGameEngine();
        
		// 接続プロトコルの初期化.
        protocol = new FTBSClientProtocol();        // 初期化時にハンドラの登録がされる
        protocol.bindEngine( networkEngine );
        
        //時間を保存
        mStartTime = TimeManager.realTime;
    }
    
    /// <summary>
    /// インスタンスを生成する
    /// </summary>
    public static void Create()
    {
        if( NetworkManager.Instance == null )
        {
        }
    }
    
    /// <summary>
    /// 初期化.
    /// </summary>
    /// <param name="url">URL.</param>
    public void Init( string url )
    {
        // 接続先を変更
        SetEntryPoint( url );
    }
    
    //接続先を変更.
    private void SetEntryPoint( string url )
    {
        protocol.setEntryPoint( url );
    }

    public void Login( CGameClientProtocol.LoginInfo authData )
    {
        protocol.send_login( authData );
    }
	
    /// <summary>
    /// MonoBehaviour.
    /// </summary>
    private void Update()
    {
        // 非同期処理を行わせる為に処理を記述
        if( networkEngine != null )
        {
            // The engine is advanced here every frame, whether or not login has happened.
            networkEngine.heartbeat();
      
        }
        if (mIsLogin && !AppManager.IsNetOffline)
        {
            //ログイン後毎フレームパケット送ろうとしていたので一分おきにpingだすようにしてみる
            if( (TimeManager.realTime - mStartTime) > (PING_TIME) )
            {
                // Pings are skipped in BattleScene, but the timer still resets, so the next
                // attempt waits a full interval.
                if (Application.loadedLevelName != "BattleScene")
                {
                    protocol.send_ping();
                }
                mStartTime = TimeManager.realTime;
            }
        }
    }
}
