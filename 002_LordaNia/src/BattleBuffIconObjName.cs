/// <summary>
/// One constant, BuffTurnNum, whose string value repeats its identifier exactly.
/// </summary>
public static class BattleBuffIconObjName
{
	public const string BuffTurnNum = "BuffTurnNum";	// BuffTurnNum
}
