/*
 * Shows one inventory item as a clickable icon on top of the shared icon base. A setup call looks
 * up the item's owned-state record from the item data manager and resets the child objects. It
 * then loads the item's atlas sprite through the asset loader and fills the label with either a
 * count or, for equipment, a short gradient string. The setup that takes a server item record also
 * keeps that record, so the count, equipped mark and New badge are decided from it. Other entry
 * points replace the picture with currency or shop sprites, and a long press opens the item detail
 * window.
 */
using UnityEngine;
using SydeRel;

public class ItemIcon : UIIconBase
{
    /// <summary>
    /// Selects the value the label alternates with its base text, passed to the base class as an
    /// int where 0 (NONE) turns blinking off unless single-blink mode is set; RARE shows the
    /// equipment rarity and SIZEOF counts the entries.
    /// </summary>
    public enum DispValType
    {
        NONE,
        RARE,

        SIZEOF
    }

    /// <summary>
    /// Owned-state record for the shown item: dat holds its master data and inf the server record,
    /// which is null after an id-only setup, and that null makes SetHaveNum and SetNumText skip
    /// their equipment check.
    /// </summary>
    public ItemDataManager.HaveInfo HaveInfo { get; private set; }

    void Awake()
    {
        // Calls the base Awake explicitly so Init finds and resets this icon's child objects
        // before any Setup call.
        base.Awake();
    }

    public void Setup(LordaNia.CGameClientProtocol.ItemInfo iinf)
    {
        // The id-only setup clears inf, so the server record must be assigned after it and before
        // the count, equip and New steps that read it.
        Setup(iinf.item_id);

        HaveInfo.inf = iinf;

        // Equipment shows an equipped mark instead of a count; a non-equipment item with amount 5
        // shows x5.
        if (HaveInfo.dat.ItemType == ITEM_KIND.EQUIP)
        {
            SetEquip();
        }
        else
        {
            SetHaveNum((uint)iinf.amount);
        }

        SetNew();

        // Resets the label to its plain text with no rarity alternation; this also makes the label
        // object active.
        SetDispValType(DispValType.NONE);
    }

    public void Setup(uint item_id = 0)
    {
        // The returned record's inf is cleared so this path starts with no server record.
        this.HaveInfo = SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(item_id, true);
        this.HaveInfo.inf = null;


        // Init clears the button callbacks, and SetIconSp calls SetQuestion, whose Off clears them
        // again, so the hold-press and update handlers below must be attached after both.
        Init();
        SetEnable();

        SetIconSp();

        SetDescStr();

        // 詳細画面
        {
            // A long press opens the detail window, except during the tutorial, when no hold
            // handler is attached.
            var btn_onclick = this.gameObject.GetComponent<UIButtonOnClick>();

        	if (!TutorialManager.Instance.IsTutorial)
        	{
            	btn_onclick.onHoldPressEvent = onHoldPressDetail;
        	}
        }

        {
            var btn_onclick = this.gameObject.GetComponent<UIButtonOnClick>();
            // While the New badge is showing, every button update re-applies SetNew, so the badge
            // goes once is_new is 0, the item is no longer owned or the scene is neither the unit
            // nor item scene.
            btn_onclick.onUpdate = (gobj) =>
            {
                if (IsNewActive())
                {
                    SetNew();
                }
            };
        }
    }

    void onHoldPressDetail(GameObject gobj)
    {
        onDetail();
    }

    public void onDetail()
    {
        // Opens the item window with this icon's record and a callback returning true; NEW_UPDATE
        // is passed only while the New badge is visible.
        SydeRel.SingletonTemplate<ItemWindow>.Instance.Open(null, this.HaveInfo,
         () =>
         {
             return true;
         },
         IsNewActive() ? ItemWindow.OPEN_FLAG.NEW_UPDATE : ItemWindow.OPEN_FLAG.NONE);
    }

    /// <summary>
    /// Writes arbitrary text into the count label under the same rules as SetHaveNum, keeping it in
    /// mTextStr so the base blink cycle can restore it.
    /// </summary>
    public void SetNumText(string text)
    {
        if (mText == null)
        {
            return;
        }


        // With a server record for a nonzero item, equipment or items without master data leave
        // the label untouched; after an id-only setup the text is written regardless.
        if (this.HaveInfo.inf != null && this.HaveInfo.inf.item_id != 0)
        {
            if (this.HaveInfo.dat == null)
            {
                return;
            }

            if (this.HaveInfo.dat.ItemType == ITEM_KIND.EQUIP)
            {
                return;
            }
        }


        mText.SetActive(true);
        mTextLabel.fontSize = 22;
        mTextStr = text;
        mIsTextStrGradient = false;
        mTextLabel.text = mTextStr;
        mTextLabel.applyGradient = mIsTextStrGradient;
    }

