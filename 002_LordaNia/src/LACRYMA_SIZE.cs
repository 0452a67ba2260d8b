/// <summary>
/// Sizes NONE = 0 through LARGE = 3 leave SIZEOF at 4.
/// </summary>
public enum LACRYMA_SIZE {
	NONE,
	SMALL,
	MIDDLE,
	LARGE,
	SIZEOF,
}
