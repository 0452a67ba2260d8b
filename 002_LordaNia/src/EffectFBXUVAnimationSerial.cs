/*
 * Plays a flip-book whose frame order comes from a CSV file instead of running straight through
 * the grid. Start loads the sequence from a path built from the effect id and the material name,
 * reads the grid size and step time from the name, and shows the first listed frame. Update moves
 * to the next listed frame each interval, wrapping when looping or destroying the mesh object
 * after the last one.
 */
using System;
using UnityEngine;
using SydeRel;

public class EffectFBXUVAnimationSerial : MonoBehaviour
{
    float mTimer;
    Material mat;
    int mMaxSize;

    int[] mSerialData;
    EffectFBX.EffectSheetData mSheetData;

    public string ID
    {
        get { return mId; }
        set { mId = value; }
    }
    string mId;

    public bool IsLoop
    {
        get { return mIsLoop; }
        set { mIsLoop = value; }
    }
    bool mIsLoop;

    public Transform AlphaObject
    {
        get { return mAlphaObject; }
        set { mAlphaObject = value; }
    }
    Transform mAlphaObject;

    void OnDestroy()
    {
        Material mat = renderer.sharedMaterial;
        if(mat != null)
        {
            DestroyImmediate(mat);
        }
    }

    void Start()
    {
        mat = renderer.material;
        mat.name = mat.name.Replace(" (Instance)", string.Empty);

        // E.g. id "3" and material "ring_suv_4_4_40" give
        // Assets/Resources/3D/effect/3/3_ring_suv_4_4_40.csv; mId must be set by EffectFBX before
        // Start runs.
        string path = "Assets/Resources/3D/effect/" + mId + "/" + mId + "_" + mat.name + ".csv";
        LoadSerialNumber(path);

        string[] splitName = mat.name.Split('_');
        uint dPos = 0;
        for (uint i = 0; i < splitName.Length; ++i) {
            if (splitName[i] == "suv" || 
                splitName[i] == "sluv") 
            {
                dPos = i;
                break;
            }
        }
        mSheetData.uv.x = splitName[dPos+1].ToFloat();
        mSheetData.uv.y = splitName[dPos+2].ToFloat();
        mSheetData.interval = splitName[dPos+3].ToFloat();
        mSheetData.interval /= 1000.0f;
        
        mSheetData.scale.x = 1.0f / mSheetData.uv.x;
        mSheetData.scale.y = 1.0f / mSheetData.uv.y;
        // The step count is the sequence length, not columns times rows, so a sequence may repeat
        // or skip grid cells.
        mMaxSize = mSerialData.Length;

        // UV index
        mSheetData.index = 0;
        // Needs at least one entry in the sequence.
        mSheetData.offset = UVAnimation.OffsetForIndex (mSerialData[mSheetData.index], mSheetData.scale, mSheetData.uv);

        // texture
        mat.mainTextureOffset = mSheetData.offset;

        mTimer = 0;
    }

    void Update()
    {
        mTimer += TimeManager.deltaTime;

        if (mTimer >= mSheetData.interval) {
            mTimer = 0.0f;

            // index
            mSheetData.index ++;

            if(mSheetData.index >= mMaxSize)
            {
                if (mIsLoop) {
                    mSheetData.index = 0;
                } else {
                    // delete!!
                    Destroy(gameObject);
                    // Returning here keeps the past-the-end index from being used to read the
                    // sequence.
                    return;
                }
            }

            // update
            mSheetData.offset = UVAnimation.OffsetForIndex (mSerialData[mSheetData.index], mSheetData.scale, mSheetData.uv);
            renderer.sharedMaterial.mainTextureOffset = mSheetData.offset;
        }

        if (mAlphaObject != null) {
            // Like the other animators, this one reads the local position.
            Vector3 col = new Vector3(
                -mAlphaObject.localPosition.x,
                -mAlphaObject.localPosition.y,
                mAlphaObject.localPosition.z
            );

            Color mainTexColor = mat.GetColor("_MainTexColor");
            mainTexColor.a = col.x;
            mat.SetColor("_MainTexColor", mainTexColor);
        }
    }

    /// <summary>
    /// Only the first CSV row is used, and each value is a cell index into the grid; e.g. a row
    /// 0,1,2,1,0 plays five steps.
    /// </summary>
    void LoadSerialNumber(string path)
    {
        string[][] data = path.parseCsvDataFromFile();
        int num = data[0].Length;
        mSerialData = new int[num];
        for (int i = 0; i < num; ++i) {
            mSerialData[i] = data[0][i].ToInt();
        }
    }
}
