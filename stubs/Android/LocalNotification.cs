// Stands in for the device: the local notification service behind the game's Fello classes. It keeps what is scheduled and logs each schedule and cancel.
using System.Collections.Generic;
using UnityEngine;

namespace Android
{
	public class LocalNotification
	{
		/// <summary>Scheduled notifications by label: text and Unix time.</summary>
		public static readonly Dictionary<string, KeyValuePair<string, long>> Scheduled = new Dictionary<string, KeyValuePair<string, long>>();

		/// <summary>Labels cancelled, oldest first.</summary>
		public static readonly List<string> Cancelled = new List<string>();

		internal static void Reset()
		{
			Scheduled.Clear();
			Cancelled.Clear();
		}

		public static void Initialize()
		{
		}

		public static void ScheduleLocalNotification(string text, long unixtime, string label)
		{
			Scheduled[label] = new KeyValuePair<string, long>(text, unixtime);
			Debug.Log("LocalNotification.ScheduleLocalNotification: " + label + " at " + unixtime + ": " + text);
		}

		public static void CancelLocalNotification(string label)
		{
			Scheduled.Remove(label);
			Cancelled.Add(label);
			Debug.Log("LocalNotification.CancelLocalNotification: " + label);
		}
	}
}
