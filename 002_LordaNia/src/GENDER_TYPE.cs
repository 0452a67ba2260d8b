/// <summary>
/// NONE = 0, MALE = 1, FEMALE = 2, so SIZEOF is 3 and NONE the default.
/// </summary>
public enum GENDER_TYPE {
	NONE,
	MALE,
	FEMALE,
	SIZEOF,
}
