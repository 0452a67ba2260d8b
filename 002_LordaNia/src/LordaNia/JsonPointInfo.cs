/*
 * Pairs a signed point type with an unsigned amount.
 */
namespace LordaNia
{
	public class JsonPointInfo
	{
	    public int point_type;
	    public uint amount;
	}
}
