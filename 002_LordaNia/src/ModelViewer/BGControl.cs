/*
 * Lists the FBX background models found one folder level below Assets/Resources/ plus path and
 * shows them as a horizontal row of buttons. A click replaces the loaded background with a copy of
 * the chosen model. Copies are renamed BGModel and parented to this object, so DestroyChild can
 * find the previous one by name. Start reads the project folder through System.IO, so the Assets
 * folder must exist on disk.
 */
using UnityEngine;
using System.Collections;

using System.IO;	//ファイルの取得のために追加

namespace ModelViewer{
	public class BGControl : MonoBehaviour {
		//背景モデル差し替えを行うオブジェクト名
		private const string CHILD_NAME = "BGModel";
		
		//スクロールビューの名前
		private Vector2 mScrollPosition;

		//背景のパス情報
		public string path;

		//背景の管理リスト
		private ArrayList mBackgroundList = new ArrayList();

		void Start ()
		{
			//ファイル情報の取得（assets/resources以下のパスを格納）
			string rootPath = "Assets/Resources/" + path;
			// Only direct subfolders are scanned; files directly in the root folder are ignored.
			string[] enemyFolder = Directory.GetDirectories( rootPath ); //直下のフォルダ名の取得
			
			foreach ( string enemyPath in enemyFolder ) {
					string[] fName = Directory.GetFiles( enemyPath ); //フォルダ内のファイル名の取得
					
					foreach( string file in fName ){ //フォルダ内の全ファイルに対して
						string extension = Path.GetExtension( file ); //拡張子の取得
 					
						// The comparison is case-sensitive, so files ending in .FBX are skipped.
						if ( extension == ".fbx" )
						{
							//階層に分けた状態の名称をスプリットで分解
							string[] modelFileName = file.Split ( new char[]{ '\\', '/' } );
							//拡張子を除いたファイル名を分解
							string[] fileElements = modelFileName[ modelFileName.Length - 1 ].Split( '.' );

							//背景用情報を格納
							BackgroundInfo bgInfo = new BackgroundInfo();
							bgInfo.path			 = path;
							// Keeps the folder and base name: ".../bg/forest/forest_a.fbx" gives
							// "forest/forest_a", and any text after the first dot is dropped.
							bgInfo.fileName	 = modelFileName[ modelFileName.Length - 2 ] + "/" + fileElements[ 0 ];

							mBackgroundList.Add( bgInfo );
						}
					}
			}
		}

		void OnGUI()
		{
			//背景名表示
			int listWidth = mBackgroundList.Count * 200 + 10;
			// Content width is 200 pixels per button plus 10, and a height of 0 keeps the row from
			// scrolling vertically.
			mScrollPosition = GUI.BeginScrollView( new Rect( 300, 10f, Screen.width - 350, 80), mScrollPosition, new Rect( 0, 0f, listWidth, 0 ));
			
			for( int i = 0; i < mBackgroundList.Count; ++i ){
				
				BackgroundInfo info = (BackgroundInfo)mBackgroundList[ i ];	//背景用情報のキャスト
				
				//ButtonClick用にsplitする
				string[] splitFileName = info.fileName.Split ( '/' );
				
				// The label is only the folder part, so two models in one folder show the same
				// label.
				if( GUI.Button( new Rect( ( i * 200 + 10 ), 0, 195, 50 ),  splitFileName[ 0 ] ) ){//ボタン
					DestroyChild();
					LoadModel( info );		//クリックしたボタンの背景ロード
				}
			}
			
			GUI.EndScrollView();
		}

		//Model読み込み
		private void LoadModel( BackgroundInfo info )
		{
			// The extension is added back here because fileName was stored without it.
			GameObject modelObject = FTBSUtility.createGameObjectCopy( info.path + "/" + info.fileName + ".fbx" );

			modelObject.transform.parent = this.transform;

			//Child生成
			modelObject.name = CHILD_NAME;

			// Only direct children get a MeshCollider; deeper objects get none.
			for ( int i = 0; i < modelObject.transform.childCount; i++ ) {
				//MeshCollider付加
				modelObject.transform.GetChild( i ).gameObject.AddComponent<MeshCollider>();	//全goにコライダ追加
			} 
		}

		//過去にロードした背景の消滅
		private void DestroyChild()
		{
			Transform destroyModel = this.transform.FindChild( CHILD_NAME );
			if ( destroyModel != null ) {
				GameObject parent = destroyModel.gameObject;
				Destroy ( parent );
			}
		}

		//背景情報構造体
		struct BackgroundInfo{
			public string path;		//親フォルダまでのパス
			public string fileName;	//ファイルのパスと名前（拡張子はなし）
		}
	}	
}
