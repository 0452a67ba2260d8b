/*
 * Builds and runs a screen fade under a UI panel, using a child GameObject named "Fade" that
 * carries a BoxCollider, a ColorChange tween, and a UITexture or UISprite whose color moves from
 * one color to another. StartFadeTexture and StartFadeSprite both first call SetFade, which
 * creates the object, collider and tween on first use, parents the object under the given panel
 * and resets its transform. Each then attaches its widget, sets the image, size, start color and
 * depth, and starts the tween. Every tween step copies the current color into the widget, and the
 * optional action runs when the tween ends. Later fades reuse the same object, widgets and tween.
 */
using UnityEngine;
using SydeRel;
using System;

/// <summary>
/// フェード作成クラス
/// </summary>
public class FadeBg {
    /// <summary>
    /// mSprite and mTexture are added to mObj the first time the sprite or texture fade runs and
    /// are reused after that. Either may stay null.
    /// </summary>
    private UISprite mSprite;
    private UITexture mTexture;
    /// <summary>
    /// The tween that drives the color. Its callbacks write the color into whichever widget started
    /// it.
    /// </summary>
    private ColorChange mChengeColor;
    private GameObject mObj;
    private BoxCollider mCol;
    /// <summary>
    /// Set true by SetFade and otherwise changed only through SetFadeDisp. Nothing here clears it
    /// when a fade ends.
    /// </summary>
    private bool mIsFadeDisp;
    private int mDepth;
    private UIPanel mPanel;

    /// <summary>
    /// フェードに設定するオブジェクトを返す
    /// (主にPopupで利用する)
    /// </summary>
    /// <returns>フェードに設定したオブジェクト</returns>
    public GameObject FadeObj {
        get { return this.mObj; }
    }

    /// <summary>
    /// 設定しているObjをDestroyする
    /// </summary>
    public void Destroy() {
        // Only the GameObject is destroyed. The component fields keep their references.
        if (mObj != null) {
            UnityEngine.Object.Destroy(mObj);
        }
    }

    /// <summary>
    /// フェードの準備
    /// </summary>
    /// <param name="rootPanelObj">ルートパネル</param>
    private bool SetFade(GameObject rootPanelObj) {
        if(mPanel == null) {
            mPanel = rootPanelObj.GetComponent<UIPanel>();   
        }
        // The object and its collider are created together once. Later calls reuse them and only
        // re-parent and reset the transform, so a fade can move to another panel.
        if(mObj == null) {
            mObj = new GameObject("Fade");
            mCol = mObj.AddComponent<BoxCollider>();
        }
        // 座標の固定
        mObj.transform.parent   = rootPanelObj.transform;
        mObj.layer              = rootPanelObj.layer;
        mObj.transform.localScale    = Vector3.one;
        mObj.transform.localPosition = Vector3.zero;
        mObj.transform.localRotation = Quaternion.identity;
        // フェード用アルファ変化スクリプト
        mCol.enabled = true;
        if(mChengeColor == null) {
            mChengeColor = mObj.AddComponent<ColorChange>();
        }
        mIsFadeDisp = true;
        SetActive(true);
        return false;
    }

    /// <summary>
    /// スクリーンセンターからフェード
    /// テクスチャを利用
    /// </summary>
    /// <param name="rootPanelObj">フェードの親にするpanel</param>
    /// <param name="from">フェードの初期色</param>
    /// <param name="to">フェードの終端色</param>
    /// <param name="depth">フェードの深度</param>
    /// <param name="sec">フェードにかける時間 0〜n in seconds</param>
    /// <param name="tex">フェードするのに利用するテクスチャ</param>
    /// <param name="act">ビジー終了後にコールバックされるアクション</param>
    public void StartFadeTexture(GameObject rootPanelObj, Color from, Color to, int depth, float sec, FadeManager.FADE_DISP_TYPE dispType = FadeManager.FADE_DISP_TYPE.DEFAULT, Texture2D tex = null, Action act = null, Easing.TYPE type = Easing.TYPE.LINER) {
        SetFade(rootPanelObj);
        SetActive(true);

        // 内部に保持しているテクスチャを作成, もしテクスチャがここで設定されていたらそのテクスチャに差し替える
        if (mTexture == null) {
            mTexture = mObj.AddComponent<UITexture>();
        }

        // A null tex falls back to FadeManager's shared texture.
        if (tex == null) {
            mTexture.mainTexture = FadeManager.Instance.Texture;
        } else {
            mTexture.mainTexture = tex;
        }

        // サイズ設定
        if (dispType == FadeManager.FADE_DISP_TYPE.FULL_SCREEN) {
            // A full-screen fade is made 4 larger than the screen in each dimension. Otherwise the
            // widget takes the natural size of its image.
            mTexture.width  = AppManager.ScreenWidth+4;
            mTexture.height = AppManager.ScreenHeight+4;
        } else {
            mTexture.MakePixelPerfect();
        }

        // 色設定
        mTexture.color = from;
        // The collider is resized after the size is set, so it matches the widget.
        mTexture.ResizeCollider();
        SetDepth(depth);

        // フェードスタート
        mChengeColor.StartColorChage(
            from,
            to,
            sec,
            ColorChange.CHANGE_STYLE.ONE,
            1,
            () => {
                mTexture.color = mChengeColor.GetColor();
            },
            () => {
                if (act != null) {
                    act();
                }
            },
            0f,
            type
        );
    }

