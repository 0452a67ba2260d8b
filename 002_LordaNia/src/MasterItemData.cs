/*
 * Holds one item's master values. The copy constructor copies every field and allocates a new
 * mSkillId array, so the copy's skill list can change without affecting the source. Strings and
 * enums are shared as they are.
 */
using SydeRel;

/*
 * アイテムマスターデータ
 */
public class MasterItemData
{
    public uint mId;                    //ID
    public string mName;                //名前
    public string mInfo;                //詳細文章
	public ITEM_KIND mItemType;			//タイプ
    public STACK_TYPE mStackType;       //スタック種類
    public int mSell;                   //価値＝売値
    public bool mIsSell;                //売却可能フラグ
    public bool mIsUse;                 //使用可能フラグ
    public bool mIsEquipRemove;			//装備解除可能フラグ
    public EFFECT_TYPE mEffectType;     //効果種類
    public string mEffectValue1;        //効果パラメータ
    public string mEffectValue2;        //効果パラメータ
    public string mEffectValue3;		//効果パラメータ
	/// <summary>
	/// May be null, and a copy keeps it null.
	/// </summary>
	public string[] mSkillId;			//スキルID
	public int mRare;					//レアリティ
	public int mEquipRare;				//装備時のレアリティ

	public int mIconAtlasId;            //図鑑のページ番号
	public int mIconId;					//アイコンのid
	public uint mBookID;                //発見詳細ページのID

	// UnitWindowで表示するアイテムの名前に使う
	public string mIconStr;				//アイコンID

	public MasterItemData()
	{
	}

	/// <summary>
	/// The source must not be null. Every field is listed here by hand, so a new field must be
	/// added to this constructor too, or copies will silently lose it.
	/// </summary>
	public MasterItemData(MasterItemData data) {
		mId = data.mId;
		mName = data.mName;
		mInfo = data.mInfo;
		mItemType = data.mItemType;
		mStackType = data.mStackType;
		mSell = data.mSell;
		mIsSell = data.mIsSell;
		mIsUse = data.mIsUse;
		mIsEquipRemove = data.mIsEquipRemove;
		mEffectType = data.mEffectType;
		mEffectValue1 = data.mEffectValue1;
		mEffectValue2 = data.mEffectValue2;
		mEffectValue3 = data.mEffectValue3;

		mSkillId = null;
		if (data.mSkillId != null) { 
			mSkillId = new string[data.mSkillId.Length ];
            mSkillId.Length.Times(i => mSkillId[i] = data.mSkillId[i]);
		}

		mRare = data.mRare;
		mEquipRare = data.mEquipRare;

		mIconAtlasId = data.mIconAtlasId;
		mIconId = data.mIconId;
		mBookID = data.mBookID;
		mIconStr = data.mIconStr;
	}
}
