/// <summary>
/// Holds the string names of UI objects in the battle menu's team screen as constants, plus one
/// helper that builds a numbered name at run time. Callers use the constants for fixed names and
/// the helper where the index is only known later. Nothing here looks the objects up or checks that
/// they exist.
/// </summary>
public static class BattleMenuTeamUIObjName {
    public const string Top = "Top";
    public const string PageTitle = "PageTitle";
    public const string BackBtn = "BackBtn";
    public const string LabelCustom = "LabelCustom";
    public const string Window = "Window";
    public const string Chara0 = "Chara0";
    /// <summary>
    /// Formats its argument into the name with string.Format, so Get_CharaX(3) gives "Chara3", the
    /// same as the constant Chara3. A null argument formats as empty and yields "Chara".
    /// </summary>
    public static string Get_CharaX(object arg0) {
        return string.Format("Chara{0}", arg0);
    }

    public const string SpInfo = "SpInfo";
    public const string SpName = "SpName";
    public const string Magic_Name = "Magic_Name";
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
    public const string SpLv = "SpLv";
    public const string Chara1 = "Chara1";
    public const string Chara2 = "Chara2";
    public const string Chara3 = "Chara3";
    public const string Chara4 = "Chara4";
    public const string LeaderSkill = "LeaderSkill";
    public const string LeaderSkillName = "LeaderSkillName";
    public const string LeaderSkillInfo = "LeaderSkillInfo";
    public const string FriendSkill = "FriendSkill";
    public const string FriendSkillName = "FriendSkillName";
    public const string FriendSkillInfo = "FriendSkillInfo";
}
