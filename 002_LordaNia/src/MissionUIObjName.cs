/// <summary>
/// Holds string constants, each equal to its identifier, with two helpers for numbered names:
/// Get_MissionX appends one value to "Mission", and Get_PinXX appends two to "Pin".
/// </summary>
public static class MissionUIObjName
{
	public const string Window = "Window";
	public const string Mission0 = "Mission0";
	public const string MissionLabel = "MissionLabel";
	public const string RewardItemLabel = "RewardItemLabel";
	public const string RewardLabel = "RewardLabel";
	public const string Pin = "Pin";
	public const string Paperbase = "Paperbase";
	public const string ClearBase = "ClearBase";
	public const string Stamp = "Stamp";
	public const string ProgreeeLabel = "ProgreeeLabel";
	public const string Mission1 = "Mission1";
	public const string Mission2 = "Mission2";
	public const string Base = "Base";
	public const string Pieceofpaper = "Pieceofpaper";
	public const string Pin01 = "Pin01";
	public const string Pin02 = "Pin02";
	public const string Signboard = "Signboard";
	public const string Signboard_s = "Signboard_s";
	public const string NoteLabel = "NoteLabel";
	public const string MenuBg = "MenuBg";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";

	/// <summary>
	/// 0, 1 and 2 give the declared Mission0, Mission1 and Mission2.
	/// </summary>
	public static string Get_MissionX(object arg0)
	{
		return string.Format("Mission{0}", arg0);
	}

	/// <summary>
	/// Writes both values with no separator, so (0, 1) gives "Pin01" and (0, 2) gives "Pin02"; the
	/// leading zero has to come from the first argument.
	/// </summary>
	public static string Get_PinXX(object arg0, object arg1)
	{
		return string.Format("Pin{0}{1}", arg0, arg1);
	}
};
