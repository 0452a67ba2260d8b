// Stands in for the AdStore advertising SDK: AdStorePlugin. Nothing is sent; the calls are kept in order.
using System.Collections.Generic;

public static class AdStorePlugin
{
	/// <summary>Every call made: its name, then its arguments.</summary>
	public static readonly List<string[]> Calls = new List<string[]>();

	public static void setConfig(string key, bool value)
	{
		Calls.Add(new[] { "setConfig", key, value.ToString() });
	}

	public static void track(string userId, string appKey, string urlScheme)
	{
		Calls.Add(new[] { "track", userId, appKey, urlScheme });
	}

	public static void doEvent(string userId, string actionId, string actionKey)
	{
		Calls.Add(new[] { "doEvent", userId, actionId, actionKey });
	}
}
