//------------------------------------
//特殊技ベースデータ
//CMasterSpecialData
//------------------------------------
public class MasterSpecialData
{
	//IDは識別名
	public string mId;

	//筆順一文字目
	public string mFarstName;
	//筆順2文字目
	public string mLastName;
	//筆順一文字目（せりふ用)
	public string mFarstName2;
	//筆順2文字目（せりふ用)
	public string mLastName2;

	/// <summary>
	/// Null when the TYPE column was blank.
	/// </summary>
	public ELEMENT_TYPE[] 	mElementType;
	public TARGET_TYPE		mTarget;

	public uint				mMaxLv;

	public string			mMotionID;
	public string			mEffectID;

	/// <summary>
	/// Read from the SP_NAME_TEX_ID column.
	/// </summary>
	public string			mSpTexId;

	//コンストラクタ
	public MasterSpecialData()
	{
	
	}
	//クローン
	public MasterSpecialData(MasterSpecialData data)
	{
		mId = data.mId;
		
		mFarstName = data.mFarstName;
		mLastName = data.mLastName;
		
		mFarstName2 = data.mFarstName2;
		mLastName2 = data.mLastName2;
		
		// The array is assigned, not copied, so the copy and the source share one array, and a
		// change made through either shows in both.
		mElementType = data.mElementType;
		mTarget = data.mTarget;
		
		mMaxLv = data.mMaxLv;
		
		mMotionID = data.mMotionID;
		mEffectID = data.mEffectID;
		mSpTexId = data.mSpTexId;
	}
}
