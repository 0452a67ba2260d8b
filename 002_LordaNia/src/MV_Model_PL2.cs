/*
 * Shows a toggleable, scrollable list of map names read from a comma-separated text resource, and
 * swaps a single map instance under the "MapRoot" object when one is picked. Start reads the
 * camera and map name lists, sets up the effect manager and builds a 32×32 red texture. OnGUI's
 * "Map" button flips a static flag that both draws the list and lets IsHitCursorOnMenu report
 * hits, so other code can ask whether the cursor is over the open list. CreateMap replaces the
 * previous map instance kept in mapModel.
 */
using UnityEngine;
using System.Collections;


public class MV_Model_PL2 : MonoBehaviour
{
	public	struct ModelInfo
	{
		public string	path;
		public string	fileName;
	};
	private const string CHILD_NAME	= "Model";			// モデルの親オブジェクト名
	private Vector2 mScrollPosition;					// モデルを一覧表示するためのGUIスクロールビュー用変数
	private Vector2 mCameraScrollPosition;				// カメラを一覧表示するためのGUIスクロールビュー用変数
	private Vector2 mMapScrollPosition;					// マップモデルを一覧表示するためのGUIスクロールビュー用変数
	private GameObject mapModel;						// マップモデル
	private ArrayList cameraNameList = new ArrayList( );	// カメラパス用リスト
	private ArrayList mapNameList = new ArrayList( );	// マップモデルパス用リスト
	private const string CAMERA_NAME_LIST_PATH = "Debug/Test/ModelViewer/camera_list.txt";	// 読み込むカメラパスの参照ファイル
	private const string MAP_NAME_LIST_PATH = "Debug/Test/ModelViewer/map_list.txt";	// 読み込むマップモデルパスの参照ファイル

	public string mCurrentModelName = string.Empty;			// 現在選択されているモデルの名前
	/// <summary>
	/// Static so IsHitCursorOnMenu can read it without an instance; the value is shared by every
	/// instance of this component.
	/// </summary>
	private static bool mMapMenuVisibleFlag = false;
	private Texture2D texture;

	 // Use this for initialization
	void Start ()
	{
		LoadCameraNameList( );
		LoadMapNameList( );

		EffectManager.Create( );
		EffectManager.Instance.Init( );

		// 赤一色のテクスチャを作成
		texture = new Texture2D( 32, 32 );
		for ( int y = 0; y < texture.height; ++y )
		{
			for ( int x = 0; x < texture.width; ++x )
			{
				texture.SetPixel( x, y, Color.red );
			}
		}
		// SetPixel only changes the CPU-side copy, and Apply uploads those changes so the texture
		// actually shows red.
		texture.Apply( );
	}
	
	// Update is called once per frame
	void Update( )
	{

	}

	// マウスカーソルがマップメニュー上にあるかを返す
	public static bool IsHitCursorOnMenu( )
	{
		Vector3	mousePosition = Input.mousePosition;
		// Input.mousePosition counts y from the bottom of the screen while GUI rects count from
		// the top, so y is flipped before the test.
		mousePosition.y = Screen.height - mousePosition.y;

		// Same rectangle as the map scroll view in OnGUI, so both must be changed together; a hit
		// counts only while the list is shown.
		if ( new Rect( Screen.width - 610, 100f, 220f, 480 ).Contains( mousePosition ) )
		{
			if ( mMapMenuVisibleFlag )
			{
				return true;
			}
		}
		return false;
	}

	//-------------------------------------------------
	//!	@brief	マップ選択メニューを表示する
	//! @fn		OnGUI()
	//!	@param	nothing
	//!	@return	nothing
	//-------------------------------------------------
	void OnGUI( )
	{
		// マップ用メニューの表示を切り替えるボタンを表示
		if ( GUI.Button( new Rect( Screen.width-270, 30, 50, 30 ), "Map" ) )
		{
			mMapMenuVisibleFlag = !mMapMenuVisibleFlag;
		}

		int height = 0;

		if ( mMapMenuVisibleFlag )
		{
			// マップリストのスクロール領域の高さを計算
			height = mapNameList.Count * 30 + 10;			// ボタンの数 × 30:ボタンの高さ + 10:隙間の幅

			// マップ一覧表示用スクロールビューの開始
			mMapScrollPosition = GUI.BeginScrollView( new Rect( Screen.width - 610, 100f, 220f, 480f ), mMapScrollPosition, new Rect( 0, 0, 0, height ) );

			// マップ一覧表示用スクロールビューにマップモデルを一覧表示
			for ( int i = 0; i < mapNameList.Count; ++i )
			{
				ModelInfo	info = ( ModelInfo )mapNameList[ i ];
				// 切り替えようのボタンを作成
				if ( GUI.Button( new Rect( 0, 30 * i + 10, 200f, 30f ), info.fileName ) )
				{
					// Only fileName goes into the resource path; the entry's path field plays no
					// part here.
					CreateMap( info.fileName );
				}
			}
			// マップ一覧表示用スクロールビューの終了
			GUI.EndScrollView( );
		}
	}

	// マップモデルを変更
	public void CreateMap( string mapId )
	{
		// 現在のモデルを削除
		Destroy( mapModel );

		GameObject mapRoot = GameObject.Find( "MapRoot" );
		GameObject map =  FTBSUtility.getResource( "AssetBundleData/Common/Async/Battle/3D/map/" + mapId, typeof( GameObject ) ) as GameObject;
		GameObject modelClone = Instantiate( map ) as GameObject;
		mapModel = modelClone;
		mapModel.transform.parent = mapRoot.transform;
		// Reparenting keeps the world position, then those same world coordinates are written as
		// the offset from MapRoot, so the map sits at that offset relative to MapRoot.
		mapModel.transform.localPosition = mapModel.transform.position;
		mapModel.transform.localScale = Vector3.one;
	}

	private void LoadMapNameList( )
	{
		TextAsset text = FTBSUtility.getResource( MAP_NAME_LIST_PATH, typeof( TextAsset ) ) as TextAsset;

		string[]	nameList = text.text.Split( ',' );

		// A name is added only when a comma follows it: "a, b," splits into three parts and yields
		// "a" and "b", while any text after the last comma is dropped. Each kept name is trimmed
		// of surrounding whitespace.
		for ( int i = 0; i < nameList.Length - 1; )
		{
			ModelInfo	mapInfo = new ModelInfo( );
			mapInfo.path = "3D/chara";
			nameList[ i ] = nameList[ i ].Trim( );
			mapInfo.fileName = nameList[ i++ ];
			mapNameList.Add( mapInfo );
		}
	}

	// カメラファイルの一覧を取得する
	private void LoadCameraNameList( )
	{
		// カメラ一覧のファイルを読み込んで、カメラ名を配列に変更
		TextAsset text = FTBSUtility.getResource( CAMERA_NAME_LIST_PATH, typeof( TextAsset ) ) as TextAsset;
		string[]	nameList = text.text.Split( ',' );

		// カメラ名をカメラ情報（カメラパス、カメラ名）の配列にして保存
		for ( int i = 0; i < nameList.Length - 1; )
		{
			ModelInfo	cameraInfo = new ModelInfo( );
			cameraInfo.path = "AssetBundleData/Scene/Battle/3D/camera";
			nameList[ i ] = nameList[ i ].Trim( );
			cameraInfo.fileName = nameList[ i++ ];
			cameraNameList.Add( cameraInfo );
		}
	}

};
