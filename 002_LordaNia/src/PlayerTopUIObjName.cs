/// <summary>
/// Holds string constants, each equal to its identifier, for buttons, labels and gauge parts, plus
/// two helpers that build numbered names. Get_Label_moneyX appends one value to "Label_money".
/// Get_PlayerTopUI_coin_XX appends two values to "PlayerTopUI_coin_", so indices with a leading
/// zero can be formed. Only some indices exist as constants: money 1 and 4, and coin 01 and 02.
/// </summary>
public static class PlayerTopUIObjName
{
	public const string Bottom = "Bottom";
	public const string Button_Home = "Button_Home";
	public const string Button_Home_icon = "Button_Home_icon";
	public const string Button_Gatya = "Button_Gatya";
	public const string Button_Gatya_icon = "Button_Gatya_icon";
	public const string Button_Community = "Button_Community";
	public const string Button_Community_icon = "Button_Community_icon";
	public const string NotifyNumber = "NotifyNumber";
	public const string Label = "Label";
	public const string Sprite = "Sprite";
	public const string Button_Item = "Button_Item";
	public const string Button_Item_icon = "Button_Item_icon";
	public const string Button_Unit = "Button_Unit";
	public const string Button_Unit_icon = "Button_Unit_icon";
	public const string Label_Help = "Label_Help";
	public const string MapCameraLimit = "MapCameraLimit";
	public const string PlayerTopUI_help_bg = "PlayerTopUI_help_bg";
	public const string Button_Shop = "Button_Shop";
	public const string Button_Shop_icon = "Button_Shop_icon";
	public const string Top = "Top";
	public const string Label_lv = "Label_lv";
	public const string Label_stamina = "Label_stamina";
	public const string Label_EXP_later = "Label_EXP_later";
	public const string Label_EXP = "Label_EXP";
	public const string Label_EXP_number = "Label_EXP_number";
	public const string Label_kaihukumade = "Label_kaihukumade";
	public const string Label_kaihukumade_number = "Label_kaihukumade_number";
	public const string Label_lv_number = "Label_lv_number";
	/// <summary>
	/// Label_money1 and Label_money4 are the only money labels declared; there is no 2 or 3.
	/// </summary>
	public const string Label_money1 = "Label_money1";
	public const string Label_money4 = "Label_money4";
	public const string Label_playername = "Label_playername";
	public const string Label_stamina_number = "Label_stamina_number";
	public const string PlayerTopUI_bg = "PlayerTopUI_bg";
	public const string PlayerTopUI_bg_chara = "PlayerTopUI_bg_chara";
	public const string PlayerTopUI_coin_01 = "PlayerTopUI_coin_01";
	public const string PlayerTopUI_coin_02 = "PlayerTopUI_coin_02";
	public const string PlayerTopUI_expgauge_frame = "PlayerTopUI_expgauge_frame";
	public const string PlayerTopUI_expgauge_inside = "PlayerTopUI_expgauge_inside";
	public const string PlayerTopUI_staminagauge_frame = "PlayerTopUI_staminagauge_frame";
	public const string PlayerTopUI_staminagauge_inside = "PlayerTopUI_staminagauge_inside";

	/// <summary>
	/// 4 gives "Label_money4", while 2 gives "Label_money2", which no constant here holds.
	/// </summary>
	public static string Get_Label_moneyX(object arg0)
	{
		return string.Format("Label_money{0}", arg0);
	}

	/// <summary>
	/// Joins both values: (0, 2) gives "PlayerTopUI_coin_02". Passing (2, null) instead gives
	/// "PlayerTopUI_coin_2", since null formats as empty text, so the leading zero has to be passed
	/// as its own argument.
	/// </summary>
	public static string Get_PlayerTopUI_coin_XX(object arg0, object arg1)
	{
		return string.Format("PlayerTopUI_coin_{0}{1}", arg0, arg1);
	}
};
