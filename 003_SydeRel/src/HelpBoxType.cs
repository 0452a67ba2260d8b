/*
 * Four kinds, numbered None 0, Info 1, Warning 2, Error 3.
 */
namespace SydeRel
{
	public enum HelpBoxType
	{
		None,
		Info,
		Warning,
		Error,
	}
}
