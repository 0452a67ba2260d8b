#if BATTLE_DEBUG_UI
using UnityEngine;
using System;
using SydeRel;

public class BattleDebugBtn : MonoBehaviour
{
    private UILabelCustom mLabel;
    private UIButtonOnClick mBtnEvent;
    private Action mClickAct = () => { };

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
        mLabel = transform.FindChild("Label").GetComponent<UILabelCustom>();
        mBtnEvent = transform.FindChild("Btn").GetComponent<UIButtonOnClick>();
    }

    public void SetLabel(string str, Vector3 pos, Action btnAct)
    {
        mLabel.text = str;
        mClickAct = btnAct;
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
        NGUITools.Destroy(mBtnEvent);
    }

    private void Click(GameObject obj)
    {
        mClickAct.Call();
    }
}
#endif // BATTLE_DEBUG_UI
