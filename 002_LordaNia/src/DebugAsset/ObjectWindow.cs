/*
 * Base class for per-object inspector windows. While enabled, OnGUI draws a window titled with the
 * referenced object's name. WindowFunction opens a scroll view, calls the overridable ScrollView,
 * closes the view and adds a close button. Subclasses draw rows at paramY with CreateParam and
 * GetTextFieldValue and move down with NextParam. Closing disables the window and messages the
 * console two levels up to re-enable the list. The static layoutParam is shared by all windows and
 * set from the screen orientation by LayoutParamSetting.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace DebugAsset
{
    /// <summary>
    /// オブジェクト表示ウィンドウ
    /// </summary>
    public class ObjectWindow : DebugWindow
    {
        #region 定数

        // パラメータの高さ
        private const int PARAM_HEIGHT = 100;

        // 横に並んでいるボタンの高さ調整
        private const int BUTTON_HEIGHT_ALIGN = 20;

        // ボタンの横幅
        private const int BUTTON_WIDTH = 100;

        // テキストフィールドの横幅
        private const int TEXTFIELD_WIDTH = 140;

        // スクロールバーの調整値
        private const int SCROLL_ALIGN = 32;

        // プラスボタン用の調整値
        private const int PLUS_BUTTON_ALIGN = 150;

        // テキストフィールド
        private const int TEXTFIELD_ALIGN = 310;

        // マイナスボタン用の調整値
        private const int MINUS_BUTTON_ALIGN = 430;

        // ポートレートのコンポーネント名ラベルの横幅
        private const int PORTRAIT_NAME_LABEL_WIDTH = 220;

        // ランドスケープのコンポーネント名ラベルの横幅
        private const int LANDSCAPE_NAME_LABEL_WIDTH = 700;

        #endregion

        #region フィールド

        // レイアウト情報
        private static LayoutParam layoutParam;

        // 参照用オブジェクト
        public GameObject refObject;

        /// <summary>
        /// This is the fixed scroll content height; rows placed below it cannot be scrolled into
        /// view.
        /// </summary>
        public int scrollHeight = 1000;

        // スクロール処理用
        private Vector2 scrollPosition;

        // 次の部分の高さ
        protected int paramY;

        // float用テキストフィールドの入力中文字列（高さごと）
        private Dictionary<int, KeyValuePair<string, float>> floatTextCache = new Dictionary<int, KeyValuePair<string, float>>();

        #endregion

        #region プロパティ

        /// <summary>
        /// ObjectListWindow reads this to label its buttons.
        /// </summary>
        public GameObject RefObject
        {
            get { return refObject; }
            set { refObject = value; }
        }

        #endregion

        /// <summary>
        /// When refObject is null, the window falls back to its own GameObject name.
        /// </summary>
        protected override void OnGUI()
        {
            base.OnGUI();

            // このオブジェクトの機能がオンだった場合、
            if (this.enabled)
            {
                // ウィンドウの名前
                string windowName = string.Empty;

                // 見やすさ向上
                if (this.refObject != null)
                {
                    windowName = this.refObject.name;
                }
                else
                {
                    windowName = this.name;
                }

                // ウィンドウを作成
                CreateWindow(windowName);
            }
        }

        /// <summary>
        /// ウィンドウ内の処理
        /// </summary>
        /// <param name="windowID"> ウィンドウのID </param>
        protected override void WindowFunction(int windowID)
        {

            // スクロールビュー開始
            ScrollBegin();
            {
                // スクロールビュー中身
                this.ScrollView();
            }
            // スクロールビュー終了
            ScrollEnd();

            // 閉じるボタンを作成
            CreateCloseButton();
        }

        /// <summary>
        /// Subclasses draw their rows here, inside the scroll view, starting from paramY = 0.
        /// </summary>
        protected virtual void ScrollView()
        {
        }

        // スクロールビュー開始
        private void ScrollBegin()
        {
            // プロパティの高さ初期化
            paramY = 0;

            // スクロールビューの矩形
            int x = 0;
            int y = 130;
            // Width 1060 gives a view rectangle of (0, 130, 1028, 1740) for a 1900-pixel-high
            // window.
            var rect = new Rect(x, y, windowRect.width - SCROLL_ALIGN, windowRect.height - y - 30);

            // スクロールビュー開始
            this.scrollPosition = GUI.BeginScrollView(
                rect, scrollPosition,
                new Rect(0, 0, 0, scrollHeight));
        }

        // スクロールビュー終了
        private void ScrollEnd()
        {
            // This must follow ScrollBegin, since IMGUI scroll views are a begin/end pair.
            GUI.EndScrollView();
        }

        // 閉じるボタンを押したときのイベント
        protected override void CloseButtonEvent()
        {
            // オブジェクトリストウィンドウを開く
            this.enabled = false;
            // This window sits under the list window, which sits under the console, so
            // parent.parent is the console that handles this message.
            this.transform.parent.parent.SendMessage("CloseObjectWindow");
        }

        // 変数名とプラス、マイナスボタン
        protected void CreateParam(string paramName, Action plusAction = null, Action minusAction = null)
        {
            // 変数名
            GUI.Label(new Rect(10, this.paramY, layoutParam.nameLabelWidth, PARAM_HEIGHT), paramName);

            // プロパティを変更するボタン
            float x = this.windowRect.width - SCROLL_ALIGN;
            // With a window width of 1060, x is 1028: minus spans 598–698, the text field 718–858
            // and plus 878–978.
            Rect rect = new Rect(x - MINUS_BUTTON_ALIGN, this.paramY, BUTTON_WIDTH, PARAM_HEIGHT);

            // - ボタン
            if (GUI.Button(rect, "-"))
            {
                // A null action leaves the button visible but inert.
                if (minusAction != null)
                {
                    minusAction();
                }
            }

            // + ボタン
            rect = new Rect(x - PLUS_BUTTON_ALIGN, this.paramY, BUTTON_WIDTH, PARAM_HEIGHT);
            // The plus button shares the row's y so it lines up with the label and the minus
            // button.
            if (GUI.Button(rect, "+"))
            {
                if (plusAction != null)
                {
                    plusAction();
                }
            }
        }

        // テキストフィールド
        private string CreateTextField(string current)
        {
            // The field sits 310 pixels left of the scroll edge, between the two buttons.
            float x = this.windowRect.width - SCROLL_ALIGN - TEXTFIELD_ALIGN;
            string textFieldValue = GUI.TextField(new Rect(x, this.paramY, TEXTFIELD_WIDTH, PARAM_HEIGHT), current);

            return textFieldValue;
        }

        // int型に変換
        protected int GetTextFieldValue(int current)
        {
            // The value is rendered from current each frame, so partial edits that fail to parse
            // are not kept.
            string strValue = CreateTextField(current.ToString());

            int value = 0;

            // int型に変更して成功すればTrue
            bool res = int.TryParse(strValue, out value);

            // A failed parse yields 0; for example, clearing the field or typing only "-" sets the
            // value to 0.
            return res ? value : 0;
        }

        // float型に変換
        protected float GetTextFieldValue(float current)
        {
            KeyValuePair<string, float> cache;
            // The cache is keyed by row y. If the cached parse still equals current, the typed
            // text is shown instead, so "0.50" is not redrawn as "0.5" mid-edit.
            string shown = (floatTextCache.TryGetValue(this.paramY, out cache) && cache.Value == current) ? cache.Key : current.ToString();
            string strValue = CreateTextField(shown);

            float value = 0.0f;

            // float型に変更して成功すればTrue
            bool res = float.TryParse(strValue, out value);

            float result = res ? value : 0f;
            // The cache always records the raw text with its parsed result, so a value changed
            // from elsewhere no longer matches and the field redraws from current.
            floatTextCache[this.paramY] = new KeyValuePair<string, float>(strValue, result);
            return result;
        }

        protected void NextParam()
        {
            // Rows are 100 pixels high with a 20-pixel gap, so each call moves down 120.
            this.paramY += (PARAM_HEIGHT + 20);
        }

        /// <summary>
        /// レイアウト設定
        /// </summary>
        public static void LayoutParamSetting()
        {
            // 画面向きを取得
            ScreenOrientation screenOrientation = Screen.orientation;

            // 画面向きが縦の場合
            if (screenOrientation == ScreenOrientation.Portrait
                || screenOrientation == ScreenOrientation.PortraitUpsideDown)
            {
                // Any orientation other than the four listed leaves the width unchanged, which is
                // 0 until one of them has been seen.
                layoutParam.nameLabelWidth = PORTRAIT_NAME_LABEL_WIDTH;
            }
            // 画面向きが横の場合
            else if (screenOrientation == ScreenOrientation.LandscapeLeft
                || screenOrientation == ScreenOrientation.LandscapeRight)
            {
                // The label is wider in landscape, where there is more horizontal room.
                layoutParam.nameLabelWidth = LANDSCAPE_NAME_LABEL_WIDTH;
            }
        }

        // レイアウトをまとめた構造体
        private struct LayoutParam
        {
            // 名前ラベルの横幅
            public int nameLabelWidth;
        }
    }
}
