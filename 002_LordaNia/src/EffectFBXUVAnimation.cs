/*
 * Plays a flip-book texture on one mesh. Start reads the grid size and frame time from the
 * material name, and Update steps the texture offset one frame each time the interval elapses,
 * looping or destroying the mesh object at the end. The negated local x of the alpha transform, if
 * set, is copied into the alpha of _MainTexColor every frame.
 */
using System;
using UnityEngine;
using SydeRel;

public class EffectFBXUVAnimation : MonoBehaviour
{
    float mTimer;
    int mMaxSize;

    EffectFBX.EffectSheetData mSheetData;
    Material mat;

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

    /// <summary>
    /// Accessing renderer.material in Start replaces the shared material with a copy for this
    /// renderer, so sharedMaterial here is that copy, and destroying it frees it.
    /// </summary>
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
        // Names are tokens separated by '_'. E.g. "fire_duv_4_2_50" gives dPos 1, a 4 by 2 grid,
        // 50 ms per frame, scale (0.25, 0.5) and 8 frames. Without a duv or dluv token, dPos stays
        // 0 and the tokens after the first are read instead.
        string[] splitName = mat.name.Split('_');
        uint dPos = 0;
        for (uint i = 0; i < splitName.Length; ++i) {
            if (splitName[i] == "duv" || 
                splitName[i] == "dluv") 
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
        mMaxSize = (int)(mSheetData.uv.x * mSheetData.uv.y);

        // UV index
        mSheetData.offset = UVAnimation.OffsetForIndex (0, mSheetData.scale, mSheetData.uv);

        // texture
        mat.mainTextureOffset = mSheetData.offset;
    }

    void Update()
    {
        mTimer += TimeManager.deltaTime;
        if(mTimer >= mSheetData.interval)
        {
            // The timer restarts at zero rather than carrying over the excess, so at most one
            // frame advances per Update.
            mTimer = 0;

            // index
            mSheetData.index ++;
            if (mIsLoop && mSheetData.index >= mMaxSize) {
                mSheetData.index = 0;
            }

            // update
            mSheetData.offset = UVAnimation.OffsetForIndex (mSheetData.index, mSheetData.scale, mSheetData.uv);
            renderer.sharedMaterial.mainTextureOffset = mSheetData.offset;
        }

        // Once the index passes the last frame, a looping sheet restarts at 0; otherwise the mesh
        // is destroyed. For a non-looping sheet, the offset for the out-of-range index has already been set this frame.
        if(mSheetData.index >= mMaxSize)
        {
            if (mIsLoop) {
                mSheetData.index = 0;
            } else {
                Destroy(gameObject);
            }
        }

        if (mAlphaObject != null) {
            Vector3 col = new Vector3(
                -mAlphaObject.localPosition.x,
                -mAlphaObject.localPosition.y,
                mAlphaObject.localPosition.z
            );

            Color mainTexColor = mat.GetColor("_MainTexColor");
            mainTexColor.a = col.x;
            renderer.sharedMaterial.SetColor("_MainTexColor", mainTexColor);
        }
    }
}
