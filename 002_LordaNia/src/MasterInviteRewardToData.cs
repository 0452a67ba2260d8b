/*
 * Holds one reward row with an item set ID; the copy constructor copies both uint fields.
 */
using SydeRel;

/*
 * 招待報酬被付与者マスターデータ
 */
public class MasterInviteRewardToData
{
	public uint mId;						// ID
	public uint mItemSetId;					// アイテムセットID

	public MasterInviteRewardToData()
	{
	}

	public MasterInviteRewardToData(MasterInviteRewardToData data)
	{
		mId= data.mId;
		mItemSetId = data.mItemSetId;
	}
}
