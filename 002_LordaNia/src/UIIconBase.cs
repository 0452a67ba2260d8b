/*
 * Base behaviour for icon widgets: it finds the Frame, Check, New, Text, Text2 and Equip children
 * once and resets them on every Init. It also provides setters for the check mark, New badge,
 * equipped mark, enable state and placeholder frames. All icons share one static color animator
 * whose alpha loops between 0 and 1. Each instance's Update copies that alpha onto its New badge
 * and any blinking label. On each fall to zero, Update re-runs the label logic, so the label
 * alternates between its base text and a value string supplied through SetDispValType.
 */
using UnityEngine;
using System;

using SydeRel;


public class UIIconBase : MonoBehaviour
{
    /// <summary>
    /// Child objects found by name; any of them can be null when the prefab lacks that child, and
    /// setters that check for this skip their work.
    /// </summary>
    public  GameObject mFrame { get; private set; }
    public  GameObject mCheck { get; private set; }
    public  GameObject mNew { get; private set; }
    public  GameObject mText { get; private set; }
    public  GameObject mText2 { get; private set; }
    public  GameObject mEquip { get; private set; }
    protected UILabelCustom mTextLabel;
    protected UIWidget mNewWgt;
    protected UIWidget mTextWgt;
    protected UIWidget mText2Wgt;
    /// <summary>
    /// These flags decide whether Update drives each label's alpha from the shared animation; the
    /// New badge is driven whenever it is active.
    /// </summary>
    protected bool mIsBlinkText;
    protected bool mIsBlinkText2;
    /// <summary>
    /// mDispValType mirrors the last type given to SetDispValType; mTextStr and mIsTextStrGradient
    /// keep the label's base text and gradient so the blink cycle can restore them.
    /// </summary>
    protected int mDispValType;
    protected string mTextStr;
    protected bool mIsTextStrGradient;
    /// <summary>
    /// When true, the label keeps blinking even for type 0 or single mode; see the private
    /// SetDispValType.
    /// </summary>
    protected bool mIsBlinkDispValSingle;

    /// <summary>
    /// Set after the first lookup so later Init calls reuse the found children and only reset their
    /// state.
    /// </summary>
    bool mIsDoneFindObject;
    /// <summary>
    /// Shared by every icon, so all badges and labels blink in step; mIsDispValToggle flips each
    /// time alpha returns to 0 and picks which text phase is shown.
    /// </summary>
    protected static GameObject mAlpObj;
    protected static ColorChange mAlpCC;
    public static bool mIsDispValToggle { get; private set; }

    protected void Awake()
    {
        Init();
    }

    protected void Init()
    {
        if (!mIsDoneFindObject)
        {
            mFrame   = FTBSUtility.FindObject(this.gameObject, "Frame");
            mCheck   = FTBSUtility.FindObject(this.gameObject, "Check");
            mNew     = FTBSUtility.FindObject(this.gameObject, "New");
            mText    = FTBSUtility.FindObject(this.gameObject, "Text");
            mText2    = FTBSUtility.FindObject(this.gameObject, "Text2");
            mEquip   = FTBSUtility.FindObject(this.gameObject, "Equip");

            mIsDoneFindObject = true;
        }

        // Resets visibility on every call: frame shown; check, New, both labels and the equip mark
        // hidden; label gradient off and base text emptied.
        if (mFrame != null)
        {
            mFrame.SetActive(true);
        }
        if (mCheck != null)
        {
            mCheck.SetActive(false);
        }
        if (mNew != null)
        {
            mNewWgt = mNew.GetComponent<UIWidget> ();
            mNew.SetActive(false);
        }
        if (mText != null)
        {
            mTextLabel = mText.GetComponent<UILabelCustom>();
            mTextLabel.applyGradient = false;
            mTextWgt = mText.GetComponent<UIWidget> ();
            mText.SetActive(false);
            mTextStr = string.Empty;
        }
        if(mText2 != null)
        {
            var textLabel = mText2.GetComponent<UILabelCustom>();
            textLabel.applyGradient = false;
            mText2Wgt = mText2.GetComponent<UIWidget>();
            mText2.SetActive(false);
        }
        if(mEquip != null)
        {
            mEquip.SetActive(false);
        }

        // UIButtonOnClickのブロック
        {
            var btn_onclick = this.gameObject.GetComponent<UIButtonOnClick>();

            // Drops handlers from any previous setup and restores the default click sound se02,
            // which SetCheck changes to se01.
            btn_onclick.onHoldPressEvent = null;
            btn_onclick.onUpdate = null;
            btn_onclick.onClickSEName = "se02";
        }
        // ScrollItemChildのブロック
        {
            var item_child = gameObject.SafeGetComponent<ScrollItemChild>();
        }

        // アルファアニメ処理
        if (mAlpObj == null)
        {
            // Runs on the first Init, or again once the shared object is destroyed, since Unity's
            // null check treats destroyed objects as null; it starts the loop with
            // mIsDispValToggle true.
            mAlpObj = new GameObject("UIIconBaseAlpAnim");
            mAlpCC = mAlpObj.SafeGetComponent<ColorChange>();
            mIsDispValToggle = true;

            AlpAnim();
        }

        // Resets the label to type 0 with no value function; mText ends up active showing the
        // empty base text.
        SetDispValType(0, null);
    }

