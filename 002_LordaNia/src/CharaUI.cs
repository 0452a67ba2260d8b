/*
 * Drives one character slot of the battle UI: its icon, a special gauge, a blinking skill-ready
 * mark, a damage number that counts up and pops, and up to three attack-level marks. Awake finds
 * the child widgets and attaches the animation components that later calls rely on. SetUIIndex
 * must run before SetNormalAtkType because it creates the level-up effect. SetCharaIcon hooks taps
 * and long presses to callbacks that receive this slot's index. When the gauge reports full,
 * SpGaugeMaxEvent shows the skill-ready mark, whose blink color is shared across instances through
 * static fields.
 */
using UnityEngine;
using System;
using SydeRel;

public class CharaUI : MonoBehaviour {

    /// <summary>
    /// Shared by every CharaUI: the first slot to start blinking writes its current color here and
    /// later slots copy it, which keeps the marks in step.
    /// </summary>
    private static Color mSpOkColor;
    /// <summary>
    /// True while some slot's blink is the one writing mSpOkColor; it is cleared when any slot
    /// hides its mark and by every instance's Awake.
    /// </summary>
    static bool mIsSpOk = false;
    //キャラクター描画用
    UISprite mCharaSpr;
    UISprite mSkillOkSpr;
    VibrationObject mVibObj;
    ColorChange mChangeColor;

    ColorChange mAtkValueChangeColor;
    UILabelCustom mAtkLabel;
    ScaleObject mSclObj;

	/// <summary>
	/// Tints applied by SetActiveUI; grey is used when SetHPLabel receives 0.
	/// </summary>
	public static Color ACTIVE_COLOR = Color.white;
	public static Color NON_ACTIVE_COLOR = Color.grey ;

    //UIのどこか
    int mUIIndex;
    NMLATK_TYPE mNormalAtkType;

    UISprite[] mWazaSpr;

	public ELEMENT_TYPE Type { get { return mType; } }
	private ELEMENT_TYPE mType;

    System.Action<int> mClickAct;
    System.Action<int> mHoldPressAct;

    UILWFObject mUpEffectLwf;

    SpecialGauge mSpecialGauge;

    Vector3 mStartPos;

    Vector3 mEndPos;

    MoveObject mAtkUIMove;

    /// <summary>
    /// mAtkValue is the target damage figure, and mAtkValueNow is the figure currently shown while
    /// counting toward it.
    /// </summary>
    float mAtkValue;
    float mAtkValueNow;

    CountNumberObject mCountNumberObj;


    UIButtonOnClick mClicEvent;

    UnitData mUnitData;

    /// <summary>
    /// キャラクターの初期化
    /// </summary>
    void Awake(){

        // Because the flag is static, each new slot's Awake resets it for all slots, so the next
        // slot to show its mark takes over writing the shared color.
        mIsSpOk = false;

        //スキルOK画像の表示
        mSkillOkSpr = transform.Find("Character_skill").GetComponent<UISprite>();
        mChangeColor = mSkillOkSpr.gameObject.AddComponent<ColorChange>();
        // The skill-ready mark stays hidden until SetSkillOkActive(true).
        mSkillOkSpr.gameObject.SetActive(false);

        //キャラクター描画
        mCharaSpr = GetComponent<UISprite>();

        //キャラクター振動
        mVibObj = gameObject.AddComponent<VibrationObject>();
        mSclObj = gameObject.AddComponent<ScaleObject>();

        mAtkLabel = transform.FindChild("Damage_number").GetComponent<UILabelCustom>();
        mAtkLabel.AddComponent<ScaleObject>();
        mAtkValueChangeColor = mAtkLabel.AddComponent<ColorChange>();
        mCountNumberObj = mAtkLabel.gameObject.AddComponent<CountNumberObject>();

        mAtkLabel.SetActive(false);

        mSpecialGauge = transform.FindChild("Skillgauge").gameObject.AddComponent<SpecialGauge>();
        mSpecialGauge.ResetValue();
        
        // The home position is captured here; SetAtkValue raises the slot 20 units to mEndPos and
        // ResetAtkValue brings it back.
        mStartPos = transform.localPosition;
        mEndPos = mStartPos;
        mEndPos.y += 20;
        mAtkUIMove = gameObject.AddComponent<MoveObject>();

        //ワザ
        mWazaSpr = new UISprite[3];
        // Three level marks are looked up by name with indices 1 to 3 and all start hidden.
        for(int cnt = 0; cnt < mWazaSpr.Length; cnt++)
        {
            mWazaSpr[cnt] = transform.FindDeep(BattleTopUIObjName.Get_Waza_X(cnt + 1), false).GetComponent<UISprite>();
            mWazaSpr[cnt].SetActive(false);
        }
        



        mClicEvent = GetComponent<UIButtonOnClick>();
    }

