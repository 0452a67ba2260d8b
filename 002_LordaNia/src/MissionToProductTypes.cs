/*
 * Holds shared enums and string constants that the rest of the program uses for mission flags,
 * currencies, relation and point kinds, present and product kinds, weekly status, and UI object
 * names. The enums with a trailing SIZEOF give a count that includes NONE, which suits sizing
 * arrays indexed by the enum. The name classes only pair identifiers with equal string values, so
 * callers can look up UI objects without retyping literals.
 */
using UnityEngine;
using System.Security;
using System.Security.Cryptography;

/// <summary>
/// Stored as ulong so up to 64 independent bits fit; values combine with bitwise OR and are tested
/// with AND.
/// </summary>
[System.FlagsAttribute]
public enum MISSION_TYPE_FLAG : ulong {
	/// <summary>
	/// NONE occupies bit 0 like any other flag, so it is not the zero value; an empty mask of 0
	/// matches no named member.
	/// </summary>
	NONE						= 1ul<<0,
	QUEST_CLEAR					= 1ul<<1,
	HEAT_MAX					= 1ul<<2,
	UNISON_RAID					= 1ul<<3,
	COMBO						= 1ul<<4,
	CHAIN						= 1ul<<5,
	SPECIAL						= 1ul<<6,
	ENEMY_SUBDUE				= 1ul<<7,
	LACRYMA_ERASE				= 1ul<<8,
	MONEY_OBTAIN				= 1ul<<9,
	STAMINA_CONSUMPTION			= 1ul<<10,

	/// <summary>
	/// QUEST is an alias with the same value as QUEST_CLEAR (2), so both names compare equal.
	/// </summary>
	QUEST		= QUEST_CLEAR,
	/// <summary>
	/// BATTLE is bits 2 through 8 together: 4+8+16+32+64+128+256 = 508 (0x1FC); MONEY_OBTAIN and
	/// STAMINA_CONSUMPTION belong to neither QUEST nor BATTLE.
	/// </summary>
	BATTLE		= ( HEAT_MAX | UNISON_RAID | COMBO | CHAIN | SPECIAL | ENEMY_SUBDUE | LACRYMA_ERASE )
};

/// <summary>
/// Implicit numbering gives FREE=1, EVENT=2, BILLING=3, so SIZEOF is 4.
/// </summary>
public enum MONEY_TYPE
{
	NONE = 0,
	FREE,
	EVENT,
	BILLING,

	SIZEOF
};

/// <summary>
/// Every constant in these name classes has a value equal to its identifier, so renaming a member
/// without changing its string keeps the old lookup text.
/// </summary>
public static class MPFResultUI_BaseObjName
{
	public const string MenuBg = "MenuBg";
	public const string BackgroundBlack = "BackgroundBlack";
	public const string QuestNameSprite = "QuestNameSprite";
	public const string QuestName = "QuestName";
}

public static class MPFResultUI_HiScoreObjName
{
	public const string HiScoreLwf = "HiScoreLwf";
}

public static class MPFResultUI_UnitDataItemObjName
{
	public const string BackSprite = "BackSprite";
	public const string UnitData = "UnitData";
	public const string UnitName = "UnitName";
	public const string AtkPtLabel = "AtkPtLabel";
	public const string AtkPtNumLabel = "AtkPtNumLabel";
	public const string UnitPict = "UnitPict";
	public const string CharaIcon = "CharaIcon";
	public const string Frame = "Frame";
	public const string New = "New";
	public const string Text = "Text";
	public const string Lock = "Lock";
	public const string Rare = "Rare";
	public const string Bg = "Bg";
	public const string Rare2 = "Rare2";
	public const string Equip = "Equip";
	public const string RareStar = "RareStar";
}

public static class MPFUI_RankingListObjName
{
	public const string MainRoot = "MainRoot";
	public const string MyRank = "MyRank";
	public const string PlayerNameLabel = "PlayerNameLabel";
	public const string PlayerNameSprite = "PlayerNameSprite";
	public const string PlayerLvLabel = "PlayerLvLabel";
	public const string PlayerLvSprite = "PlayerLvSprite";
	public const string Lv = "Lv";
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
	public const string Point = "Point";
	public const string Rank = "Rank";
	public const string PlayerFrame = "PlayerFrame";
	public const string MenuBtnObj = "MenuBtnObj";
	public const string BtnL = "BtnL";
	public const string LabelCustom = "LabelCustom";
	public const string BtnR = "BtnR";
	public const string Scroll = "Scroll";
	public const string ScrollPanelBase = "ScrollPanelBase";
	public const string ScrollBar = "ScrollBar";
	public const string ScrollBarForeground = "ScrollBarForeground";
	public const string ScrollView = "ScrollView";
	public const string Grid = "Grid";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
}

