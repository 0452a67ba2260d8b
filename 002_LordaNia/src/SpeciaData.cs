/*
 * Holds a special move's master record together with a chosen level and that level's effects and
 * description. SetData looks up the master record by id, clamps the level into 1..MaxLv, then
 * fetches the per-level record, building one SpecialEffectData per listed effect id and taking its
 * description. SetLv repeats only the level part, so it needs an earlier successful SetData. The
 * name properties join the first and last name parts, and every master-backed property throws a
 * NullReferenceException until SetData has stored a record.
 */
using SydeRel;

/// <summary>
/// スペシャル技のデータ
/// </summary>
public class SpeciaData
{
  /// <summary>
  /// コンストラクタ
  /// </summary>
  public SpeciaData()
  {
    Init();
  }

  /// <summary>
  /// ID
  /// </summary>
  public string Id
  {
    get
    {
      return mMstrData.mId;
    }
  }

  /// <summary>
  /// 名前
  /// </summary>
  public string FarstName
  {
    get
    {
      return mMstrData.mFarstName;
    }
  }

  /// <summary>
  /// 名前（数字）
  /// </summary>
  public string LastName
  {
    get
    {
      return mMstrData.mLastName;
    }
  }

  /// <summary>
  /// 名前
  /// </summary>
  public string FarstName2
  {
    get
    {
      return mMstrData.mFarstName2;
    }
  }

  /// <summary>
  /// 名前（数字）
  /// </summary>
  public string LastName2
  {
    get
    {
      return mMstrData.mLastName2;
    }
  }

  /// <summary>
  /// 名前（スペシャル名）
  /// </summary>
  public string SpName
  {
    get
    {
      // A last part that is null, empty or "0" is dropped: first part "Flare" with last part "2"
      // gives "Flare2", and with "0" gives just "Flare".
      if (mMstrData.mLastName.IsNullOrEmpty() || mMstrData.mLastName.Equals("0"))
      {
        return mMstrData.mFarstName;
      }
      return mMstrData.mFarstName + mMstrData.mLastName;
    }
  }

  /// <summary>
  /// 名前（スペシャル名）
  /// </summary>
  public string SpName2
  {
    get
    {
      if(mMstrData.mLastName2.IsNullOrEmpty() || mMstrData.mLastName2.Equals("0"))
      {
        return mMstrData.mFarstName;
      }
      return mMstrData.mFarstName2 + mMstrData.mLastName2;
    }
  }

  /// <summary>
  /// エレメントタイプ
  /// </summary>
  public ELEMENT_TYPE[] ElementType
  {
    get
    {
      return mMstrData.mElementType;
    }
  }

  /// <summary>
  /// ターゲット
  /// </summary>
  public TARGET_TYPE Target
  {
    get
    {
      return mMstrData.mTarget;
    }
  }

  /// <summary>
  /// この技のレベル
  /// </summary>
  public uint Lv
  {
    get
    {
      return mLv;
    }
  }

  /// <summary>
  /// 最大レベル
  /// </summary>
  public uint MaxLv
  {
    get
    {
      return mMstrData.mMaxLv;
    }
  }

  /// <summary>
  /// モーションID
  /// </summary>
  public string MotionID
  {
    get
    {
      return mMstrData.mMotionID;
    }
  }

  /// <summary>
  /// エフェクトID
  /// </summary>
  public string EffectID
  {
    get
    {
      return mMstrData.mEffectID;
    }
  }

  /// <summary>
  /// 説明文
  /// </summary>
  public string Info
  {
    get
    {
      return mInfo;
    }
  }

  /// <summary>
  /// 効果
  /// </summary>
  public SpecialEffectData[] SpEffectData
  {
    get
    {
      return mSpEffectData;
    }
  }

  /// <summary>
  /// スペシャルテクスチャId
  /// </summary>
  public string SpTexId
  {
    get
    {
      return mMstrData.mSpTexId;
    }
  }

  /// <summary>
  /// 初期化します。
  /// </summary>
  void Init()
  {
    mMstrData = null;
    // The level defaults to 1 and the description to empty until SetData runs.
    mLv = 1;
    mInfo = string.Empty;
    mSpEffectData = null;
  }

  /// <summary>
  /// データをセットします。
  /// </summary>
  /// <param name="id"></param>
  /// <param name="lv"></param>
  /// <returns></returns>
  public bool SetData(string id, uint lv)
  {
    var data = UnitDataManager.Instance.GetSpecialData(id);
    // An unknown id returns false with the previous state left as it was.
    if (data == null)
    {
      return false;
    }

    mMstrData = new MasterSpecialData(data);

    // レベルを設定
    mLv = (uint)UnityEngine.Mathf.Clamp((float)lv, 1f, (float)this.MaxLv);

    // 技レベルに応じたデータをセットする
    var effectData = UnitDataManager.Instance.GetSpecilaLvEffect(this.Id, this.mLv);
    // Without a per-level record, the effects and description keep their earlier values.
    if (effectData != null)
    {
      // Cleared first, so a record with no effect ids leaves no effects behind.
      mSpEffectData = null;

      var SpecialEffectId = effectData.mSpecialEffectId;
      if (SpecialEffectId != null)
      {
        mSpEffectData = new SpecialEffectData[SpecialEffectId.Length];

        for (int i = 0; i < mSpEffectData.Length; i++)
        {
          var effectData2 = UnitDataManager.Instance.GetSpecialEffectData(SpecialEffectId[i]);
          // A failed effect lookup still produces an element, because the SpecialEffectData
          // constructor returns early on null and leaves its fields at their defaults.
          mSpEffectData[i] = new SpecialEffectData(effectData2);
        }
      }

      mInfo = effectData.mInfo;
    }

    return true;
  }

  /// <summary>
  /// 技レベルをセットします。
  /// </summary>
  /// <param name="lv"></param>
  public void SetLv(uint lv)
  {
    // レベルを設定
    mLv = (uint)UnityEngine.Mathf.Clamp((float)lv, 1f, (float)this.MaxLv);

    // 技レベルに応じたデータをセットする
    var effectData = UnitDataManager.Instance.GetSpecilaLvEffect(this.Id, this.mLv);
    if (effectData != null)
    {
      mSpEffectData = null;

      var SpecialEffectId = effectData.mSpecialEffectId;
      if (SpecialEffectId != null)
      {
        mSpEffectData = new SpecialEffectData[SpecialEffectId.Length];

        for (int i = 0; i < mSpEffectData.Length; i++)
        {
          var effectData2 = UnitDataManager.Instance.GetSpecialEffectData(SpecialEffectId[i]);
          mSpEffectData[i] = new SpecialEffectData(effectData2);
        }
      }

      mInfo = effectData.mInfo;
    }
  }

  // マスターデータ
  MasterSpecialData mMstrData;

  // 技レベル
  uint mLv;

  // 説明文
  string mInfo;

  // 効果
  SpecialEffectData[] mSpEffectData;
}
