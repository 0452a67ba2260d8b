/// <summary>
/// モンスターのデータ管理
/// </summary>
public class MonsterData : MasterMonsterData
{
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MonsterData()
    {
    }

    /// <summary>
    /// ディープコピー用
    /// </summary>
    /// <param name="data"></param>
    public MonsterData(MasterMonsterData data)
    {
        // Only the id, enemy id and level are copied from the source.
        mId = data.mId;
        mEnemyId = data.mEnemyId;
        mLv = data.mLv;
    }
};
