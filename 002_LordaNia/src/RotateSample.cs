/*
 * Uses iTween to rock the attached object 0.25 × 360 = 90 degrees about x and back, after 0.4
 * seconds.
 */
using UnityEngine;

public class RotateSample : MonoBehaviour
{
    void Start()
    {
        iTween.RotateBy(gameObject, iTween.Hash("x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
    }
}
