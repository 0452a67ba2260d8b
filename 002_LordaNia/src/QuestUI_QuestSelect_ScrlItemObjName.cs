/// <summary>
/// Holds string constants, each equal to its identifier, for rewards, stars, labels and icon parts,
/// plus two helpers that append an index to "Reward_" or "Star". Reward_1 to Reward_6 and Star1 to
/// Star3 are what the helpers return for those indices, so callers can select them with a counter
/// starting at 1.
/// </summary>
public static class QuestUI_QuestSelect_ScrlItemObjName
{
	public const string RewardRoot = "RewardRoot";
	/// <summary>
	/// Reward numbering starts at 1 and keeps an underscore, unlike the Reward0 style used in
	/// LoginBonusUIObjName.
	/// </summary>
	public const string Reward_1 = "Reward_1";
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
	public const string Reward_2 = "Reward_2";
	public const string Reward_3 = "Reward_3";
	public const string Reward_4 = "Reward_4";
	public const string Reward_5 = "Reward_5";
	public const string Reward_6 = "Reward_6";
	public const string clear = "clear";
	public const string Quest_battle_Label = "Quest_battle_Label";
	public const string Quest_battle_number_Label = "Quest_battle_number_Label";
	public const string Quest_stamina_number_Label = "Quest_stamina_number_Label";
	public const string Quest_stamina_Label = "Quest_stamina_Label";
	public const string Next = "Next";
	public const string Quest_desc_Label = "Quest_desc_Label";
	public const string Star1 = "Star1";
	public const string Star2 = "Star2";
	public const string Star3 = "Star3";
	public const string Window = "Window";
	public const string Quest_reward_Label = "Quest_reward_Label";
	public const string Btn = "Btn";
	public const string LabelCustom = "LabelCustom";
	public const string QuestTypeBg = "QuestTypeBg";
	public const string Quest_title_Label = "Quest_title_Label";
	public const string Quest_lv_Label = "Quest_lv_Label";
	public const string Category = "Category";
	public const string DropRate = "DropRate";
	public const string NotifyNumber = "NotifyNumber";
	public const string Label = "Label";
	public const string Sprite = "Sprite";
	public const string BossSprite = "BossSprite";
	public const string BossFrame = "BossFrame";
	public const string BossElement = "BossElement";
	public const string ExpRate = "ExpRate";
	public const string JewelRate = "JewelRate";

	/// <summary>
	/// 3 gives "Reward_3", while 0 gives "Reward_0" and 7 gives "Reward_7", neither of which is
	/// declared here.
	/// </summary>
	public static string Get_Reward_X(object arg0)
	{
		return string.Format("Reward_{0}", arg0);
	}

	/// <summary>
	/// 2 gives "Star2"; this prefix has no underscore, so "Star_2" is never produced.
	/// </summary>
	public static string Get_StarX(object arg0)
	{
		return string.Format("Star{0}", arg0);
	}
};
