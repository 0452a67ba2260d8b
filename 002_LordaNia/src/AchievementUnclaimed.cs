/*
 * Shows the commissions whose reward is not yet claimed and handles claiming them. InitScrollItem
 * fills each pooled scroll item from AchievementRecvData.Instance.mCommissionInfoIncomplete and
 * hooks its claim button to ClickRecieve. ClickRecieve remembers the chosen entry in
 * commissionInfoData and sends the claim request. When the response arrives through
 * AchievementScene and AchievementTop, recv_commission_reward_receive_r opens a reward window for
 * the whole item set, moves the entry to the claimed list and refreshes the count.
 * AchievementScene then redraws both panels.
 */
using UnityEngine;
using static LordaNia.CGameClientProtocol;

public class AchievementUnclaimed : MonoBehaviour
{


    /// <summary>
    /// Holds the entry from the most recent claim click; the response handler reads it, so a second
    /// click before the response replaces it.
    /// </summary>
    CommissionInfo commissionInfoData = null;

    private enum SPRITE_TYPE
    {
        INCOMPLETE,
        COMPLETE,
    }



    // Use this for initialization
	void Start ()
    {

	}

	// Update is called once per frame
	void Update ()
    {
	
	}


    //ScrollView情報をセット
    public void InitScrollItem()
    {
        ScrollView scrollView = FTBSUtility.FindObject(this.gameObject, "ScrollView").GetComponent<ScrollView>();
        scrollView.SetPrefab((GameObject)FTBSUtility.getResource(PrefabPathName.AchievementUI_ScrlItem_Unclaimed, typeof(GameObject)));
        // The item count is taken from the unclaimed list as it is now, so after a claim this must
        // run again to shrink the view.
        scrollView.SetScrollView(AchievementRecvData.Instance.mCommissionInfoIncomplete.Count);

        //ScrollItemの分だけ行う
        for (int i = 0; i < scrollView.GetPoolSize(); i++)
        {
            if (i >= scrollView.ItemNum)
            {
                continue;
            }


            //ScrollItemの初期化処理を行う(必須)
            ScrollItem item = scrollView.GetScrollItemObject(i);
            // Assigned with =, so a later InitScrollItem replaces the callback; the entry is
            // fetched by index each time the callback runs.
            item.ChangeAct = new System.Action<int> ((dataIndex) =>
                {
                    CommissionInfo info = AchievementRecvData.Instance.mCommissionInfoIncomplete[dataIndex] as CommissionInfo;
                    CommissionManager.CommissionData commissionData = CommissionManager.Instance.GetValue(info.commission_id.ToString());


                    //ラベルの設定を行う
                    
                    UILabelCustom labelComponent = null;

                    GameObject labelRewardObj = FTBSUtility.FindObject(item.gameObject, "LabelReward");
                    labelComponent = labelRewardObj.GetComponent<UILabelCustom>();
                    var itemSetData = ItemDataManager.Instance.GetItemSetData(uint.Parse(commissionData.itemSetID));
                    // The label shows only the first entry of the item set, while the reward
                    // window lists them all.
                    labelComponent.text = FTBSUtility.GetProductNameCountStr(itemSetData.mData[0], FTBSUtility.PRODUCT_NAME_FLAG.RARE_DISP);

                    GameObject labelAchievementObj = FTBSUtility.FindObject(item.gameObject, "LabelAchievementDetail");
                    labelComponent = labelAchievementObj.GetComponent<UILabelCustom>();
                    labelComponent.text = commissionData.name;

                    GameObject labelAchievementRateObj = FTBSUtility.FindObject(item.gameObject, "LabelAchievementRate");
                    labelComponent = labelAchievementRateObj.GetComponent<UILabelCustom>();
                    // E.g. progress_count 3 with commonValue 5 shows "3/5".
                    labelComponent.text = info.progress_count.ToString() + "/" + commissionData.commonValue.ToString();

                    GameObject recieveObj = FTBSUtility.FindObject(item.gameObject, "RecieveBtn");
                    UIButtonOnClick rBtn = recieveObj.GetComponent<UIButtonOnClick>();
                    // Removing before adding keeps exactly one ClickRecieve handler when a
                    // recycled item is redrawn, because removing an absent handler does nothing.
                    rBtn.onClickEvent -= ClickRecieve;
                    rBtn.onClickEvent += ClickRecieve;

                    //受け取りボタンを表示させる
                    if (info.status == 0)
                    {
                        // Status 0 hides the claim button and shows the incomplete sprite, and
                        // status 1 shows the button with the complete sprite. Any other status
                        // leaves both as the recycled item last had them.
                        recieveObj.SetActive(false);
                        SetSpriteActive(item.gameObject, SPRITE_TYPE.INCOMPLETE);
                    }
                    else if (info.status == 1)
                    {
                        recieveObj.SetActive(true);
                        SetSpriteActive(item.gameObject, SPRITE_TYPE.COMPLETE);
                    }
                    
                    
                });
            //ScrollItemを変更する
            item.ChangeItem(item.itemDataIndex);
        }
    }

