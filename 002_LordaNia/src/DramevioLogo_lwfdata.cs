/// <summary>
/// Path equals FolderPath plus Name, and Start and End hold their own identifiers as text.
/// </summary>
public static class DramevioLogo_lwfdata
{
	public const string Name = "DramevioLogo";
	public const string Path = "LocalData/LWF/DramevioLogo.lwfdata/DramevioLogo";
	public const string FolderPath = "LocalData/LWF/DramevioLogo.lwfdata/";
	public const string End = "End";
	public const string Start = "Start";
}
