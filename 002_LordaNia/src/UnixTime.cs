using System;
using UnityEngine;
/// <summary>
/// Converts between DateTime and whole seconds since the Unix epoch in UTC.
/// </summary>
public class UnixTime
{
	static DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static long GetNowTime()
	{
		var date = System.DateTime.Now;
		date = date.ToUniversalTime();
		// The cast drops fractional seconds.
		return (long)(date - UnixEpoch).TotalSeconds;
	}

	public static DateTime FromUnixTime(long unixTime)
	{
		return UnixEpoch.AddSeconds(unixTime);
	}
}