    //リソースを取得するスプライトを切り替える
    void SetSpriteActive(GameObject obj, SPRITE_TYPE spriteType)
    {
        UISprite spriteIncomplete = null;
        UISprite spriteComplete = null;

        GameObject incompObj = FTBSUtility.FindObject(obj, "SpriteIncomplete");
        spriteIncomplete = incompObj.GetComponent<UISprite>();
                    
        GameObject compObj = FTBSUtility.FindObject(obj, "SpriteComplete");
        spriteComplete = compObj.GetComponent<UISprite>();

        if(spriteType == SPRITE_TYPE.INCOMPLETE)
        {
            // Only the UISprite enabled flags change; both GameObjects stay active.
            spriteIncomplete.enabled = true;
            spriteComplete.enabled = false;
        }
        else if(spriteType == SPRITE_TYPE.COMPLETE)
        {
            spriteIncomplete.enabled = false;
            spriteComplete.enabled = true;
        }

    }

    //クリック対象が受け取りボタンだった場合
    void ClickRecieve(GameObject clickObj)
    {
        //どのボタンが押されたかを特定して、配列にアクセスする
        int num = int.Parse(clickObj.transform.parent.name);
        // The index comes from the button's parent name, which must be the number of an entry in
        // the unclaimed list. For example, a parent named "2" reads the third entry, and int.Parse
        // throws on any other name.
        commissionInfoData = AchievementRecvData.Instance.mCommissionInfoIncomplete[num] as CommissionInfo;

        NetworkManager.Instance.Protocol.send_commission_reward_receive(commissionInfoData.commission_id);
    }

    //通信完了時にコールされる関数
    public void recv_commission_reward_receive_r(CJsonRecvParamCommissionRewardReceiveR param)
    {
        // This uses the entry saved by ClickRecieve; the response param itself is not read.
        CommissionManager.CommissionData commissionData = CommissionManager.Instance.GetValue(commissionInfoData.commission_id.ToString());
        var itemSetData = ItemDataManager.Instance.GetItemSetData(uint.Parse(commissionData.itemSetID));
        GameObject rootObj = GameObject.Find("UIRoot"); //!< UIRoot探す
        RewardWindow rw = new RewardWindow();
        rw.Init(rootObj);
        System.Collections.Generic.List<RewardWindow.IconInfo> infoList = new System.Collections.Generic.List<RewardWindow.IconInfo>();
        for (int i = 0; i < itemSetData.mData.Count; ++i)
        {
            RewardWindow.IconInfo info = new RewardWindow.IconInfo();

            // Each item-set entry becomes one icon, with its product type mapped to a reward type.
            info.rewardType = FTBSUtility.GetPRODUCT_KIND2REWARD_TYPE(itemSetData.mData[i].mProductType);
            info.rewardId = itemSetData.mData[i].mProductId;
            info.rewardNum = itemSetData.mData[i].mCount;

            infoList.Add(info);
        }
        //ウィンドウを開く
        rw.Open(infoList, null);

        //②受け取り完了配列に格納する
        int removeNum = AchievementRecvData.Instance.mCommissionInfoIncomplete.IndexOf(commissionInfoData);
        // The entry is moved only if it is still in the unclaimed list, so a repeated response
        // does not add it to the claimed list twice. It is added to the claimed list before being
        // removed by the index found here.
        if (removeNum >= 0)
        {
            AchievementRecvData.Instance.mCommissionInfoComplete.Add(commissionInfoData);

            //③受け取りが可能だった配数を削除
            AchievementRecvData.Instance.mCommissionInfoIncomplete.RemoveAt(removeNum);
        }

        //受け取りできる数の値を変更させる
        AchievementScene.Instance.mAchievementTop.SetNotReceiveNum();
    }
}
