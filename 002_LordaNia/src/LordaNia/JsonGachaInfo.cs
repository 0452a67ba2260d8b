/*
 * Holds a gacha id, an unsigned count and a byte flag for the free daily draw.
 */
namespace LordaNia
{
	public class JsonGachaInfo
	{
	    public uint gacha_id;
	    public uint count;
	    public byte is_free_daily;
	}
}
