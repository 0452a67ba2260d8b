/*
 * Converts between the four week status enum values and their text names, matching input names
 * exactly and case-sensitively and writing output names in upper case.
 */
using System.Collections.Generic;

//----------------------------------------------------------------------------------------
// CEnumMpfWeekStatus
//----------------------------------------------------------------------------------------

public class CEnumMpfWeekStatus
{
	public const int _ERR_PARSE = -1;

	private static Dictionary<string, int> stringToValueMap;

	public CEnumMpfWeekStatus() { }
	
	public static MPF_WEEK_STATUS fromString(string str)
	{
		switch (str) 
		{ 
		case "None": return MPF_WEEK_STATUS.NONE; 
		case "Open": return MPF_WEEK_STATUS.OPEN; 
		case "End": return MPF_WEEK_STATUS.END; 
		case "Result": return MPF_WEEK_STATUS.RESULT; 
		}
		
		// Any other string, including null or "OPEN", yields -1 cast to the enum instead of
		// throwing.
		return (MPF_WEEK_STATUS)_ERR_PARSE;
	}
	
	public static string toString(int val)
	{
		switch ((MPF_WEEK_STATUS)val)
		{
		case MPF_WEEK_STATUS.NONE: return "NONE";
		case MPF_WEEK_STATUS.OPEN: return "OPEN";
		case MPF_WEEK_STATUS.END: return "END";
		case MPF_WEEK_STATUS.RESULT: return "RESULT";
		}
		// Values outside the four members, such as -1, give "_ERROR".
		return "_ERROR";
	}
}
