/// <summary>
/// Two string constants, BattleTimeTexture and BattleTime, each valued as its own name.
/// </summary>
public static class BattlePlayerTurnStartUIObjName
{
	public const string BattleTimeTexture = "BattleTimeTexture";	// BattleTimeTexture
	public const string BattleTime = "BattleTime";	// BattleTime
}
