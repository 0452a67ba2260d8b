/*
 * Builds a special-effect record from master data, copying its fields and turning the display
 * value into a power of two.
 */
using UnityEngine;

/// <summary>
/// スペシャル効果のデータ
/// </summary>
public class SpecialEffectData : MasterSpecialEffectData
{
  /// <summary>
  /// コンストラクタ
  /// </summary>
  public SpecialEffectData()
  {

  }

  /// <summary>
  /// コンストラクタ
  /// </summary>
  /// <param name="data"></param>
  public SpecialEffectData(MasterSpecialEffectData data)
  {
    if (data == null)
    {
      return;
    }
    
    mId = data.mId;
    mSpEffectType = data.mSpEffectType;
    mValue = data.mValue;
    mValue2 = data.mValue2;
    mValue3 = data.mValue3;
    mValue4 = data.mValue4;
    mValue5 = data.mValue5;
    mValue6 = data.mValue6;
    // The exponent is one less than the master value, so 1 gives 1 and 3 gives 4; null data leaves
    // every field at its default.
    mDispValue = Mathf.Pow(2, (data.mDispValue - 1));
    mValues = data.mValues;
  }
}
