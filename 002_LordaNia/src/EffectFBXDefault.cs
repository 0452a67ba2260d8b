/*
 * Drives only the transparency of a mesh with no UV animation. Each frame, the negated local x of
 * the alpha transform, if set, becomes the alpha of the material's _MainTexColor; e.g. x = -0.6
 * gives alpha 0.6. Start makes a per-renderer material copy and OnDestroy destroys it.
 */
using UnityEngine;

public class EffectFBXDefault : MonoBehaviour
{
    Transform mAlphaObject;

    public Transform AlphaObject
    {
        get { return mAlphaObject; }
        set { mAlphaObject = value; }
    }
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
    }
    
    void Update()
    {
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
