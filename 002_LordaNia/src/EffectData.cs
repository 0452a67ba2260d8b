/*
 * Per-id effect record: asset kind, and whether it skips recycled slots.
 */
using UnityEngine;

#pragma warning disable 0649

public class EffectData
{
    public enum TYPE {
        FBX = 0,
        SHURIKEN,
        LEGACY,
        SHURIKEN_MAGIC,
        PREFAB,
    };

    public string id;

    public TYPE type;

    public bool is_not_delete;
}
