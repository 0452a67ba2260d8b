/*
 * Drives a result screen through a state machine: Awake registers one handler per RESULT_STATE
 * value and prepares battle data; Start builds the base UI, starts the BGM, reads the total score
 * and enters mStartState; every Update forwards to the machine. From DATA_LOAD the states advance
 * to DATA_SET, RESULT_START and SCORE_VIEW without user input. MPFResult_ScoreView then owns the
 * screen until it requests RESULT_END, whose handler stops sound and recording and loads
 * LoadingScene with QuestScene as the next scene. The static mInstance exposes the live scene
 * between Awake and OnDestroy.
 */
using UnityEngine;
using SydeRel;

/// <summary>
/// MakePhotoFriends用リザルト画面メインシーンクラス
/// </summary>
public class MPFResultScene : MonoBehaviour
{
	/// <summary>
	/// BGM名の定義
	/// </summary>
	private const string BGM_NAME = "bgm16_Result";
	public const string SE_OPEN_REWARD = "se99";
	public const string SE_COUNT = "se100";
	public const string SE_MAX = "se101";
	
	// Jingle用Key
	public const string JIN_UNITLVUP		= "jin02_UnitUp";		// ユニットレベルアップ中
	public const string JIN_PLAYERLVUP		= "jin03_PlayerUp";		// プレイヤーレベルアップ中
	public const string JIN_HIGH_SCORE 		= "jin05_QuestClearS"; 	// ハイスコア達成
	public const string JIN_SCORE_ITEM_GET 	= "jin06_Itemget";		// スコアアイテム獲得
	public const string JIN_RARE_GET 		= "jin07_RUnitGet";		// レアユニット獲得
	public const string JIN_SRARE_GET 		= "jin08_SRUnitGet";	// スーパーレアユニット獲得
	public const string JIN_MISSION 		= "jin09_Success";		// 新規ミッションクリア
	
	/// <summary>
	/// Assigned in Awake and set back to null in OnDestroy, so Instance is null both before this
	/// scene wakes and after it is destroyed.
	/// </summary>
	private static MPFResultScene mInstance = null;				//!< このシーンのインスタンスクラス

	/// <summary>
	/// シーン状態の定義
	/// </summary>
	public enum RESULT_STATE {
		NONE = 0,
		DATA_LOAD,				//!< バトルが行われたので、そのバトルデータを見て動いていく
		DATA_SET,				//!< データをセット
		RESULT_START,			//!< リザルト画面開始
		SCORE_VIEW,				//!< リザルトスコア
		RESULT_END,				//!< リザルト終了
		SIZEOF,
	}

	/// <summary>
	/// 始まりのステートを決める
	/// </summary>
	public static RESULT_STATE mStartState = RESULT_STATE.DATA_LOAD;	//!< ステートの開始

	//! ステートマシンクラス
	private CStateManager<MPFResultScene>			mFSM;		//!< ステートマシンクラス

	private GameObject								mUiRootObject;				//!< UIROOTの
	private UILabelCustom							mQuestNameLabel;			//!< クエスト名を表示するラベル
	/// <summary>
	/// Holds the single UI instance made through SetCurrentStateUIObject; replacing it destroys the
	/// one before.
	/// </summary>
	internal GameObject								mCurrentStateUIObject;		//!< シーンが作成したUI
	private GameObject								mLwfWidgetPrefab = null;	//!<　LWFWidgetPrefab
	
	private SlideFadeObject m_TopSlideObj;
	
	#region プロパティ
	/// <summary>
	/// MPFResultSceneのインスタンスを返す
	/// </summary>
	/// <value>この本人のインスタンス</value>
	public static MPFResultScene Instance {
		get { return mInstance; }
	}

	/// <summary>
	/// UIROOTのGetアクセッサ
	/// </summary>
	/// <value>UIROOT</value>
	public GameObject UiRootObject {
		get { return mUiRootObject; }
	}

	/// <summary>
	/// クエスト名称テキストラベルのGetアクセッサ
	/// </summary>
	/// <value>クエスト名称テキストラベル</value>
	public UILabelCustom QuestNameLabel {
		get { return mQuestNameLabel; }
	}

	/// <summary>
	/// LWFのPrefabのプロパティ
	/// </summary>
	/// <value>LWF</value>
	public GameObject LwfWidgetPrefab {
		get { return mLwfWidgetPrefab; }
		set { mLwfWidgetPrefab = value; }
	}
	
	// このクエスト情報のマスターデータ構造体
	private QuestManager.MasterInfo mQuestInfoMaster = null;		//!< マスターデータのステージ情報部分
	public QuestManager.MasterInfo QuestInfoMaster {
		get { return mQuestInfoMaster; }
	}
	
	// トータルスコア
	private uint mScoreTotal = 0;
	public uint ScoreTotal {
		get { return mScoreTotal; }
	}
	#endregion

