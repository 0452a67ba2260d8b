/*
 * Draws the debug console's main window: a scrolling, name-sorted column of buttons, one for each
 * child present when Start runs. Start turns off each child's ObjectWindow and records the
 * children. Clicking a button re-enables that child's window and asks the console to hide this
 * list. The close button asks the console to destroy everything.
 */
using UnityEngine;
using System.Collections;
using System;

using SydeRel;

namespace DebugAsset
{
    /// <summary>
    /// オブジェクトのリストウィンドウ
    /// </summary>
    public class ObjectListWindow : DebugWindow
    {
        #region フィールド変数

        // 子供オブジェクト（ウィンドウ）のリスト
        private ArrayList windowList;

        // スクロールビュー範囲
        private Vector2 scrollPosition;
        /// <summary>
        /// This is rebuilt from windowRect on every WindowFunction call, so it tracks screen size.
        /// </summary>
        private Rect scrollViewRect;

        #region レイアウト変数

        // スクロールビュー内のオブジェクトの高さ
        private float scrollHeight;

        // ボタンの横幅
        public int buttonWidth = 600;

        // ボタンの高さ
        public int buttonHeight = 100;

        // ボタン同士の間隔
        public int alignHeight = 10;

        #endregion

        #endregion

        /// <summary>
        /// Initialize
        /// </summary>
        private void Start()
        {
            this.windowList = new ArrayList();

            // alignHeight becomes the row pitch, 10 + 100 = 110, and is added to only once, in
            // Start.
            this.alignHeight += this.buttonHeight;

            // The child count is read once, so only children present at Start appear in the list.
            for (int cnt = this.transform.childCount, i = 0; i < cnt; ++i)
            {
                GameObject child = this.transform.GetChild(i).gameObject;

                // 子供オブジェクトのオブジェクト情報ウィンドウ機能をオフにする
                Component[] components = child.GetComponents<Component>();
                foreach (Component component in components)
                {
                    ObjectWindow window = component as ObjectWindow;
                    if (window != null)
                    {
                        // The windows are disabled so they don't draw until their button is
                        // clicked.
                        window.enabled = false;
                    }
                }

                // 子供リストに追加
                this.windowList.Add(child);
            }

            // For example, 5 children give 5 × 110 = 550 pixels of content height.
            this.scrollHeight = windowList.Count * alignHeight;
        }

        /// <summary>
        /// Each frame, OnGUI sets the skin and draws the list only while enabled; the console
        /// disables it while an object window is open.
        /// </summary>
        protected override void OnGUI()
        {
            base.OnGUI();

            // このオブジェクトの機能がオンだった場合、
            if (this.enabled)
            {
                // ウィンドウを作成
                CreateWindow("Debug Console");
            }
        }

        /// <summary>
        /// ウィンドウ内の処理
        /// </summary>
        /// <param name="windowID"> ウィンドウのID </param>
        protected override void WindowFunction(int windowID)
        {
            // スクロールビューの矩形
            this.scrollViewRect = CreateScrollViewRect();

            // スクロールビュー開始
            this.scrollPosition = GUI.BeginScrollView(
                scrollViewRect, scrollPosition,
                new Rect(0, 0, 0, this.scrollHeight));
            {
                // 名前でソート
                windowList.Sort(new CompareByName());

                // Rows are laid out top to bottom at i × alignHeight, in sorted order.
                for (int i = 0; i < windowList.Count; ++i)
                {
                    GameObject obj = (GameObject)windowList[i];
                    // Each child must carry an ObjectWindow or subclass; otherwise window is null
                    // and the next access throws.
                    ObjectWindow window = obj.GetComponent<ObjectWindow>();

                    // ボタンの横幅を設定
                    float btnWidth = scrollViewRect.width * 0.8f;

                    // オブジェクト名ボタンの矩形
                    Rect rect = new Rect(
                        0,
                        i * this.alignHeight,
                        btnWidth, this.buttonHeight);

                    // The button is centred: with a view width of 1000, btnWidth is 800 and x is
                    // 100.
                    rect.x = scrollViewRect.width * 0.5f - btnWidth * 0.5f;

                    // 表示する文字列
                    string name = string.Empty;

                    // 見やすさ向上
                    if (window.RefObject != null)
                    {
                        // A window that points at an object is labelled with that object's name
                        // rather than its own.
                        name = window.RefObject.name;
                    }
                    else
                    {
                        name = window.name;
                    }

                    // オブジェクト名ボタンを作成
                    if (GUI.Button(rect, name))
                    {
                        window.enabled = true;
                        // The parent is the console, which handles this by disabling the list
                        // while the object window shows.
                        this.transform.parent.SendMessage("OpenObjectsWindow");
                    }
                }
            }
            // EndScrollView must pair with BeginScrollView before the close button is drawn
            // outside the scroll area.
            GUI.EndScrollView();

            // 閉じるボタンを作成
            CreateCloseButton();
        }

        /// <summary>
        /// スクロールビューの矩形を作る
        /// </summary>
        private Rect CreateScrollViewRect()
        {
            int x = 0;
            int y = 130;

            // With a window width of 1060, the view is 1060 − 32 = 1028 wide.
            float width = this.windowRect.width - (16 * 2);

            // y = 130 keeps the view below the 100-pixel-high close button; the height leaves 30
            // pixels at the bottom, e.g. 1900 − 130 − 30 = 1740.
            return new Rect(
                x,
                y,
                width, this.windowRect.height - y - 30);
        }

        // 閉じるボタンを押したときのイベント
        protected override void CloseButtonEvent()
        {
            // シーンオブジェクト情報ウィンドウを閉じる
            this.transform.parent.SendMessage("CloseObjectListWindow");
        }

        #region クラス内で使用するクラス

        /// <summary>
        /// 比較
        /// </summary>
        public class CompareByName : IComparer
        {
            /// <summary>
            /// The list is sorted with this on every WindowFunction call, using culture-aware
            /// string.Compare on the GameObject names.
            /// </summary>
            int IComparer.Compare(object a, object b)
            {
                // Gameobject型に変換
                GameObject ga = a as GameObject;
                GameObject gb = b as GameObject;

                return string.Compare(ga.name, gb.name);
            }
        }

        #endregion
    }
}
