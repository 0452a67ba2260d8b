// Stands in for the push SDK's Android part: it schedules and cancels local notifications through the device's LocalNotification plug-in.
using UnityEngine;

namespace Fello
{
    public class FelloAndroid : FelloBase
    {
        private AndroidJavaClass mPlugin;

        void Awake()
        {
            mPlugin = new AndroidJavaClass("com.talvorix.push.LocalNotification");
        }

        public override void Initialize()
        {
            mPlugin.CallStatic("Initialize");
        }

        public override void ScheduleLocalNotification(string text, long unixtime, string label)
        {
            mPlugin.CallStatic("ScheduleLocalNotification", text, unixtime, label);
        }

        public override void CancelLocalNotification(string label)
        {
            mPlugin.CallStatic("CancelLocalNotification", label);
        }

        public override void onLaunchFromNotification(string param)
        {
            // The game opens no screen for a notification: a launch from one starts as any other.
        }
    }
}
