/*
 * Destroys a particle effect's root once every child has removed itself.
 */
using UnityEngine;

public class EffectShuriken : EffectObjectBase
{
    void Update ()
    {
        if (transform.childCount <= 0) {
            Destroy (gameObject);
        }
    }
}
