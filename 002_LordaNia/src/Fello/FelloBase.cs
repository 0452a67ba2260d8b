/*
 * Abstract base for notification bridges. Subclasses supply initialization, scheduling, cancelling
 * and the launch callback, while SetNotification turns a delay in seconds into an absolute Unix
 * timestamp for ScheduleLocalNotification.
 */
using UnityEngine;
using System;

namespace Fello
{
    public abstract class FelloBase : MonoBehaviour, IFello
    {
        private static readonly DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, 0);

        /// <summary>
        /// Empty by default; subclasses can override it for per-frame work.
        /// </summary>
        public virtual void Update() { 
        }

        public abstract void Initialize();

        /// <summary>
        /// Sets the notification.
        /// </summary>
        /// <param name="sec">Seconds.</param>
        /// <param name="message">Message.</param>
        /// <param name="label">Label.</param>
        public void SetNotification(int sec, string message, string label) { 

            DateTime currentTime = DateTime.UtcNow;
            currentTime = currentTime.AddSeconds((double)sec);
            TimeSpan span = currentTime - UNIX_EPOCH;
            // The cast drops fractional seconds, so a delay of 60 gives the current UTC Unix time
            // plus 60, truncated to a whole second.
            long Iunixtime = (long)span.TotalSeconds;

            ScheduleLocalNotification (message, Iunixtime, label);
        }

        public abstract void ScheduleLocalNotification(string text, long unixtime, string label);

        public abstract void CancelLocalNotification(string label);

        public abstract void onLaunchFromNotification(string param);

    }

}