	/// <summary>
	/// ステートの初期化
	/// </summary>
	private class MPFResult_None : IState<MPFResultScene> {
		public void begin(MPFResultScene that) {}
		public void update(MPFResultScene that) {}
		public void end(MPFResultScene that) {}
	}

	/// <summary>
	/// データロード処理
	/// </summary>
	private class MPFResult_DataLoad : IState<MPFResultScene> {
		public void begin(MPFResultScene that) {}
		public void update(MPFResultScene that)
		{
			// At the tutorial's second battle-result step a tutorial event script is queued first;
			// in every case the state moves to DATA_SET on the first update.
			if(SingletonTemplate<TutorialManager>.Instance.IsTutorial && SingletonTemplate<TutorialManager>.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_RESULT2)
			{
				TutorialEventManager.Instance.SetEventScript( "9" , null ) ;
			}
			that.SetState( RESULT_STATE.DATA_SET ) ;				
		}
		public void end(MPFResultScene that) {}
	}

	/// <summary>
	/// バトルデータ読み込んでセットして表示する
	/// </summary>
	private class MPFResult_DataSet : IState<MPFResultScene> {
		public void begin(MPFResultScene that) {}
		public void update(MPFResultScene that)
		{
			that.SetState( RESULT_STATE.RESULT_START ) ;
		}
		public void end(MPFResultScene that) {}
	}

	/// <summary>
	/// リザルト画面表示開始
	/// </summary>
	private class MPFResult_Start : IState<MPFResultScene> {
		public void begin(MPFResultScene that) {
			
			// Requests SCORE_VIEW from inside begin, so this state does not wait for an update
			// before handing over.
			that.SetState( RESULT_STATE.SCORE_VIEW ) ;
		}
		public void update(MPFResultScene that) {}
		public void end(MPFResultScene that) {}
	}

	/// <summary>
	/// リザルト画面終了
	/// </summary>
	private class MPFResult_End : IState<MPFResultScene> {
		public void begin(MPFResultScene that) {
			// BGM削除
			CSoundManager.Stop();
			
			// ロビレック
			if(LobiManager.Instance) {
				LobiManager.StopRecoding();
			}
			
			// With the recording option on, a post dialog is shown whose message is formatted from
			// the player's name and player id; with it off the next scene loads at once.
			OptionData option = GameSaveData.GetOptionData();
			if(option.mLobiRec)
			{
				// 初期化
				string message = string.Format( SingletonTemplate<StringManager>.Instance.GetString("LOBI_REC_POST_COMMENT"), SingletonTemplate<PlayerData>.Instance.Name, SingletonTemplate<PlayerData>.Instance.PlayerInfoData.player_id );
				long mScore = 0;	// 仮
				string RankId = "0";
				string TitleStr = SingletonTemplate<StringManager>.Instance.GetString( "LOBI_REC_POST_MPF_TITLE" );
				
				if(LobiManager.Instance) {
					// With posting enabled, the scene change happens in this callback; if
					// LobiManager.Instance is missing, the scene changes at once below.
					LobiManager.PresentLobiPost( TitleStr, message, mScore, RankId, delegate() {
						LoadingScene.mNextSceneName = "QuestScene";
						AppManager.LoadLevel("LoadingScene");
					});
				}
				else
				{
					LoadingScene.mNextSceneName = "QuestScene";
					AppManager.LoadLevel("LoadingScene");
				}
			}
			else
			{
				// Each of the three exits sets mNextSceneName to QuestScene before loading
				// LoadingScene.
				LoadingScene.mNextSceneName = "QuestScene";
				AppManager.LoadLevel("LoadingScene");
			}
		}
		public void update(MPFResultScene that) {}
		public void end(MPFResultScene that) {}
	}

	/// <summary>
	/// シーンを作成するタイミングのものだと思ってます。
	/// </summary>
	private void Awake()
	{
		// Set before anything else in Awake so Instance already points at this scene for the calls
		// that follow.
		mInstance = this;

		// UIROOT取得
		mUiRootObject = transform.GetComponentInChildren<UIRoot>().gameObject;

		//! アプリマネージャ作る
		AppManager.CreateCheck();

		//! ユニットデータマネージャーをロードしておく.
		UnitDataManager.Instance.Load();

		//! ステートの登録
		mFSM = new CStateManager<MPFResultScene>(this, (int)RESULT_STATE.SIZEOF);

		// Each RESULT_STATE value below SIZEOF needs a handler here, and SIZEOF sizes the manager,
		// so a new state needs both an enum entry before SIZEOF and an add call.
		mFSM.add((int)RESULT_STATE.NONE, (IState<MPFResultScene>)(new MPFResult_None()));
		mFSM.add((int)RESULT_STATE.DATA_LOAD, (IState<MPFResultScene>)(new MPFResult_DataLoad()));
		mFSM.add((int)RESULT_STATE.DATA_SET, (IState<MPFResultScene>)(new MPFResult_DataSet()));
		mFSM.add((int)RESULT_STATE.RESULT_START, (IState<MPFResultScene>)(new MPFResult_Start()));
		mFSM.add((int)RESULT_STATE.SCORE_VIEW, (IState<MPFResultScene>)(new MPFResult_ScoreView()));
		mFSM.add((int)RESULT_STATE.RESULT_END, (IState<MPFResultScene>)(new MPFResult_End()));

		// バトルに必要なデータロード
		BattleDataManager.Instance.Load();

		// オフラインだったらバトル情報作ります
		if(AppManager.IsNetOffline)
		{
			// With the network offline, BattleInfoManager builds its own data and is given null
			// battle data before SetBattleData runs.
			BattleInfoManager.Instance.SetData();
			BattleInfoManager.Instance.SetBattleData(null);
		}
		
		// バトルデータ登録
		SetBattleData();
	}
	
