/*
 * Per-model debug panel showing the triangle count of a skinned mesh, fade and camera toggles, and
 * a scrollable list of motion buttons that play animator states by name. ModelControl adds it to a
 * model and calls Init straight away; Init loads both motion name lists, counts triangles and
 * looks up the "ModelCamera" and "ModelControl" objects, and OnGUI relies on that setup. Clicking
 * a motion plays or cross-fades it and, with the camera toggle on, plays a matching camera FBX
 * while CameraControl stays disabled until the move ends.
 */
using UnityEngine;
using System.Collections;

namespace ModelViewer
{
    public class MotionUI : MonoBehaviour
    {
        private bool mFade = false;                             // モーション切り替え時にクロスフェードを行うかのフラグ
        private bool mCameraMoveToggle = false;             // カメラを移動させるかどうか
        /// <summary>
        /// Passed as the transition duration to Animator.CrossFade; OnGUI changes it in steps of
        /// 0.1.
        /// </summary>
        private float mTransitionDuration = 0.5f; // クロスフェードの時間
        private Vector2 mScrollPosition;                     // モーションを一覧表示するためのGUIスクロールビュー用変数
        private Animator mAnimator;                             // モーションを変更させるためのアニメータ
        private ArrayList mCharaMotionNameList;                  // キャラクタ用モーションの名前が保存されたリスト
        private ArrayList mMonsterMotionNameList;                  // モンスター用モーションの名前が保存されたリスト
        /// <summary>
        /// Zero means no skinned mesh was found, and OnGUI then shows "Not Found".
        /// </summary>
        private int polygon;                                    // 描画に使用したポリゴン数
        /// <summary>
        /// Index returned by the selection grid, compared against CHARA and MONSTER.
        /// </summary>
        private int modelType;
        private const int CHARA = 0;
        private const int MONSTER = 1;
        private GameObject mCamera = null;          // モーション用のカメラデータ
        ModelControl mModelCtrl = null;              // モデル切り替え用のスクリプト
        const string CHARA_MOTION_LIST_PATH = "Debug/Test/ModelViewer/motion_list.txt";                             // キャラクタ用モーションの名前が保存されたファイルのパス
        const string MONSTER_MOTION_LIST_PATH = "Debug/Test/ModelViewer/monster_motion_list.txt";                           // モンスター用モーションの名前が保存されたファイルのパス

        // GUIのボタンの伽が決められているのでここでボタンを作成
        void OnGUI()
        {
            string polygonString;
            if( polygon != 0 )
            {
                polygonString = "Polygon : " + polygon.ToString( );
            }
            else
            {
                polygonString = "Polygon : Not Found";
            }

            GUI.Box( new Rect( 20, 90, 180, 25 ), polygonString );

            // フェードを行うかのトグルボタンを作成
            mFade = GUI.Toggle( new Rect( 20, 130, 50, 30 ), mFade, "Fade" );

            // フェードを行う場合にフェードの速度を変更するUIを追加
            if( mFade )
            {
                // フェードの速度を下げるボタン
                if( GUI.Button( new Rect( 20, 160, 50, 40 ), "-" ) )
                {
                    mTransitionDuration -= 0.1f;
                    // Clamped at zero on the way down but with no upper bound; repeated 0.1 steps
                    // gather float error, which the F1 label format hides.
                    if( mTransitionDuration < 0.0f )
                        mTransitionDuration = 0.0f;
                }

                // フェードの速度
                GUI.Label( new Rect( 100, 165, 50, 50 ), string.Format( "{0:F1}", mTransitionDuration ) );

                // フェードの速度を上げるボタン
                if( GUI.Button( new Rect( 150, 160, 50, 40 ), "+" ) )
                {
                    mTransitionDuration += 0.1f;
                }
            }

            mCameraMoveToggle = GUI.Toggle( new Rect( 90, 130, 100, 30 ), mCameraMoveToggle, "CameraMove" );

            string[] items = { "Chara" };
            // With a single item in the grid only index 0 (CHARA) can be picked; the MONSTER case
            // draws nothing.
            modelType = GUI.SelectionGrid( new Rect( 20, 210, 200, 30 ), modelType, items, 2 );
            switch( modelType )
            {
                case CHARA:
                    CreateMotionButton( mCharaMotionNameList );
                    break;
                case MONSTER:
                    break;
                default:
                    break;
            }
        }

