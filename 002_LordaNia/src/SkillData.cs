/// <summary>
/// スキルのデータ
/// </summary>
public class SkillData
{
  /// <summary>
  /// コンストラクタ
  /// </summary>
  public SkillData()
  {
    Init();
  }

  /// <summary>
  /// ID
  /// </summary>
  public string Id
  {
    // Every property in this class dereferences mMstrData, which stays null until SetData
    // succeeds.
    get
    {
      return mMstrData.mId;
    }
  }

  /// <summary>
  /// 名前
  /// </summary>
  public string Name
  {
    get
    {
      return mMstrData.mName;
    }
  }

  /// <summary>
  /// 説明文
  /// </summary>
  public string Info
  {
    get
    {
      return mMstrData.mInfo;
    }
  }

  /// <summary>
  /// スキル種類
  /// </summary>
  public SKILL_TYPE Type
  {
    get
    {
      return mMstrData.mType;
    }
  }

  /// <summary>
  /// スキルターゲット
  /// </summary>
  public TARGET_TYPE Target
  {
    get
    {
      return mMstrData.mTarget;
    }
  }

  /// <summary>
  /// スキル発動条件
  /// </summary>
  public SKILL_TRIGGER_TYPE[][] Trigger
  {
    get
    {
      return mMstrData.mTrigger;
    }
  }

  /// <summary>
  /// リーダー発動ならtrue
  /// </summary>
  /// <returns></returns>
  public bool IsLeaderTrigger()
  {
    return IsTriggerType(SKILL_TRIGGER_TYPE.LEADER);
  }

  /// <summary>
  /// 指定したタイプならtrue
  /// </summary>
  /// <param name="type"></param>
  /// <param name="only"></param>
  /// <returns></returns>
  public bool IsTriggerType(SKILL_TRIGGER_TYPE type, bool only = false)
  {
    // Trigger is a jagged array. Without only, the first matching entry returns true. With only,
    // the first entry of any other type returns false, and a true result needs at least one match,
    // so an empty Trigger gives false. Example: for {{LEADER},{X}} and LEADER, the result is true
    // without only and false with it.
    bool is_enable = false;
    foreach (var trigger2 in Trigger)
    {
      foreach (var trigger in trigger2)
      {
        if (only)
        {
          if (trigger == type)
          {
            //無いときになるべく速く離脱するが発動タイプが2つ以上あると判断できないので、
            //条件に一致しても処理抜けずに次のtriggerを調べる
            is_enable = true;
          }
          else
          {
            return false;
          }
        }
        else
        {
          if (trigger == type)
          {
            return true;
          }
        }
      }
    }
    if (only && is_enable)
    {
      return true;
    }

    return false;
  }

  /// <summary>
  /// スキル効果
  /// </summary>
  public SkillEffectData[] SkillEffectData
  {
    get
    {
      return mSkillEffectData;
    }
  }

  /// <summary>
  /// スキル発動条件値
  /// </summary>
  public string[][] TriggerValue
  {
    get
    {
      return mMstrData.mTriggerValue;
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
  /// ユニット種別制限
  /// </summary>
  public UNIT_GROUP_TYPE[] UnitGroupType
  {
    get
    {
      return mMstrData.mUnitGroupType;
    }
  }

  /// <summary>
  /// 初期化します。
  /// </summary>
  void Init()
  {
    mMstrData = null;
    mSkillEffectData = null;
  }

  /// <summary>
  /// データをセットします。
  /// </summary>
  /// <param name="id">ID</param>
  /// <returns></returns>
  public bool SetData(string id)
  {

    // An unknown id returns false and leaves any earlier data in place.
    var data = UnitDataManager.Instance.GetSkillData(id);
    if (data == null)
    {
      return false;
    }

    mMstrData = new MasterSkillData(data);

    // スキル効果セット
    if (mMstrData.mEffectTypeId != null)
    {
      // Builds one effect per effect type id, in the same order; when the id list is null the
      // array is not rebuilt, so it stays null on a fresh object.
      mSkillEffectData = new SkillEffectData[this.mMstrData.mEffectTypeId.Length];

      for (int effect_i = 0; effect_i < this.mMstrData.mEffectTypeId.Length; effect_i++)
      {
        var data2 = UnitDataManager.Instance.GetSkillEffectData(this.mMstrData.mEffectTypeId[effect_i]);

        // Each lookup result goes to the copying constructor, which reads its fields without a
        // null check.
        mSkillEffectData[effect_i] = new SkillEffectData(data2);
      }
    }

    return true;
  }

  // マスターデータ
  MasterSkillData mMstrData;

  // スキル効果
  SkillEffectData[] mSkillEffectData;
}
