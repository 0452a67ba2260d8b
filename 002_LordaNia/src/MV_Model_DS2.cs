/*
 * Sets up a test scene that loads and shows a character model and logs its animator controllers.
 * Start clears the bundle cache, initialises effects, and chains three AssetLoadManager loads
 * whose last callback is AfterLoad2. Update advances up to four hand-held download coroutines by
 * one step per frame. When one finishes, Update loads an asset from its bundle or starts the next
 * stage (motion, then default motion, then AfterLoad2). A mouse click copies the default setting
 * prefab's children into the character and plays "win". Helper methods parse comma-separated name
 * lists and build characters through FTBSUtility.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MV_Model_DS2 : MonoBehaviour
{
	private const string CHILD_NAME = "Model";
	// モデルパス取得テキスト
	private const string MODEL_NAME_LIST_PATH			= "Debug/Test/ModelViewer/model_list.txt";
	private const string MONSTER_MODEL_NAME_LIST_PATH	= "Debug/Test/ModelViewer/monster_model_list.txt";

	// モーション名取得テキスト
	private const string UNIT_MOTION_NAME_LIST_PATH	= "Debug/Test/ModelViewer/motion_list.txt";
	private const string ENEMY_MOTION_NAME_LIST_PATH	= "Debug/Test/ModelViewer/monster_motion_list.txt";
		
	// カメラ名取得テキスト
	private const string CAMERA_NAME_LIST_PATH			= "Debug/Test/ModelViewer/camera_list.txt";
		
	// エフェクト名取得テキスト
	private const string EFFECT_NAME_LIST_PATH			= "Debug/Test/ModelViewer/effect_list.txt";
		
	// スクロールバー用
	private Vector2 mScrollPosition;
	private Vector2 mMonsterScrollPosition;
	private Vector2 mCameraScrollPosition;
	private Vector2 mEffectScrollPosition;
    
	/// <summary>
	/// Pairs a base folder with a file name; each list loader fills it with its own fixed folder.
	/// </summary>
	public struct ModelInfo
	{
		public string path;
		public string fileName;
	}
    
	// リスト変数
	private ArrayList modelNameList = new ArrayList();
	private ArrayList monsterModelNameList = new ArrayList();
	private ArrayList unitMotionNameList = new ArrayList();
	private ArrayList enemyMotionNameList = new ArrayList();
	private ArrayList cameraNameList = new ArrayList();
	private ArrayList effectNameList = new ArrayList();
		
	public string mCurrentModelName = string.Empty;
	/// <summary>
	/// The object DestroyChild removes and CreateMotionUI attaches to; CreateChara and the click
	/// handler in Update set it.
	/// </summary>
	private GameObject dispModel;
	
	//-----動作確認用（監修中）-----------------------------
	
	AssetBundle mCharaSetting		=	null;	// charaDefaultSetting
	AssetBundle mGajeel		=	null;	//	natsu00
	AssetBundle mMotion		=	null;
	AssetBundle mDefMotion	=	null;
	/// <summary>
	/// These enumerators are stepped by hand in Update, not through StartCoroutine; a non-null
	/// value means that download is still being driven.
	/// </summary>
	IEnumerator LoadCharaSetting = null;			// Set Coroutine
	IEnumerator LoadGajeel = null;			// Set Coroutine
	IEnumerator LoadMotion = null;		// Set Coroutine
	IEnumerator LoadDefMotion = null;		// Set Coroutine
	GameObject settingObj = null;
	GameObject charaObj	=null;
	GameObject motionObj = null;
	GameObject defmotionObj = null;
	
	//--------------------------------------------------------------
	
	void Start()
	{
		// Deletes all cached bundles, so later LoadFromCacheOrDownload calls download again
		// instead of reusing the cache.
		Caching.CleanCache();
		
		EffectManager.Create();
		EffectManager.Instance.Init();
		
		// アセットバンドルリストのロード
		AssetLoadManager.Instance.LoadAssetbundleList(() => {
			// スタートアップで読み込むアセットの実体の読み込み
			AssetLoadManager.Instance.LoadAssetbundleStartUp (() => {
				// The nesting enforces order: bundle list, then startup assets, then common
				// on-memory assets, and only then AfterLoad2.
				AssetLoadManager.Instance.LoadAssetbundle_CommonOnMemory (AfterLoad2);
			});
		});
		
	}
	
	void Update()
	{
		
		if (Input.GetMouseButtonDown(0)) {
			// settingObj comes from the charaSetting bundle and charaObj from the Gajeel branch or
			// the AfterLoad2 callback; both must exist. This runs on every click while they do,
			// adding another Chara and another copy of the children each time.
			if (settingObj != null && charaObj != null) {
					
				// アタッチされるコンポーネント取得
				Chara data = settingObj.GetComponent<Chara>();

				// コンポーネントアタッチ
				Chara setting = charaObj.AddComponent<Chara>();

				// 子オブジェクトのインスタンス化
				int num = settingObj.transform.childCount;
				for (int i = 0; i < num; ++i) {
					GameObject lp_go = settingObj.transform.GetChild(i).gameObject;
					GameObject io_go = Instantiate(lp_go) as GameObject;
					// Instantiate appends "(Clone)" to names, so the original child name is
					// restored for anything that looks children up by name.
					io_go.name = lp_go.name;

					io_go.transform.parent = charaObj.transform;
				}

				// 表示するキャラクター変更
				dispModel = charaObj;
				// Assumes the character prefab has an Animator with a state named "win".
				Animator ch = dispModel.GetComponent<Animator>();
				ch.Play("win");
			}
		}
	
		//-----test------------
		if(LoadCharaSetting != null)
		{
			// MoveNext returns true while the coroutine still has steps left and false once it has
			// run to its end, so the else branch is the completion handler.
			bool finish = LoadCharaSetting.MoveNext();
			if(finish)
			{
	
			}
			else
			{
				Object te = mCharaSetting.Load("AssetBundleData/Common/Async/Battle/3D/chara/defaultSetting/charaDefaultSetting.prefab");
				settingObj = te as GameObject;
				LoadCharaSetting = null;
			}
		}
		
		if(LoadGajeel != null)
		{
			bool finish = LoadGajeel.MoveNext();
			if(finish)
			{

			}
			else
			{
				//AssetbundleからPrefab取得
				Object bu = mGajeel.Load("AssetBundleData/Common/Async/Battle/3D/chara/chara_natsu00/natsu00.prefab");
				
				
				// The override controller below is only loaded, cast and logged; it is not
				// assigned to the Animator.
				charaObj = Instantiate(bu) as GameObject;
				Animator natsu = charaObj.GetComponent<Animator>();
				Debug.Log("runtime:" + natsu.runtimeAnimatorController);
				LoadGajeel = null;
				
				Object loadedController = mGajeel.Load("AssetBundleData/Common/Async/Battle/3D/chara/chara_natsu00/natsu00_ORCtrl.overrideController");
				RuntimeAnimatorController ao = (RuntimeAnimatorController)loadedController;
				Debug.Log("runtime:"+ao);
	
			}
		}
		
		if(LoadMotion != null)
		{
			bool finish = LoadMotion.MoveNext();
			if(finish)
			{
	
			}
			else
			{
				// Cleared before AfterLoad1 so this branch cannot fire twice. The new
				// LoadDefMotion gets its first step in this same frame because its block comes
				// next in Update.
				LoadMotion = null;
				AfterLoad1();
			}
		}
		
		if(LoadDefMotion != null)
		{
			bool finish = LoadDefMotion.MoveNext();
			if(finish)
			{
	
			}
			else
			{
				Object mo = mDefMotion.Load("AssetBundleData/Common/Async/Battle/3D/motion/default/defaultCharaAnimCtrl");
				Debug.Log("DefaultAnim:" + mo);
				LoadDefMotion = null;
				// Default motion is the last stage of the hand-driven chain, so control then moves
				// to the AssetLoadManager requests.
				AfterLoad2();
			}
		}
		
	}
	
	void OnGUI()
	{
	}

	//指定キャラクタのGameObjectを削除する
	private void DestroyChild()
	{
		if (dispModel != null)
		Destroy(dispModel);
	}

	//モデルリストを更新
	private void LoadModelNameList()
	{
		TextAsset model_list = FTBSUtility.getResource(MODEL_NAME_LIST_PATH, typeof(TextAsset)) as TextAsset;
		string[] res = model_list.text.Split(new char[]{','});
		
		// The last split element is skipped, e.g. "a, b," splits to ["a"," b",""], giving entries
		// "a" and "b"; text with no comma yields nothing.
		for(int i = 0; i < res.Length-1;)
		{
			ModelInfo data = new ModelInfo();
			data.path = "3D/chara";
			res[i] = res[i].Trim();
			data.fileName = res[i++];
		    
			modelNameList.Add(data);
		}
	}
	
	//モンスターリストを更新
	private void LoadMonsterModelNameList()
	{
		TextAsset model_list = FTBSUtility.getResource(MONSTER_MODEL_NAME_LIST_PATH, typeof(TextAsset)) as TextAsset;
		string[] res = model_list.text.Split(new char[]{','});
		
		for(int i = 0; i < res.Length-1;)
		{
			ModelInfo data = new ModelInfo();
			data.path = "3D/chara";
			res[i] = res[i].Trim();
			data.fileName = res[i++];
		    
			monsterModelNameList.Add(data);
		}
	}
	
	//ユニットモーションリスト更新
	private void LoadUnitMotionNameList()
	{
		// This and the enemy loader read their text through Resources.LoadAssetAtPath with a full
		// Assets path instead of FTBSUtility and the path constants.
		TextAsset motion_list = (TextAsset)Resources.LoadAssetAtPath("Assets/Resources/Debug/Test/ModelViewer/motion_list.txt", typeof(TextAsset));
		string[] res = motion_list.text.Split(new char[]{','});
		
		for(int i = 0; i < res.Length-1;)
		{
			ModelInfo data = new ModelInfo();
			data.path = "3D/motion";
			res[i] = res[i].Trim();
			data.fileName = res[i++];
		    
			unitMotionNameList.Add(data);
		}
	}

	//エネミーモーションリスト更新
	private void LoadEnemyMotionNameList()
	{
		TextAsset motion_list = (TextAsset)Resources.LoadAssetAtPath("Assets/Resources/Debug/Test/ModelViewer/monster_motion_list.txt", typeof(TextAsset));
		string[] res = motion_list.text.Split(new char[]{','});
		
		for(int i = 0; i < res.Length-1;)
		{
			ModelInfo data = new ModelInfo();
			data.path = "3D/motion";
			res[i] = res[i].Trim();
			data.fileName = res[i++];
		    
			enemyMotionNameList.Add(data);
		}
	}

	//カメラリスト更新
	private void LoadCameraNameList()
	{
		TextAsset camera_list = FTBSUtility.getResource(CAMERA_NAME_LIST_PATH, typeof(TextAsset)) as TextAsset;
		string[] res = camera_list.text.Split(new char[] { ',' });

		for (int i = 0; i < res.Length - 1; )
		{
			ModelInfo data = new ModelInfo();
			data.path = "AssetBundleData/Scene/Battle/3D/camera";
			res[i] = res[i].Trim();
			data.fileName = res[i++];

			cameraNameList.Add(data);
		}
	}

	//エフェクトリストを更新
	private void LoadEffectNameList()
	{
		TextAsset effect_list = FTBSUtility.getResource(EFFECT_NAME_LIST_PATH, typeof(TextAsset)) as TextAsset;
		string[] res = effect_list.text.Split(new char[]{','});
		
		for(int i = 0; i < res.Length-1; )
		{
			ModelInfo data = new ModelInfo();
			data.path = "AssetBundleData/Common/Async/Battle/3D/effect";
			res[i] = res[i].Trim();
			data.fileName = res[i++];
		    
			effectNameList.Add(data);
		}
	}

	//モデルを作成
	public void CreateChara(string modelId)
	{
		mCurrentModelName = modelId;
		GameObject obj = FTBSUtility.GetModelFromModelName(modelId);
	
		GameObject set						   = FTBSUtility.getResource("AssetBundleData/Common/Async/Battle/3D/chara/defaultSetting/charaDefaultSetting.prefab", typeof(GameObject)) as GameObject;
		// A null result means the model has no own override controller, so an empty override
		// wrapping the default base controller is built; every clip then plays from that base.
		AnimatorOverrideController controller  = FTBSUtility.GetOverrideControllerFromModelName(modelId);
		if (controller == null)
		{
			RuntimeAnimatorController baseCtrl = FTBSUtility.getResource("AssetBundleData/Common/Async/Battle/3D/motion/default/defaultCharaAnimCtrl.controller", 
				typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			controller = new AnimatorOverrideController();
			controller.runtimeAnimatorController = baseCtrl;
		}
		// Hands the model, the default setting prefab and the controller to FTBSUtility.SetModel
		// as a character type.
		charaSetting(obj, set, controller);
		dispModel = obj;
	}
	
	private void charaSetting(GameObject settingObj, GameObject settingData, AnimatorOverrideController animator)
	{
		FTBSUtility.SetModel(settingObj, settingData, animator, FTBSUtility.TYPE_CHARA);
	}

	// コンポーネント追加
	private void CreateMotionUI()
	{
		ModelViewer.MotionUI action = dispModel.AddComponent<ModelViewer.MotionUI>();
		// This ModelInfo belongs to ModelViewer.ModelControl, not to this class; default() passes
		// null strings.
		action.Init(default(ModelViewer.ModelControl.ModelInfo));
	}
	
	private IEnumerator LoadAssetDefChara() {
		// LoadFromCacheOrDownload needs the caching system ready, so the coroutine yields frame by
		// frame until it is.
		while (Caching.ready == false) {
			yield return null;
		}
		// Version 1 is the cache key; after the CleanCache in Start, the first call always
		// downloads.
		using(WWW www = WWW.LoadFromCacheOrDownload("http://bundles.example/FtbsData/iOS/AssetBundle/AssetBundleData/Common/Async/Battle/3D/chara/defaultSetting.assetbundle", 1))
		{
			while (!www.isDone)
			{
				yield return null;
			}
			if (www.error != null)
			{
				// The exception leaves through MoveNext in Update and aborts that frame's
				// remaining load checks.
				throw new UnityException("WWWダウンロードにエラーがありました:error[" + www.error + "]");
			}
			else
			{
				mCharaSetting = www.assetBundle;
				yield return null;
			}
		}
	}
	
	private IEnumerator LoadAssetGajeel() {
		while (Caching.ready == false) {
			yield return null;
		}
		using(WWW www = WWW.LoadFromCacheOrDownload("http://bundles.example/FtbsData/iOS/AssetBundle/AssetBundleData/Common/Async/Battle/3D/chara/chara_natsu00.assetbundle", 1))
		{
			while (!www.isDone)
			{
				yield return null;
			}
			if (www.error != null)
			{
				throw new UnityException("WWWダウンロードにエラーがありました:error[" + www.error + "]");
			}
			else
			{
				mGajeel = www.assetBundle;
				yield return null;
			}
		}
	}
	
	private IEnumerator LoadAssetMotion() {
		while (Caching.ready == false) {
			yield return null;
		}
		using(WWW www = WWW.LoadFromCacheOrDownload("http://bundles.example/FtbsData/iOS/AssetBundle/AssetBundleData/Common/Async/Battle/3D/motion/motion_gajeel00.assetbundle", 1))
		{
			while (!www.isDone)
			{
				yield return null;
			}
			if (www.error != null)
			{
				throw new UnityException("WWWダウンロードにエラーがありました:error[" + www.error + "]");
			}
			else
			{
				mMotion = www.assetBundle;
				yield return null;
			}
		}
	}
	
	private IEnumerator LoadAssetDefMotion() {
		while (Caching.ready == false) {
			yield return null;
		}
		using(WWW www = WWW.LoadFromCacheOrDownload("http://bundles.example/FtbsData/iOS/AssetBundle/AssetBundleData/Common/Async/Battle/3D/motion/default.assetbundle", 1))
		{
			while (!www.isDone)
			{
				yield return null;
			}
			if (www.error != null)
			{
				throw new UnityException("WWWダウンロードにエラーがありました:error[" + www.error + "]");
			}
			else
			{
				mDefMotion = www.assetBundle;
				yield return null;
			}
		}
	}
	
	//一度目の読み込み完了後に呼ばれる
	private void AfterLoad1()
	{
		// Stores the enumerator so Update starts driving the default motion download.
		LoadDefMotion = LoadAssetDefMotion();
	}
	//二度目の読み込み完了後に呼ばれる
	private void AfterLoad2()
	{
		UnityEngine.Debug.Log("-----AfterLoad2:Start-----");

		// Both requests take callbacks; the End log only marks that both were issued, and each
		// callback runs whenever GetResourceFromAssetbundle invokes it.
		AssetLoadManager.Instance.GetResourceFromAssetbundle("AssetBundleData/Common/Async/Battle/3D/chara/chara_natsu00/natsu00.prefab", 
			typeof(GameObject),
			(obj) => {
				UnityEngine.Debug.Log("charaload:" + obj);
				var u = (GameObject)obj;
				// A null result passes the cast and skips instantiation, while an object of
				// another type would make the cast throw.
				if (u != null)
				{
					charaObj = Instantiate(u) as GameObject;
					var natsu = charaObj.GetComponent<Animator>();
					UnityEngine.Debug.Log("charamodel:" + natsu.runtimeAnimatorController);
				}
		} );

		AssetLoadManager.Instance.GetResourceFromAssetbundle("AssetBundleData/Common/Async/Battle/3D/motion/motion_natsu00/natsu00_ORCtrl.overrideController",
			typeof(RuntimeAnimatorController),
			(obj) => {
				UnityEngine.Debug.Log("animeload:" + obj);

				// Unlike the prefab callback, the null check comes before the cast here.
				if (obj != null) {
					var ao = (RuntimeAnimatorController)obj;
					UnityEngine.Debug.Log("runtime:"+ao);
				}
		} );

		UnityEngine.Debug.Log("-----AfterLoad2:End-----");
	}
}