    /// <summary>
    /// Fades alpha from 0 to 1 over 0.4 s, then back to 0 over 0.4 s, then restarts itself from the
    /// completion callback and flips mIsDispValToggle on each return to 0.
    /// </summary>
    static void AlpAnim()
    {
        var alp0 = Color.white;
        alp0.a = 0.0f;
        var alp1 = alp0;
        alp1.a = 1.0f;

        // 0.4f秒で0 => 1に変化
        mAlpCC.StartColorChage(alp0, alp1, 0.4f, ColorChange.CHANGE_STYLE.ONE, 1, null,
            () =>
            {
                // 0.4f秒で1 => 0に変化
                mAlpCC.StartColorChage(alp1, alp0, 0.4f, ColorChange.CHANGE_STYLE.ONE, 1, null,
                () =>
                {
                    AlpAnim();

                    // アルファが0になった
                    mIsDispValToggle = !mIsDispValToggle;
                },
                0.75f, Easing.TYPE.EXPONENTIAL_OUT);
            },
            0.75f, Easing.TYPE.EXPONENTIAL_OUT);
    }

    /// <summary>
    /// Copies the shared alpha onto the New badge whenever it is visible, and onto Text and Text2
    /// only while their blink flags are set.
    /// </summary>
    void Update()
    {
        if (mAlpCC == null)
        {
            return;
        }

        float alp = mAlpCC.GetColor().a;
        bool is_act = false;

        if (mNew != null && mNew.activeSelf)
        {
            var col = mNewWgt.color;
            col.a = alp;
            mNewWgt.color = col;
            is_act = true;
        }
        if (mText != null && mText.activeSelf && mIsBlinkText)
        {
            var col = mTextWgt.color;
            col.a = alp;
            mTextWgt.color = col;
            is_act = true;
        }
        if (mText2 != null && mText2.activeSelf && mIsBlinkText2)
        {
            var col = mText2Wgt.color;
            col.a = alp;
            mText2Wgt.color = col;
            is_act = true;
        }
        if (is_act && mText != null)
        {
            // Runs once per fall to zero, and only while some widget is being driven: with alpha
            // frames 0.6, 0.2, 0.0, 0.0 it fires on the first 0.0 only, because mOldAlp then holds
            // 0. The text swap thus happens while the label is invisible.
            if (alp <= 0.0f && mOldAlp > 0.0f)
            {
                SetDispValType();
            }
        }

        mOldAlp = alp;
    }
    /// <summary>
    /// Alpha from this icon's previous frame, used only for the falling-edge test.
    /// </summary>
    float mOldAlp = 0.0f;

    /// <summary>
    /// Checked icons are drawn darkened and unchecked ones bright, and the click sound switches to
    /// se01.
    /// </summary>
    public void SetCheck(bool is_active = true)
    {
        if (mCheck == null)
        {
            return;
        }
        mCheck.SetActive(is_active);
        SetCheckColor();

        UIButtonOnClick button = this.gameObject.GetComponent<UIButtonOnClick>();
        button.onClickSEName = "se01";
    }
    void SetCheckColor()
    {
        SetColorEnable(!mCheck.activeSelf);
    }
    public void OnClickCheck(bool is_active)
    {
        mCheck.SetActive(is_active);
        SetCheckColor();
    }

