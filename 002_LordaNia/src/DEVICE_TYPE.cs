/// <summary>
/// DUMMY (0) marks a record whose device is not set yet; IOS is 1 and ANDROID is 2. There is no
/// NONE or SIZEOF member.
/// </summary>
public enum DEVICE_TYPE {
	DUMMY = 0,
	IOS = 1,
	ANDROID,
}
