/*
 * Pairs an invite ID with its reward ID, with a field-by-field copy constructor.
 */
using SydeRel;

/*
 * 招待モードマスターデータ
 */
public class MasterInviteData
{
	public uint mId;						// ID
	public uint mRewardId;					// 報酬ID

	public MasterInviteData()
	{
	}

	public MasterInviteData(MasterInviteData data)
	{
		mId= data.mId;
		mRewardId = data.mRewardId;
	}
}
