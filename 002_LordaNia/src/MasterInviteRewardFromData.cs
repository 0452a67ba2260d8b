/*
 * Holds one reward row with a limit count and an item set ID. All fields are uint, so the copy
 * constructor gives a fully independent copy.
 */
using SydeRel;

/*
 * 招待報酬付与者マスターデータ
 */
public class MasterInviteRewardFromData
{
	public uint mId;						// ID
	public uint mLimitCount;				// 上限数
	public uint mItemSetId;					// アイテムセットID

	public MasterInviteRewardFromData()
	{
	}

	public MasterInviteRewardFromData(MasterInviteRewardFromData data)
	{
		mId= data.mId;
		mLimitCount = data.mLimitCount;
		mItemSetId = data.mItemSetId;
	}
}
