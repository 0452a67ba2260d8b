/// <summary>
/// The numbers start at 1: IOS is 1 and ANDROID is 2. There is no NONE or SIZEOF member.
/// </summary>
public enum DEVICE_TYPE {
	IOS = 1,
	ANDROID,
}
