/// <summary>
/// Wraps one master enemy AI entry for use during battle. Most properties read straight from
/// MasterEnemyAiData. The object also tracks its own changing state: which triggers are met as
/// bits, a trigger count, and a priority probability that starts from the master value. A pattern
/// counts as triggered only when every trigger index has its bit set. ResetData restores the
/// starting state.
/// </summary>
public class BattleEnemyAiData
{
	public int mPriorityProb;		// 優先確率

	private MasterEnemyAiData mMstrData;
	private int mTriggerCount;		// 一度ターゲットにされた事のあるPT自体の数

	private bool mIsTrigger;
	private int mTrigerBit;
	private int mTriggerBitComp;
   
    public BattleEnemyAiData( MasterEnemyAiData data )
	{
		mMstrData = data;

		// Builds a mask with one bit per trigger, for example 3 triggers gives 0b111 = 7. Because
		// of the &31, a trigger past index 31 reuses an earlier bit.
		for( int i = 0; i < TriggerType.Length; ++i )
		{
			mTriggerBitComp |= ( 1 << (i&31) );
		}

		ResetData();
    }

	public string Id
	{
		get{ return mMstrData.mId; }
	}
	public string AiId
	{
		get{ return mMstrData.mAiId; }
	}
	public AI_TARGET_TYPE[] Target
	{
		get{ return mMstrData.mTarget; }
	}
	public int[] TargetProb
	{
		get{ return mMstrData.mTargetProb; }
	}
	public AI_TRIGGER_TYPE[] TriggerType
	{
		get{ return mMstrData.mTrigger; }
	}
	public string[] TriggerValue
	{
		get{ return mMstrData.mTriggerValue; }
	}
	public string Group
	{
		get{ return mMstrData.mGroup; }
	}
	public string NextGroup
	{
		get{ return mMstrData.mNextGroup; }
	}
	public int PriorityProb
	{
		get{ return mPriorityProb; }
	}
	public int Priority
	{
		get{ return mMstrData.mPriority; }
	}
	public uint SpIndex
	{
		get{ return mMstrData.mSpIndex; }
	}

	public void ResetData()
	{
		mIsTrigger		= false;
		mTrigerBit		= 0;
		mTriggerCount	= 0;
		// The priority probability may be changed by SetPriorityProb during battle, so reset
		// copies the master value back.
		mPriorityProb	= mMstrData.mPriorityProb;
	}

	/// <summary>
	/// トリガーされているかどうか
	/// </summary>
	public bool GetIsTrigger()
	{
		return mIsTrigger;
	}
	
	/// <summary>
	/// トリガー設定
	/// </summary>
	public void SetTrigger( int index )
	{
		if( TriggerType != null )
		{
			// Becomes triggered only once the bits equal the full mask. With mask 7, indices 0, 1
			// and 2 must all be set.
			mTrigerBit |= ( 1 << (index&31) );
			if( mTriggerBitComp == mTrigerBit )
			{
				mIsTrigger = true;
			}
		}
	}

	/// <summary>
	/// トリガー設定
	/// </summary>
	public void RemoveTrigger( int index )
	{
		if( TriggerType != null )
		{
			mTrigerBit &= ~( 1 << (index&31) );
			// Clearing any required bit makes the pattern untriggered again.
			if( mTriggerBitComp != mTrigerBit )
			{
				mIsTrigger = false;
			}
		}
	}

	/// <summary>
	/// トリガー設定
	/// </summary>
	public void RemoveAllTrigger()
	{
		if( TriggerType != null )
		{
			mTrigerBit = 0;
			mIsTrigger = false;
		}
	}

	/// <summary>
	/// トリガーカウント設定
	/// </summary>
	public void SetTriggerCount( int num )
	{
		mTriggerCount = num;
	}
	/// <summary>
	/// トリガーカウント取得
	/// </summary>
	public int GetTriggerCount()
	{
		return mTriggerCount;
	}

	/// <summary>
	/// 優先確率設定
	/// </summary>
	public void SetPriorityProb( int num )
	{
		mPriorityProb = num;
	}
}
