/*
 * Uses iTween to ping-pong the attached object two units along x, starting 0.1 seconds after
 * Start.
 */
using UnityEngine;

public class MoveSample : MonoBehaviour
{
    void Start()
    {
        iTween.MoveBy(gameObject, iTween.Hash("x", 2, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay",0.1));
    }
}
