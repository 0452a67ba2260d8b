/// <summary>
/// SUNDAY is 1, not 0 as in System.DayOfWeek, so casts between the two shift by one.
/// </summary>
public enum DAILY_TYPE {
	NONE,
	SUNDAY,
	MONDAY,
	TUESDAY,
	WEDNESDAY,
	THURSDAY,
	FRIDAY,
	SATURDAY,
	SATURDAY_SUNDAY,
	SIZEOF,
}
