/// <summary>
/// Per-item view over a master item row and the skills it lists. An instance starts empty. SetData
/// looks the row up through ItemDataManager, stores a new MasterItemData built from it, and creates
/// one SkillData per skill id. The property getters read that stored row, so they need a successful
/// SetData first; otherwise mMstrData is null and they throw.
/// </summary>
public class ItemData
{
    MasterItemData mMstrData;
    SkillData[]    mSkillData;

    public ItemData()
    {
        Init();
    }

    public uint Id
    {
        get { return this.mMstrData.mId; }
    }
    public string Name
    {
        get { return this.mMstrData.mName; }
    }
    public string Info
    {
        get { return this.mMstrData.mInfo; }
    }
    public ITEM_KIND ItemType
    {
        get { return this.mMstrData.mItemType; }
    }
    public STACK_TYPE StackType
    {
        get { return this.mMstrData.mStackType; }
    }
    public int Sell
    {
        get { return this.mMstrData.mSell; }
    }
    public bool IsSell
    {
        get { return this.mMstrData.mIsSell; }
    }
    public bool IsUse
    {
        get { return this.mMstrData.mIsUse; }
    }
    public bool IsEquipRemove
    {
        get { return this.mMstrData.mIsEquipRemove; }
    }
    /// <summary>
    /// This is true for equipment that cannot be removed; ItemDataManager.GetHaveInfo leaves such
    /// items out while they are equipped to a unit.
    /// </summary>
    public bool IsTreasuredEquip()
    {
        return (ItemType== ITEM_KIND.EQUIP && !IsEquipRemove);
    }
    public EFFECT_TYPE EffectType
    {
        get { return this.mMstrData.mEffectType; }
    }
    public string EffectValue1
    {
        get { return this.mMstrData.mEffectValue1; }
    }
    public string EffectValue2
    {
        get { return this.mMstrData.mEffectValue2; }
    }
    public string EffectValue3
    {
        get { return this.mMstrData.mEffectValue3; }
    }
    public SkillData[] SkillData
    {
        get { return this.mSkillData; }
    }

    /// <summary>
    /// Each failed step returns its own negative code, -1 through -6, in check order. For example,
    /// an item with one skill asked for skill_idx 1 returns -2; otherwise the effect's mValue is
    /// returned.
    /// </summary>
    public float GetSkillEffVal(int skill_idx = 0, int eff_idx = 0)
    {
        if (this.SkillData == null) return -1;
        if (this.SkillData.Length <= skill_idx) return -2;

        SkillData skill = this.SkillData[skill_idx];
        if (skill == null) return -3;
        if (skill.SkillEffectData == null) return -4;
        if (skill.SkillEffectData.Length <= eff_idx) return -5;

        SkillEffectData eff = skill.SkillEffectData[eff_idx];
        if (eff == null) return -6;

        return eff.mValue;
    }


    public int Rare {
        get { return this.mMstrData.mRare; }
    }
    public int EquipRare {
        get { return this.mMstrData.mEquipRare; }
    }
    public int IconAtlasId {
        get { return this.mMstrData.mIconAtlasId; }
    }
    public int IconId {
        get { return this.mMstrData.mIconId; }
    }
    public uint BookId {
        get { return this.mMstrData.mBookID; }
    }
    public string IconStr {
        get { return this.mMstrData.mIconStr; }
    }


    public void Init()
    {
        this.mMstrData  = null;
        this.mSkillData = null;
    }
    /// <summary>
    /// On a missing row it returns false before touching any field, so previously set data stays in
    /// place.
    /// </summary>
    public bool SetData(uint id)
    {
        MasterItemData dat = ItemDataManager.Instance.GetItemData(id);
        if (dat == null) return false;

        this.mMstrData = new MasterItemData(dat);

        // This is cleared first, so skills from an earlier SetData don't remain when the new row
        // has no skill ids.
        this.mSkillData = null;
        if (mMstrData.mSkillId != null)
        {
            mSkillData = new SkillData[mMstrData.mSkillId.Length];
            for (int idx = 0; idx < mSkillData.Length; idx++)
            {
                mSkillData[idx] = new SkillData();
                mSkillData[idx].SetData(mMstrData.mSkillId[idx]);
            }
        }

        return true;
    }
}
