/*
 * Singleton that loads, spawns and tracks effects by id. Init builds the id table and two holders,
 * and AddData registers each id with its kind and keep-alive flag. Play turns an id into an asset
 * bundle path, loads it asynchronously and instantiates it under the manager. It then attaches the
 * driver component for the effect's kind and files it either in a list of kept effects or in a
 * ring of 15 slots, where a new effect evicts the oldest. AllDestroy clears both holders.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

#pragma warning disable 0649

public class EffectManager : SydeRel.CSingletonMonoBehaviour<EffectManager>
{
    private const string FOLDER_PATH = "AssetBundleData/Common/Async/Battle/3D/effect/";

    const int MAX_COUNT = 15;

    public Dictionary<string, EffectData> mEffectData { get; private set; }

    /// <summary>
    /// Ring of recycled slots; mEffRingBufIdx is the next slot to fill and wraps to 0 after the
    /// last.
    /// </summary>
    GameObject[] mEffRingBuf;
    int          mEffRingBufIdx;
    /// <summary>
    /// Effects flagged IsNotDelete, which stay until AllDestroy and never use ring slots.
    /// </summary>
    List<GameObject> mEffList;

    void OnDestroy()
    {
        if(mEffectData == null)
        {
            return;
        }

        mEffectData.Clear();
        mEffectData = null;
    }

    void Awake()
    {
        // A second instance removes only this component, leaving its GameObject in place.
        if(this != CSingletonMonoBehaviour<EffectManager>.Instance)
        {
            GameObject.Destroy(this);
            return;
        }


    }

    /// <summary>
    /// 作成。
    /// </summary>
    public static void Create()
    {
        if (CSingletonMonoBehaviour<EffectManager>.Instance == null) {
        }
    }

    /// <summary>
    /// Must run before AddData or Play, which use the table it creates. Calling it again keeps the
    /// existing contents and re-adds nothing, since AddData skips known ids.
    /// </summary>
    public void Init()
    {
        if (mEffectData == null) {
            mEffectData = new Dictionary<string, EffectData>();
        }

        if (mEffRingBuf == null) {
            mEffRingBuf = new GameObject[EffectManager.MAX_COUNT];
            mEffRingBufIdx = 0;
        }

        if (mEffList == null) {
            mEffList = new List<GameObject>();
        }

        // エフェクトデータをここに書いてる。
        AddData("1", EffectData.TYPE.SHURIKEN, false);
        AddData("2", EffectData.TYPE.FBX     , false);
        AddData("3", EffectData.TYPE.FBX     , false);
        AddData("4", EffectData.TYPE.LEGACY,   false);
    }

    public void AddData(string id, EffectData.TYPE type, bool is_not_delete = false)
    {
        // A duplicate id is ignored, so the first registration's type and flag stay in force.
        if (FindEffectID(id)) {
            return;
        }

        EffectData addData = new EffectData();
        addData.id = id;
        addData.type = type;
        addData.is_not_delete = is_not_delete;

        mEffectData.Add(addData.id, addData);
    }

    public void Play(string effectID, System.Action<GameObject> onGetEff = null)
    {
        // The effect is spawned at the origin with the identity rotation.
        this.Play(effectID, Vector3.zero, Quaternion.identity, onGetEff);
    }

    public void Play(string effectID, Vector3 position, Quaternion rotate, System.Action<GameObject> onGetEff = null, Animator pauseAnim = null)
    {
        if (FindEffectID(effectID) == false) {
            return;
        }

        EffectData data;
        // Succeeds, as the id was just confirmed to exist.
        mEffectData.TryGetValue(effectID, out data);
        string ext = null;

        switch (data.type) {
            case EffectData.TYPE.FBX:
                ext = ".fbx";
                break;

            case EffectData.TYPE.SHURIKEN:
            case EffectData.TYPE.LEGACY:
            case EffectData.TYPE.SHURIKEN_MAGIC:
            case EffectData.TYPE.PREFAB:
                ext = ".prefab";
                break;

            default:
                break;
        }

        // E.g. id "2" (FBX) gives AssetBundleData/Common/Async/Battle/3D/effect/2/2.fbx.
        string fileName = effectID.ToString() + "/" + effectID.ToString() + ext;
        string path = EffectManager.FOLDER_PATH + fileName;

        // The given animator is paused while the asset loads and re-enabled on every path through
        // the callback, including failed loads.
        if (pauseAnim) {
            pauseAnim.enabled = false;
        }

        AssetLoadManager.Instance.GetResourceFromAssetbundle(path, typeof(GameObject),
        obj => {
            if (obj == null) {
                if (pauseAnim) {
                    pauseAnim.enabled = true;
                }
                return;
            }

            GameObject effObj = GameObject.Instantiate(obj) as GameObject;
            if (effObj == null) {
                if (pauseAnim) {
                    pauseAnim.enabled = true;
                }
                return;
            }
            // Position is set in world space before parenting, and assigning the parent keeps that
            // world pose.
            effObj.transform.position = position;
            effObj.transform.localRotation = rotate;
            effObj.name = effectID.ToString();
            effObj.transform.parent = this.transform;

            // Driver components are added before EffectData is set below, which still comes before
            // their Start calls, so EffectFBX can read the id when Start runs.
            switch(data.type) {
                case EffectData.TYPE.FBX:
                    effObj.AddComponent<EffectFBX>();
                    break;

                case EffectData.TYPE.SHURIKEN:
                    effObj.AddComponent<EffectShuriken>();
                    // Only direct children get the child component; each child removes itself when
                    // done, and the root removes itself once it has no children left.
                    for (int i = 0; i < effObj.transform.childCount; ++i) {
                        effObj.transform.GetChild(i).gameObject.AddComponent<EffectShurikenChild>();
                    }
                    break;

                case EffectData.TYPE.LEGACY:
                    effObj.AddComponent<EffectLegacy>();
                    for (int i = 0; i < effObj.transform.childCount; ++i) {
                        effObj.transform.GetChild(i).gameObject.AddComponent<EffectLegacyChild>();
                    }
                    break;

                case EffectData.TYPE.SHURIKEN_MAGIC:
                    effObj.AddComponent<EffectObjectBase>();
                    break;

                case EffectData.TYPE.PREFAB:
                    effObj.AddComponent<EffectObjectBase>();
                    break;
            }

            // Each of the five kinds added a component deriving from EffectObjectBase, so this
            // lookup finds it.
            EffectObjectBase effObjBase = effObj.GetComponent<EffectObjectBase>();
            effObjBase.IsNotDelete = data.is_not_delete;
            effObjBase.EffectData = data;

            if (effObjBase.IsNotDelete) {
                mEffList.Add(effObj);
            } else {
                // Filling a slot destroys whatever still occupies it; e.g. with 15 slots, the 16th
                // recycled effect replaces the first if that one is still alive.
                if (mEffRingBuf[mEffRingBufIdx] != null) {
                    Destroy(mEffRingBuf[mEffRingBufIdx]);
                    mEffRingBuf[mEffRingBufIdx] = null;
                }

                mEffRingBuf[mEffRingBufIdx] = effObj;
                mEffRingBufIdx ++;
                if (mEffRingBufIdx >= mEffRingBuf.Length) {
                    mEffRingBufIdx = 0;
                }
            }

            onGetEff.Call(effObj);

            if (pauseAnim) {
                pauseAnim.enabled = true;
            }
        });
    }

    bool FindEffectID(string effectID)
    {
        if (mEffectData.ContainsKey(effectID) == false) {
            return false;
        }

        return true;
    }

    public void AllDestroy()
    {
        // Clearing the ring also resets the write position to slot 0.
        if (mEffRingBuf != null) {
            for (int i = 0; i < mEffRingBuf.Length; ++i) {
                if (mEffRingBuf[i]) {
                    Destroy(mEffRingBuf[i]);
                    mEffRingBuf[i] = null;
                }
            }

            mEffRingBufIdx = 0;
        }

        if (mEffList != null) {
            for (int i = 0; i < mEffList.Count; ++i) {
                if (mEffList[i]) {
                    Destroy(mEffList[i]);
                    mEffList[i] = null;
                }
            }
        }
    }
}
