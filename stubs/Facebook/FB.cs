// Stands in for the Facebook SDK: FB, the sign-in service. Nobody is signed in unless a test has the user accept.
using System;

namespace Facebook
{
	public delegate void InitDelegate();

	public delegate void FacebookDelegate(FBResult result);
}

public class FBResult
{
	public FBResult(string text, string error = null)
	{
		this.text = text;
		this.error = error;
	}

	public string text { get; private set; }
	public string error { get; private set; }
}

public static class FB
{
	private static bool sUserAccepts;

	public static bool IsInitialized { get; private set; }

	public static bool IsLoggedIn { get; private set; }

	internal static void Reset()
	{
		sUserAccepts = false;
		IsInitialized = false;
		IsLoggedIn = false;
	}

	/// <summary>Test-only: from now on the user accepts (or refuses) the sign-in dialog.</summary>
	public static void SetUserAcceptsLogin(bool accepts)
	{
		sUserAccepts = accepts;
	}

	public static void Init(Facebook.InitDelegate onInitComplete)
	{
		IsInitialized = true;
		if (onInitComplete != null) {
			onInitComplete();
		}
	}

	/// <summary>Asks the user to sign in with the given permissions; the answer comes to the callback.</summary>
	public static void Login(string scope, Facebook.FacebookDelegate callback)
	{
		FBResult result;
		if (!IsInitialized) {
			result = new FBResult(string.Empty, "FB.Login called before FB.Init");
		}
		else if (sUserAccepts) {
			IsLoggedIn = true;
			result = new FBResult("{\"is_logged_in\":true,\"granted_permissions\":\"" + scope + "\"}");
		}
		else {
			IsLoggedIn = false;
			result = new FBResult("{\"is_logged_in\":false,\"cancelled\":true}");
		}
		if (callback != null) {
			callback(result);
		}
	}
}
