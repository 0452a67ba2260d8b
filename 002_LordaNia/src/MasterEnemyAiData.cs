/*
 * Holds one enemy AI rule row: its id and AI id, arrays of target types, target priorities,
 * trigger types and trigger values, action groups, priority values and a skill state. The copy
 * constructor gives the copy its own arrays, so changing one object's arrays does not change the
 * other's.
 */
using UnityEngine;
using System;
using SydeRel;

/// <summary>
/// 敵AI設定マスタデータ本体
/// </summary>
public class MasterEnemyAiData
{
    public string mId;                      // id  string
    public string mAiId;                    // サポートAI設定ID  string
    /// <summary>
    /// This and the three arrays below are each copied separately by the copy constructor.
    /// </summary>
    public AI_TARGET_TYPE[] mTarget;        // 行動対象の種類  number
    public int[] mTargetProb;               // 行動対象の種類優先度  int
    public AI_TRIGGER_TYPE[] mTrigger;      // 行動判定の種類  number
    public string[] mTriggerValue;          // 行動判定の条件値  string
    public string mGroup;                   // 行動グループ  string
    public string mNextGroup;               // 行動完了後次に発行する行動グループ  string
    public int mPriorityProb;               // 行動優先度編集対象固定値  int
    public int mPriority;                   // 行動優先度編集方法  int
    public UInt32 mSpIndex;                 // スキル状態  uint

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MasterEnemyAiData()
    {
    }

    /// <summary>
    /// コピーコンストラクタ
    /// </summary>
    /// <param name="data">参照元</param>
    public MasterEnemyAiData(MasterEnemyAiData data)
    {
        this.mId = data.mId;
        this.mAiId = data.mAiId;
        // A null source array stays null. A non-null one, even of length 0, gets a new array of
        // the same length, and Times fills each index from the source.
        this.mTarget = null;
        if (data.mTarget != null)
        {
            mTarget = new AI_TARGET_TYPE[data.mTarget.Length];
            SydeRel.IntExtensions.Times(mTarget.Length, i =>
            {
                mTarget[i] = data.mTarget[i];
            });
        }
        this.mTargetProb = null;
        if (data.mTargetProb != null)
        {
            mTargetProb = new int[data.mTargetProb.Length];
            SydeRel.IntExtensions.Times(mTargetProb.Length, i =>
            {
                mTargetProb[i] = data.mTargetProb[i];
            });
        }
        this.mTrigger = null;
        if (data.mTrigger != null)
        {
            mTrigger = new AI_TRIGGER_TYPE[data.mTrigger.Length];
            SydeRel.IntExtensions.Times(mTrigger.Length, i =>
            {
                mTrigger[i] = data.mTrigger[i];
            });
        }
        this.mTriggerValue = null;
        if (data.mTriggerValue != null)
        {
            mTriggerValue = new string[data.mTriggerValue.Length];
            SydeRel.IntExtensions.Times(mTriggerValue.Length, i =>
            {
                mTriggerValue[i] = data.mTriggerValue[i];
            });
        }
        // Strings and scalars are assigned directly; strings cannot be changed in place, so
        // sharing them is harmless.
        this.mGroup = data.mGroup;
        this.mNextGroup = data.mNextGroup;
        this.mPriorityProb = data.mPriorityProb;
        this.mPriority = data.mPriority;
        this.mSpIndex = data.mSpIndex;
    }
}
