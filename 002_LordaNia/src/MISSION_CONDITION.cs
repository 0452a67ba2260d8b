/// <summary>
/// Conditions run NONE = 0 to SUM_QUEST = 21 with no SIZEOF; SUN is 1 here but 2 in ELEMENT_TYPE.
/// </summary>
public enum MISSION_CONDITION {
	NONE,
	SUN,
	MOON,
	EARTH,
	STAR,
	HEAL,
	MALE,
	FEMALE,
	PERSON_ONE,
	PERSON_ONE_MORE,
	PERSON_TWO,
	PERSON_TWO_MORE,
	PERSON_THREE,
	PERSON_THREE_MORE,
	PERSON_FOUR,
	PERSON_FOUR_MORE,
	PERSON_FIVE,
	BATTLE,
	TEAM,
	UNIT,
	SUM,
	SUM_QUEST,
}
