/*
 * Loads asset bundles in phases. It downloads a CSV list of bundles, sorts its paths into common,
 * home and battle groups, then loads each phase through a pool of four file-access engines. Update
 * heartbeats every engine and advances the CSV coroutine and the active load coroutine by hand,
 * one MoveNext per frame. Each load entry point resets mLoadedCount and mLoadMaxCount, and its
 * result callback raises the count until it equals the max, which fires the caller's action.
 * mLoadedCountAll and mLoadMaxCountAll carry progress across phases. LoadAssetbundleList must
 * finish first, because later phases read mCsvData and the lists it fills.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using SydeRel;

public class AssetLoadManager : CSingletonMonoBehaviour<AssetLoadManager> {
		
		/// <summary>
		/// Size of the engine pool; LoadAsset scans exactly this many engines when looking for a
		/// free one.
		/// </summary>
		private const int		ENGINE_NUM			= 4;

		private const string	LOAD_ASSET_CSV		= "AssetBundleList.csv";
		
		private	const	string	ASSET_ACCESS			= "AssetBundleAccessList";
		
		private const string 	ASSET_ACCESS_PATH		= "AssetBundleData/";
#region interface
		/// <summary>
		/// Bundle paths taken from column 1 of the CSV by ParseAssetbundleLoadList. mAsyncList
		/// instead grows as GetResourceFromAssetbundle is called. Each list is what the matching
		/// Unload method releases.
		/// </summary>
		public  List<string>		mCommonOnMemoryList;
		public  List<string>		mSceneHomeList;
		public  List<string>		mSceneBattleList;
		public  List<string>		mAsyncList;
		
		public int					LoadedCount {
			get { return mLoadedCount; }
			set { mLoadedCount = value; }
		}
		
		public int LoadedCountAll{
			get{ return mLoadedCountAll;}
			set{ mLoadedCountAll = value;}
		}
		
		/// <summary>
		/// The overall target is only ever added to in this class, so it sums every phase that
		/// registers its size.
		/// </summary>
		public void AddLoadMaxCountAll(int num){
			mLoadMaxCountAll += num;
		}
		
		public int GetLoadMaxCountAll(){
			return mLoadMaxCountAll;
		}
		
		public bool IsLoading{
			get{return mIsLoading;}
		}
#endregion
		private		FTBSFileAccessEngine[]	mEngineList;
		private		int			mLoadMaxCount		= 0;	// ロードするアセットの最大数.
		private		int			mLoadedCount		= 0;	// 現在のロード済み数.
		private int			mLoadMaxCountAll	= 0;	// ロードするアセットの最大数全体.
		private int			mLoadedCountAll		= 0;	// 現在のロード済み数全体.
		private bool		mIsLoading			= false;
		
		private 	IEnumerator		mLoadCoroutine;	// ロードを実行しているコルーチン制御用.
		private 	IEnumerator		mLoadCsvCoroutine;	// ロードを実行しているコルーチン制御用.
		/// <summary>
		/// Parsed CSV rows; column 1 of each row holds the bundle path. It stays null until a
		/// download succeeds.
		/// </summary>
		public		string[][]		mCsvData;
		
		private		Action			LoadCsvDelegate;
		private 	Action			LoadStartUpAssetDelegate;
		private		Action			LoadCommonAssetDelegate;
		private		Action			LoadHomeAssetDelegate;
		private		Action			LoadBattleAssetDelegate;
		private		Action			LoadAsyncAssetDelegate;
		
		/// <summary>
		/// Maps each startup bundle path to its version; a repeated path keeps its first version.
		/// </summary>
		private Dictionary<string, int> mLoadAssetList;
		//====================================================================.
		// MonoBehaviour.
		//====================================================================.
		private void Awake() {
			// Only the singleton instance survives. A duplicate removes just this component, not
			// its GameObject, and returns before any state is built.
			if (this != CSingletonMonoBehaviour<AssetLoadManager>.Instance) {
				Destroy(this);
				return;
			}
			DontDestroyOnLoad(gameObject);

			mCommonOnMemoryList = new List<string>();
			mSceneHomeList		= new List<string>();
			mSceneBattleList	= new List<string>();
			mAsyncList			= new List<string>();
			
			mEngineList = new FTBSFileAccessEngine[ENGINE_NUM];
			for (int i = 0; i < mEngineList.Length; ++i ) {
				mEngineList[i] = new FTBSFileAccessEngine();
			}
		}

		private void Start() {
			
		}
		
		private void Update() {
			
			// バックグラウンドロード更新.
			if (mEngineList != null) {
				for (int i = 0; i < mEngineList.Length; ++i) {
					if (mEngineList[i] != null) {
						mEngineList[i].heartbeat();
					}
				}
			}
			
			
			// ローディングcsv読み込みコルーチン
			if (mLoadCsvCoroutine != null) {
				// Each yield return null in these coroutines pauses until the next Update. The CSV
				// coroutine is stepped before the load coroutine within the same frame.
				if (mLoadCsvCoroutine.MoveNext() == false) {
					mLoadCsvCoroutine = null;
				}
			}
			// ローディングコルーチン.
			if (mLoadCoroutine != null) {
				if (mLoadCoroutine.MoveNext() == false) {
					mLoadCoroutine = null;
				}
			}
			// This also holds when both counts are zero, so an empty phase clears IsLoading on the
			// next frame.
			if (mLoadedCount == mLoadMaxCount) {
				mIsLoading = false;
			}
		}

	#region Startup
		public void LoadAssetbundleStartUp(Action cb) {
			LoadStartUpAssetDelegate = cb;
			
			// The bundle manager is reinitialised with this base URL and given the CSV rows as
			// version data. The loop below then reads back its entries.
			String scriptURL = string.Format("{0}/{1}",Config.mAkamaiResUrl, Config.mResDLAssetBundleDirectory);
			
			CAssetBundleManager.init(scriptURL);
			CAssetBundleManager.setVersionData(mCsvData);
			
			int max = CAssetBundleManager.getAssetBundleDataCount();
			mLoadAssetList = new Dictionary<string, int>(max);
			
			for(int i=0; i<max; i++){
				CAssetBundleManager.ASSETBUNDLE_DATA data = CAssetBundleManager.getAssetBundleData(i);
				if (data == null) {
					continue;
				}
				
				if (mLoadAssetList.ContainsKey(data.mAssetPath)) {
					continue;
				}
				// ローディングに使わないファイルは除外。
				if (data.mAssetPath.IndexOf("Async") >= 0 && data.mAssetPath.IndexOf("LWF") < 0) {
					continue;
				}
				mLoadAssetList.Add(data.mAssetPath, data.mVersion);
			}
			
			mLoadedCount	= 0;
			// mLoadedCountAll restarts at zero while mLoadMaxCountAll is added to, so the overall
			// total also includes counts added earlier, such as by ParseAssetbundleLoadList.
			mLoadMaxCount	= mLoadAssetList.Count;
			
			mLoadCoroutine = LoadAsset();
			
			mLoadedCountAll = 0;
			mLoadMaxCountAll += mLoadAssetList.Count;
			
			mIsLoading = true;
		}

		/// <summary>
		/// Hands one bundle per frame to an engine, then moves to the next index. If that passes
		/// the pool end or lands on a busy engine, it scans engines 0 to 3 for the first idle one
		/// and yields frames while all four are busy. The || short-circuit keeps the index from
		/// reaching 4 in the array.
		/// </summary>
		private IEnumerator LoadAsset() {
			
			int count = 0;
			int tmp_count = -1;
			
			foreach (KeyValuePair<string, int> pair in mLoadAssetList) {
				mEngineList[count].accessAssetBundle(pair.Key,ResultStartUpFileAccess );
				
				
				count++;
				if( count >= ENGINE_NUM || mEngineList[count].isAccessNow() ){
					count = -1;
					while(count < 0 ){
						tmp_count = 0;
						while(tmp_count < ENGINE_NUM){
							if(!mEngineList[tmp_count].isAccessNow()){
								count = tmp_count;
								break;
							}
							tmp_count++;
						}
						
						if(count < 0){
							yield return null;
						}
					}
				}
				
				yield return null;
			}
		}
	#endregion
	#region CommonOnMemoryAsset
		/// <summary>
		/// The lists are cleared and rebuilt, but the overall max is added to on every call. A path
		/// matching "OnMemory" or the access-list name goes to common first, then Scene/Home, then
		/// Scene/Battle. A path matching none of these is ignored.
		/// </summary>
		public void ParseAssetbundleLoadList() {
			mCommonOnMemoryList.Clear();
			mSceneHomeList.Clear();
			mSceneBattleList.Clear();
			
			int max = mCsvData.Length;
			for (int i = 0; i < max; ++i) {
				// Every row must have at least two fields.
				string data = mCsvData[i][1];
				if (data.IndexOf("OnMemory") >= 0 || data.IndexOf(ASSET_ACCESS) >= 0) {
					if (!mCommonOnMemoryList.Contains(data)) {
						mCommonOnMemoryList.Add(data);
					}
				}else if (data.IndexOf("Scene/Home") >= 0) {
					if (!mSceneHomeList.Contains( data)) {
						mSceneHomeList.Add( data);
					}
				}else if (data.IndexOf("Scene/Battle") >= 0) {
					if (!mSceneBattleList.Contains(data)) {
						mSceneBattleList.Add(data);
					}
				}
			}
			
			mLoadMaxCountAll += mCommonOnMemoryList.Count;
			mLoadMaxCountAll += mSceneHomeList.Count;
			mLoadMaxCountAll += mSceneBattleList.Count;
		}

		private void ResultStartUpFileAccess(CFileAccess access) {
			//ローディングバー更新.
			access.assetBundle.Unload(false);
			mLoadedCount++;
			mLoadedCountAll++;
			if (mLoadedCount == mLoadMaxCount) {
				
				//初期ロード完了.
				//callbackがnullでなければ実行
				if(LoadStartUpAssetDelegate != null){
					LoadStartUpAssetDelegate();
				}
				
			}
			
		}
	#endregion
	#region Common
		public void LoadAssetbundleList(Action dg) {
			LoadCsvDelegate = dg;
			// Only stores the coroutine; nothing runs until Update steps it.
			mLoadCsvCoroutine = LoadAssetList();
		}

		private IEnumerator LoadAssetList() {
			
			string csvPath = string.Format("{0}/{1}/{2}",Config.mAkamaiResUrl, Config.mResDLCsvDirectory, LOAD_ASSET_CSV);
			
			// Appending the current Unix time makes each request URL different from earlier ones.
			using(WWW www = new WWW(csvPath + "?time=" + UnixTime.GetNowTime() )){
				
				while( ! www.isDone){
					yield return null;
				}
				
				// On error mCsvData is left untouched, so data from an earlier successful download
				// would still be used below.
				if( www.error == null ){
					mCsvData = CUtility.parseCsvData(www.text);
				}
			}
			
			// The success path invokes LoadCsvDelegate without a null check, so the action passed
			// in must be non-null. The failure path shows an error window and puts the title scene
			// back to MANAGER_INIT.
			if(mCsvData != null)
			{
				ParseAssetbundleLoadList();
				LoadCsvDelegate();
			}
			else
			{
				// CSVデータなしで次に進めない
				// エラー画面表示
				ErrorManager.Instance.CreateErrorWindow(ErrorManager.ERROR_TYPE.ERROR_SESSION);
				TitleScene.Instance.SetState(TitleScene.TITLE_STATE.MANAGER_INIT);
			}
		}

		public void LoadAssetbundle_CommonOnMemory(Action cb) {
				
			LoadCommonAssetDelegate = cb;
			mLoadedCount = 0;
			mLoadMaxCount = mCommonOnMemoryList.Count;
			mLoadCoroutine = LoadAssetbundle_CommonOnMemory_Coroutine();
			mIsLoading = true;
		}

		private IEnumerator LoadAssetbundle_CommonOnMemory_Coroutine() {
				
			// Issues one bundle request per frame; ResultCommonFileAccess counts each completion.
			foreach (string data in mCommonOnMemoryList) {
				int count = 0;
					mEngineList[count].accessAssetBundle(data, ResultCommonFileAccess);
				count++;
				if(count >= ENGINE_NUM){
					count =0;
				}
				yield return null;
			}

		}

		
		private void ResultCommonFileAccess(CFileAccess access) {
			//ローディングバー更新.
				mLoadedCount++;
				mLoadedCountAll++;
			// When the last common bundle arrives, the access-list CSV inside its bundle is parsed
			// and handed to the bundle manager. This happens before the callback, so the caller
			// can rely on it.
			if (mLoadedCount == mLoadMaxCount) {
				
				// 必須１アセット、コモンファイルアクセスリストを取得
				CAssetBundleManager.ASSETBUNDLE_DATA data = CAssetBundleManager.getAssetBundleData( ASSET_ACCESS_PATH + ASSET_ACCESS );
				if(data != null){
					
					// The asset name is the bundle path plus ".csv".
					TextAsset pData	= (TextAsset)data.mAssetBundle.Load( ASSET_ACCESS_PATH + ASSET_ACCESS + ".csv", typeof(TextAsset) );
					if( pData != null )
					{
						string [][] ret = CUtility.parseCsvData( pData.text );
						
						CAssetBundleManager.SetInAssetBundleData( ret );
					}
				}
				
				//callbackがnullでなければ実行
				if(LoadCommonAssetDelegate != null){
					LoadCommonAssetDelegate();
				}
			}
		}
	#endregion
	#region Home
		public void LoadAssetbundle_SceneHome(Action cb) {
			
			LoadHomeAssetDelegate = cb;
			
			mLoadedCount = 0;
			mLoadMaxCount = mSceneHomeList.Count;
			
			mLoadCoroutine = LoadAssetbundle_SceneHome_Coroutine();
			
			mIsLoading = true;
		}
		
		private IEnumerator LoadAssetbundle_SceneHome_Coroutine() {
			
			foreach (string data in mSceneHomeList) {
				int count = 0;
				
				mEngineList[count].accessAssetBundle(data, ResultHomeFileAccess);
				
				count++;
				if(count >= ENGINE_NUM){
					count =0;
				}
				yield return null;
			}
			
		}
		
		private void ResultHomeFileAccess(CFileAccess access) {
			//ローディングバー更新.
			mLoadedCount++;
			mLoadedCountAll++;

			if (mLoadedCount == mLoadMaxCount) {
				
				if(LoadHomeAssetDelegate != null){
					LoadHomeAssetDelegate();
				}
			}
		}
	#endregion
	#region Battle
		public void LoadAssetbundle_SceneBattle(Action cb) {
			
			LoadBattleAssetDelegate = cb;
			
			mLoadedCount = 0;
			mLoadMaxCount = mSceneBattleList.Count;
			
			mLoadCoroutine = LoadAssetbundle_SceneBattle_Coroutine();
			
			mIsLoading = true;
		}
		
		private IEnumerator LoadAssetbundle_SceneBattle_Coroutine() {
			
			foreach (string data in mSceneBattleList) {
				int count = 0;
				
				mEngineList[count].accessAssetBundle(data, ResultBattleFileAccess);
				
				count++;
				if(count >= ENGINE_NUM){
					count =0;
				}
				yield return null;
			}
			
		}
		
		private void ResultBattleFileAccess(CFileAccess access) {
			//ローディングバー更新.
			mLoadedCount++;
			mLoadedCountAll++;
			
			if (mLoadedCount == mLoadMaxCount) {
				
				if(LoadBattleAssetDelegate != null){
					LoadBattleAssetDelegate();
				}
			}
		}
		
		private void ResultFileAccess(CFileAccess access) {
			//ローディングバー更新.
			mLoadedCount++;
			mLoadedCountAll++;
			
			if (mLoadedCount == mLoadMaxCount) {
				
				if(LoadCommonAssetDelegate != null){
					LoadCommonAssetDelegate();
				}
			}
		}
	#endregion
	#region Unload
		/// <summary>
		/// Each Unload method releases every path in its list but keeps the list itself.
		/// </summary>
		public void UnloadAssetbundle_CommonOnMemory() {
			foreach(string path in mCommonOnMemoryList){
				CAssetBundleManager.unloadAssetBundle(path);
			}
		}
		
		public void UnloadAssetbundle_SceneHome() {
			foreach(string path in mSceneHomeList){
				CAssetBundleManager.unloadAssetBundle(path);
			}
		}
		
		public void UnloadAssetbundle_SceneBattle() {
			foreach(string path in mSceneBattleList){
				CAssetBundleManager.unloadAssetBundle(path);
			}
		}
		
		public void UnloadAssetbundle_Async() {
			foreach(string path in mAsyncList){
				CAssetBundleManager.unloadAssetBundle(path);
			}
		}
	#endregion
		
	#region AssetbundleDL
		/// <summary>
		/// A coroutine for the caller to run. It waits for Caching.ready, then uses
		/// LoadFromCacheOrDownload, so an already cached copy of this version is reused. An error
		/// throws UnityException before the bundle is registered or counted. The directory and path
		/// are joined with no separator.
		/// </summary>
		public IEnumerator AssetDownload(string assetBundlePath,int assetVersion) {	
			
			string _assetUrl = string.Format("{0}/{1}{2}",Config.mResUrl, Config.mResDLAssetBundleDirectory, assetBundlePath);
			
			while (!Caching.ready){
				yield return null;
			}
			
			using(WWW www = WWW.LoadFromCacheOrDownload(_assetUrl,assetVersion)){
				while( ! www.isDone){
					yield return null;
				}
				
				if( www.error != null ){
					throw new UnityException("WWWダウンロードにエラーがありました:[" + _assetUrl + "] error[" + www.error + "]");
				}
				CAssetBundleManager.setAssetBundle(www.assetBundle , assetBundlePath);
				
				//ローディング処理
				mLoadedCount++;
				mLoadedCountAll++;
				
				yield return null;
				
				www.Dispose();
			}
		}
	#endregion
	
		/// <summary>
		/// Returns default for a null or empty path. Otherwise it casts whatever the bundle manager
		/// returns, so the cast throws if that object is not a TYPE.
		/// </summary>
		public static TYPE LoadFromAssetBandle<TYPE>(string assetPath, Type type) {
		
			if (assetPath == null || assetPath == string.Empty) {
				return default(TYPE);
			}
			object setResource = CAssetBundleManager.getResouceFromFilePath(assetPath, type);
			
			return (TYPE) setResource;
		}
		
		/// <summary>
		/// Runs synchronously inside one call. It loops until Caching is ready and the download
		/// finishes or errors, loads assetPath from the bundle, then unloads the bundle with false
		/// so the returned object stays usable.
		/// </summary>
		public static TYPE ReloadFromAssetBandle<TYPE>(string assetPath) {
			
			if (assetPath == null || assetPath == string.Empty) {
				return default(TYPE);
			}
			
			object returnResource;
			
			CAssetBundleManager.ASSETBUNDLE_DATA assetBundle = CAssetBundleManager.findAssetBundleDataFromFilePath(assetPath);
			
			String baseURL = assetBundle.mUrl + "?version=" + assetBundle.mVersion;
			
			Debug.Log("assetLoadManager");
			Debug.Log(baseURL);
			
			
			int ver = assetBundle.mVersion;
			
			while (!Caching.ready){;}
			
			WWW pWWW			= WWW.LoadFromCacheOrDownload(baseURL,ver);
			
			
			try{
				while( ! pWWW.isDone){
					
					if(pWWW.error != null){
						Debug.Log(pWWW.error);
						break;
					}
				}
				if( pWWW.error != null ){
					throw new UnityException("WWWダウンロードにエラーがありました:[" + baseURL + "] error[" + pWWW.error + "]");
				}
				returnResource = pWWW.assetBundle.Load(assetPath);
				pWWW.assetBundle.Unload(false);
				pWWW.Dispose();
				
			}
			finally{
				if( pWWW != null){
					pWWW.Dispose();	
				}
			}
			return (TYPE)returnResource;
		}
		
		/// <summary>
		/// リソースのロード状況を通知.
		/// </summary>
		/// <returns>現在のロード割合.</returns>
		public float GetLoadRate() {
			// Integer math first: 3 of 8 loaded gives 300/8 = 37, then 0.37. The rate is therefore
			// truncated to two decimals in the range 0 to 1.
			float temp = mLoadedCount * 100 / mLoadMaxCount;
			temp /= 100.0f;
			return temp;
		}
		
		/// <summary>
		/// リソースのロード状況を通知.
		/// </summary>
		/// <returns>現在のロード割合.</returns>
		public float GetLoadRateAll() {
			// The same truncation applies across all phases; 5 of 12 gives 500/12 = 41, then 0.41.
			float temp = mLoadedCountAll * 100 / mLoadMaxCountAll;
			temp /= 100.0f;
			return temp;
		}
		
		public void CleanCache(){
			Caching.CleanCache();	
		}
		
		
		/// <summary>
		/// If no bundle matches, it logs an error and returns without calling cb. Otherwise the
		/// bundle path is recorded for UnloadAssetbundle_Async, the request goes to engine 0, and
		/// cb receives the resource looked up by the original path once access completes.
		/// </summary>
		public void GetResourceFromAssetbundle(string path,Type TYPE, Action<UnityEngine.Object> cb){
			
			CAssetBundleManager.ASSETBUNDLE_DATA assetBundle = CAssetBundleManager.findAssetBundleDataFromFilePath(path);
			
			if (assetBundle == null) {
				Debug.LogError("リソースが見つかりませんでした：" + path);
				return;
			}
			
			if(!mAsyncList.Contains(assetBundle.mAssetPath)){
				mAsyncList.Add(assetBundle.mAssetPath);
			}
			
			mEngineList[0].accessAssetBundle(assetBundle.mAssetPath, fc => {
					
					UnityEngine.Object setResource = FTBSUtility.getResource(path, TYPE);
					cb(setResource);
				}
				);
		}
		
}
