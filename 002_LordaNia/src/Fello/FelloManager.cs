/*
 * Static facade that creates one notification bridge on first access and passes initialize,
 * update, scheduling and cancel calls to it.
 */
using UnityEngine;
using System;

namespace Fello
{
    public static class FelloManager
    {
        private static IFello mInstance;
        public static IFello Fello
        {
            get
            {
                return mInstance ?? (mInstance = CreateInstance());
            }
        }

        private static readonly string INSTANCE_NAME = "FelloPush";
        private static IFello CreateInstance()
        {
            // The bridge lives on a new GameObject marked DontDestroyOnLoad, so it survives scene
            // loads; the created component is always FelloAndroid.
            GameObject obj = new GameObject(INSTANCE_NAME);
            UnityEngine.Object.DontDestroyOnLoad(obj);
            return obj.AddComponent<FelloAndroid>();
        }

        public static void Initialize()
        {
            Fello.Initialize();
        }

        public static void Update()
        {
            Fello.Update();
        }

        public static void SetNotification(int sec, string message, string label) {
            Fello.SetNotification(sec, message, label);
        }

        public static void CancelLocalNotification(string label) {
            Fello.CancelLocalNotification(label);
        }
    }
}
