/// <summary>
/// Only NONE = 0 and ACHIEVE = 1 precede SIZEOF, which is therefore 2.
/// </summary>
public enum COMMISSION_STATUS {
	NONE,
	ACHIEVE,
	SIZEOF,
}
