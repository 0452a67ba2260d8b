/*
 * A persistent singleton that roots the debug GUI. Init creates a child window object, by default
 * an ObjectListWindow, records the screen orientation, applies the shared ObjectWindow layout and
 * loads the GUI skin. Update reapplies the layout whenever the orientation changes. Child windows
 * reach the private methods here by SendMessage: the list window hides itself through
 * OpenObjectsWindow, an object window shows the list again through CloseObjectWindow, and
 * CloseObjectListWindow destroys the whole console. Add creates entries under the list window, and
 * ObjectListWindow picks them up only if they exist when its Start runs.
 */
using UnityEngine;

using SydeRel;

namespace DebugAsset
{
    /// <summary>
    /// デバッグ用のコンソール
    /// </summary>
    public class DebugConsole : CSingletonMonoBehaviour<DebugConsole>
    {
        #region 定数+staticフィールド変数

        /// <summary>
        /// This is a Resources path; if the asset is missing or is not a GUISkin, the "as" cast
        /// leaves guiSkin null.
        /// </summary>
        private const string guiSkinPath = "Test/DebugConsole/DebugConsoleSkin";

        #endregion

        #region フィールド変数

        #region オブジェクトリストウィンドウ

        /// <summary>
        /// オブジェクトのリストウィンドウオブジェクト
        /// </summary>
        public DebugWindow objectListWindow;

        #endregion

        /// <summary>
        /// ゲーム再生時に開いた状態にするかどうか
        /// 内部(Editor用の操作なので開発者は操作する必要なし)
        /// </summary>
        [HideInInspector]
        public bool playOpen = false;

        /// <summary>
        /// This is compared against Screen.orientation every frame in LayoutUpdate.
        /// </summary>
        private ScreenOrientation orientation;

        #endregion

        #region プロパティ+staticプロパティ

        /// <summary>
        /// DebugWindow.OnGUI assigns this skin to GUI.skin, so every window draws with it.
        /// </summary>
        private GUISkin guiSkin;
        public GUISkin GuiSkin { get { return guiSkin; } }  

        #endregion

        #region クラスイベント

        /// <summary>
        /// Awake
        /// </summary>
        private void Awake()
        {
            // A second console destroys only this component, not its GameObject, and then skips
            // the rest of Awake.
            if (this != Instance)
            {
                Destroy(this);
                return;
            }
            // The console and all its child windows survive scene loads.
            DontDestroyOnLoad(this.gameObject);
        }
        #endregion

        // 初期化
        public void Init()
        {
            // オブジェクトリスト用のオブジェクトを生成
            var windowObject = new GameObject();

            // ObjectListWindow's button labels and children are keyed by this object's place under
            // the console, which makes transform.parent the console for SendMessage.
            windowObject.name = "ObjectListWindow";
            windowObject.transform.parent = this.transform;

            // オブジェクトリスト用のコンポーネントを追加
            windowObject.AddComponent<ObjectListWindow>();

            // 各ウィンドウを取得
            this.objectListWindow = windowObject.GetComponent<ObjectListWindow>();

            // 画面向きを記録
            this.orientation = Screen.orientation;

            // レイアウトパラメータを登録
            ObjectWindow.LayoutParamSetting();

            // Skinを取得
            this.guiSkin = Resources.Load(guiSkinPath) as GUISkin;
        }

        /// <summary>
        /// windowName is used both as the object name and as the component type to add. The cast
        /// throws if that component is not a DebugWindow.
        /// </summary>
        public void Init(string windowName)
        {
            // オブジェクトリスト用のオブジェクトを生成
            var windowObject = new GameObject();

            windowObject.name = windowName;
            windowObject.transform.parent = this.transform;

            // オブジェクトリスト用のコンポーネントを追加
            windowObject.AddComponent(windowName);

            // 各ウィンドウを取得
            this.objectListWindow = (DebugWindow)windowObject.GetComponent(windowName);

            // 画面向きを記録
            this.orientation = Screen.orientation;

            // レイアウトパラメータを登録
            ObjectWindow.LayoutParamSetting();

            // Skinを取得
            this.guiSkin = Resources.Load(guiSkinPath) as GUISkin;
        }

        /// <summary>
        /// Only orientation is checked each frame; the windows themselves are drawn in their own
        /// OnGUI.
        /// </summary>
        private void Update()
        {
            LayoutUpdate();
        }

        /// <summary>
        /// オブジェクトウィンドウを開く
        /// </summary>
        private void SceneObjectsWindowOpen(GameObject obj)
        {
            // This does the same as OpenObjectsWindow; the obj argument is not used.
            this.objectListWindow.enabled = false;
        }

        /// <summary>
        /// オブジェクトウィンドウを開く
        /// </summary>
        private void OpenObjectsWindow()
        {
            // ObjectListWindow sends this when an entry's button is clicked, so the list stops
            // drawing while that object's window is shown.
            this.objectListWindow.enabled = false;
        }

        /// <summary>
        /// オブジェクトウィンドウを閉じる
        /// </summary>
        private void CloseObjectWindow()
        {
            // ObjectWindow sends this through parent.parent when its close button is pressed,
            // which brings the list back.
            this.objectListWindow.enabled = true;
        }

        /// <summary>
        /// オブジェクトリストウィンドウを閉じる
        /// </summary>
        private void CloseObjectListWindow()
        {
            // This destroys the console GameObject, taking every child window with it.
            Destroy(this.gameObject);
        }

        /// <summary>
        /// 静的メンバ
        /// </summary>
        public static void Create()
        {
            // Instanceのメンバ
            if (DebugConsole.Instance == null)
            {
            }
        }

        /// <summary>
        /// レイアウト更新処理
        /// </summary>
        private void LayoutUpdate()
        {
            // Reading the orientation once keeps the comparison and the stored value consistent
            // within one frame.
            ScreenOrientation temp = Screen.orientation;

            // 以前の向きと異なった場合、
            if (temp != this.orientation)
            {
                // 向きを記録
                this.orientation = temp;

                // レイアウトを更新する
                ObjectWindow.LayoutParamSetting();
            }
        }

        /// <summary>
        /// Entries added after the list window's Start has run are not in its list, so Add must be
        /// called before that.
        /// </summary>
        public GameObject Add(string componentName, string buttonName = "")
        {
            GameObject obj = new GameObject();
            // The component is resolved by type name; its ObjectWindow is what the list window
            // later looks up.
            obj.gameObject.AddComponent(componentName);
            // Parenting under the list window is what makes ObjectListWindow.Start collect this
            // object.
            obj.transform.parent = this.objectListWindow.transform;
            // The default empty buttonName gives an empty name, which the next check replaces.
            obj.name = buttonName;

            // ボタン名合成
            if (obj.name == string.Empty)
            {
                // With no button name, the label falls back to the component name, e.g.
                // Add("EnemyWindow") yields an entry named "EnemyWindow".
                obj.name = componentName;
            }

            // Callers typically set RefObject on the returned object's ObjectWindow so the button
            // shows that object's name.
            return obj;
        }
    }
}
