/// <summary>
/// Holds build identifiers as string constants, fixed into calling code at compile time.
/// </summary>
public static class BuildInfo {
	public const string BUILD_NUMBER = "";
	public const string BUILD_DATE = "20";
	public const string SVN_REVISION = "3767";
	public const string BUNDLE_VERSION = "";
}
