/*
 * Fills one row of an exchange list: an item or unit icon, a name, the needed count and the
 * remaining exchange count, plus a button whose enabled state depends on the held amount and the
 * limit. Awake finds the child widgets by name and hooks the button, so SetData can only fill a
 * row that has those children. Pressing the button opens a confirmation window. Confirming passes
 * the row's ScrollItem index to QuestCollectionTop.Instance.Exchange.
 */
using System.Text;
using UnityEngine;
using SydeRel;

/// <summary>
/// <para>依頼Topのスクロールリスト用アイテム</para>
/// </summary>

#region CLASS 依頼Topのスクロールリスト用アイテムクラス
public class QuestCollectionTop_ScrlItem : MonoBehaviour
{
    #region MEMBER 変数
    /// <summary>
    /// All widget fields are filled by name lookup in Awake and are null until then.
    /// </summary>
    private UILabelCustom mItemNameLabel = null;    //アイテムの名前
    private UILabelCustom mItemNeedNumLabel = null; //交換時の必要数
    private UILabelCustom mItemLimitNumLabel = null;  //交換時の残り交換可能数表示
    private UIButtonOnClick mExchangeBtn = null;    //交換ボタン
    private GameObject mItemIcon = null;            //アイテムアイコン
    private GameObject mUnitIcon = null;            //キャラアイコン
    /// <summary>
    /// Copy of the needed count from the last SetData, kept for the confirmation text.
    /// </summary>
    private uint mItemNeedNum = 0;
    #endregion

    #region METHOD MonoBehaviourインスタンスメソッド

    void Awake()
    {
        mItemNameLabel = FTBSUtility.FindObject(base.gameObject, "ItemNameLabel").GetComponent<UILabelCustom>();
        mItemNeedNumLabel = FTBSUtility.FindObject(base.gameObject, "ItemNeedNumLabel").GetComponent<UILabelCustom>();
        mItemLimitNumLabel = FTBSUtility.FindObject(base.gameObject, "ItemLimitNumLabel").GetComponent<UILabelCustom>();
        mExchangeBtn = FTBSUtility.FindObject(base.gameObject, "ExchangeBtn").GetComponent<UIButtonOnClick>();
        // Hooked once in Awake, so every click on this row goes to OpenExchangeWindow.
        mExchangeBtn.onClickEvent = this.OnClickExchangeBtn;
        mItemIcon = FTBSUtility.FindObject(base.gameObject, "ItemIconSmall");
        mUnitIcon = FTBSUtility.FindObject(base.gameObject, "CharaIconSmall");
    }
    #endregion


    #region METHOD 依頼Topのスクロールリスト用アイテムメンバメソッド

