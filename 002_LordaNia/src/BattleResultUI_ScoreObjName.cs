/// <summary>
/// Names of the UI objects on the battle result score screen: reward objects, score rows, a score
/// bar with star markers, stars and a total score. Each numbered group has a helper that builds the
/// name from an index and returns the same string as the matching constant.
/// </summary>
public static class BattleResultUI_ScoreObjName {
    public const string Base = "Base";
    public const string OkBtn = "OkBtn";
    public const string OkLabel = "OkLabel";
    public const string RewardObj = "RewardObj";
    public const string Window = "Window";
    public const string NextStarIcon = "NextStarIcon";
    public const string NextStarNum = "NextStarNum";
    public const string NextStar = "NextStar";
    public const string RewardObj_0 = "RewardObj_0";
    /// <summary>
    /// Get_RewardObj_X(1) returns "RewardObj_1". The underscore is part of the format, unlike in
    /// the Score and Star names.
    /// </summary>
    public static string Get_RewardObj_X(object arg0) {
        return string.Format("RewardObj_{0}", arg0);
    }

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
    public const string ItemIcon = "ItemIcon";
    public const string RewardObj_1 = "RewardObj_1";
    public const string Score0 = "Score0";
    public const string ScoreLabel = "ScoreLabel";
    public const string ScoreNum = "ScoreNum";
    /// <summary>
    /// Constants exist for Score0 to Score6, though Score6 is declared last, after the total score
    /// names. Get_ScoreX(6) still returns "Score6".
    /// </summary>
    public static string Get_ScoreX(object arg0) {
        return string.Format("Score{0}", arg0);
    }

    public const string Score1 = "Score1";
    public const string Score2 = "Score2";
    public const string Score3 = "Score3";
    public const string Score4 = "Score4";
    public const string Score5 = "Score5";
    public const string ScoreBar = "ScoreBar";
    public const string Bar = "Bar";
    public const string ScoreBarStar0 = "ScoreBarStar0";
    /// <summary>
    /// Get_ScoreBarStarX(2) returns "ScoreBarStar2", the highest index with a constant.
    /// </summary>
    public static string Get_ScoreBarStarX(object arg0) {
        return string.Format("ScoreBarStar{0}", arg0);
    }

    public const string ScoreBarStar1 = "ScoreBarStar1";
    public const string ScoreBarStar2 = "ScoreBarStar2";
    public const string Star0 = "Star0";
    /// <summary>
    /// Star names run from Star0 to Star2, and Get_StarX(0) returns "Star0".
    /// </summary>
    public static string Get_StarX(object arg0) {
        return string.Format("Star{0}", arg0);
    }

    public const string Star1 = "Star1";
    public const string Star2 = "Star2";
    public const string TotalScore = "TotalScore";
    public const string TotalScoreGround = "TotalScoreGround";
    public const string TotalScoreTitle = "TotalScoreTitle";
    public const string Score6 = "Score6";
}
