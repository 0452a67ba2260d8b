/*
 * Builds a row of buttons, one per subfolder of each configured Resources path, and on a click
 * replaces the child named "Model" with a freshly loaded FBX from that folder. Start fills
 * modelPathList from the file system through LoadModelNameList; OnGUI draws the row and calls
 * DestroyChild, then LoadModel. LoadModel also assigns an override animator controller found in
 * the motion folder of the same name and gives every child a MotionUI, which later reads
 * mCurrentModelName back through this component.
 */
using UnityEngine;
using System.Collections;
using System.IO;

namespace ModelViewer
{
    public class ModelControl : MonoBehaviour
    {
        public	struct ModelInfo
        {
            public string	path;
            public string	fileName;
        };

        private const string CHILD_NAME	= "Model";	// モデルの親オブジェクト名

        public string motionPath;               // 使用するモーションのオーバーライドコントローラへのパス
        /// <summary>
        /// Each entry is relative to Assets/Resources and must name an existing folder, because
        /// Directory.GetDirectories throws when the folder is absent.
        /// </summary>
        public string[] loadPathList;                 // 読み込みを行うResourcesへのパス一覧

        private ArrayList modelPathList  = new ArrayList();                      // モデルパス用リスト
        private Vector2 mScrollPosition;                 // モデルを一覧表示するためのGUIスクロールビュー用変数

        public string mCurrentModelName;         // 現在選択されているモデルの名前


        private void Start()
        {
            foreach(var loadPath in loadPathList)
            {
                LoadModelNameList(loadPath);
            }
        }

        private void Update () 
        {
        }

        // モデル検索ボタンのGUIを作成
        private void OnGUI()
        {
            

            // モデルの数分のスクロールビューの幅を計算
            int rectWidth = modelPathList.Count * 200 + 10;     // モデルボタンの数 × 200:ボタンのの横幅 + 10:スクロール表示を滑らかにするための余白の幅

            // モデル一覧表示用スクロールビューの開始
            mScrollPosition = GUI.BeginScrollView( new Rect( 300, 10, Screen.width - 350, 80 ), mScrollPosition, new Rect( 0, 0, rectWidth, 0 ) );

            // モデル一覧表示用スクロールビューにモデルパスを一覧表示
            for ( int i = 0; i < modelPathList.Count; ++i )
            {
                ModelInfo info = ( ModelInfo )modelPathList[ i ];

                // 切り替えようのボタンを作成
                if ( GUI.Button( new Rect( i * 200 + 10, 0, 195, 50 ), info.fileName ) )
                {
                    // The old model is found through the fixed name CHILD_NAME that LoadModel
                    // gives every loaded model.
                    DestroyChild( );
                    LoadModel( info );
                }
            }
            // モデル一覧表示用スクロールビューの終了
            GUI.EndScrollView( );
        }

        // モデルのパスを取得する
        private void LoadModelNameList( string loadPath)
        {
            // The file system is read directly, not through Resources, and this relative path is
            // resolved against the process working directory.
            string path = "Assets/Resources/" + loadPath;

            string[] directorys = Directory.GetDirectories( path );
            foreach( string t in directorys )
            {
                // Split on either separator; the folder name is the last element.
                string[] buf = t.Split( new char[]{ '\\', '/' } );

                ModelInfo modelInfo = new ModelInfo( );
                modelInfo.path = loadPath;
                // Each subfolder becomes one entry; their order follows what GetDirectories
                // returns.
                modelInfo.fileName = buf[ buf.Length - 1 ];
                modelPathList.Add( modelInfo );
            }
        }

        // モデルを読み込む
        void	LoadModel( ModelInfo info )
        {
            var loadPath = info.path;
            var fileName = info.fileName;

            mCurrentModelName = fileName;         // モデル名を保存

            // A folder named A under loadPath becomes loadPath/A/A.fbx, so the FBX has to share
            // its folder's name.
            string resPath = loadPath + '/' + fileName + '/' + fileName + ".fbx";
            GameObject   model = FTBSUtility.createGameObjectCopy(resPath); // モデルを生成

            model.AddComponent<Chara>();
            model.AddComponent<EnemyChara>();

            model.transform.parent = transform;                         // モデルの親をこのオブジェクトに設定
            model.name = CHILD_NAME;                           // モデルの名前を変更


            // オーバーライドコントローラの取得
		    string[] fileDirectory = Directory.GetFiles( "Assets/Resources/" + motionPath + "/" + fileName );	// 対象フォルダを参照
		    // Every .overrideController file in motionPath/<model name> is loaded and assigned in
		    // turn, so when several exist the last one enumerated is the one left on the Animator.
		    foreach ( string n in fileDirectory )
		    {
			    string	str = Path.GetExtension( n );
			    if ( str == ".overrideController" )
			    {	// オーバーライドコントローラのデータを取得
				    Debug.Log( n );
				    string resultName = RemovePath( n );
				    // Directory and extension are stripped to rebuild a Resources-relative path;
				    // RemoveExtension cuts at the first dot, so "x.y.overrideController" becomes
				    // "x".
				    string resultName2 = RemoveExtension( resultName );
				    RuntimeAnimatorController controller = FTBSUtility.getResource( motionPath + "/" + fileName + "/" + resultName2 + ".overrideController", typeof( RuntimeAnimatorController ) ) as RuntimeAnimatorController;
				    model.GetComponent<Animator>( ).runtimeAnimatorController = controller;
			    }
		    }

            // モーション用のUIコンポーネントを子オブジェクト毎に設定
            for( int i = 0; i < transform.childCount; ++i )
            {
                // Every direct child of this object at this moment gets its own MotionUI,
                // initialised with the selected model's info.
                MotionUI mui = transform.GetChild( i ).gameObject.AddComponent<MotionUI>( );
                mui.Init( info );
            }
        }

        private void DestroyChild()
        {
            // Only the first child with this name is found and destroyed.
            Transform t = transform.FindChild( CHILD_NAME );
            if( t != null )
            {
                Destroy( t.gameObject );
            }
        }

        private string RemovePath(string fileName)
        {
            // The file name is the last element after splitting on either separator.
            string[] buf = fileName.Split(new char[]{ '\\', '/' });
            // Directory APIs can return either separator, so splitting on both keeps just the last
            // segment.
            return buf[buf.Length - 1];
        }

        private string RemoveExtension( string fileName )
        {
            string[] buf = fileName.Split( '.' );
            return buf[ 0 ];
        }
    };
}