    public void SetNew(bool is_active)
    {
        SetNewSpriteName("New", is_active);
    }
    /// <summary>
    /// True only for a visible badge showing the sprite named New; a badge given another name
    /// through SetNewSpriteName counts as not new.
    /// </summary>
    public bool IsNewActive()
    {
        if (mNew == null)
        {
            return false;
        }
        if (!mNew.activeSelf)
        {
            return false;
        }
        if (mNew.GetComponent<UISprite>() == null)
        {
            return false;
        }
        if (mNew.GetComponent<UISprite>().spriteName != "New")
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// The sprite changes only when showing, so hiding keeps the last name.
    /// </summary>
    protected void SetNewSpriteName(string sp_name, bool is_active)
    {
        if (mNew == null)
        {
            return;
        }

        if (is_active)
        {
            var sp = mNew.GetComponent<UISprite> ();
            sp.spriteName = sp_name;
            sp.MakePixelPerfect ();
        }
        mNew.SetActive(is_active);
    }

    protected void SetEquip(bool is_active, bool is_treasured)
    {
        if(mEquip == null)
        {
            return;
        }

        mEquip.SetActive(is_active);
        if(is_active)
        {
            var sp = mEquip.GetComponent<UISprite>();
            // Treasured equipment uses icon_equip_2; the sprite is then resized to its native
            // size.
            var sp_name = is_treasured ? "icon_equip_2" : "icon_equip";
            sp.spriteName = sp_name;
            sp.MakePixelPerfect();
        }
    }

    /// <summary>
    /// Turns the icon into a placeholder with no main sprite and an empty frame, and Text2 shows
    /// the localized string ITEM_EQUIP_DESTROY for treasured equipment or UNIT_REMOVE otherwise.
    /// Text2 stops blinking at opaque white and touches stay enabled. Without a Text2 child nothing
    /// changes.
    /// </summary>
    public void SetAway(bool is_treasured_equip = false)
    {
        if(mText2 == null)
        {
            return;
        }
        Off();

        mFrame.SetActive(true);
        var spframe = mFrame.GetComponent<UISprite>();
        spframe.spriteName = "chara_icon_flame_none";

        mText2.SetActive(true);
        var label = mText2.GetComponent<UILabelCustom>();
        var str_key = is_treasured_equip ? "ITEM_EQUIP_DESTROY" : "UNIT_REMOVE";
        label.text = StringManager.Instance.GetString(str_key);

        mIsBlinkText2 = false;
        mText2Wgt.color = Color.white; 

        SetColliderEnable(true);
    }

    /// <summary>
    /// Placeholder with the question-mark frame and touches disabled; ItemIcon shows it until its
    /// atlas has loaded.
    /// </summary>
    public virtual void SetQuestion()
    {
        Off();

        mFrame.SetActive(true);
        var spframe = mFrame.GetComponent<UISprite>();
        spframe.spriteName = "icon_question";

        SetColliderEnable(false);
    }
    /// <summary>
    /// Clears the main sprite, hides the New badge and removes the hold and update handlers, so
    /// callers must attach handlers after any call that reaches here.
    /// </summary>
    protected virtual void Off()
    {
        var sprite = this.gameObject.GetComponent<UISprite>();
        sprite.spriteName = string.Empty;

        SetNew(false);

        UIButtonOnClick button = this.gameObject.GetComponent<UIButtonOnClick>();
        button.onHoldPressEvent = null;
        button.onUpdate = null;
    }
    public void SetFrameSprite(string atlas_name, string sp_name)
    {
        var sprite = mFrame.GetComponent<UISprite>();
        // atlas_name is used as a resource path and loaded synchronously; the prefab's UIAtlas
        // becomes the frame's atlas.
        var res = (GameObject)FTBSUtility.getResource (atlas_name, typeof(GameObject));
        sprite.atlas = res.GetComponent<UIAtlas>();
        sprite.spriteName = sp_name;
    }

    public void SetEnable(bool is_enable)
    {
        // UIButtonOnClickの設定
        UIButtonOnClick button = this.gameObject.GetComponent<UIButtonOnClick>();
        // Sets the button's click state and the dimmed or bright colors together.
        button.SetOnClickActive(is_enable);

        SetColorEnable(is_enable);
    }
    public void SetEnable()
    {
        SetEnable(true);
    }
    public void SetDisable()
    {
        SetEnable(false);
    }

    public void SetColliderEnable(bool is_enable)
    {
        var collider = this.gameObject.GetComponent<BoxCollider> ();
        collider.enabled = is_enable;
    }
    /// <summary>
    /// The dimmed color is grey 0.35 on each channel at full alpha; only the icon widget and the
    /// frame change, so badges and labels keep their colors.
    /// </summary>
    public void SetColorEnable(bool is_enable)
    {
        if (is_enable)
        {
            // 色を明るくする
            var sprite = gameObject.GetComponent<UIWidget>();
            sprite.color = Color.white;

            sprite = mFrame.gameObject.GetComponent<UIWidget>();
            sprite.color = Color.white;
        }
        else
        {
            // 色を暗くする
            float lerp = 0.35f;
            var color = new Color(lerp, lerp, lerp, 1.0f);

            var sprite = gameObject.GetComponent<UIWidget>();
            sprite.color = color;

            sprite = mFrame.gameObject.GetComponent<UIWidget>();
            sprite.color = color;
        }

    }

    /// <summary>
    /// Rebuilds the label from the stored parameters, both for the public setter and for Update on
    /// each fall to zero. Without single-blink mode, type 0 shows the base text in white with its
    /// stored gradient, and single mode shows the value text in green with no gradient; both stop
    /// blinking. Otherwise the label blinks with the shared alpha, showing the value text in green
    /// while mIsDispValToggle is true and the base text in white while it is false.
    /// </summary>
    private void SetDispValType()
    {
        int type = mDispValType_type;
        Func<string> func = mDispValType_func;
        bool is_single = mDispValType_is_single;
        float alp = mAlpCC.GetColor().a;

        if (!mIsBlinkDispValSingle)
        {
            if (type == 0 || is_single)
            {
                mIsBlinkText = false;
                if (!is_single)
                {
                    mTextWgt.color = Color.white;
                    mTextLabel.text = mTextStr;
                    mTextLabel.applyGradient = mIsTextStrGradient;
                }
                else
                {
                    mTextWgt.color = Color.green;
                    mTextLabel.text = func.Call();
                    mTextLabel.applyGradient = false;
                }
                return;
            }
        }

        mIsBlinkText = true;
        Color col = mIsDispValToggle ? Color.green : Color.white;
        // In single-blink mode, type 0 is always white, and single mode is always green showing
        // the value, whatever the toggle.
        if (mIsBlinkDispValSingle && type == 0)
        {
            col = Color.white;
        }
        if (mIsBlinkDispValSingle && is_single)
        {
            col = Color.green;
        }
        col.a = alp;
        mTextWgt.color = col;
        mTextLabel.text = (mIsDispValToggle || (mIsBlinkDispValSingle && is_single)) ? func.Call() : mTextStr;
        // The gradient follows the phase: off for the value text and the stored setting for the
        // base text; in single-blink mode with type 0 it is left as it was.
        if (!mIsBlinkDispValSingle ||
            (mIsBlinkDispValSingle && type != 0))
        {
            mTextLabel.applyGradient = (mIsDispValToggle) ? false : mIsTextStrGradient;
        }
    }

    /// <summary>
    /// Kept so Update can re-run the label logic on each fade-out without the caller supplying them
    /// again.
    /// </summary>
    int mDispValType_type;
    Func<string> mDispValType_func;
    bool mDispValType_is_single;
    protected void SetDispValType(int type, Func<string> func, bool is_single = false)
    {
        if (mText == null)
        {
            return;
        }
        // Activates the label even for type 0, so this call can show a label that earlier code
        // hid.
        mText.SetActive(true);

        mDispValType_type = type;
        mDispValType_func = func;
        mDispValType_is_single = is_single;

        mDispValType = type;

        SetDispValType();
    }
}
