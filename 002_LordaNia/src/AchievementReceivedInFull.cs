/*
 * Fills the scroll list of commissions whose reward has already been claimed, read from
 * AchievementRecvData.Instance.mCommissionInfoComplete. InitScrollItem sizes a pooled ScrollView
 * to that list. It gives each used pool item a ChangeAct callback that writes the reward, name and
 * progress labels for whichever data index the item shows.
 */
using UnityEngine;
using static LordaNia.CGameClientProtocol;

//ScrollItemのスクリプト
public class AchievementReceivedInFull : MonoBehaviour
{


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
        scrollView.SetPrefab((GameObject)FTBSUtility.getResource(PrefabPathName.AchievementUI_ScrlItem_ReceivedInFull, typeof(GameObject)));
        // The item count comes from the list as it is now, so InitScrollItem must run again after
        // the list changes to resize the view.
        scrollView.SetScrollView(AchievementRecvData.Instance.mCommissionInfoComplete.Count);

        //ScrollItemの分だけ行う
        for (int i = 0; i < scrollView.GetPoolSize(); i++)
        {
            // Pool items beyond the item count get no callback and are left as they are.
            if (i >= scrollView.ItemNum)
            {
                continue;
            }


            //ScrollItemの初期化処理を行う(必須)
            ScrollItem item = scrollView.GetScrollItemObject(i);
            // Assigned with =, so calling InitScrollItem again replaces the callback rather than
            // stacking it; the list entry is looked up each time the callback runs.
            item.ChangeAct = new System.Action<int> ((dataIndex) =>
                {
                    CommissionInfo info = AchievementRecvData.Instance.mCommissionInfoComplete[dataIndex] as CommissionInfo;
                    CommissionManager.CommissionData commissionData = CommissionManager.Instance.GetValue(info.commission_id.ToString());


                    //ラベルの設定を行う

                    UILabelCustom labelComponent = null;

                    GameObject labelRewardObj = FTBSUtility.FindObject(item.gameObject, "LabelReward");
                    labelComponent = labelRewardObj.GetComponent<UILabelCustom>();
                    var itemSetData = ItemDataManager.Instance.GetItemSetData(uint.Parse(commissionData.itemSetID));
                    // Only the first entry of the item set is shown; uint.Parse throws if
                    // itemSetID is not a plain number.
                    labelComponent.text = FTBSUtility.GetProductNameCountStr(itemSetData.mData[0], FTBSUtility.PRODUCT_NAME_FLAG.RARE_DISP);                  

                    GameObject labelAchievementObj = FTBSUtility.FindObject(item.gameObject, "LabelAchievementDetail");
                    labelComponent = labelAchievementObj.GetComponent<UILabelCustom>();
                    labelComponent.text = commissionData.name;

                    GameObject labelAchievementRateObj = FTBSUtility.FindObject(item.gameObject, "LabelAchievementRate");
                    labelComponent = labelAchievementRateObj.GetComponent<UILabelCustom>();
                    // Shows progress over target, e.g. progress_count 3 with commonValue 5 gives
                    // "3/5".
                    labelComponent.text = info.progress_count.ToString() + "/" + commissionData.commonValue.ToString();

                });
            //ScrollItemを変更する
            item.ChangeItem(item.itemDataIndex);
        }



    }
}
