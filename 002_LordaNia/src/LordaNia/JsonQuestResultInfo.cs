/*
 * Collects a quest's outcome: experience and money, arrays of rewards, drops, star rewards and
 * mission rewards, and player experience kept separate from the exp field.
 */
namespace LordaNia
{
	public class JsonQuestResultInfo
	{
	    public uint exp;
	    public uint money;
	    public JsonQuestRewardInfo[] reward_info;
	    public JsonEnemyDropInfo[] drop_info;
	    public JsonQuestRewardInfo[] star_reward_info;
	    public JsonMissionRewardInfo[] mission_reward_info;
		public uint player_exp;
	}
}
