/*
 * Destroys this child once its particle system has stopped emitting and has no live particles.
 */
using UnityEngine;

public class EffectShurikenChild : MonoBehaviour
{
    void Update ()
    {
        if (particleSystem != null && particleSystem.IsAlive() == false) {
            Destroy(gameObject);
        }
    }
}
