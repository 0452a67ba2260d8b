// Stands in for the CRIWARE sound SDK: the ACF (the project's sound settings) registration.
public static class CriAtomEx
{
	private static string mAcfPath;

	public static void RegisterAcf(object binder, string acfPath)
	{
		mAcfPath = acfPath;
	}
}