    /// <summary>
    /// num is the amount the player holds, and it is compared against the item's needed count to
    /// decide whether the button is enabled.
    /// </summary>
    public void SetData(uint num, QuestCollectionTop.ExchangeItemInfo data)
    {
        uint limit_num = data.mItemLimitNum;
        uint need_num = data.mItemNeedNum;
        bool is_item_limit = data.mIsItemLimit;
        uint haveNum = num;

        string itemNameStr = string.Empty;
        // An unlisted product kind leaves the name empty and does not switch either icon, so the
        // previous icon stays shown.
        switch (data.mItemProduct)
        {
            case PRODUCT_KIND.ITEM:
            case PRODUCT_KIND.MONEY:
            case PRODUCT_KIND.POINT:
            case PRODUCT_KIND.BILLING:
                // itemData is read only for the ITEM name; the currency kinds replace the name
                // with a fixed string instead.
                ItemData itemData = ItemDataManager.CreateItemData(data.mItemId);
                mItemIcon.SetActive(true);
                mUnitIcon.SetActive(false);
                ItemIcon icon = ItemDataManager.SetupIcon(data.mItemId, mItemIcon);
                if (data.mItemProduct == PRODUCT_KIND.MONEY)
                {
                    icon.SetMoney(MONEY_TYPE.FREE);
                    //タイトルを「ポーション」に総入れ替え
                    itemNameStr = StringManager.Instance.GetString("COMMON_MONEYTYPE_1");
                }
                else if (data.mItemProduct == PRODUCT_KIND.BILLING)
                {
                    icon.SetMoney(MONEY_TYPE.BILLING);
                    //タイトルを「サファイア」に総入れ替え
                    itemNameStr = StringManager.Instance.GetString("COMMON_MONEYTYPE_3");
                }
                else if (data.mItemProduct == PRODUCT_KIND.POINT)
                {
                    icon.SetAsset(ASSETS_KIND.POINT_FRIEND);
                    //タイトルを「フレンドポイント」に総入れ替え
                    itemNameStr = StringManager.Instance.GetString("COMMON_POINTTYPE_1");
                }
                else if (data.mItemProduct == PRODUCT_KIND.ITEM)
                {
                    itemNameStr = itemData.Name;
                }

                // All four item-like kinds show the granted amount on the icon. The UNIT branch
                // does not do this.
                icon.SetHaveNum(data.mItemAmount);
                break;

            case PRODUCT_KIND.UNIT:
                mItemIcon.SetActive(false);
                mUnitIcon.SetActive(true);
                // The unit is built only so its name can be read for the label.
                UnitData unitData = UnitDataManager.CreateUnitData(data.mItemId, 1, 1, 0, null);
                UnitIcon unitIcon = UnitDataManager.SetupIcon(data.mItemId, mUnitIcon);
                itemNameStr = unitData.Name;
                break;

            default:
                break;
        }

        //アイテムの名前
        mItemNameLabel.text = string.Format(StringManager.Instance.GetString("QUEST_COLLECTION_EXCHANGE_ITEM_NAME"), itemNameStr, data.mItemAmount);

        //必要数
        mItemNeedNum = need_num;
        // The needed count is formatted as a string before insertion into the localized pattern.
        mItemNeedNumLabel.text = string.Format(StringManager.Instance.GetString("QUEST_COLLECTION_EXCHANGE_NEED_NUM"), need_num.ToString());

        //残り交換可能数
        if (limit_num == 0 && is_item_limit)
        {
            //交換上限に達している場合
            mItemLimitNumLabel.SetActive(true);
            mExchangeBtn.SetEnabled(false);
        }
        else
        {
            // Without is_item_limit, a zero limit means no limit, so the remaining-count label is
            // hidden.
            if (limit_num == 0)
            {
                // 交換回数無制限の場合は表示しない
                mItemLimitNumLabel.SetActive(false);
            }
            else
            {
                // 交換回数付きの場合は残り回数を表示する
                mItemLimitNumLabel.SetActive(true);
            }
            // The button is enabled only when enough is held: needing 5 while holding 3 disables
            // it, and holding 5 enables it.
            if (need_num <= haveNum)
            {
                mExchangeBtn.SetEnabled(true);
            }
            else
            {
                mExchangeBtn.SetEnabled(false);
            }
        }
        // The label text is always refreshed, even when it was hidden above.
        mItemLimitNumLabel.text = string.Format(StringManager.Instance.GetString("QUEST_COLLECTION_EXCHANGE_LIMIT_NUM"), limit_num);
    }
    #endregion


    #region METHOD インスタンスメソッド eventlistenerなど標準的なメソッド

    private void OnClickExchangeBtn(GameObject obj)
    {
        OpenExchangeWindow();
    }

    #endregion


    #region METHOD 汎用メソッド

    private void OpenExchangeWindow()
    {
        SystemWindow systemWindow = new SystemWindow();
        // Reuses the name label's formatted text, which already includes the amount, together with
        // the stored needed count.
        string topString = string.Format(StringManager.Instance.GetString("QUEST_COLLECTION_EXCHANGE_WINDOW_INFO"), mItemNameLabel.text, mItemNeedNum);
        systemWindow.Open(string.Empty, topString, delegate()
        {
            // The row's list position comes from its ScrollItem component, which must be on the
            // same GameObject. Both callbacks return true.
            QuestCollectionTop.Instance.Exchange(this.gameObject.GetComponent<ScrollItem>().itemDataIndex);
            return true;
        }
        , delegate()
        {
            return true;
        });
    }
    #endregion
}
#endregion
