/*
 * Pairs a unit's unique id string with a byte lock flag.
 */
namespace LordaNia
{
	public class JsonUnitLocked
	{
		public string unit_uniqid;
		public byte is_locked;
	}
}
