/// <summary>
/// スキル効果のデータ
/// </summary>
public class SkillEffectData : MasterSkillEffectData
{
  /// <summary>
  /// コンストラクタ
  /// </summary>
  public SkillEffectData()
  {

  }

  /// <summary>
  /// コンストラクタ
  /// </summary>
  /// <param name="data"></param>
  public SkillEffectData(MasterSkillEffectData data)
  {
    // Copies the master record field by field; unlike SpecialEffectData's constructor there is no
    // null check, so data must not be null.
    mId = data.mId;
    mSkillEffectType = data.mSkillEffectType;
    mValue = data.mValue;
    mTurn = data.mTurn;
    mTime = data.mTime;
    mValue1 = data.mValue1;
    mValue2 = data.mValue2;
    mValue3 = data.mValue3;
    mValue4 = data.mValue4;
    mValue5 = data.mValue5;
    mValue6 = data.mValue6;
    mValues = data.mValues;
  }
}
