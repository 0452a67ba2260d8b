/*
 * Runs a debug model-viewer scene with IMGUI. Start reads seven comma-separated name lists from
 * text resources into ArrayLists of ModelInfo and sets up the effect manager. OnGUI then draws up
 * to three toggleable scroll lists at the right edge of the screen. Picking a character destroys
 * the previous one, sets the new one up with its animator and attaches a MotionUI. Picking an
 * effect clears all effects and plays the chosen one at this object's position, and picking a map
 * replaces the map under MapRoot. The visibility flags are static, so IsHitCursorOnMenu works
 * without an instance.
 */
using System.Collections;
using UnityEngine;

//ModelViewer デバッグシーン versionです
public class MV_Model_DS : MonoBehaviour {	
	
	//モデルが格納されているフォルダのパス
	private const string MODEL_IN_FOLDER_PATH	 						= "3D/chara";
	//キャラモーションのパス
	private const string CHARA_MOTION_IN_FOLDER_PATH        = "3D/motion";
	//モンスターモーションのパス
	private const string MONSTER_MOTION_IN_FOLDER_PATH  		= "3D/motion";
	//カメラのパス
	private const string CAMERA_IN_FOLDER_PATH          		= "AssetBundleData/Scene/Battle/3D/camera";
	//エフェクトのパス
	private const string EFFECT_IN_FOLDER_PATH 							= "AssetBundleData/Common/Async/Battle/3D/effect";
	//マップのパス
	private const string MAP_IN_FOLDER_PATH             		= "AssetBundleData/Common/Async/Battle/3D/map";

	//モデル名情報の格納フォルダのパス
	private const string MODEL_NAME_LIST_PATH							= "Debug/Test/ModelViewer/model_list.txt";
	//モンスターモデル名情報の格納フォルダのパス
	private const string MONSTER_MODEL_NAME_LIST_PATH			= "Debug/Test/ModelViewer/monster_model_list.txt";
	//キャラモーション名情報の格納フォルダのパス
	private const string UNIT_MOTION_NAME_LIST_PATH 			= "Debug/Test/ModelViewer/motion_list.txt";
	//モンスターモーション名情報の格納フォルダのパス
	private const string ENEMY_MOTION_NAME_LIST_PATH			= "Debug/Test/ModelViewer/monster_motion_list.txt";
	//カメラモーション名情報の格納フォルダのパス
	private const string CAMERA_NAME_LIST_PATH 						= "Debug/Test/ModelViewer/camera_list.txt";
	//エフェクト名情報の格納フォルダのパス
	private const string EFFECT_NAME_LIST_PATH						= "Debug/Test/ModelViewer/effect_list.txt";
	//マップ名情報の格納フォルダのパス
	private const string MAP_NAME_LIST_PATH								= "Debug/Test/ModelViewer/map_list.txt";
	//親Objectに格納する時の子Objectの名前
	private const string CHILD_NAME 											= "Model";

	//このファイル上でのみ使用するChara情報構造体
	public  struct ModelInfo
	{
		/// <summary>
		/// Holds the folder constant chosen by the load method; the buttons in this file read only
		/// fileName back.
		/// </summary>
		public string path;
		public string fileName;
	};
	
	//モデル情報
	private ArrayList modelNameList = new ArrayList();		
	//モンスターモデル情報
	private ArrayList monsterModelNameList = new ArrayList();
	//モーション情報
	private ArrayList unitMotionNameList = new ArrayList();
	//モンスターモーション情報
	private ArrayList enemyMotionNameList = new ArrayList();
	//カメラモーション情報
	private ArrayList cameraNameList = new ArrayList();
	//エフェクト情報
	private ArrayList effectNameList = new ArrayList();
	//マップ情報
	private ArrayList mapNameList = new ArrayList();
	
	//キャラUI...
	private static bool	mCharaMenuVisibleFlag		= true;
	//エフェクトUI...
	private static bool mEffectMenuVisibleFlag		= false;
	//マップUI
	private static bool mMapMenuVisibleFlag				= false;
	
