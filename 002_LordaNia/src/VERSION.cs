/// <summary>
/// NONE is 0, IOS 1, ANDROID 2 and SOUND 3, so SIZEOF is 4.
/// </summary>
public enum VERSION
{
	NONE,
	IOS,
	ANDROID,
	SOUND,
	SIZEOF
}
