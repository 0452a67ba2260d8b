/// <summary>
/// Four string constants equal to their names; MenuBg recurs with this same value in several other
/// lists.
/// </summary>
public static class BattleResultUI_BaseObjName
{
	public const string MenuBg = "MenuBg";	// MenuBg
	public const string BackgroundBlack = "BackgroundBlack";	// BackgroundBlack
	public const string QuestNameSprite = "QuestNameSprite";	// QuestNameSprite
	public const string QuestName = "QuestName";	// QuestName
}