	/// <summary>
	/// シーンが初期化されたタイミングのものだと思う
	/// </summary>
	private void Start()
	{
		// クエストマネージャーも
		QuestManager.Instance.Load();
		
		// 共通リザルトシーン ページ生成
		GameObject goWork = FTBSUtility.createUIGameObject( UiRootObject, "AssetBundleData/Scene/Battle/Prefab/UI/MPFResultUI/MPFResultUI_Base.prefab" ) ;
		
		// Cached for MPFResult_ScoreView, which instantiates it for its hi-score and rank-up
		// animations; loading it here, before the SetState at the end of Start, makes it ready
		// before SCORE_VIEW begins.
		mLwfWidgetPrefab = FTBSUtility.getResource( "AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab", typeof(GameObject) ) as GameObject;

		// Baseから取ってくる
		mQuestNameLabel = FTBSUtility.FindObject( goWork, "QuestName" ).GetComponent<UILabelCustom>();
		mQuestNameLabel.text = SingletonTemplate<StringManager>.Instance.GetString("MPF_PAGE_TITLE_TOP");

		// タイトル
		m_TopSlideObj = FTBSUtility.FindObject( goWork, "QuestNameSprite" ).AddComponent<SlideFadeObject>();
		
		// The BGM starts only after the base UI is built and before any state is entered.
		CSoundManager.PlayBgm( BGM_NAME );

		// データ読んで表示にたどり着くまで次のステートに飛ばないので、ここにおいときます。
		mScoreTotal     = SingletonTemplate<BattleInfoManager>.Instance.Score.GetTotalScore();		// スコア取る

		// このタイミングでステートを設定
		SetState( mStartState ) ;
	}
    
	/// <summary>
	/// Updateのタイミングで動くもの(っぽい)
	/// </summary>
	private void Update()
	{
		// Unity calls Start before the first Update, so the machine already has a state when this
		// first runs.
		onUpdate();
	}

	/// <summary>
	/// ゲームの更新処理
	/// </summary>
	private void onUpdate()
	{
		mFSM.update();
	}

	/// <summary>
	/// 終了時に実行される（クエスト再挑戦のときもよびだされるので注意
	/// </summary>
	private void OnDestroy()
	{
		//! ロビレック
		if(LobiManager.Instance) {
			// Recording is stopped here as well as in RESULT_END, so it also stops when the scene
			// is torn down another way.
			LobiManager.StopRecoding();
		}
		
		// インスタンス破棄
		mInstance = null;
		
		// アクティブリスト削除
		BattleDataManager.Instance.Destroy();

		// バトル情報削除
		BattleInfoManager.Instance.Destroy();
	}

	/// <summary>
	/// ステートを進める
	/// </summary>
	/// <param name="state">状態</param>
	public void SetState(RESULT_STATE state)
	{
		// Casts to the same int index the handlers were registered under in Awake.
		mFSM.setState((int)state);
	}

	/// <summary>
	/// 唯一UIを生成するところです
	/// </summary>
	/// <returns>The UI.</returns>
	/// <param name="UIObject">User interface object.</param>
	internal GameObject SetCurrentStateUIObject(GameObject UIObject)
	{
		// 存在してたら違うの表示しない
		if(mCurrentStateUIObject != null)
		{
			// Unity's Object.Destroy takes effect at the end of the frame, so the old UI can still
			// exist for the current frame alongside the new child.
			Object.Destroy(mCurrentStateUIObject);
			mCurrentStateUIObject = null;
		}

		// 新しくリストに追加
		mCurrentStateUIObject = NGUITools.AddChild( UiRootObject, UIObject);
		
		// Returned so the caller can search its own children; MPFResult_ScoreView keeps it as
		// mUIObject.
		return mCurrentStateUIObject;
	}
	
	/// <summary>
	/// 上にタイトル表示を下げる処理
	/// </summary>
	public void CloseTopTitle() {
		// The title object gets its SlideFadeObject in Start, so this must not be called before
		// Start has run.
		m_TopSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () => {});
	}
	
	/// <summary>
	/// リザルト画面に表示するデータ
	/// ここセットしているよっていうだけで表示はステートで
	/// </summary>
	public void SetBattleData()
	{
	}

}
