/// <summary>
/// Names of the UI objects on the battle screen's main display: magic info, character state panels
/// with skill, heat and HP gauges, combo and time gauges, boss and enemy state panels, and a top
/// status bar. Numbered groups have index helpers: character states 0 to 4, skills 1 to 3, bottoms
/// 2 and 3, and enemy states 0 to 2. Only the constants and the helpers' string formats are defined
/// here. A built name matches a named object only when its index falls inside the declared range.
/// </summary>
public static class BattleTopUIObjName {
    public const string Bottom = "Bottom";
    public const string MagicInfo = "MagicInfo";
    public const string MagicInfo_Name = "MagicInfo_Name";
    public const string MagicInfo_Title = "MagicInfo_Title";
    public const string MagicInfo_Disc = "MagicInfo_Disc";
    public const string Title = "Title";
    public const string Base = "Base";
    public const string SpLv = "SpLv";
    public const string Character = "Character";
    /// <summary>
    /// Characterstates_2 is declared first among the character state names, but declaration order
    /// has no effect on the values. Get_Characterstates_X(4) returns "Characterstates_4".
    /// </summary>
    public const string Characterstates_2 = "Characterstates_2";
    public static string Get_Characterstates_X(object arg0) {
        return string.Format("Characterstates_{0}", arg0);
    }

    public const string Damage_number = "Damage_number";
    public const string Character_skill = "Character_skill";
    public const string Frame = "Frame";
    public const string Skillgauge = "Skillgauge";
    public const string Skillgauge_Forgeground = "Skillgauge_Forgeground";
    public const string Waza_1 = "Waza_1";
    public const string Waza_2 = "Waza_2";
    public const string Waza_3 = "Waza_3";
    /// <summary>
    /// Waza names start at 1, not 0. Get_Waza_X(1) returns "Waza_1", while Get_Waza_X(0) gives
    /// "Waza_0", which has no constant.
    /// </summary>
    public static string Get_Waza_X(object arg0) {
        return string.Format("Waza_{0}", arg0);
    }

    public const string Bg = "Bg";
    public const string Rare = "Rare";
    public const string Rare2 = "Rare2";
    public const string Characterstates_3 = "Characterstates_3";
    public const string Characterstates_4 = "Characterstates_4";
    public const string Characterstates_0 = "Characterstates_0";
    public const string Characterstates_1 = "Characterstates_1";
    public const string Heatgauge = "Heatgauge";
    public const string Heatgauge_inside = "Heatgauge_inside";
    public const string Heatgauge_white = "Heatgauge_white";
    public const string Heatgauge_white_inside = "Heatgauge_white_inside";
    public const string PlayerHpgage = "PlayerHpgage";
    public const string Hpgauge_white = "Hpgauge_white";
    public const string Hpgauge_white_inside = "Hpgauge_white_inside";
    public const string Hpgage_Forgeground = "Hpgage_Forgeground";
    public const string HpValue = "HpValue";
    public const string LabelCustom = "LabelCustom";
    public const string LacrymaClipRoot = "LacrymaClipRoot";
    public const string Lacryma_bg = "Lacryma_bg";
    public const string Shuffle = "Shuffle";
    public const string Top = "Top";
    public const string Under = "Under";
    public const string Wall = "Wall";
    /// <summary>
    /// The plain Bottom constant has no number, so Bottom2 and Bottom3 are the only names that
    /// Get_BottomX can match.
    /// </summary>
    public const string Bottom2 = "Bottom2";
    public const string Bottom3 = "Bottom3";
    /// <summary>
    /// Get_BottomX(3) returns "Bottom3", while an index of 1 gives "Bottom1", for which no constant
    /// exists.
    /// </summary>
    public static string Get_BottomX(object arg0) {
        return string.Format("Bottom{0}", arg0);
    }

    public const string Container = "Container";
    public const string Left = "Left";
    public const string Right = "Right";
    public const string BattleBuffBaseUI = "BattleBuffBaseUI";
    public const string Grid = "Grid";
    public const string ComboObject = "ComboObject";
    public const string Combo = "Combo";
    public const string Combo_number = "Combo_number";
    public const string Sprite = "Sprite";
    public const string Timegauge_frame = "Timegauge_frame";
    public const string Timegauge_number = "Timegauge_number";
    public const string Timegauge = "Timegauge";
    public const string Timegauge_white = "Timegauge_white";
    public const string BossEnemystates = "BossEnemystates";
    public const string Attribute = "Attribute";
    public const string Enemyturn_later = "Enemyturn_later";
    public const string Enemyturn_number = "Enemyturn_number";
    public const string Hpgage = "Hpgage";
    public const string Countbig_number = "Countbig_number";
    public const string Enemystates_0 = "Enemystates_0";
    public const string EnemyHpgage_Forgeground = "EnemyHpgage_Forgeground";
    public const string TargetMark = "TargetMark";
    public const string Enemystates_1 = "Enemystates_1";
    public const string Enemystates_2 = "Enemystates_2";
    /// <summary>
    /// Get_Enemystates_X(2) returns "Enemystates_2", and constants run from Enemystates_0 to
    /// Enemystates_2.
    /// </summary>
    public static string Get_Enemystates_X(object arg0) {
        return string.Format("Enemystates_{0}", arg0);
    }

    public const string Menu = "Menu";
    public const string Top_states = "Top_states";
    public const string ITEM_Icon = "ITEM_Icon";
    public const string ITEM_Number = "ITEM_Number";
    public const string JEWEL_Coin = "JEWEL_Coin";
    public const string JEWEL_Number = "JEWEL_Number";
    public const string UNIT_Icon = "UNIT_Icon";
    public const string UNIT_Number = "UNIT_Number";
    public const string Rec = "Rec";
}
