/// <summary>
/// MOON to EARTH take 1 to 4, the same values as in ELEMENT_TYPE; HEAL is 5, DUST 6, SIZEOF 7.
/// </summary>
public enum LACRYMA_TYPE {
	NONE,
	MOON,
	SUN,
	STAR,
	EARTH,
	HEAL,
	DUST,
	SIZEOF,
}
