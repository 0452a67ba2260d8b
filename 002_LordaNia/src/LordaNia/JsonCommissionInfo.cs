/*
 * Records one commission's id, its signed status code, its progress count and a byte flag for
 * whether the reward was received.
 */
namespace LordaNia
{
	public class JsonCommissionInfo
	{
	    public uint commission_id;
	    public int status;
	    public uint progress_count;
	    public byte is_reward_receive;
	}
}
