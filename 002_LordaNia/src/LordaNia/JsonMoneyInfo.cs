/*
 * Pairs a signed money type with an unsigned amount; it has no logic.
 */
namespace LordaNia
{
	public class JsonMoneyInfo
	{
	    public int money_type;
	    public uint amount;
	}
}
