/*
 * Effect preview: Start creates the effect manager and walks each folder under the effect
 * directory in Assets/Resources. It registers the folder name as an effect once for every .fbx,
 * .FBX or .prefab file inside, typed FBX or SHURIKEN by extension. OnGUI lists the entries and
 * selects the clicked one. The configured key plays the selection at createPoint, and Refresh
 * clears all running effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;	//ファイルの取得のために追加

namespace ModelViewer
{	
	public class EffectControl : MonoBehaviour {
		//パス名固定
		const string mRootPath	= "Assets/Resources/";
		const string mPath			= "AssetBundleData/Common/Async/Battle/3D/effect";
		
		//スクロールビューの名称
        Vector2 mScrollPosition;

		//選択中のエフェクト情報
		EffectInfo mSelectEffect;
		
		//エフェクト生成キー
		public KeyCode createKey = KeyCode.Space;
		
		//エフェクト生成位置
		public Transform createPoint;

		//エフェクト情報管理リスト
		ArrayList mEffectList = new ArrayList();
		
		//エフェクトキー管理
		static Dictionary<string, int> cng;
		
		//エフェクト情報構造体
		struct EffectInfo{
			public string path;		//親フォルダまでのパス
			public string fileName;	//ファイルのパスと名前（拡張子はなし）
		}
		
		// Use this for initialization
		void Start () {
			
			//エフェクトマネージャー作成
			EffectManager.Create();
			EffectManager.Instance.Init();
		
			//ディレクトの取得
			string basePath				= mRootPath + mPath;
			string[] EffectFolder	= Directory.GetDirectories( basePath ); //直下のフォルダ名の取得
			
			foreach( string temp in EffectFolder ) {
				
				// GetDirectories appends '\' (Windows) or '/' before the folder; split on either,
				// the last element is the folder, e.g. "fire" for ".../effect\\fire".
				string[] fPath				= temp.Split( new char[]{ '\\', '/' } );
				// Splitting on '.' keeps only the part before the first dot, so a folder "fire.v2"
				// is listed as "fire".
				string[] fName				= fPath[ fPath.Length - 1 ].Split( '.' );
				string folderName				= fName[ 0 ];					//フォルダ名

				EffectInfo effectInfo		= new EffectInfo();				//エフェクト情報を作る
				effectInfo.path				= mPath + "/" + folderName; 	//エフェクトパスを格納
				effectInfo.fileName			= folderName;					
				
				// Only files directly in this folder are checked. Each match adds an entry, so a
				// folder holding both an .fbx and a .prefab appears twice.
				string[] childModelFile = Directory.GetFiles( mRootPath + effectInfo.path );

				//ファイル内の拡張子で強制的に情報を格納
				foreach ( string fileData in childModelFile ) {
					//拡張子でファイルを取得

					string extension	= Path.GetExtension( fileData ); //拡張子の取得
					
					switch ( extension ) {
						case ".FBX":
						case ".fbx":
								AddEffectList( effectInfo, EffectData.TYPE.FBX );
								break;
						
						case ".prefab":
								AddEffectList( effectInfo, EffectData.TYPE.SHURIKEN );
								break;
					}
				}

			}
			
			//一回目（0個目の情報格納）
			if( mEffectList.Count != 0 ){
				EffectInfo eInfo = (EffectInfo)mEffectList[ 0 ];
				mSelectEffect = eInfo;
			}
		}

		// Update is called once per frame
		void Update ()
		{
			//エフェクトの発行
			if(Input.GetKeyDown( createKey ) ){
				// Plays by folder name, the key that AddEffectList registered; createPoint must be
				// set or this line throws.
				EffectManager.Instance.Play( mSelectEffect.fileName, createPoint.position, new Quaternion(0, 0, 0, 0), null, null );
			}
		}

		void OnGUI()
		{
			//選択したエフェクト名
			GUI.Box( new Rect( 20, 100, 180, 25), mSelectEffect.fileName );
			
			//「Refresh」ボタン
			if ( GUI.Button( new Rect( 20, 130, 180, 30 ), "Refresh" ) ) {
				//「Refleash」ボタン
				DestroyEffect();
			}
			
			//作成したObjectを表示する位置
			int listHeight = 60;
			// Content height is 60 pixels per entry; each button is 50 high and sits at 10 plus 60
			// times its index.
			int listBoxSize = listHeight * mEffectList.Count;

			//「Model一覧ボタン
			//scroll view
			mScrollPosition = GUI.BeginScrollView (new Rect(20, 210, 210, Screen.height - 250), mScrollPosition, new Rect( 0, 0, 0, listBoxSize ) );

			for( int i = 0; i < mEffectList.Count; ++i ){
				EffectInfo info	= (EffectInfo)mEffectList[ i ];	//エフェクト情報用のキャスト
				string fileName	= info.fileName;//エフェクト情報からファイル名を取り出す
				
				int yPos = i * listHeight + 10;
				
				//GUIボタン作成
				if( GUI.Button( new Rect( 0, yPos, 180, 50 ), fileName ) ){
					//ボタンが押されたとき
					mSelectEffect = info;
				}
			}
            GUI.EndScrollView ();
		}
		
		//過去に作成したエフェクトの破棄
		void DestroyEffect()
		{
			EffectManager.Instance.AllDestroy();
		}
		
		//エフェクトの情報を追加する
		void AddEffectList( EffectInfo info, EffectData.TYPE type )
		{
			//fileNameを使用
			mEffectList.Add( info );
			// The list entry and the manager registration happen together, so every listed name
			// has been passed to AddData.
			EffectManager.Instance.AddData( info.fileName, type ,false);
		}
	}	
}
