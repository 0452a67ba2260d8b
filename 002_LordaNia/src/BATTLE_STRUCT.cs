/// <summary>
/// Slot counts of one battle: five player units (SetCharaStates) and three enemies per stage
/// (the three enemy panels and positions CreateEnemy lays out).
/// </summary>
public enum BATTLE_STRUCT {
	REGIMENT_UNIT_NUM = 5,
	REGIMENT_ENEMY_NUM = 3,
}
