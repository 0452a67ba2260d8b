/// <summary>
/// These names must match the objects in the battle scene: the 3D camera, the map, player and enemy roots, one
/// stand position per unit slot, and the UI root.
/// </summary>
public static class BattleSceneObjName
{
	public const string MainCamera = "MainCamera";
	public const string MapRoot = "MapRoot";
	public const string PlayerRoot = "PlayerRoot";
	public const string PlayerPos00 = "PlayerPos00";
	public const string PlayerPos01 = "PlayerPos01";
	public const string PlayerPos02 = "PlayerPos02";
	public const string PlayerPos03 = "PlayerPos03";
	public const string PlayerPos04 = "PlayerPos04";
	public const string EnemyRoot = "EnemyRoot";
	public const string UIRoot = "UIRoot";
}
