/*
 * Removes the legacy effect root once all of its child objects are gone.
 */
using UnityEngine;

public class EffectLegacy : EffectObjectBase
{
    void Update ()
    {
        if (transform.childCount <= 0) {
            Destroy(gameObject);
        }
    }
}
