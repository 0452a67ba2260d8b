/*
 * Base component EffectManager.Play attaches to effect roots, holding the effect's record and its
 * keep-alive flag.
 */
using UnityEngine;

public class EffectObjectBase : MonoBehaviour
{
    bool is_not_delete;

    public bool IsNotDelete
    {
        get { return is_not_delete; }
        set { is_not_delete = value; }
    }

    EffectData effectData;

    public EffectData EffectData
    {
        get { return effectData; }
        set { effectData = value; }
    }
}