	//スクロールビューの名称
	Vector2 mScrollPosition;
	//スクロールビューの名称
	Vector2 mMonsterScrollPosition;
	//スクロールビューの名称
	Vector2 mCameraScrollPosition;
	//スクロールビューの名称
	Vector2 mEffectScrollPosition;
	//スクロールビューの名称
	Vector2 mMapScrollPosition;
	
	//表示対象のmodel		
	private GameObject dispModel;
	/// <summary>
	/// Set by CreateMap and destroyed by the next CreateMap call, so each new map replaces the
	/// previous one.
	/// </summary>
	private GameObject mapModel;
	private Texture2D texture;
	
	/// <summary>
	/// Set by CreateChara to the id it was last given; it stays empty until a character is picked.
	/// </summary>
	public string mCurrentModelName = string.Empty;
	
	// Use this for initialization
	void Start () 
	{
		// The lists are filled once here and the buttons only read them, so changes to the text
		// files show up only on the next Start.
		LoadModelNameList();			
		LoadMonsterModelNameList();
		LoadUnitMotionNameList();
		LoadEnemyMotionNameList();
		LoadCameraNameList();
		LoadEffectNameList();
		LoadMapNameList();

		//エフェクトマネージャー作成
		EffectManager.Create();
		// Create comes first so that Instance exists for Init and for the effect buttons in OnGUI.
		EffectManager.Instance.Init();

		// Builds a 32 by 32 texture filled pixel by pixel with red; Apply uploads the SetPixel
		// changes to the GPU.
		texture = new Texture2D( 32, 32 );
		for( int v = 0; v < texture.height; ++v ) {
			for( int l = 0; l < texture.width; ++l ) {
				texture.SetPixel( l, v, Color.red );
			}
		}
		texture.Apply();
	}	

	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// The rectangles here must match the scroll views drawn in OnGUI, so a layout change in one
	/// place needs the same change in the other.
	/// </summary>
	public static bool IsHitCursorOnMenu()
	{
		Vector3 pos = Input.mousePosition;
		// Input.mousePosition counts y from the bottom and GUI rectangles count from the top. With
		// a screen height of 800, a mouse y of 650 becomes 150, inside the 100 to 580 band of the
		// lists.
		pos.y = Screen.height - pos.y;

		//モデルUIの表示（右端にメニュー表示用・他ファイルで表示などを行う）
		if ( new Rect( Screen.width - 150, 100, 120, 480 ).Contains( pos ) && mCharaMenuVisibleFlag ) {
			// Each rectangle counts only while its menu flag is on, so a hidden list never blocks
			// input.
			return true;
		}

		if ( new Rect( Screen.width - 380, 100, 220, 480 ).Contains( pos ) && mEffectMenuVisibleFlag ) {
			return true;
		}

		if ( new Rect( Screen.width - 610, 100, 220, 480 ).Contains( pos ) && mMapMenuVisibleFlag ) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// IMGUI calls this several times per frame, but GUI.Button returns true only on the click
	/// event, so the actions inside run once per click.
	/// </summary>
	void OnGUI(){
		//キャラUI・エフェクトUI・マップUIのON・OFFボタン
		if ( GUI.Button ( new Rect( Screen.width - 150, 30, 50, 30 ), "Chara") ) {
			// The three buttons sit 60 pixels apart at the top right. They flip the static flags
			// that both OnGUI and IsHitCursorOnMenu read.
			mCharaMenuVisibleFlag = !mCharaMenuVisibleFlag;
		}
		if ( GUI.Button ( new Rect( Screen.width - 210, 30, 50, 30 ), "Effect" ) ) {
			mEffectMenuVisibleFlag = !mEffectMenuVisibleFlag;
		}
		if ( GUI.Button ( new Rect( Screen.width - 270, 30, 50, 30 ), "Map" ) ) {
			mMapMenuVisibleFlag = !mMapMenuVisibleFlag;
		}
		
		int listBoxSize = 0;
		
		//モデルUIの表示（右端にメニュー表示用・他ファイルで表示などを行う）
		if ( mCharaMenuVisibleFlag ){
			// Content height is 30 pixels per button plus a 10 pixel margin, so 5 models give 160.
			// Past the 480-pixel view it scrolls, and a content width of 0 prevents sideways
			// scrolling.
			listBoxSize = modelNameList.Count * 30 + 10;
			
			mScrollPosition = GUI.BeginScrollView ( new Rect( Screen.width - 150, 100, 120, 480 ), mScrollPosition, new Rect( 0, 0, 0, listBoxSize ) );
			
			for( int i = 0; i < modelNameList.Count; ++i ){
				
				// The cast holds because the load methods store only ModelInfo values in these
				// lists.
				ModelInfo info		= (ModelInfo)modelNameList[ i ];	//Chara情報用のキャスト
				
				//GUIボタン作成
				if( GUI.Button( new Rect( 0, 30 * i + 10, 100, 30 ), info.fileName ) ){
					// Order matters: the old model is destroyed first, CreateChara then sets
					// dispModel, and only after that can CreateMotionUI attach to it.
					DestroyChild();				//過去に作成したモデルの破棄	
					CreateChara( info.fileName );
					CreateMotionUI();
				}
			}
			
			GUI.EndScrollView();
		}
		
		//エフェクトUIの表示
		if( mEffectMenuVisibleFlag ){
			listBoxSize = effectNameList.Count * 30 + 10;
			
			mEffectScrollPosition = GUI.BeginScrollView ( new Rect( Screen.width - 380, 100, 220, 480 ), mEffectScrollPosition, new Rect( 0, 0, 0, listBoxSize ) );
			
			for( int i = 0; i < effectNameList.Count; ++i ){
				
				ModelInfo info		= (ModelInfo)effectNameList[ i ];	//エフェクト情報用のキャスト
				
				//GUIボタン作成
				if( GUI.Button( new Rect( 0, 30 * i + 10, 200, 30 ), info.fileName ) ){
					// Clears every running effect, registers the chosen name as an FBX effect,
					// then plays it by that same name at this object's position.
					EffectManager.Instance.AllDestroy();
					EffectManager.Instance.AddData ( info.fileName, EffectData.TYPE.FBX,false);
					EffectManager.Instance.Play( info.fileName, transform.position, new Quaternion(0, 0, 0, 0), null, null );
				}
			}
			GUI.EndScrollView();
		}
		
		//マップUIの表示
		if( mMapMenuVisibleFlag ){
			listBoxSize = mapNameList.Count * 30 + 10;
			
			mMapScrollPosition = GUI.BeginScrollView ( new Rect( Screen.width - 610, 100 , 220, 480 ), mMapScrollPosition, new Rect( 0, 0, 0, listBoxSize ) );
			
			for( int i = 0; i < mapNameList.Count; ++i ){
				
				ModelInfo info		= (ModelInfo)mapNameList[ i ];	//マップ情報用のキャスト
				
				//GUIボタン作成
				if( GUI.Button( new Rect( 0, 30 * i + 10, 200, 30 ), info.fileName ) ){
					// CreateMap removes the earlier map itself, so nothing is cleared here.
					CreateMap( info.fileName );
				}
			}
			
			GUI.EndScrollView();
		}
	}
	
	//過去にロードしたモデルの削除
	private void DestroyChild()
	{
		//dispObjectの破棄
		if( dispModel != null ){
			// Only the object last stored by CreateChara is destroyed; before the first pick
			// nothing happens.
			Destroy( dispModel );
		}
	}
	
	//MAPのListをロード
	private void LoadMapNameList()
	{
		// If the resource is not a TextAsset, the as cast yields null and the next line throws.
		TextAsset textData = FTBSUtility.getResource( MAP_NAME_LIST_PATH, typeof( TextAsset ) ) as TextAsset;
		
		// The loop stops before the last element, which is the text after the final comma. "a, b,"
		// splits into "a", " b" and "", so it yields a and b; a file without a trailing comma
		// loses its last name.
		string[] sourceList = textData.text.Split( ',' );	//テキストファイル名の"," コンマ区切りで読み込む
		
		//スペースと改行とかの削除
		for( int i = 0; i < sourceList.Length - 1; ) {
			ModelInfo info 	= new ModelInfo();
			//パス情報をハードコーディング
			info.path				= MODEL_IN_FOLDER_PATH;
			// Trim strips the spaces and line breaks around each name, so names may sit on
			// separate lines.
			sourceList[ i ] = sourceList[ i ].Trim();
			// i advances only here, once per entry.
			info.fileName		= sourceList[ i++ ];
			
			mapNameList.Add( info );
		}
	}

	
	//モデル情報をロード
	private void LoadModelNameList()
	{
		// Parsed like LoadMapNameList: split on commas, trimmed, last element skipped.
		TextAsset textData = FTBSUtility.getResource( MODEL_NAME_LIST_PATH, typeof( TextAsset ) ) as TextAsset;
		
		string[] sourceList = textData.text.Split( ',' );	//テキストファイル名の"," コンマ区切りで読み込む
		
		//スペースとかの削除
		for( int i = 0; i < sourceList.Length - 1; ) {
			ModelInfo info 	= new ModelInfo();
			//モデルのパス情報をハードコーディング
			info.path				= MODEL_IN_FOLDER_PATH;
			sourceList[ i ] = sourceList[ i ].Trim();
			info.fileName		= sourceList[ i++ ];
			
			modelNameList.Add( info );
		}
	}
	
	
	//モンスターモデル情報をロード
	private void LoadMonsterModelNameList()
	{
		TextAsset textData = FTBSUtility.getResource( MONSTER_MODEL_NAME_LIST_PATH, typeof( TextAsset ) ) as TextAsset;
		
		string[] sourceList = textData.text.Split( ',' );	//テキストファイル名の"," コンマ区切りで読み込む
		
		//スペースとかの削除
		for( int i = 0; i < sourceList.Length - 1; ) {
			ModelInfo info 	= new ModelInfo();
			//モデルのパス情報をハードコーディング
			info.path				= MODEL_IN_FOLDER_PATH;
			sourceList[ i ] = sourceList[ i ].Trim();
			info.fileName		= sourceList[ i++ ];
			
			monsterModelNameList.Add( info );
		}
	}
	
	//モーション情報のロード
	private void LoadUnitMotionNameList()
	{
		// Same parsing; entries carry CHARA_MOTION_IN_FOLDER_PATH.
		TextAsset textData = FTBSUtility.getResource( UNIT_MOTION_NAME_LIST_PATH, typeof( TextAsset ) ) as TextAsset;
		
		string[] sourceList = textData.text.Split( ',' );	//テキストファイル名の"," コンマ区切りで読み込む
		
		//スペースとかの削除
		for( int i = 0; i < sourceList.Length - 1; ) {
			ModelInfo info 	= new ModelInfo();
		
			//モーションのパス情報をハードコーディング
			info.path				= CHARA_MOTION_IN_FOLDER_PATH;
			sourceList[ i ] = sourceList[ i ].Trim();
			info.fileName		= sourceList[ i++ ];
			
			unitMotionNameList.Add( info );
		}
	}
	
	
	//モンスターのモーション情報のロード
	private void LoadEnemyMotionNameList()
	{
		TextAsset textData = FTBSUtility.getResource( ENEMY_MOTION_NAME_LIST_PATH, typeof( TextAsset ) ) as TextAsset;
		
		string[] sourceList = textData.text.Split( ',' );	//テキストファイル名の"," コンマ区切りで読み込む
		
		//スペースとかの削除
		for( int i = 0; i < sourceList.Length - 1; ) {
			ModelInfo info 	= new ModelInfo();
			//モーションのパス情報をハードコーディング
			info.path				= MONSTER_MOTION_IN_FOLDER_PATH;
			sourceList[ i ] = sourceList[ i ].Trim();
			info.fileName		= sourceList[ i++ ];
			
			enemyMotionNameList.Add( info );
		}
	}
	
	//カメラモーション情報をロード
	private void LoadCameraNameList()
	{
		// Same parsing; entries carry CAMERA_IN_FOLDER_PATH.
		TextAsset textData = FTBSUtility.getResource( CAMERA_NAME_LIST_PATH, typeof( TextAsset ) ) as TextAsset;
		
		string[] sourceList = textData.text.Split( ',' );	//テキストファイル名の"," コンマ区切りで読み込む
		
		//スペースとかの削除
		for( int i = 0; i < sourceList.Length - 1; ) {
			ModelInfo info 	= new ModelInfo();
			//カメラのパス情報をハードコーディング
			info.path				= CAMERA_IN_FOLDER_PATH;
			sourceList[ i ] = sourceList[ i ].Trim();
			info.fileName		= sourceList[ i++ ];
			
			cameraNameList.Add( info );
		}
	}
	
	//エフェクト情報をロード
	private void LoadEffectNameList()
	{
		// Same parsing; entries carry EFFECT_IN_FOLDER_PATH.
		TextAsset textData = FTBSUtility.getResource( EFFECT_NAME_LIST_PATH, typeof( TextAsset ) ) as TextAsset;
		
		string[] sourceList = textData.text.Split( ',' );	//テキストファイル名の"," コンマ区切りで読み込む
		
		//スペースとかの削除
		for( int i = 0; i < sourceList.Length - 1; ) {
			ModelInfo info 	= new ModelInfo();
			//エフェクトのパス情報をハードコーディング
			info.path				= EFFECT_IN_FOLDER_PATH;
			sourceList[ i ] = sourceList[ i ].Trim();
			info.fileName		= sourceList[ i++ ];
			
			effectNameList.Add( info );
		}
	}
	
	//マップの生成
	public void CreateMap( string mapId )
	{
		Destroy( mapModel );
		
		//この階層に配置する
		GameObject mapRoot 		= GameObject.Find( "MapRoot" );
		//マップ用のPrefabを読み込む
		GameObject	prefab	  = FTBSUtility.getResource( MAP_IN_FOLDER_PATH + "/" + mapId, typeof( GameObject ) ) as GameObject;
		// If no MapRoot exists or the prefab fails to load, this line or the parenting below
		// throws.
		GameObject clone = (GameObject)Instantiate( prefab );
		mapModel = clone;
		
		//位置補正
		mapModel.transform.parent = mapRoot.transform; 
		// Setting parent keeps the world position, and localPosition then takes that same world
		// value. The map therefore sits at the prefab's stored position relative to MapRoot: a
		// prefab at (0,0,5) under an unrotated, unscaled MapRoot at (10,0,0) ends at (10,0,5).
		mapModel.transform.localPosition = mapModel.transform.position;
		// Local scale is forced to one, so MapRoot's own scale decides the map's size.
		mapModel.transform.localScale = Vector3.one;
	}
	
	//モデルの生成
	public void CreateChara( string modelId )
	{
		mCurrentModelName = modelId;
		
		GameObject   prefab = FTBSUtility.GetModelFromModelName( modelId );
		// The same default setting prefab is passed to SetModel for every character.
		GameObject   settingData  = FTBSUtility.getResource( "AssetBundleData/Common/Async/Battle/3D/chara/defaultSetting/charaDefaultSetting.prefab", typeof( GameObject ) ) as GameObject;
		AnimatorOverrideController animator = FTBSUtility.GetOverrideControllerFromModelName( modelId );
		if( animator == null ){
			// 対応するmoc3jの記述がなかったらデフォルトのを取ってくる
			animator = new AnimatorOverrideController();
			animator.runtimeAnimatorController = FTBSUtility.getResource( "AssetBundleData/Common/Async/Battle/3D/motion/default/defaultCharaAnimCtrl.controller", typeof( RuntimeAnimatorController ) ) as RuntimeAnimatorController;
		}
		
		//「Model」になっているので使い回しができない
		charaSetting( prefab, settingData, animator );	//Weaponオフセット位置・スケジュール
		
		//本物のモデル読み込み
		dispModel = prefab;			//prefabの場合はこれ
	}
	
	//Charaの必要項目の付加
	private void charaSetting( GameObject settingObj, GameObject settingData, AnimatorOverrideController animator)
	{
		//*-- アニメーター付随の場合が存在するので対応
		FTBSUtility.SetModel( settingObj, settingData, animator, FTBSUtility.TYPE_CHARA );
	}
	
	//キャラの表示が更新されたら、モーションUIもそれに付随して更新する。
	private void CreateMotionUI()
	{
		// A fresh MotionUI is added for each pick; the previous one goes away with the old
		// dispModel that OnGUI destroyed. Init receives a default ModelControl.ModelInfo, not this
		// file's ModelInfo.
		ModelViewer.MotionUI script = dispModel.AddComponent<ModelViewer.MotionUI>();
		script.Init( new ModelViewer.ModelControl.ModelInfo() );
	}
}
