#if BATTLE_DEBUG_UI
using UnityEngine;
using SydeRel;

public class BattleDebugLabel : MonoBehaviour
{
    private UILabelCustom mLabel;

    private void Awake()
    {
        mLabel = transform.FindChild("Label").GetComponent<UILabelCustom>();
    }

    public void SetLabel(string str, Vector3 pos)
    {
        mLabel.text = str;
        transform.SetLocalPosition(pos);
    }

    public void UpDateLabel(string str)
    {
        mLabel.text = str;
    }

    private void OnDestroy()
    {
        NGUITools.Destroy(mLabel);
    }
}
#endif // BATTLE_DEBUG_UI