    public void SetTextColor(Color color)
    {
        if (mText == null)
        {
            return;
        }
        mTextLabel.color = color;
    }

    /// <summary>
    /// A negative count wraps in the cast, so -1 becomes 4294967295 and shows x4294967295.
    /// </summary>
    public void SetHaveNum(int num)
    {
        SetHaveNum((uint)num);
    }
    public void SetHaveNum(uint num)
    {
        if (mText == null)
        {
            return;
        }


        if (this.HaveInfo.inf != null && this.HaveInfo.inf.item_id != 0)
        {
            if (this.HaveInfo.dat == null)
            {
                return;
            }

            if (this.HaveInfo.dat.ItemType == ITEM_KIND.EQUIP)
            {
                return;
            }
        }


        mText.SetActive(true);
        mTextLabel.fontSize = 22;
        // num 12 gives x12; kept in mTextStr so the blink cycle can restore it.
        mTextStr = "x" + num;
        mIsTextStrGradient = false;
        mTextLabel.text = mTextStr;
        mTextLabel.applyGradient = mIsTextStrGradient;
    }

    /// <summary>
    /// Only toggles visibility; hiding also empties mTextStr, so the base-text phase of a blink
    /// then shows nothing.
    /// </summary>
    public void SetHaveNum(bool is_active)
    {
        if (mText == null)
        {
            return;
        }


        if (this.HaveInfo.inf != null && this.HaveInfo.inf.item_id != 0)
        {
            if (this.HaveInfo.dat == null)
            {
                return;
            }

            if (this.HaveInfo.dat.ItemType == ITEM_KIND.EQUIP)
            {
                return;
            }
        }


        mText.SetActive(is_active);

        if (!is_active)
        {
            mTextStr = string.Empty;
        }
    }

    /// <summary>
    /// Equipment-only label: without master data or for other kinds it returns untouched, and
    /// is_active false just hides it.
    /// </summary>
    public void SetDescStr(bool is_active = true)
    {
        if (mText == null)
        {
            return;
        }

        if (this.HaveInfo.dat == null)
        {
            return;
        }
        if (this.HaveInfo.dat.ItemType != ITEM_KIND.EQUIP)
        {
            return;
        }

        mText.SetActive(is_active);
        if (!is_active)
        {
            return;
        }

        // Smaller font with a white-to-yellow gradient; mIsTextStrGradient true lets the blink
        // cycle reapply the gradient when it returns to this text.
        mTextLabel.fontSize = 14;
        mTextStr = this.HaveInfo.dat.IconStr;
        mIsTextStrGradient = true;
        mTextLabel.text = mTextStr;
        mTextLabel.applyGradient = mIsTextStrGradient;
        mTextLabel.gradientTop = Color.white;
        mTextLabel.gradientBottom = Color.yellow;
    }

    public void SetNew()
    {
        bool is_active = false;
        // The badge can show only in the unit or item scene, and only for a server record flagged
        // new whose item is still owned; otherwise it is hidden.
        if (Application.loadedLevelName == "UnitScene" || Application.loadedLevelName == "ItemScene")
        {
            if (this.HaveInfo.inf != null && this.HaveInfo.inf.is_new != 0 && SydeRel.SingletonTemplate<ItemDataManager>.Instance.IsHave(this.HaveInfo.dat.Id))
            {
                is_active = true;
            }
        }

        SetNew(is_active);
    }

    public void SetEquip()
    {
        // With no server record the equipped mark is left as it is.
        if (this.HaveInfo.inf == null)
        {
            return;
        }

        bool is_treasured = false;

        if (this.HaveInfo.dat != null)
        {
            is_treasured = this.HaveInfo.dat.IsTreasuredEquip();
        }

        // The mark shows when equip_unit_uniqid is nonzero; treasured equipment uses the alternate
        // mark.
        SetEquip(!(this.HaveInfo.inf.equip_unit_uniqid == 0), is_treasured);
    }

    public void SetDispValType(DispValType type, bool is_single = false)
    {
        // The base class calls this lambda later on each blink phase, reading mDispValType at that
        // time; NONE or missing master data gives an empty string and RARE the rarity as text.
        SetDispValType((int)type, () =>
        {
            if (this.HaveInfo.dat == null)
            {
                return string.Empty;
            }

            string str = string.Empty;
            switch (mDispValType)
            {
                case (int)DispValType.RARE: str += this.HaveInfo.dat.EquipRare; break;
            }

            return str;
        }, is_single);
    }