    void OnEnable()
    {
        // Unity runs Awake before OnEnable, so mSpecialGauge exists when subscribing;
        // unsubscribing on disable stops a hidden slot reacting to a full gauge.
        mSpecialGauge.onMaxEvent += SpGaugeMaxEvent;
    }

    void OnDisable()
    {
        mSpecialGauge.onMaxEvent -= SpGaugeMaxEvent;
    }
    /// <summary>
    /// キャラクターのID設定
    /// </summary>
    public void SetUIIndex(int index, uint id)
    {
        //インデックスの登録
        mUIIndex = index;

        GameObject parent = BattleSceneManager.Instance.CahraStatesParent;
        GameObject lwf_widget = BattleSceneManager.Instance.LwfWidgetPrefab;
        GameObject root = BattleSceneManager.Instance.UiRootObject;

        //ワザエフェクト生成
        if (mUpEffectLwf == null)
        {
            // The effect is created once per slot under the shared status parent rather than this
            // object; later calls only reposition and hide it.
            var obj = NGUITools.AddChild(parent, lwf_widget);
            mUpEffectLwf = obj.GetComponent<UILWFObject>();
            mUpEffectLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_wazaup_eff.lwfdata/battle_wazaup_eff", Vector3.zero, 20, false, () =>
            {
                // The callback passed here hides the effect object; SetNormalAtkType re-enables it
                // before every play.
                mUpEffectLwf.gameObject.SetActive(false);
            });
            obj.AddComponent<LwfControlBattle>();
        }

