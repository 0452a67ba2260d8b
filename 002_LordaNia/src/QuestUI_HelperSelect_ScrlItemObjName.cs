/// <summary>
/// Holds string constants, each equal to its identifier, for labels and icon parts, plus a helper
/// that appends an index to "Quest_friendpoint".
/// </summary>
public static class QuestUI_HelperSelect_ScrlItemObjName
{
	public const string Quest_friendname_Label = "Quest_friendname_Label";
	public const string Quest_friendpoint2_Label = "Quest_friendpoint2_Label";
	public const string point_Label = "point_Label";
	public const string Quest_friendpoint1_Label = "Quest_friendpoint1_Label";
	public const string Quest_lv_Label = "Quest_lv_Label";
	public const string Quest_guildlv_number_Label = "Quest_guildlv_number_Label";
	public const string Quest_leader = "Quest_leader";
	public const string Quest_leader_Label = "Quest_leader_Label";
	public const string Quest_leader_skill_Label = "Quest_leader_skill_Label";
	public const string Quest_leader_skillname_Label = "Quest_leader_skillname_Label";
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
	public const string Window = "Window";

	/// <summary>
	/// Returns only the prefix and the value: 1 gives "Quest_friendpoint1" and 2 gives
	/// "Quest_friendpoint2", without the "_Label" suffix that Quest_friendpoint1_Label and
	/// Quest_friendpoint2_Label carry.
	/// </summary>
	public static string Get_Quest_friendpointX(object arg0)
	{
		return string.Format("Quest_friendpoint{0}", arg0);
	}
};
