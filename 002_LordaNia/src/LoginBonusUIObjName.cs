/// <summary>
/// Holds string constants, each equal to its identifier, and a helper that appends an index to
/// "Reward". The ten names Reward0 to Reward9 are the values Get_RewardX returns for 0 to 9, so
/// callers can loop over an index instead of naming each constant. Several names, such as Frame,
/// Check and RareStar, recur in other classes of this set with the same text.
/// </summary>
public static class LoginBonusUIObjName
{
	public const string LoginBonusWindow = "LoginBonusWindow";
	public const string Paper_01 = "Paper_01";
	public const string GetRewardObj = "GetRewardObj";
	public const string GetReward = "GetReward";
	public const string GetRewardLabel = "GetRewardLabel";
	public const string GetSprite = "GetSprite";
	public const string CharaIconSmall = "CharaIconSmall";
	public const string Frame = "Frame";
	public const string Check = "Check";
	public const string New = "New";
	public const string Text = "Text";
	public const string Lock = "Lock";
	public const string Text2 = "Text2";
	public const string Bg = "Bg";
	public const string Rare = "Rare";
	public const string Rare2 = "Rare2";
	public const string Equip = "Equip";
	public const string RareStar = "RareStar";
	public const string ItemIconSmall = "ItemIconSmall";
	public const string Green = "Green";
	public const string GetRewardMessage = "GetRewardMessage";
	public const string GetRewardMessage2 = "GetRewardMessage2";
	public const string Pin = "Pin";
	public const string RewardObj = "RewardObj";
	/// <summary>
	/// Numbering starts at zero here, so the tenth entry is Reward9.
	/// </summary>
	public const string Reward0 = "Reward0";
	public const string Paper = "Paper";
	public const string NumberLabel = "NumberLabel";
	public const string Reward1 = "Reward1";
	public const string Reward2 = "Reward2";
	public const string Reward3 = "Reward3";
	public const string Reward4 = "Reward4";
	public const string Reward5 = "Reward5";
	public const string Reward6 = "Reward6";
	public const string Reward7 = "Reward7";
	public const string Reward8 = "Reward8";
	public const string Reward9 = "Reward9";
	public const string Extra = "Extra";
	public const string Pin_s = "Pin_s";
	public const string pieceofpaper = "pieceofpaper";
	public const string Board = "Board";
	public const string Chain = "Chain";
	public const string TotalLoginLabel = "TotalLoginLabel";
	public const string TotalLoginNumberLabel = "TotalLoginNumberLabel";
	public const string DaysLabel = "DaysLabel";
	public const string OkBtn = "OkBtn";
	public const string LabelCustom = "LabelCustom";
	public const string Loginbonus = "Loginbonus";

	/// <summary>
	/// Formats the argument after "Reward": 7 gives "Reward7", while 10 gives "Reward10", which no
	/// constant here holds.
	/// </summary>
	public static string Get_RewardX(object arg0)
	{
		return string.Format("Reward{0}", arg0);
	}
};