    /// <summary>
    /// スクリーンセンターからフェード
    /// スプライトを利用
    /// </summary>
    /// <param name="rootPanelObj">フェードの親にするpanel</param>
    /// <param name="from">フェードの初期色</param>
    /// <param name="to">フェードの終端色</param>
    /// <param name="depth">フェードの深度</param>
    /// <param name="sec">フェードにかける時間 0〜n in seconds</param>
    /// <param name="atlas">フェードするのに利用するスプライトのアトラス</param>
    /// <param name="sprite">フェードするのに利用するスプライト</param>
    /// <param name="act">ビジー終了後にコールバックされるアクション</param>
    public void StartFadeSprite(GameObject rootPanelObj, Color from, Color to, int depth, float sec, FadeManager.FADE_DISP_TYPE dispType = FadeManager.FADE_DISP_TYPE.DEFAULT, UIAtlas atlas = null, string spriteName = null, Action act = null, Easing.TYPE type = Easing.TYPE.LINER) {
        SetFade(rootPanelObj);
        SetActive(true);

        // 内部に保持しているスプライトを作成, もしスプライトがここで設定されていたらそのスプライトに差し替える
        if (mSprite == null) {
            mSprite = mObj.AddComponent<UISprite>();
        }
        // The default atlas and sprite are used unless both atlas and spriteName are given.
        // Passing only one of them is ignored.
        if (atlas == null || spriteName == null) {
            mSprite.atlas = FadeManager.Instance.DefaultAtlas;
            mSprite.spriteName = FadeManager.Instance.DefaultSpriteName;
        } else {
            mSprite.atlas = atlas;
            mSprite.spriteName = spriteName;
        }

        // サイズ設定
        if (dispType == FadeManager.FADE_DISP_TYPE.FULL_SCREEN) {
            mSprite.width  = AppManager.ScreenWidth+4;
            mSprite.height = AppManager.ScreenHeight+4;
        } else {
            mSprite.MakePixelPerfect();
        }

        // 色設定
        mSprite.color = from;
        mSprite.ResizeCollider();
        SetDepth(depth);

        // フェードスタート
        mChengeColor.StartColorChage(
            from,
            to,
            sec,
            ColorChange.CHANGE_STYLE.ONE,
            1,
            () => {
                mSprite.color = mChengeColor.GetColor();
            },
            () => {
                if (act != null) {
                    act();
                }
            },
            0f,
            type
        );
    }

    /// <summary>
    /// コライダーの設定
    /// </summary>
    /// <param name="flg">True:有効, False:無効</param>
    public void SetCollider(bool flg) {
        // mCol is created in SetFade, so a fade must have been started before this is called.
        mCol.enabled = flg;
    }

    /// <summary>
    /// フェードを表示しているか伝える(check)
    /// </summary>
    /// <param name="flg">True:表示, False:非表示</param>
    public void SetFadeDisp(bool flg) {
        mIsFadeDisp = flg;
    }

    /// <summary>
    /// フェードが表示されているか取得する
    /// </summary>
    /// <returns>True:表示, False:非表示</returns>
    public bool GetFadeDisp() {
        return mIsFadeDisp;
    }

    /// <summary>
    /// 画面のデプス設定
    /// </summary>
    /// <param name="depth"></param>
    public void SetDepth(int depth) {
        // The depth goes to both widgets when both exist, since one fade object can carry a
        // texture and a sprite after both Start methods have been used.
        mDepth = depth;
        if (mTexture != null) {
            mTexture.depth = mDepth;
        }
        if (mSprite != null) {
            mSprite.depth = mDepth;
        }
    }

    /// <summary>
    /// 画面のデプス取得
    /// </summary>
    /// <returns></returns>
    public int GetDepth() {
        return mDepth;
    }

    /// <summary>
    /// フェードの有効無効
    /// </summary>
    /// <param name="flg"></param>
    public void SetActive(bool flg) {
        // Before the first fade there is no object, so the call does nothing.
        if (mObj == null) {
            return;
        }
        mObj.SetActive(flg);
    }
}
