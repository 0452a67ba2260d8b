/*
 * Converts between billing device type enum values and their text names, matching input names
 * exactly and case-sensitively and writing output names in upper case.
 */
using System.Collections.Generic;

//----------------------------------------------------------------------------------------
// CEnumBillingDeviceType
//----------------------------------------------------------------------------------------

public class CEnumBillingDeviceType
{
	public const int _ERR_PARSE = -1;

	private static Dictionary<string, int> stringToValueMap;

	public CEnumBillingDeviceType() { }
	
	public static BILLING_DEVICE_TYPE fromString(string str)
	{
		switch (str) 
		{ 
		case "Ios": return BILLING_DEVICE_TYPE.IOS; 
		case "Android": return BILLING_DEVICE_TYPE.ANDROID; 
		case "Amazon": return BILLING_DEVICE_TYPE.AMAZON; 
		}
		
		// Unmatched input, null included, yields -1 cast to the enum rather than throwing.
		return (BILLING_DEVICE_TYPE)_ERR_PARSE;
	}
	
	public static string toString(int val)
	{
		switch ((BILLING_DEVICE_TYPE)val)
		{
		case BILLING_DEVICE_TYPE.IOS: return "IOS";
		case BILLING_DEVICE_TYPE.ANDROID: return "ANDROID";
		case BILLING_DEVICE_TYPE.AMAZON: return "AMAZON";
		}
		// Any other integer, such as -1 from fromString, gives "_ERROR".
		return "_ERROR";
	}
}