        // 初期化
        public void Init( ModelControl.ModelInfo info )
        {
            // Init has to run before the first OnGUI, since OnGUI reads mCharaMotionNameList.
            mAnimator = GetComponent<Animator>( );                           // アニメータを取得

            // 各モーションを取得
            mCharaMotionNameList = new ArrayList( );
            mMonsterMotionNameList = new ArrayList( );

            LoadMotionNameList( CHARA_MOTION_LIST_PATH, ref mCharaMotionNameList );
            LoadMotionNameList( MONSTER_MOTION_LIST_PATH, ref mMonsterMotionNameList );

            // ポリゴン数を算出
            for( int i = 0; i < transform.childCount; ++i )
            {
                SkinnedMeshRenderer mesh = transform.GetChild( i ).GetComponent<SkinnedMeshRenderer>( );
                if( mesh != null )
                {
                    // triangles holds three indices per triangle, so 900 entries give 300. Only
                    // direct children are checked, and each mesh found overwrites the value, so
                    // with several skinned meshes the last one's count is shown rather than a sum.
                    polygon = mesh.sharedMesh.triangles.Length / 3;
                }
            }

            // モーション再生カメラを取得
            mCamera = GameObject.Find( "ModelCamera" );

            // モデルへのパスを取得
            mModelCtrl = GameObject.Find( "ModelControl" ).GetComponent<ModelControl>( );
        }

        // モーションの切り替えボタンを作成
        void CreateMotionButton( ArrayList list )
        {
            int labelHeight = 30;                                   // ボタンの高さ
            // For example, 12 motions give 360 pixels of scrollable height.
            int rectFullHeight = labelHeight * list.Count;            // スクロール可能領域の高さを算出
            // モーション用スクロールビューの開始
            mScrollPosition = GUI.BeginScrollView(
                    new Rect( 20, 250, 210, Screen.height - 300 ),
                    mScrollPosition,
                    new Rect( 0, 0, 0, rectFullHeight ) );

            // モーション用スクロールビューにモーションを一覧表示
            for( int i = 0; i < list.Count; ++i )
            {
                string motionName = ( string )list[ i ];
                int y = i * labelHeight + 10;
                if( GUI.Button( new Rect( 0, y, 80, 25 ), motionName ) )
                {
                    if( mFade )
                    {
                        // Speed is reset to 1 before every change so each motion starts at normal
                        // speed.
                        mAnimator.speed = 1;
                        mAnimator.CrossFade( motionName, mTransitionDuration );
                    }
                    else
                    {
                        mAnimator.speed = 1;
                        mAnimator.Play( motionName );
                    }

                    // カメラを再生
                    if( mCameraMoveToggle )
                    {
                        string modelName = mModelCtrl.mCurrentModelName;
                        // For model M and motion N this ends in camera_M/M_N_00_cam.fbx; the
                        // camera move happens only when that resource loads.
                        string cameraPath = "AssetBundleData/Scene/Battle/3D/camera/camera_" + modelName + "/" + modelName + "_" + motionName + "_00_cam.fbx";

                        Object modelObj = FTBSUtility.getResource( cameraPath, typeof( GameObject ) );
                        if( modelObj != null )
                        {
                            // CameraControl stays off during the FBX camera move, and the callback
                            // turns it back on when MoveCameraFromFBX invokes it.
                            mCamera.GetComponent<CameraControl>( ).enabled = false;
                            SydeRel.CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.MoveCameraFromFBX( mCamera, cameraPath,
                                () =>
                                {
                                    mCamera.GetComponent<CameraControl>( ).enabled = true;
                                }
                                , false );
                        }
                    }
                }
            }
            // モーション用スクロールビューを終了
            GUI.EndScrollView( );
        }

        //-------------------------------------------------
        //!	@brief	攻撃モーションの名前が入ったファイルを読み込み取得する
        //!	@param	path		モーションが入ったファイルのパス
        //! @param	list		モーションを入れるリスト
        //-------------------------------------------------
        void LoadMotionNameList( string path, ref ArrayList list )
        {
            TextAsset text = FTBSUtility.getResource( path, typeof( TextAsset ) ) as TextAsset;

            string[] nameList = text.text.Split( ',' );

            // Only names followed by a comma are added, each trimmed; any text after the last
            // comma is dropped.
            for( int i = 0; i < nameList.Length - 1;)
            {
                nameList[ i ] = nameList[ i ].Trim( );
                list.Add( nameList[ i++ ] );
            }
        }
    };
}
