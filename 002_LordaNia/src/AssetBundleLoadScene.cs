/*
 * Runs a startup loading screen as a per-frame state machine whose state objects share the scene's
 * parsed CSV data and its "load_panel" object. Awake registers one state object per LOAD_STATE
 * value and starts in ASSET_LIST_LOAD, and Update advances whichever state is current every frame.
 * ASSET_LIST_LOAD downloads and parses the asset bundle list, then hands over to USE_FILEACCESS.
 * That state spreads the listed bundles over four file access engines and fills a progress slider
 * as completion callbacks arrive. When the slider reaches 1, MANAGER_INIT loads a UI string table
 * and switches to LogoScene, while LOAD and TEST_LOAD are alternative loading states that also end
 * in MANAGER_INIT.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using SydeRel;

/// <summary>
/// アセットバンドル管理確認用シーン
/// アセットバンドルからアセットを読み込み、シーンを遷移します。
/// </summary>
public class AssetBundleLoadScene : CSingletonMonoBehaviour<AssetBundleLoadScene>
{
	//設定ファイル
	//ファイル書き出しの時に固定であった方が楽
	private const string LOAD_ASSET_CSV	= "AssetBundleList.csv";
	
	//state
	public enum LOAD_STATE
	{
		ASSET_LIST_LOAD ,
		LOAD,
		MANAGER_INIT ,
		TEST_LOAD,
		USE_FILEACCESS ,
		
		/// <summary>
		/// SIZEOF is the number of real states and is given to the state manager as its capacity,
		/// so any new state must be declared above it.
		/// </summary>
		SIZEOF ,
	};
	
	//state
	private CStateManager<AssetBundleLoadScene>	mFSM = null;
	
	//load_object;
	private GameObject	mLoadObject = null;
	
	//csv
	public string[][]	mCsvData = null;
	
	
	/// <summary>
	/// state 取得
	/// </summary>
	/// <returns>The state.</returns>
	public LOAD_STATE GetState()
	{
		// Casts the manager's int state back to the enum; mFSM exists only after Awake has run on
		// the surviving instance.
		return (LOAD_STATE)this.mFSM.getState();
	}
	
	/// <summary>
	/// state 設定
	/// </summary>
	/// <param name="state">State.</param>
	public void SetState(LOAD_STATE state)
	{
		this.mFSM.setState((int)state);
	}
	
	void Awake()
	{
		// すでに他のインスタンスが作成済みだったら、自身を削除する
		if (this != CSingletonMonoBehaviour<AssetBundleLoadScene>.Instance)
		{
			// Only this component is removed, but OnDestroy below then destroys the whole host
			// GameObject, and the early return leaves mFSM unset on the duplicate.
			Destroy(this);
			
			return;
		}
		
		// Each state object is registered at the index of its enum value, so SetState(x) selects
		// the object added for x.
		this.mFSM = new CStateManager<AssetBundleLoadScene>(this, (int)LOAD_STATE.SIZEOF);
		this.mFSM.add((int)LOAD_STATE.ASSET_LIST_LOAD, new CAssetListLoad());
		this.mFSM.add((int)LOAD_STATE.LOAD, new CLoad());
		this.mFSM.add((int)LOAD_STATE.MANAGER_INIT, new CManagerInit());
		this.mFSM.add((int)LOAD_STATE.TEST_LOAD, new CTestLoad());
		this.mFSM.add((int)LOAD_STATE.USE_FILEACCESS, new CUseFileAccess());

        // GameObject.Find returns active objects only, so the panel must be active in the scene
        // here or SetActive below and every FindChild in the states fail on null.
        this.mLoadObject = GameObject.Find("load_panel");
			
		this.SetState(LOAD_STATE.ASSET_LIST_LOAD);
		this.mLoadObject.SetActive(true);
	}
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		this.onUpdate();
	}
	
	/// <summary>
	/// 毎フレーム呼ばれる処理
	/// </summary>
	private void onUpdate()
	{
		this.mFSM.update();
	}
	
	/// <summary>
	/// オブジェクト破棄
	/// </summary>
	private void OnDestroy()
	{
		// Destroying the component for any reason also destroys the GameObject it sits on.
		Destroy(this.gameObject);
	}
	
	/// <summary>
	/// アセットリストロードState
	/// </summary>
	private class CAssetListLoad 	: IState<AssetBundleLoadScene>
	{
		private AssetBundleLoadScene	mScene		= null;
		/// <summary>
		/// Cleared only after the list downloads and parses, so update keeps this state current
		/// until then.
		/// </summary>
		private bool					mIsLoading	= false;
		
		private IEnumerator				mLoadAssetList	= null;
		
		private string csvPath = string.Empty;

		/// <summary>
		/// 開始
		/// </summary>
		/// <param name="that">That.</param>
		public void begin( AssetBundleLoadScene that )
		{
			this.mScene			= that;
			this.mIsLoading		= true;
			
			// Builds appUrl/csvDirectory/language/platformFolder/AssetBundleList.csv from Config
			// values.
			this.csvPath				= Config.mAppUrl + "/" + Config.mResDLCsvDirectory + "/" + Config.mLanguage + "/" +CSydeRel.PLATFORM_FOLDER + "/" + LOAD_ASSET_CSV;
			this.mLoadAssetList	= this.LoadAssetList();
		}
		
		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="that">That.</param>
		public void update( AssetBundleLoadScene that )
		{
			// The state is not a MonoBehaviour, so the download coroutine is pumped by hand with
			// one MoveNext per frame instead of StartCoroutine.
			if( this.mLoadAssetList != null )
			{
				bool a = this.mLoadAssetList.MoveNext();
				if( a == false )
				{
					this.mLoadAssetList = null;
				}
			}
			
			// On a download error mIsLoading stays true, so this check never passes and the scene
			// stays in this state.
			if( this.mIsLoading == false )
			{	
				this.mScene.SetState(LOAD_STATE.USE_FILEACCESS);
			}
		}
		/// <summary>
		/// 終了
		/// </summary>
		/// <param name="that">That.</param>
		public void end( AssetBundleLoadScene that )
		{
		}
		
		/// <summary>
		/// アセットリストをロード
		/// </summary>
		/// <returns>The load.</returns>
		private IEnumerator LoadAssetList()
		{
			//AssetBundleリストのロード
			using( WWW www = new WWW( this.csvPath ) )
			{
				while( www.isDone == false )
				{
					yield return null;
				}
				
				if( string.IsNullOrEmpty(www.error) == false )
				{
					Debug.LogError(www.error);
					yield break;
				}
				
				// The parsed rows become the shared mCsvData that CLoad and CUseFileAccess pass to
				// CAssetBundleManager.setVersionData.
				this.mScene.mCsvData = CUtility.parseCsvData(www.text);
				
				this.mIsLoading	= false;
			}
		}
		
	}//class CAssetListLoad ---- end
	
	/// <summary>
	/// ロードState
	/// </summary>
	private class CLoad		: IState<AssetBundleLoadScene>
	{
		//スライダー
		private UISlider	mSlider     = null;
		
		private AssetBundleLoadScene mScene		= null;
		
		private bool	mIsLoading		= false;
		
		private int		mLoadedCount	= 0;
		
		private int		mMaxLoadCount	= 0;
		
        private Dictionary<string, int> mLoadAssetList = null;

        private IEnumerator mLoadAsset = null;
		
		/// <summary>
		/// 開始
		/// </summary>
		/// <param name="that">That.</param>
		public void begin(AssetBundleLoadScene that)
		{
			this.mScene = that;
			
			// FindChild looks only at the panel's direct children and throws here if the gauge is
			// missing.
			GameObject obj_slider = that.mLoadObject.transform.FindChild("loading_gauge_progressbar").gameObject;
			
			//スライダーオブジェクトを探す
			this.mSlider = obj_slider.GetComponent<UISlider>();
			
			//スライダー初期値
			this.mSlider.value	= 0.0f;
			
			this.mIsLoading		= true;
			this.mLoadedCount	= 0;
			
			string manifestPath = Config.mAppUrl + "/" + Config.mResDLAssetBundleDirectory + "/" + Config.mLanguage + "/" + CSydeRel.PLATFORM_FOLDER + "/";
			CAssetBundleManager.init(manifestPath);
			CAssetBundleManager.setVersionData(that.mCsvData);
			
			//データ数
			int loadNum = CAssetBundleManager.getAssetBundleDataCount();
			
			// Keyed by asset path: null entries are skipped and, for a repeated path, the first
			// entry's version is kept.
			this.mLoadAssetList = new Dictionary<string, int>(loadNum);
			
			//リスト作成
			for (int i = 0; i < loadNum; i++)
			{
				CAssetBundleManager.ASSETBUNDLE_DATA data = CAssetBundleManager.getAssetBundleData(i);
				
				if( data == null )
				{
					continue;
				}

				if( this.mLoadAssetList.ContainsKey(data.mAssetPath) == true )
				{
					continue;
				}

				this.mLoadAssetList.Add( data.mAssetPath , data.mVersion );
            }

            // ロード状況の取得
            CSingletonMonoBehaviour<AssetLoadManager>.Instance.LoadedCount = 0;

            // 最大数
            this.mMaxLoadCount = this.mLoadAssetList.Count;

            // アセットバンドルのロードを開始
            this.mLoadAsset = this.LoadAsset();
        }
		
		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="that">That.</param>
		public void update(AssetBundleLoadScene that)
		{
			if (this.mIsLoading == false)
			{
				return;
			}
			
			//ロードリストが存在する場合は処理
            if (this.mLoadAsset != null)
            {
                // Each MoveNext runs one step of the sequential download loop in LoadAsset.
                bool ret = this.mLoadAsset.MoveNext();

				//コルーチン終了していなかったらロード中
				if ( ret == true )
				{
					// ロード状況の取得
                    float advance = CSingletonMonoBehaviour<AssetLoadManager>.Instance.LoadedCount * 100 / this.mMaxLoadCount;

					// The percentage is computed in integer arithmetic before becoming a float,
					// e.g. 7 loaded of 20 gives 700/20 = 35, then 0.35; 1 of 3 gives 33, then
					// 0.33. With an empty list MoveNext returns false at once, so this branch
					// never divides by zero.
					advance /= 100f;
					
					//ゲージ進捗
					this.mSlider.value	= advance;
				}
				else
				{
					//繰り返し回避のためnull入力
					this.mLoadAsset		= null;
					this.mIsLoading		= false;

                    // Reached only after every listed bundle's download enumerator has finished.
                    that.SetState(LOAD_STATE.MANAGER_INIT);
				}
			}
		}
		
		/// <summary>
		/// 終了
		/// </summary>
		/// <param name="that">That.</param>
		public void end(AssetBundleLoadScene that)
		{
			
		}
		
		//コルーチンロード
		private IEnumerator LoadAsset()
		{
            // 辞書型にしたので、foreachで回すようにします
            foreach (KeyValuePair<string, int> data in this.mLoadAssetList)
            {
                // AssetDownload is pumped inline: whatever it yields is discarded and this
                // coroutine yields null instead, so each download advances one step per frame and
                // bundles load strictly one after another.
                IEnumerator load = CSingletonMonoBehaviour<AssetLoadManager>.Instance.AssetDownload(data.Key, data.Value);
                bool coroutineEnd = false;
                while (coroutineEnd == false)
                {
                    bool res = load.MoveNext();

                    //ロード終了したら終了
                    if (res == false)
                    {
                        coroutineEnd = true;
                    }
                    //ロード継続
                    else
                    {
                        yield return null;
                    }

                }
            }  
		}
	}//class CLoad ---- end
	
	/// <summary>
	/// マネージャー初期化
	/// </summary>
	private class CManagerInit	: IState<AssetBundleLoadScene>
	{
		/// <summary>
		/// 開始
		/// </summary>
		/// <param name="that">If set to <c>true</c> that.</param>
		public void begin(AssetBundleLoadScene that)
		{
			// The string table is loaded before the level change, so it is in memory when
			// LogoScene starts.
			SingletonTemplate<StringManager>.Instance.Load("AssetBundleData/Common/OnMemory/csv/ui_string.csv", false);
			AppManager.LoadLevel("LogoScene",null, true) ;
		}
		
		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="that">That.</param>
		public void update(AssetBundleLoadScene that)
		{
		}
		
		/// <summary>
		/// 終了
		/// </summary>
		/// <param name="that">That.</param>
		public void end(AssetBundleLoadScene that)
		{
		}
		
	}//class CManagerInit ---- end
	
	/// <summary>
	/// テストロード
	/// </summary>
	private class CTestLoad	: IState<AssetBundleLoadScene>
	{
		//スライダー
		private UISlider	mSlider     = null;
		
		private AssetBundleLoadScene mScene		= null;
		
		private bool	mIsLoading		= false;
		
		/// <summary>
		/// 開始
		/// </summary>
		/// <param name="that">That.</param>
		public void begin(AssetBundleLoadScene that)
		{
			this.mScene = that;
			
			GameObject obj_slider = that.mLoadObject.transform.FindChild("loading_gauge_progressbar").gameObject;
			
			//スライダーオブジェクトを探す
			this.mSlider = obj_slider.GetComponent<UISlider>();
			
			//スライダー初期値
			this.mSlider.value	= 0.0f;
			
			this.mIsLoading		= false;
		}
		
		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="that">That.</param>
		public void update(AssetBundleLoadScene that)
		{
			if( this.mIsLoading == true )
			{
				return;
			}
			
			if( this.mSlider.value < 1.0f)
			{
				// Adds 0.05 per frame, so the gauge fills in roughly 20 frames before the
				// transition.
				this.mSlider.value += 0.05f;
			}
			else
			{
				// Set before switching, so any later update call returns at once instead of
				// calling SetState again.
				this.mIsLoading = true;
				that.SetState(LOAD_STATE.MANAGER_INIT);
			}
		}
		
		/// <summary>
		/// 終了
		/// </summary>
		/// <param name="that">That.</param>
		public void end(AssetBundleLoadScene that)
		{
		}
	}//class CTestLoad ---- end
	
	/// <summary>
	/// 新ファイルアクセスでアセットロード
	/// </summary>
	private class CUseFileAccess		: IState<AssetBundleLoadScene>
	{
		/// <summary>
		/// Requests are dealt round-robin over this many engines.
		/// </summary>
		private const int ENGINE_NUM = 4;
		
		private Dictionary<string,int> mLoadAssetList = null;
		private CFileAccessEngine[] engineList = null;
		
		
		private bool mIsLoading = false;
		
		/// <summary>
		/// Raised once per completion callback, and it alone drives the progress gauge.
		/// </summary>
		int nowCount = 0;
		int prevCount = 0;
		
		private int		mMaxLoadCount	= 0;
		
		private UISlider	mSlider     = null;
		
		private IEnumerator mLoadAsset = null;
		
		/// <summary>
		/// 開始
		/// </summary>
		/// <param name="that">If set to <c>true</c> that.</param>
		public void begin(AssetBundleLoadScene that)
		{
			//スライダー取得
			GameObject obj_slider = that.mLoadObject.transform.FindChild("loading_gauge_progressbar").gameObject;
			
			//スライダーオブジェクトを探す
			this.mSlider		= obj_slider.GetComponent<UISlider>();
			this.mSlider.value	= 0.0f;
			
			this.mIsLoading		= false;
			
			
			// アセットバンドルのロード

		    CAssetBundleManager.init(Config.mAppUrl + "/" + Config.mResDLCsvDirectory + "/" + Config.mLanguage + "/" + CSydeRel.PLATFORM_FOLDER + "/");
			// Unlike CLoad, the base path given to init here is the CSV directory, not the asset
			// bundle directory.
			CAssetBundleManager.setVersionData(that.mCsvData);
			
			//データ数
			int loadNum = CAssetBundleManager.getAssetBundleDataCount();
			
			this.mLoadAssetList = new Dictionary<string, int>(loadNum);
			
			//リスト作成
			for (int i = 0; i < loadNum; i++)
			{
				CAssetBundleManager.ASSETBUNDLE_DATA data = CAssetBundleManager.getAssetBundleData(i);
				
				if( data == null )
				{
					continue;
				}

				if( this.mLoadAssetList.ContainsKey(data.mAssetPath) == true )
				{
					continue;
				}

				this.mLoadAssetList.Add( data.mAssetPath , data.mVersion );
            }
			
			// The engines are created fresh on each begin, and callbacks from them refer to this
			// state object.
			this.engineList = new CFileAccessEngine[ENGINE_NUM];
			for(int i=0; i<this.engineList.Length; i++ )
			{
				this.engineList[i] = new CFileAccessEngine();
			}
			
			// 最大数
            this.mMaxLoadCount = this.mLoadAssetList.Count;

            //アセットのロードを開始
            this.mLoadAsset = this.LoadAsset();
		}
		
		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="that">That.</param>
		public void update(AssetBundleLoadScene that)
		{
			for(int i=0; i<this.engineList.Length; i++)
			{
				// Every engine is ticked each frame, including after all requests have been
				// issued.
				this.engineList[i].heartbeat();
			}
			
			//ロードリストが存在する場合は処理
            if (this.mLoadAsset != null)
            {
                bool ret = this.mLoadAsset.MoveNext();

				// Finishing the enumerator means only that every request has been issued;
				// completion is tracked by nowCount.
				if ( ret == false )
				{
					this.mLoadAsset = null;
				}
			}
			
			// The transition waits for the gauge rather than the enumerator: 3 of 4 done gives
			// 300/4 = 75, then 0.75, and only 4 of 4 reaches 1.0. Because the division is integer,
			// an empty list with mMaxLoadCount 0 throws DivideByZeroException here.
			if( this.mSlider.value < 1.0f )
			{
				// ロード状況の取得
                float advance = this.nowCount * 100 / this.mMaxLoadCount;
				
				advance /= 100f;
				
				//ゲージ進捗
				this.mSlider.value	= advance;
			}
			else
			{
				// Once the gauge is full, MANAGER_INIT becomes current, so this branch runs on a
				// single frame.
				that.SetState(LOAD_STATE.MANAGER_INIT);
			}
		}
		
		/// <summary>
		/// 終了
		/// </summary>
		/// <param name="that">If set to <c>true</c> that.</param>
		public void end(AssetBundleLoadScene that)
		{
		}
		
		/// <summary>
		/// Passed to every engine as the completion callback; the access argument is not inspected,
		/// only counted.
		/// </summary>
		public void resultFileAccess(CFileAccess access)
		{
			this.nowCount++;
		}
		
		//コルーチンロード
		private IEnumerator LoadAsset()
		{
			int count = 0;
			
			// 辞書型にしたので、foreachで回すようにします
            foreach (KeyValuePair<string, int> data in this.mLoadAssetList)
            {
				// Issues one request per frame, cycling engines, e.g. six entries go to engines 0,
				// 1, 2, 3, 0, 1.
				this.engineList[count].accessAssetBundle( data.Key , this.resultFileAccess, false );
					
				count ++;
				if( count >= ENGINE_NUM )
				{
					// Wraps the index back to the first engine once all four have been used.
					count = 0;
				}
				yield return null;				
            }  
		}
	}//class CUseFileAccess ---- end
}//class AssetBundleLoadScene ---- end
