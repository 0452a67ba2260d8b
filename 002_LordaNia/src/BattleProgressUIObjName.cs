/// <summary>
/// Five string constants, BattleNum through Battle, each holding its own identifier as its value.
/// </summary>
public static class BattleProgressUIObjName
{
	public const string BattleNum = "BattleNum";	// BattleNum
	public const string Max = "Max";	// Max
	public const string Number = "Number";	// Number
	public const string Slash = "Slash";	// Slash
	public const string Battle = "Battle";	// Battle
}
