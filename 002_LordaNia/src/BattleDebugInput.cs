#if BATTLE_DEBUG_UI
using UnityEngine;
using System;
using SydeRel;

public class BattleDebugInput : MonoBehaviour
{
    private UIInputCustom mInput;
    private UILabelCustom mInputLabel;
    private UILabelCustom mLabel;
    private UIButtonOnClick mBtnEvent;

    private Action<int> mClickIntAct = (a) => { };
    private Action<uint> mClickUintAct = (a) => { };
    private Action<float> mClickFloatAct = (a) => { };
    private Action<double> mClickDoubleAct = (a) => { };

    private void OnEnable()
    {
        mBtnEvent.onClickEvent += Click;
    }

    private void OnDisable()
    {
        mBtnEvent.onClickEvent -= Click;
    }

    private void Awake()
    {
        mInput = transform.FindChild("InputField").GetComponent<UIInputCustom>();
        mInputLabel = mInput.transform.FindChild("InputLabel").GetComponent<UILabelCustom>();
        mLabel = transform.FindChild("Label").GetComponent<UILabelCustom>();
        mBtnEvent = transform.FindChild("SubmitBtn").GetComponent<UIButtonOnClick>();
    }

    public void SetInt(string label, int num, Vector3 pos, Action<int> btnAct)
    {
        mInput.validation = UIInputCustom.Validation.Integer;
        mLabel.text = label;
        mInputLabel.text = num.ToString();
        mClickIntAct = btnAct;
        transform.SetLocalPosition(pos);
    }

    public void SetUInt(string label, uint num, Vector3 pos, Action<uint> btnAct)
    {
        mInput.validation = UIInputCustom.Validation.Integer;
        mLabel.text = label;
        mInputLabel.text = num.ToString();
        mClickUintAct = btnAct;
        transform.SetLocalPosition(pos);
    }

    public void SetFloat(string label, float num, Vector3 pos, Action<float> btnAct)
    {
        mInput.validation = UIInputCustom.Validation.Float;
        mLabel.text = label;
        mInputLabel.text = num.ToString();
        mClickFloatAct = btnAct;
        transform.SetLocalPosition(pos);
    }

    public void SetDouble(string label, double num, Vector3 pos, Action<double> btnAct)
    {
        mInput.validation = UIInputCustom.Validation.Float;
        mLabel.text = label;
        mInputLabel.text = num.ToString();
        mClickDoubleAct = btnAct;
        transform.SetLocalPosition(pos);
    }

    public void UpDateLabel(string str)
    {
        mLabel.text = str;
    }

    private void OnDestroy()
    {
        NGUITools.Destroy(mBtnEvent);
        NGUITools.Destroy(mLabel);
        NGUITools.Destroy(mInput);
        NGUITools.Destroy(mInputLabel);
        NGUITools.Destroy(mBtnEvent);
    }

    private void Click(GameObject obj)
    {
        mClickIntAct.Call(mInput.value.ToIntOrDefault(0));
        mClickUintAct.Call(mInput.value.ToUIntOrDefault(0u));
        mClickFloatAct.Call(mInput.value.ToFloatOrDefault(0f));
        mClickDoubleAct.Call(mInput.value.ToDoubleOrDefault(0d));
    }
}
#endif // BATTLE_DEBUG_UI
