/*
 * Shows the MPF ranking reward table in a pooled scroll view, filled from
 * MPFManager.mpf_reward_info, which must be loaded before OpenMenu. Each row gets a rank range
 * label and up to two reward item labels. Opening and closing slide the panels and disable all
 * buttons until the animation ends. Closing returns the MPF scene to its top state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class MPFReward : MonoBehaviour
{
	// =====================================================
	private SlideFadeObject mTopSlideObj;   //タイトル[アニメーション用].
	private SlideFadeObject mMenuItemSlideObj;

	// リストアイテムボタン.
	private GameObject mScrlItem_Rank;     //リストアイテム-ランキング報酬.


	private void Awake()
	{
		mTopSlideObj = FTBSUtility.FindObject(this.gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		mMenuItemSlideObj = FTBSUtility.FindObject(this.gameObject, "MainRoot").AddComponent<SlideFadeObject>();

		if (this.mScrlItem_Rank == null)
		{
			// Loads the row prefab only on the first Awake, while the field is still null.
			mScrlItem_Rank = (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/MPFUI/MPFUI_RankingReward_ScrlItem.prefab", typeof(GameObject));
		}

		FTBSUtility.SetUIPageTitle(this.gameObject, SydeRel.SingletonTemplate<StringManager>.Instance.GetString("MPF_PAGE_TITLE_REWARD"), ClickBackBtn);
	}

	/// <summary>
	/// 報酬リストの設定.
	/// </summary>
	public void SetReward()
	{
		// Uses the manager's stored array directly, so it has to be received before SetReward
		// runs.
		MpfRewardInfo[] rdats = SydeRel.SingletonTemplate<MPFManager>.Instance.mpf_reward_info;

		GameObject gobj = FTBSUtility.FindObject(this.gameObject, "ScrollView");
		var scrlView = gobj.GetComponent<ScrollView>();
		scrlView.SetScrollView(rdats.Length);
		scrlView.SetPrefab(mScrlItem_Rank);
		for(int i=0; i<scrlView.GetPoolSize(); ++i)
		{
			if(scrlView.ItemNum <= i){
				continue;
			}

			var item = scrlView.GetScrollItemObject(i);
			// Each pooled row redraws through this closure when bound to a new dataIndex, reading
			// from the captured rdats.
			item.ChangeAct = (dataIndex) =>{

				GameObject iObj = item.gameObject;
				MpfRewardInfo rInf = rdats[dataIndex];

				//==============================================================
				// 順位の設定
				gobj = FTBSUtility.FindObject(iObj, "RankRangeLabel");
				var label = gobj.GetComponent<UILabelCustom>();
				string rankWord = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("QUEST_RANKING_RANK");
				string dash = SydeRel.SingletonTemplate<StringManager>.Instance.GetString("COMMON_DASH");

				// 最低順
				string rankStr = "" + rInf.rank_min + rankWord;
				// For example, rank_min 11 and rank_max 50 give 11, the rank word, the dash, 50
				// and the rank word. rank_max 0 marks an open range such as 101 followed by the
				// rank word and a dash. Equal values show only the minimum.
				if( rInf.rank_min < rInf.rank_max )
				{
					// 下限と上限が違うので間にダッシュを入れる
					rankStr = rankStr + dash + rInf.rank_max + rankWord;
				}else if( rInf.rank_max == 0 ){
					// 末尾にダッシュを入れる
					rankStr = rankStr + dash;
				}

				// ラベルに設定
				label.text = rankStr;

				// ラベルの横幅に大きさを合わせる
				var rankLabelWg = gobj.GetComponent<UIWidget>();
				gobj = FTBSUtility.FindObject(gobj, "RankRangeSp");
				// The sprite behind the label is sized to the label's width plus 70, so it grows
				// with longer range text.
				gobj.GetComponent<UIWidget>().width = rankLabelWg.width + 70;

				//==================================================
				// 報酬の設定
				List<MasterItemSetData.ItemSetData> itemDatas = SydeRel.SingletonTemplate<ItemDataManager>.Instance.GetItemSetData(rInf.item_set_id).mData;
				// Shows at most two rewards. Label slots are numbered from 1, and slots with no
				// matching item data are hidden.
				for (int j=0; j < 2; ++j)
				{
					gobj = FTBSUtility.FindObject(iObj,QuestUI_RankingReward_ScrlItemObjName.Get_ItemLabelX(j+1));
					gobj.SetActive(j < itemDatas.Count);
					if (!gobj.activeSelf){
						continue;
					}

					var item_data = itemDatas[j];

					// ラベルに設定
					label = gobj.GetComponent<UILabelCustom>();
					// Builds the item name and count text, with the RARE_DISP flag passed to the
					// formatter.
					label.text = FTBSUtility.GetProductNameCountStr(item_data, FTBSUtility.PRODUCT_NAME_FLAG.RARE_DISP);
				}
			};
			item.ChangeItem(item.itemDataIndex);
		}
	}

	public void OpenMenu(System.Action endAct = null)
	{
		this.gameObject.SetActive(true);
		// Buttons stay disabled during the slide-in and come back in the title panel's completion
		// callback, just before endAct runs.
		UIButtonOnClick.SetAllActive(false);

		SetReward();

		mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
			{
				UIButtonOnClick.SetAllActive(true);
				endAct.Call();
			});
		mMenuItemSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
			{
			});

	}

	private void CloseMenu(System.Action endAct = null)
	{
		UIButtonOnClick.SetAllActive(false);
		mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () =>
			{
				// The screen is deactivated only once the title slide-out completes.
				this.gameObject.SetActive(false);
				UIButtonOnClick.SetAllActive(true);
				endAct.Call();
			});
		mMenuItemSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () =>
			{
			});
	}

	private void ClickBackBtn(GameObject clickObj)
	{
		CloseMenu(() => { MPFScene.Instance.SetState(MPFScene.STATE.DISP_TOP); });
	}
}
