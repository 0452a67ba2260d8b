/*
 * Scrolls a mesh's texture at a constant rate. Start reads a velocity from the material name and
 * sets the texture to repeat or clamp according to IsLoop, and Update adds that velocity to the
 * texture offset every frame. The mesh is never removed here; alpha follows the negated local x of
 * the alpha transform as in the other animators.
 */
using System;
using UnityEngine;
using SydeRel;

public class EffectFBXUVAnimationFlow : MonoBehaviour
{
    Vector2 mVelocity;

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
    Material mat;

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
        string[] splitName = mat.name.Split('_');
        uint dPos = 0;
        for (uint i = 0; i < splitName.Length; ++i) {
            if (splitName[i] == "fluv" || 
                splitName[i] == "fuv") 
            {
                dPos = i;
                break;
            }
        }

        // E.g. "water_fuv_5_-10" gives a step of (0.005, -0.01) UV per frame; the step is per
        // frame, not per second, since no delta time is used.
        Vector2 v;
        v.x = splitName[dPos+1].ToFloat();
        v.y = splitName[dPos+2].ToFloat();
        this.mVelocity.x = v.x / 1000;
        this.mVelocity.y = v.y / 1000;

        if (mIsLoop) {
            mat.mainTexture.wrapMode = TextureWrapMode.Repeat;
        } else {
            mat.mainTexture.wrapMode = TextureWrapMode.Clamp;
        }
    }

    void Update()
    {
        renderer.sharedMaterial.mainTextureOffset += mVelocity;

        if (mAlphaObject != null) {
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
}
