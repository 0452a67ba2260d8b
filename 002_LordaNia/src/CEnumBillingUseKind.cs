/// <summary>
/// Maps the text names "None", "RaidPointRecovery" and "MagicPointRecovery" to BILLING_USE_KIND
/// members, and member values back to upper-case names, through two static switches that share no
/// state.
/// </summary>
public class CEnumBillingUseKind
{
	public const int _ERR_PARSE = -1;

	private static System.Collections.Generic.Dictionary<string, int> switchMap;

	public CEnumBillingUseKind()
	{
	}

	public static BILLING_USE_KIND fromString(string str)
	{
		switch (str)
		{
		case "None":
			return BILLING_USE_KIND.NONE;
		case "RaidPointRecovery":
			return BILLING_USE_KIND.RAID_POINT_RECOVERY;
		case "MagicPointRecovery":
			return BILLING_USE_KIND.MAGIC_POINT_RECOVERY;
		default:
			// Unmatched text, including a name in different case, gets -1, the same number as
			// _ERR_PARSE.
			return (BILLING_USE_KIND)(-1);
		}
	}

	public static string toString(int val)
	{
		switch ((BILLING_USE_KIND)val)
		{
		case BILLING_USE_KIND.NONE:
			return "NONE";
		case BILLING_USE_KIND.RAID_POINT_RECOVERY:
			return "RAID_POINT_RECOVERY";
		case BILLING_USE_KIND.MAGIC_POINT_RECOVERY:
			return "MAGIC_POINT_RECOVERY";
		default:
			return "_ERROR";
		}
	}
}
