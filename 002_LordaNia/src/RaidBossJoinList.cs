/*
 * Lists the players who joined the selected raid boss fight. OpenMenu sorts the received entries
 * by total damage in ascending order and fills a pooled scroll view with one row per entry. It
 * then slides the screen in, keeping buttons disabled until the title slide ends. The back button
 * slides the screen out and returns RaidScene to the boss info state.
 */
using UnityEngine;
using SydeRel;
using System;
using pb = LordaNia.CGameClientProtocol;

public class RaidBossJoinList : MonoBehaviour {
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuItemSlideObj;

	private ScrollView mScrlView;

	private void Awake() {
		mTopSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		mMenuItemSlideObj = FTBSUtility.FindObject(gameObject, "MenuItemObj").AddComponent<SlideFadeObject>();

		//タイトルバー
		FTBSUtility.SetUIPageTitle(mTopSlideObj.gameObject, StringManager.Instance.GetString("RAID_PAGE_TITLE3"), ClickBackBtn);

		mScrlView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();
	}

	public void OpenMenu(pb.RaidJoinInfo[] dataList, Action endAct = null) {
		gameObject.SetActive(true);
		UIButtonOnClick.SetAllActive(false);

		Array.Sort<pb.RaidJoinInfo>
			(
				dataList,
				delegate(pb.RaidJoinInfo data1, pb.RaidJoinInfo data2) {
					// Ascending comparison: an entry with 100 damage comes before one with 500,
					// and equal totals compare as 0.
					if (data1.total_damage < data2.total_damage) return -1;
					if (data1.total_damage > data2.total_damage) return 1;
					return 0;
				}
			);

		SetScrollObj(dataList);

		mTopSlideObj.StartSlideIn(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, 
			delegate(){
				UIButtonOnClick.SetAllActive(true);
				endAct.Call();
			}
		);

		mMenuItemSlideObj.StartSlideIn(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f,
			delegate(){
			}
        );
	}

	private void CloseMenu(Action endAct = null) {
		UIButtonOnClick.SetAllActive(false);

		mTopSlideObj.StartSlideOut(SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f,
			delegate() {
				// The screen is hidden and buttons are re-enabled before endAct changes the scene
				// state.
				gameObject.SetActive(false);
				UIButtonOnClick.SetAllActive(true);
				endAct.Call();
			}
		);

		mMenuItemSlideObj.StartSlideOut(SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, 
			delegate(){
			}
		);
	}

	public void ClickBackBtn(GameObject obj) {
		CloseMenu(
			delegate(){
				RaidScene.Instance.SetState(RaidScene.STATE.RAID_BOSS_INFO);
			}
		);
	}

	public void SetScrollObj(pb.RaidJoinInfo[] dataList) {
		mScrlView.SetPrefab((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_BossInfo_JoinScrlItem.prefab", typeof(GameObject)));
		mScrlView.SetScrollView(dataList.Length);

		// Only pooled items that correspond to data are bound; the loop stops at ItemNum when
		// there are fewer entries than pool slots.
		for (int i = 0; i < mScrlView.GetPoolSize(); i++) {
			if (i >= mScrlView.ItemNum)
				break;

			ScrollItem item = mScrlView.GetScrollItemObject(i);
			var sclrItem = item.SafeGetComponent<RaidBossJoinListScrollItem>();

			// A reused item calls ChangeAct with its new data index, so each row always reads from
			// this dataList.
			item.ChangeAct = delegate(int dataIndex) {
				pb.RaidJoinInfo data = dataList[dataIndex];
				sclrItem.SetData(data);
			};

			// Fills the item right away with the index it currently holds.
			item.ChangeItem(item.itemDataIndex);
		}
	}
}