public static class MPFUI_RewardObjName
{
	public const string MainRoot = "MainRoot";
	public const string MenuBtnObj = "MenuBtnObj";
	public const string RewardBtn = "RewardBtn";
	public const string LabelCustom = "LabelCustom";
	public const string NormBtn = "NormBtn";
	public const string Scroll = "Scroll";
	public const string ScrollPanelBase = "ScrollPanelBase";
	public const string ScrollBar = "ScrollBar";
	public const string ScrollBarForeground = "ScrollBarForeground";
	public const string ScrollView = "ScrollView";
	public const string Grid = "Grid";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
}

public static class MPFUI_TeamObjName
{
	public const string MainRoot = "MainRoot";
	public const string BossSprite = "BossSprite";
	public const string BossFrame = "BossFrame";
	public const string BossElement = "BossElement";
	public const string ScrollPanelBase = "ScrollPanelBase";
	public const string ScrollArrow = "ScrollArrow";
	public const string Left = "Left";
	public const string Right = "Right";
	public const string ScrollPont = "ScrollPont";
	public const string On = "On";
	public const string Off = "Off";
	public const string ScrollView = "ScrollView";
	public const string Grid = "Grid";
	public const string BattleBtn = "BattleBtn";
	public const string Label = "Label";
	public const string PageTitle = "PageTitle";
	public const string BackBtn = "BackBtn";
	public const string LabelCustom = "LabelCustom";
}

public enum MPF_WEEK_STATUS
{
	NONE = 0,				// なし
	OPEN,					// 公開中
	END,					// 公開終了
	RESULT,					// 結果発表中

	/// <summary>
	/// SIZEOF is 4 here, counting NONE and the three listed states.
	/// </summary>
	SIZEOF
}

public static class MissionUI_RewardObjName
{
	public const string Window = "Window";
	public const string MissionLabel = "MissionLabel";
	public const string ClearLabel = "ClearLabel";
	public const string RewardLabel = "RewardLabel";
	public const string OkBtn = "OkBtn";
	public const string LabelCustom = "LabelCustom";
}

/// <summary>
/// TYPE1 to TYPE3 take 1 to 3 and SIZEOF is 4, so an array sized by SIZEOF reserves slot 0 for
/// NONE.
/// </summary>
public enum NMLATK_TYPE
{
	NONE = 0,
	TYPE1,
	TYPE2,
	TYPE3,

	SIZEOF
};

public static class NotifyNumberObjName
{
	public const string Label = "Label";
	public const string Sprite = "Sprite";
}

/// <summary>
/// OTHERS=1, FRIEND=2, UNION=3; SIZEOF is 4.
/// </summary>
public enum PLAYER_RELATION_TYPE
{
	NONE = 0,
	OTHERS,
	FRIEND,
	UNION,

	SIZEOF
};

/// <summary>
/// Only FRIEND (1) is defined, so SIZEOF is 2.
/// </summary>
public enum POINT_TYPE
{
	NONE = 0,
	FRIEND,

	SIZEOF
};

/// <summary>
/// Here BILLING is 4 and POINT is 5.
/// </summary>
public enum PRESENT_KIND			// プレゼントタイプ
{
	NONE = 0,					// 不明

	UNIT,						// ユニット
	ITEM,						// アイテム
	MONEY,						// 通貨
	BILLING,					// 課金
	POINT,						// ポイント

	SIZEOF
};

/// <summary>
/// PRODUCT_KIND lists POINT before BILLING, so POINT is 4 and BILLING is 5, the reverse of
/// PRESENT_KIND; casting one enum to the other by integer value swaps those two kinds while UNIT,
/// ITEM and MONEY (1 to 3) line up.
/// </summary>
public enum PRODUCT_KIND {		// 商品タイプ
	NONE = 0,					// 不明

	UNIT,						// ユニット
	ITEM,						// アイテム
	MONEY,						// 通貨
	POINT,						// ポイント

	BILLING	,					// 課金

	SIZEOF
};
