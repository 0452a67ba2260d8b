/*
 * Holds a game event ID and its type; the copy constructor copies both value fields.
 */
using SydeRel;

/*
 * ゲームイベントマスターデータ
 */
public class MasterGameEventData
{
	public uint mId;						// ID
    public GAME_EVENT_TYPE mType;           // タイプ


    public MasterGameEventData()
    {
    }

    public MasterGameEventData(MasterGameEventData data)
    {
        mId= data.mId;
        mType = data.mType;
    }
}