        mUpEffectLwf.gameObject.transform.localPosition = transform.localPosition;
        mUpEffectLwf.gameObject.SetActive(false);

    }

    public int GetUIIndex()
    {
        return mUIIndex;
    }

    public void SetActive(bool flg)
    {
        gameObject.SetActive(flg);
    }

    public void ClickUI(GameObject obj)
    {
        // The tapped object is ignored and callers receive only mUIIndex; nothing happens until
        // SetCharaClick supplies a callback.
        if (mClickAct != null)
        {
            mClickAct(mUIIndex);
        }
    }

    public void HoldPressUI(GameObject obj)
    {
        if (mHoldPressAct != null)
        {
            mHoldPressAct(mUIIndex);
        }
    }


    //イベント登録
    public void SetCharaClick(System.Action<int> act)
    {
        mClickAct = act;
    }

    public void SetCharaHoldPress(System.Action<int> act)
    {
        mHoldPressAct = act;
    }



    /// <summary>
    /// HPの値セット
    /// </summary>
    public void SetHPLabel(float num, float max)
    {
        // Only a value of exactly 0 has an effect, greying the slot; max is ignored and non-zero
        // values do not restore the color.
        if (num == 0)
        {
            
            SetActiveUI(false);
        }

    }

    /// <summary>
    /// 名前のセット
    /// </summary>
    public void SetNameLabel(string str)
    {
    }

    public void SetType(ELEMENT_TYPE type)
    {
        mType = type;
    }

    /// <summary>
    /// 色の調整
    /// </summary>
    public void SetColor(Color col)
    {
        // GetComponentsInChildren skips inactive children by default, so hidden marks keep their
        // own color.
        UISprite[] sprs = transform.GetComponentsInChildren<UISprite>();
        for (int i = 0; i < sprs.Length; i++)
        {
            sprs[i].color = col;
        }
        
    }

    public void SetActiveUI(bool active)
    {
		if (active) {
			SetColor (ACTIVE_COLOR);
		} else {
			SetColor (NON_ACTIVE_COLOR);
		}
    }





    public void SetCharaIcon(uint id)
    {
        UnitDataManager.SetupIcon(id, gameObject, null);


        // Tap and long-press handlers are wired only here, so taps do nothing before the icon is
        // set.
        mClicEvent.onClickEvent = ClickUI;
        mClicEvent.onHoldPressEvent = HoldPressUI;
        
        // A scale-on-press component, if present, is disabled and the tap sound name is cleared,
        // so the button gives no scale or sound feedback.
        var custom = gameObject.GetComponentInChildrenWithLog<UIButtonScaleCustom>();
        if (custom != null)
        {
            custom.enabled = false;
        }

        mClicEvent.onClickSEName = string.Empty;

        mUnitData = UnitDataManager.CreateUnitData(id, 1, 1, 0, null);
    }

    public void ResetNormalAtkType()
    {
        mNormalAtkType = NMLATK_TYPE.NONE;
    }

    public NMLATK_TYPE GetNormalAtkType()
    {
        return mNormalAtkType;
    }

    /// <summary>
    /// ボーナスカウントの追加
    /// </summary>
    public void SetNormalAtkType(NMLATK_TYPE changeType)
    {
        mNormalAtkType = changeType;

        int max = mWazaSpr.Length;

        max.Times(i =>
        {
            // A mark at index i is lit when i <= (int)changeType - 1, so a type value of 2 lights
            // indices 0 and 1. Marks are never switched off here; ResetAtkValue hides them.
            if (i <= (int)changeType - 1)
            {
                mWazaSpr[i].SetActive(true);
            }
        });

        // This needs SetUIIndex to have created mUpEffectLwf; the label played is chosen by the
        // type's numeric value.
        mUpEffectLwf.gameObject.SetActive(true);
        mUpEffectLwf.play("Label_count" + (int)mNormalAtkType);
    }
    public void SetVib(System.Action endAct = null)
    {
        mVibObj.StartVibObj(0.5f, 10, VibrationObject.MOVE_TYPE.HORIZONTAL, () =>
        {
            if(endAct != null)
            {
                endAct();
            }
        });
    }

    /// <summary>
    /// ダイヤ外れた時のスケールアニメーション開始
    /// </summary>
    public void StartScaleAnim()
    {
        // Shrinks from 1.5x to normal size over 0.4 s; z stays 1, so only the 2D size changes.
        Vector3 start = new Vector3(1.5f, 1.5f, 1.0f);
        Vector3 end = Vector3.one;
        mSclObj.StartChange(start, end, 0.4f, () =>
        {
            transform.localScale = mSclObj.Now();
        });
    }


    /// <summary>
    /// メニューの表示の変更
    /// </summary>
    public void SetMenuDispUI(bool disp, int depth)
    {
        UIWidget[] widgets = transform.GetComponentsInChildren<UIWidget>();

        for(int cnt = 0;cnt < widgets.Length;cnt++)
        {
            if(disp)
            {
                // Show and hide shift each widget's depth by the same amount in opposite
                // directions, so calls must be paired with equal depth to restore the original
                // order; showing also resets the tint to active.
                widgets[cnt].depth += depth;
                SetActiveUI(true);
            }
            else
            {
                widgets[cnt].depth -= depth;
            }
        }
    }

    /// <summary>
    /// スキルの発動可能準備
    /// </summary>
    public void SetSkillOk(bool flg)
    {
        SetSkillOkActive(flg);

        // The sound plays only when the mark turns on, so ResetSpGauge clears it silently.
        if (flg)
        {
            string name = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_SP_OK);

            CSoundManager.PlaySe(name);
        }
        
    }


    public void SetSkillOkActive(bool flg)
    {
        mSkillOkSpr.gameObject.SetActive(flg);

        if (flg)
        {
            // Both branches ping-pong from opaque white to black at 25 % alpha (Color.clear with
            // alpha raised) over 1.5 s. Only the first slot to blink publishes its color; the
            // others apply the published one each step, so all visible marks blink together.
            if (!mIsSpOk)
            {
                mIsSpOk = true;
                Color clear = Color.clear;
                clear.a = 0.25f;
                mChangeColor.StartColorChage(Color.white, clear, 1.5f, ColorChange.CHANGE_STYLE.PINGPONG,
                0, () =>
                {
                    mSpOkColor = mChangeColor.GetColor();

                    mSkillOkSpr.color = mSpOkColor;
                }, null, 0, Easing.TYPE.LINER);

            }
            else
            {
                Color clear = Color.clear;
                clear.a = 0.25f;
                mChangeColor.StartColorChage(Color.white, clear, 1.5f, ColorChange.CHANGE_STYLE.PINGPONG,
                0, () =>
                {
                    mSkillOkSpr.color = mSpOkColor;
                }, null, 0, Easing.TYPE.LINER);
            }
        }
        else
        {
            mIsSpOk=false;
        } 

    }


    public Color GetElementColor(ELEMENT_TYPE type)
    {
        int colorHex = 0;

        switch (type)
        {
            case ELEMENT_TYPE.SUN:
                colorHex = 0xFF3000;
                break;
            case ELEMENT_TYPE.MOON:
                colorHex = 0x34CCFF;
                break;
            case ELEMENT_TYPE.STAR:
                colorHex = 0xFFEA00;
                break;
            case ELEMENT_TYPE.EARTH:
                colorHex = 0x12FF00;
                break;
            default:
                // Any other element returns white without unpacking.
                return Color.white;

        }

        // Shifts bind tighter than &, so this unpacks the 0xRRGGBB constant: 0x34CCFF gives r 52,
        // g 204 and b 255, each then passed through getAdjustConversion_255To1.
        var r = colorHex >> 16 & 0xff;
        var g = colorHex >> 8 & 0xff;
        var b = colorHex & 0xff;

        Color color = new Color(CUtility.getAdjustConversion_255To1(r), CUtility.getAdjustConversion_255To1(g), CUtility.getAdjustConversion_255To1(b));

        return color;
    }

    public void SetAtkValue(float num, ELEMENT_TYPE type)
    {
        // Repeating the current value returns early, so running animations are not restarted.
        if(mAtkValue == num)
        {
            return;
        }

        // Rises toward mEndPos over 0.2 s from wherever the slot is now.
        mAtkUIMove.StartChange(transform.localPosition, mEndPos, 0.2f, () =>
            {
                transform.localPosition = mAtkUIMove.Get();
            }, () =>
            {
                
            }, 0f, Easing.TYPE.LINER);

		mAtkLabel.SetActive (true);
        Color color = GetElementColor(type);
        mAtkLabel.color = color;
        

        UIWidget widget = mAtkValueChangeColor.gameObject.GetComponent<UIWidget>();

        mAtkValueChangeColor.StartColorChage(widget.color, color, 0.1f, ColorChange.CHANGE_STYLE.ONE, 1, () =>
            {
                widget.color = mAtkValueChangeColor.GetColor();
            }, () =>
            {
                
            },
        0f, Easing.TYPE.LINER);
        
        mAtkValue = num;


        // Counts from the figure on screen to the new one, so a second hit mid-count continues
        // rather than restarting; from 120 to 300 the label shows whole numbers climbing over 0.5
        // s.
        mCountNumberObj.StartChange(mAtkValueNow, mAtkValue, 0.5f, 
        () =>
        {
            mAtkValueNow = mCountNumberObj.Now();
            mAtkLabel.text = ((int)mAtkValueNow).ToString();
        }, () =>
        {
            
        }, 0f, Easing.TYPE.LINER);


        ScaleObject scaleObj = mAtkLabel.GetComponent<ScaleObject>();


        // The label pops from double size back to normal over 0.3 s and is set exactly to 1 in the
        // second callback.
        scaleObj.StartChange(new Vector3(2f, 2f, 2),Vector3.one, 0.3f, 
            () =>
            {
                mAtkLabel.transform.localScale = scaleObj.Now();
            }, 
            () =>
            {
                mAtkLabel.transform.localScale = Vector3.one;
            }, 0f, Easing.TYPE.CIRCULAR_IN);

    }

    public float GetAtkValue()
    {
        return mAtkValue;
    }

    public void ResetAtkValue()
    {
        UIWidget widget = mAtkValueChangeColor.gameObject.GetComponent<UIWidget>();

        mWazaSpr.ForEach(n =>
        {
            n.SetActive(false);
        });

        mAtkUIMove.StartChange(transform.localPosition, mStartPos, 0.2f, () =>
        {
            transform.localPosition = mAtkUIMove.Get();
        }, () =>
        {

        }, 0f, Easing.TYPE.LINER);

        mAtkValueChangeColor.StartColorChage(widget.color, Color.clear, 0.4f, ColorChange.CHANGE_STYLE.ONE, 1, () =>
            {
                widget.color = mAtkValueChangeColor.GetColor();
            }, () =>
            {
                // The figures are zeroed only in the fade's second callback, so until then
                // GetAtkValue returns the old value and a SetAtkValue with that same value is
                // still skipped.
                mAtkValueNow = 0f;
                mAtkValue = 0f;
                mAtkLabel.transform.localScale = Vector3.one;
            },
        0f, Easing.TYPE.LINER);
    }


    public void SetSpGauge(float num, float max)
    {
        mSpecialGauge.SetValue(num, max);

    }

    public void UpdateSpGauge(float num)
    {
        mSpecialGauge.UpDateValue(num);
    }

    public void ResetSpGauge()
    {
        mSpecialGauge.ResetValue();
        // Also hides the skill-ready mark, without the sound.
        SetSkillOk(false);
    }

    public float GetSpGaugeValue()
    {
        return mSpecialGauge.GetValue();
    }

    public void SetSpGaugeMax(bool flg)
    {
        mSpecialGauge.SetIsMax(flg);
    }

    /// <summary>
    /// Subscribed in OnEnable; a full gauge shows the ready mark and plays its sound.
    /// </summary>
    public void SpGaugeMaxEvent()
    {
        SetSkillOk(true);
    }

    public bool GetIsSpMax()
    {
        return mSpecialGauge.GetIsMax();
    }
}
