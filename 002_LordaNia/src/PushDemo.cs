/*
 * Demo for FelloManager. It is initialized in Start and updated every frame, with one button
 * calling SetNotification and one calling CancelLocalNotification, both passing the string "test".
 */
using UnityEngine;
using Fello;

public class PushDemo : MonoBehaviour
{
    void Start()
    {
        FelloManager.Initialize();
    }

    void Update ()
    {
        FelloManager.Update();
    }

    void OnGUI() {
        if (GUI.Button(new Rect(20, 20, 200, 100), "set notification")) {
            FelloManager.SetNotification(5, "testtttt", "test");
        }
        if (GUI.Button(new Rect(20, 140, 200, 100), "cancel notification")) {
            FelloManager.CancelLocalNotification("test");
        }
    }
}
