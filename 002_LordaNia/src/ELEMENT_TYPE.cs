/// <summary>
/// Elements run NONE = 0, MOON 1, SUN 2, STAR 3, EARTH 4, so SIZEOF is 5.
/// </summary>
public enum ELEMENT_TYPE {
	NONE,
	MOON,
	SUN,
	STAR,
	EARTH,
	SIZEOF,
}