    public void SetMoney(MONEY_TYPE mtype)
    {
        // Any money type other than FREE maps to the billing currency.
        var akind = (mtype == MONEY_TYPE.FREE ? ASSETS_KIND.MONEY_FREE : ASSETS_KIND.MONEY_BILLING);
        SetAsset(akind);
    }

    public void SetAsset(ASSETS_KIND akind)
    {
        string sp_name = string.Empty;

        // Kinds not listed leave the sprite name empty.
        switch (akind)
        {
            case ASSETS_KIND.MONEY_FREE: sp_name = "MoneyItemIcon_1"; break;
            case ASSETS_KIND.MONEY_BILLING: sp_name = "MoneyItemIcon_4"; break;
            case ASSETS_KIND.POINT_FRIEND: sp_name = "ItemIcon_FriendPoint"; break;
        }

        SetAsset(sp_name);
    }

    void SetAsset(string sp_name)
    {
        var sprite = gameObject.GetComponent<UISprite>();
        // The common atlas is loaded synchronously, and the collider is then disabled so these
        // currency icons take no touches.
        string pass = "AssetBundleData/Common/OnMemory/Textures/CommonUI/CommonUI_Atlas_0001/CommonUI_Atlas_0001.prefab";

        var res = (GameObject)FTBSUtility.getResource (pass, typeof(GameObject));
        sprite.atlas = res.GetComponent<UIAtlas>();
        sprite.spriteName = sp_name;
        sprite.MakePixelPerfect();

        SetColliderEnable(false);
        SetItemFrame();
    }

    public void SetItemShopItem(uint atlas_id, uint icon_id)
    {
        // Atlas and sprite numbers are zero-padded to four digits: atlas 7 and icon 15 give
        // ItemShopIcon_Atlas_0007 and itemshop_item0015.
        string pass = $"AssetBundleData/Common/Async/Home/Textures/ItemShopIcon/ItemShopIcon_Atlas_{atlas_id:D4}/ItemShopIcon_Atlas_{atlas_id:D4}.prefab";

        CSingletonMonoBehaviour<AssetLoadManager>.Instance.GetResourceFromAssetbundle
        (
        pass,
        typeof(GameObject),
        cb: (obj) =>
        {
            // Applied in the load callback with the collider disabled, so shop icons take no
            // touches.
            SetColliderEnable(false);

            var sprite = gameObject.GetComponent<UISprite>();
            var res = (GameObject)obj;
            sprite.atlas = res.GetComponent<UIAtlas>();
            sprite.spriteName = $"itemshop_item{icon_id:D4}";

            SetItemFrame();
        }
        );
    }

    void SetIconSp()
    {
        // Starts from the question-mark frame with touches disabled, which stays when there is no
        // master data and until the load callback swaps in the real sprite.
        SetQuestion();

        if (this.HaveInfo.dat == null)
        {
            return;
        }


        // Each item kind gets its own block of 1000 ids: for a kind whose numeric value is 2 with
        // IconAtlasId 3 and IconId 25, type_id is 1000, the atlas is ItemIcon_Atlas_1003 and the
        // sprite item_icon_1025.
        int type_id = ((int)this.HaveInfo.dat.ItemType - 1) * 1000;
        int atlas_id = type_id + this.HaveInfo.dat.IconAtlasId;
        string pass = $"AssetBundleData/Common/Async/Home/Textures/ItemIcon/ItemIcon_Atlas_{atlas_id:D4}/ItemIcon_Atlas_{atlas_id:D4}.prefab";
        int icon_id = type_id + this.HaveInfo.dat.IconId;

        CSingletonMonoBehaviour<AssetLoadManager>.Instance.GetResourceFromAssetbundle
        (
        pass,
        typeof(GameObject),
        cb: (obj) =>
        {
            // Touches are enabled only once the real sprite is in place.
            SetColliderEnable(true);

            var sprite = gameObject.GetComponent<UISprite>();
            var res = (GameObject)obj;
            sprite.atlas = res.GetComponent<UIAtlas>();
            sprite.spriteName = $"item_icon_{icon_id:D4}";

            SetItemFrame();
        }
        );
    }

    void SetItemFrame()
    {
        // Treasured equipment gets the alternate frame; everything else, including icons without
        // master data, gets the plain one.
        var sprite = mFrame.GetComponent<UISprite>();
        string sp_name = "item_icon_flame";

        if (this.HaveInfo.dat != null && this.HaveInfo.dat.IsTreasuredEquip())
        {
            sp_name = "item_icon_flame_2";
        }

        sprite.spriteName = sp_name;
    }
}
