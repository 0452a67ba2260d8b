/// <summary>
/// Static client settings: app id, server and asset base addresses, download folders, version
/// strings, language, and a UUID field that starts empty.
/// </summary>
public class Config
{
	// ゲーム情報
    public static string mAppId = "10000";
    public static string mAppUrl = "http://app-prd.example";
    public static string mResUrl = "http://assets-prd.example";
    public static string mAkamaiResUrl = "http://cache.assets-prd.example";		// Akamai用
    public static string mResDLCsvDirectory = "FtbsData/" + SydeRel.CSydeRel.PLATFORM_FOLDER + "/AssetBundle"; // CSV置き場
    /// <summary>
    /// This is the same folder as the CSV one, but with a trailing slash so that file names can be
    /// appended directly.
    /// </summary>
    public static string mResDLAssetBundleDirectory = "FtbsData/" + SydeRel.CSydeRel.PLATFORM_FOLDER + "/AssetBundle/"; // Bundle置き場
    public static string mResDLSoundDirectory = "SoundData"; // Sound置き場
    public static string mAppVersion = "2";
    public static string mEmergencyVersion = "0";
    public static string mNotCacheClearVersion = "0";
    public static string mLanguage = "Jp";
    public static string mUUID = string.Empty;
}
