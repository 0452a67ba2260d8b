/*
 * Sets up an instantiated mesh-based effect. In Start, each MeshRenderer below the root gets one
 * animator component, chosen by a token in its material name. It also gets a billboard component
 * when its object's name contains "Billboard". A material whose name contains "_alpha" names a
 * transform whose position drives that mesh's transparency, and the lookup result is handed to the
 * animator. The frame-sheet animators destroy their mesh object when a non-looping run ends, and
 * Update removes the root once no children remain.
 */
using UnityEngine;

public class EffectFBX : EffectObjectBase
{
    /// <summary>
    /// Frame-sheet state: uv holds the column and row counts, scale is the size of one frame in UV
    /// space (1/uv), index is the current step and interval is the seconds per step.
    /// </summary>
    public struct EffectSheetData
    {
        public Vector2 uv;
        public Vector2 scale;
        public Vector2 offset;
        public int index;
        public float interval;
    }

    /// <summary>
    /// Material-name tokens, tested in the order below; the first one found wins, and a material
    /// with none gets the alpha-only default.
    /// </summary>
    static readonly string DEFAULT        = "_duv";
    static readonly string DEFAULT_LOOP   = "_dluv";
    static readonly string SERIAL         = "_suv";
    static readonly string SERIAL_LOOP    = "_sluv";
    static readonly string FLOW           = "_fuv";
    static readonly string FLOW_LOOP      = "_fluv";
    static readonly string BILLBOARD_NAME = "Billboard";

	/// <summary>
	/// Runs before this component's first Update, after EffectManager.Play has assigned EffectData
	/// in its load callback; the serial animator needs that id here.
	/// </summary>
	void Start ()
    {
        MeshRenderer[] meshes = GetComponentsInChildren<MeshRenderer>();
        for (int i = 0 ; i < meshes.Length; ++i) {
            MeshRenderer mesh = meshes[i];

            // Found before choosing the animator so every kind, including the default, can receive
            // the alpha transform.
            Transform alphaTransform = FindAlphaObject(mesh);

            if (FindName(mesh.sharedMaterial.name, DEFAULT)) {
                AddUVAnimation(mesh.gameObject, false, alphaTransform);
            } else if (FindName(mesh.sharedMaterial.name, DEFAULT_LOOP)) {
                AddUVAnimation(mesh.gameObject, true, alphaTransform);
            } else if (FindName(mesh.sharedMaterial.name, SERIAL)) {
                AddUVAnimationSerial(mesh.gameObject, false, this.EffectData.id, alphaTransform);
            } else if (FindName(mesh.sharedMaterial.name, SERIAL_LOOP)) {
                AddUVAnimationSerial(mesh.gameObject, true, this.EffectData.id, alphaTransform);
            } else if (FindName(mesh.sharedMaterial.name, FLOW)) {
                AddUVAnimationFlow(mesh.gameObject, false, alphaTransform);
            } else if (FindName(mesh.sharedMaterial.name, FLOW_LOOP)) {
                AddUVAnimationFlow(mesh.gameObject, true, alphaTransform);
            } else {
                AddDefault(mesh.gameObject, alphaTransform);
            }

            AddBillboard(mesh.gameObject);
        }
    }

    void Update ()
    {
        if (transform.childCount <= 0) {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Substring test: true when name appears anywhere in src, e.g. "fire_duv_4_4_50" contains
    /// "_duv".
    /// </summary>
    bool FindName(string src, string name)
    {
        int findIndex = src.IndexOf(name);

        return (findIndex >= 0) ? true : false;
    }

    void AddUVAnimation(GameObject obj, bool isLoop, Transform alphaObj)
    {
        EffectFBXUVAnimation is_uv_animation = obj.AddComponent<EffectFBXUVAnimation>();
        is_uv_animation.IsLoop = isLoop;
        is_uv_animation.AlphaObject = alphaObj;
    }

    void AddUVAnimationSerial(GameObject obj, bool isLoop, string id, Transform alphaObj)
    {
        EffectFBXUVAnimationSerial is_uv_animation_serial = obj.AddComponent<EffectFBXUVAnimationSerial>();
        is_uv_animation_serial.ID = id;
        is_uv_animation_serial.IsLoop = isLoop;
        is_uv_animation_serial.AlphaObject = alphaObj;
    }

    void AddUVAnimationFlow(GameObject obj, bool isLoop, Transform alphaObj)
    {
        EffectFBXUVAnimationFlow is_uv_animation_flow = obj.AddComponent<EffectFBXUVAnimationFlow>();
        is_uv_animation_flow.IsLoop = isLoop;
        is_uv_animation_flow.AlphaObject = alphaObj;
    }

    void AddDefault(GameObject obj, Transform alphaObj)
    {
        EffectFBXDefault is_default = obj.AddComponent<EffectFBXDefault>();
        is_default.AlphaObject = alphaObj;
    }

    void AddBillboard (GameObject obj) {
        if (FindName(obj.name, BILLBOARD_NAME)) {
            obj.AddComponent<EffectBillboard>();
        }
    }

    /// <summary>
    /// Returns the transform named after this mesh's "_alpha" material, or null when no material
    /// name contains "_alpha"; with several matches, the last one's lookup is kept.
    /// </summary>
    Transform FindAlphaObject (MeshRenderer mesh) {
        Transform retTransform = null;

        for (int i = 0; i < mesh.sharedMaterials.Length; ++i) {
            Material map = mesh.sharedMaterials[i];
            // Relational <= binds tighter than ==, so this reads (0 <= IndexOf) == false and skips
            // materials whose name lacks "_alpha".
            if (0 <= map.name.IndexOf("_alpha") == false) {
                continue;
            }

            // Strips the " (Instance)" suffix Unity adds to copied materials so the name can match
            // a transform.
            string removeStr = map.name.Replace(" (Instance)", string.Empty);

            retTransform = GetColorAnimationMesh(mesh.gameObject, removeStr);
        }

        return retTransform;
    }

    /// <summary>
    /// The lookup starts from this effect's root transform rather than from obj.
    /// </summary>
    Transform GetColorAnimationMesh(GameObject obj, string name)
    {
        Transform alpha = transform.FindTransform(name);

        return alpha;
    }
}
