/// <summary>
/// String constants equal to their own names, including before and after pairs for two values:
/// BeforeCost with AfterCost, and BeforeStamina with AfterStamina.
/// </summary>
public static class BattleResultUI_UserLevelupObjName
{
	public const string UserLevelup = "UserLevelup";	// UserLevelup
	public const string Cost = "Cost";	// Cost
	public const string CostLabel = "CostLabel";	// CostLabel
	public const string BeforeCost = "BeforeCost";	// BeforeCost
	public const string AfterCost = "AfterCost";	// AfterCost
	public const string Cursor = "Cursor";	// Cursor
	public const string Description = "Description";	// Description
	public const string Level = "Level";	// Level
	public const string LevelLabel = "LevelLabel";	// LevelLabel
	public const string LevelNumLabel = "LevelNumLabel";	// LevelNumLabel
	public const string Stamina = "Stamina";	// Stamina
	public const string StaminaLabel = "StaminaLabel";	// StaminaLabel
	/// <summary>
	/// AfterStamina precedes BeforeStamina here, the reverse of the Cost pair; declaration order
	/// has no effect on const values.
	/// </summary>
	public const string AfterStamina = "AfterStamina";	// AfterStamina
	public const string BeforeStamina = "BeforeStamina";	// BeforeStamina
	public const string LevelUpLwf = "LevelUpLwf";	// LevelUpLwf
}
