/// <summary>
/// A flag as the wire carries it, in a byte: 0 is false and 1 is true.
/// </summary>
public enum NETWORK_BOOL : byte {
	FALSE = 0,
	TRUE = 1,
}
