/// <summary>
/// Names of the UI objects in the battle result score reward window, including the reward slots and
/// their item and chara icon parts. One helper builds the numbered reward slot name.
/// </summary>
public static class BattleResultUI_ScoreRewardWindowObjName {
    public const string Window = "Window";
    public const string GetRewardLwf = "GetRewardLwf";
    public const string OkBtn = "OkBtn";
    public const string OkLabel = "OkLabel";
    public const string BaseSprite = "BaseSprite";
    public const string Sprite = "Sprite";
    public const string RewardObj_0 = "RewardObj_0";
    /// <summary>
    /// Uses the same format as the score screen's Get_RewardObj_X, so Get_RewardObj_X(0) returns
    /// "RewardObj_0" here too.
    /// </summary>
    public static string Get_RewardObj_X(object arg0) {
        return string.Format("RewardObj_{0}", arg0);
    }

    public const string RewardLabel = "RewardLabel";
    public const string ItemIconSmall = "ItemIconSmall";
    public const string Frame = "Frame";
    public const string New = "New";
    public const string Check = "Check";
    public const string Text = "Text";
    public const string Equip = "Equip";
    public const string Text2 = "Text2";
    public const string CharaIconSmall = "CharaIconSmall";
    public const string Lock = "Lock";
    public const string Bg = "Bg";
    public const string Rare = "Rare";
    public const string Rare2 = "Rare2";
    public const string RareStar = "RareStar";
    public const string RewardObj_1 = "RewardObj_1";
}
