/// <summary>
/// These names must match the objects in the unit motion viewer scene.
/// </summary>
public static class MV_Model_PLObjName
{
	public const string MainCamera = "MainCamera";	// MainCamera
	public const string RootBillingLimitScrollViewYear = "RootBillingLimitScrollViewYear";	// RootBillingLimitScrollViewYear
	public const string ScrollView = "ScrollView";	// RootBillingLimitScrollViewYear/ScrollView
	public const string QuestIDListScrollView = "QuestIDListScrollView";	// QuestIDListScrollView
	public const string UnitIDListScrollView = "UnitIDListScrollView";	// UnitIDListScrollView
	public const string UnitIDList = "UnitIDList";	// UnitIDList
	public const string BattleIDList = "BattleIDList";	// BattleIDList
	public const string MotionIDList = "MotionIDList";	// MotionIDList
	public const string EnemyModelIDList = "EnemyModelIDList";	// EnemyModelIDList
	public const string SelectLabel = "SelectLabel";	// SelectLabel
}
