/*
 * Binds a team index to an array of unit unique id strings.
 */
namespace LordaNia
{
	public class JsonTeamInfo
	{
	    public uint team_idx;
	    
	    public string[] unit_uniqid;
	}
}
