/*
 * Shows an animated damage or heal number for a battle hit. Awake loads the label prefab under
 * this object and attaches colour, scale and counting tweens to it. SetLabel starts a chain in
 * which each step starts from the previous one's completion callback: the number shrinks from 4x
 * to normal size, then scales by the element bonus while counting between two values, then runs a
 * colour pass. When the bonus scale ends, the object is moved far off screen. The scale tweens
 * write to this object's transform, not to the loaded child.
 */
using SydeRel;
using UnityEngine;

/// <summary>
/// BattleLabel
/// </summary>
public class BattleLabel : MonoBehaviour
{
    /// <summary>
    /// ダメージのタイプ
    /// </summary>
    public enum TYPE
    {
        NONE = 0,
        DAMAGE, 
        HEAL
    }
    #region クラス部品
    ColorChange mChengeColor;
    ScaleObject mSclObj;
    CountNumberObject mCountNumberObj;
    UISpriteNumber mSpriteNumber;
    GameObject mBattleLabelObj;
    #endregion

    #region メンバ
    
    /// <summary>
    /// Parking position used to hide the label once its animation ends; the label is moved away,
    /// not disabled.
    /// </summary>
    Vector3 mInitPos = new Vector3(2000.0f, 2000.0f, 0.0f);
    string mBaseSpriteName;
    #endregion
    
    void Awake()
    {
        mBattleLabelObj = FTBSUtility.createUIGameObject(this.gameObject, "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleLabel.prefab");
        mChengeColor = mBattleLabelObj.AddComponent<ColorChange>();
        mSclObj = mBattleLabelObj.AddComponent<ScaleObject>();
        mCountNumberObj = mBattleLabelObj.AddComponent<CountNumberObject>();
        mSpriteNumber = mBattleLabelObj.GetComponent<UISpriteNumber>();
        // The base name is kept as a format string, so SetLabel can build a new sprite name from
        // it on every call.
        // The prefab sets the base name; a label prefab without its art has none, and names no sprite.
        mBaseSpriteName = mSpriteNumber.SpriteBaseName ?? string.Empty;
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    void OnDestroy()
    {
    }



    /// <summary>
    /// Passes the pause state on to the colour and scale tweens.
    /// </summary>
    public void OnPause(bool pause)
    {
        mChengeColor.SetPause(pause);
        mSclObj.SetPause(pause);
    }

    /// <summary>
    /// ダメージ値のラベルを表示する
    /// </summary>
    public void SetLabel(TYPE type, int from, int to, ELEMENT_TYPE atkCharaType,BattleDefine.CHARA_TYPE_BOUNUS bounus)
    {
        //色変更
        string spriteName = string.Format(mBaseSpriteName, (int)atkCharaType - 1);
        // The element's enum value minus one fills the format placeholder, so an element value of
        // 3 selects index 2; the label first shows `from`, and counting toward `to` begins only
        // after the first scale step.
        mSpriteNumber.SpriteBaseName = spriteName;
        mSpriteNumber.upDateNumber(from);
        mSpriteNumber.color = Color.white;
        //大きさ
        ChangeScale(bounus, from, to);
    }
    private void ChangeSprNumber(float from, float to)
    {
        // Counts over 0.2 s, redrawing the sprite number on every update, and starts the colour
        // pass when the count ends.
        mCountNumberObj.StartChange(from, to, 0.2f,
            () =>
            {
                mSpriteNumber.upDateNumber((int)mCountNumberObj.Now());
            },
            ()=> {
                //色を変化させる
                ChangeColor();
            }, 0.0f, Easing.TYPE.LINER
            );
    }
    //色も変化
    private void ChangeColor()
    {
        mChengeColor.StartColorChage(Color.white ,
            Color.white ,
            0.5f,
             ColorChange.CHANGE_STYLE.ONE,
             1,
        () =>
        {
            mSpriteNumber.color = mChengeColor.GetColor();
        }
        , () =>
        {
        }, 0.0f, Easing.TYPE.LINER);
    }

    /// <summary>
    /// 大きさ
    /// </summary>
    /// <param name="bounus"></param>
    /// <param name="fromNumber"></param>
    /// <param name="toNumber"></param>
    private void ChangeScale(BattleDefine.CHARA_TYPE_BOUNUS bounus,int fromNumber,int toNumber)
    {
        //大きさを変える
        Vector3 from = new Vector3(4.0f, 4.0f, 1.0f);
        Vector3 to = Vector3.one;
        mSclObj.StartChange(from, to, 0.2f,
            () =>
            {
                this.transform.localScale = mSclObj.Now();
            },
            () =>
            {
                // Both start together, so the 0.5 s bonus scale and the 0.2 s count overlap;
                // reusing mSclObj is fine because the first scale tween has just finished.
                ChangeScaleBounus(bounus);
                ChangeSprNumber(fromNumber, toNumber);
             }, 0.0f, Easing.TYPE.QUINTIC_OUT
            );
    }
    //大きさを相性関係で
    private void ChangeScaleBounus(BattleDefine.CHARA_TYPE_BOUNUS bounus)
    {
        // ADVANTAGE grows the label to 2.5x and DISADVANTAGE shrinks it to 0.5x; any other value
        // stays at 1x, over 0.5 s.
        float change = 1.0f;
        float times = 0.5f;
        if (bounus == BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE)
        {
            change = 2.5f;
        }
        else if (bounus == BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE)
        {
            change = 0.5f;
        }

        Vector3 from = Vector3.one;
        Vector3 to = new Vector3(change, change, 1.0f);
        mSclObj.StartChange(from, to, times,
            () =>
            {
                this.transform.localScale = mSclObj.Now();
            },
            () =>
            {
                //遠くへ消す
                this.gameObject.SetLocalPosition(mInitPos);
            }, 0.0f, Easing.TYPE.QUINTIC_OUT
            );
    }
}
