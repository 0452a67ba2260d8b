/*
 * Base class for the debug IMGUI windows. CreateWindow sizes a window to the screen minus a
 * 10-pixel margin and draws it with GUI.Window, using id 0 and the virtual WindowFunction for its
 * contents. OnGUI applies the console's skin, and CreateCloseButton puts a 100×100 button in the
 * window's top-right corner that calls the overridable CloseButtonEvent.
 */
using UnityEngine;

using SydeRel;

namespace DebugAsset
{
    // ウィンドウ系の親クラス
    public class DebugWindow : MonoBehaviour
    {
        #region 定数

        // 閉じるボタンの幅
        private const int CLOSE_BUTTON_WIDTH = 100;

        // 閉じるボタンの高さ
        private const int CLOSE_BUTTON_HEIGHT = 100;

        #endregion

        #region フィールド

        /// <summary>
        /// windowRect is recomputed on every CreateWindow call, and subclasses read it to lay out
        /// scroll views and buttons.
        /// </summary>
        protected Rect windowRect;  // windowの矩形
        #endregion

        /// <summary>
        /// ウィンドウを作成する
        /// </summary>
        /// <param name="windowName"> ウィンドウの名前 </param>
        protected void CreateWindow(string windowName)
        {
            // ウィンドウの座標
            int x = 10;
            // For a 1080×1920 screen, the rectangle is (10, 10, 1060, 1900).
            int y = 10;

            // ウィンドウの矩形情報
            this.windowRect = new Rect(
                x, y,
                Screen.width - (x * 2), Screen.height - (y * 2));

            // ウィンドウを作成
            GUI.Window(0, windowRect, WindowFunction, windowName);
        }

        /// <summary>
        /// ウィンドウごとの処理
        /// </summary>
        /// <param name="windowID"> ウィンドウのID </param>
        protected virtual void WindowFunction(int windowID) { }

        protected virtual void OnGUI()
        {
            // The base sets only the skin. Subclasses call this first and then draw their window
            // only when enabled.
            GUI.skin = DebugConsole.Instance.GuiSkin;
        }

        /// <summary>
        /// 閉じるボタンを作成
        /// </summary>
        protected void CreateCloseButton()
        {
            // 閉じるボタンの座標
            var rect = new Rect(
                this.windowRect.width - CLOSE_BUTTON_WIDTH,  // 右上にする
                0,
                CLOSE_BUTTON_WIDTH,
                CLOSE_BUTTON_HEIGHT);

            // ボタンを作成
            if (GUI.Button(rect, "×"))
            {
                // GUI.Button reports the click in the event pass that completes it, so the close
                // event runs inside the window function.
                CloseButtonEvent();
            }
        }

        /// <summary>
        /// 閉じるボタンを押したときのイベント
        /// </summary>
        protected virtual void CloseButtonEvent()
        {
            // By default the window's whole GameObject is destroyed; the list and object windows
            // override this to hide or message the console instead.
            Destroy(this.gameObject);
        }
    }
}
