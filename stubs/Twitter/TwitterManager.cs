// Stands in for the Twitter helper: TwitterManager, which builds the web address of a tweet with the given text.
using System;

public static class TwitterManager
{
	public static string GetURL(string text)
	{
		return "https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString(text ?? string.Empty);
	}
}
