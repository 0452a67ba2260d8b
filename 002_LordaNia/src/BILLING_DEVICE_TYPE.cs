/// <summary>
/// Starting IOS at 1 makes ANDROID 2, AMAZON 3 and SIZEOF 4; zero has no member.
/// </summary>
public enum BILLING_DEVICE_TYPE {
	IOS = 1,
	ANDROID,
	AMAZON,
	SIZEOF,
}
