/// <summary>
/// Holds string constants for numbered Hub and road point names, each equal to its identifier, plus
/// helpers that rebuild those names from separate digits. Get_Hub_XXX writes three values after
/// "Hub_", and Get_QuestUI_RoadPoint_XX writes two after "QuestUI_RoadPoint_", with no separator
/// between them.
/// </summary>
public static class QuestUI_Map_0001ObjName
{
	public const string Hub_101 = "Hub_101";
	public const string Hub = "Hub";
	public const string QuestUI_HubNamePlate = "QuestUI_HubNamePlate";
	public const string Label = "Label";
	public const string Road = "Road";
	public const string QuestUI_RoadPoint_02 = "QuestUI_RoadPoint_02";
	public const string QuestUI_RoadPoint_01 = "QuestUI_RoadPoint_01";
	public const string Hub_103 = "Hub_103";
	public const string QuestUI_RoadPoint_03 = "QuestUI_RoadPoint_03";
	public const string QuestUI_RoadPoint_04 = "QuestUI_RoadPoint_04";
	public const string Hub_105 = "Hub_105";
	public const string QuestUI_RoadPoint_06 = "QuestUI_RoadPoint_06";
	public const string QuestUI_RoadPoint_05 = "QuestUI_RoadPoint_05";
	public const string Hub_106 = "Hub_106";
	public const string Hub_107 = "Hub_107";
	public const string Hub_108 = "Hub_108";
	public const string QuestUI_RoadPoint_07 = "QuestUI_RoadPoint_07";
	public const string Hub_109 = "Hub_109";
	public const string Hub_110 = "Hub_110";
	public const string Hub_111 = "Hub_111";
	public const string Hub_112 = "Hub_112";
	public const string Hub_113 = "Hub_113";
	public const string QuestUI_Hub = "QuestUI_Hub";
	public const string Hub_102 = "Hub_102";
	public const string Hub_104 = "Hub_104";
	public const string MapBg = "MapBg";
	public const string BottomRight = "BottomRight";
	public const string TopLeft = "TopLeft";

	/// <summary>
	/// (1, 0, 3) gives "Hub_103"; Hub_101 to Hub_113 are declared, though not in numeric order.
	/// </summary>
	public static string Get_Hub_XXX(object arg0, object arg1, object arg2)
	{
		return string.Format("Hub_{0}{1}{2}", arg0, arg1, arg2);
	}

	/// <summary>
	/// (0, 7) gives "QuestUI_RoadPoint_07". The leading zero must be passed as the first value,
	/// since (null, 7) would give "QuestUI_RoadPoint_7".
	/// </summary>
	public static string Get_QuestUI_RoadPoint_XX(object arg0, object arg1)
	{
		return string.Format("QuestUI_RoadPoint_{0}{1}", arg0, arg1);
	}
};
