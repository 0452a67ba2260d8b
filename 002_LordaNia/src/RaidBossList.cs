/*
 * Shows the raid boss list in two tabs: bosses still open, and bosses defeated with a reward
 * waiting. For the chosen tab, SetDispList filters the stored mDataList, updates the tab visuals
 * and the tab's badge, and returns at most RAID_DISP_MAX entries. SetScrollObj then binds those
 * entries to pooled scroll rows. Choosing a row slides the screen out, stores the boss's unique id
 * on RaidScene and moves to the state that fetches that boss's info. Update refreshes the raid
 * point display every frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;
using pb = LordaNia.CGameClientProtocol;

public class RaidBossList : MonoBehaviour {
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuItemSlideObj;

	private ScrollView mScrlView;

	private UIButtonOnClick mAdventBtn;
	private UIButtonOnClick mDefeatBtn;
	private UIButtonOnClick mEventInfoBtn;

	/// <summary>
	/// Cap on rows per tab; the badge on the defeated tab still counts entries past this cap.
	/// </summary>
	private const int RAID_DISP_MAX = 10;

	private pb.RaidBossInfo[] mDataList;

	private GameObject mWebViewObject;

	UISprite[] mRaidPointSpr;
	UILabelCustom mRecoveryTimeLabel;

	/// <summary>
	/// Remembers the chosen tab; since Awake runs once, reopening the list keeps the tab last
	/// selected.
	/// </summary>
	private bool mIsDefeatList;

	private void Awake() {
		mIsDefeatList = false;
		mTopSlideObj = FTBSUtility.FindObject(gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		mMenuItemSlideObj = FTBSUtility.FindObject(gameObject, "MenuItemObj").AddComponent<SlideFadeObject>();
		
		//タイトルバー
		FTBSUtility.SetUIPageTitle(mTopSlideObj.gameObject, StringManager.Instance.GetString("RAID_PAGE_TITLE1"), ClickBackBtn);
		
		mScrlView = FTBSUtility.FindObject(gameObject, "ScrollView").GetComponent<ScrollView>();

		mAdventBtn = FTBSUtility.FindObject(gameObject, "AdventBtn").GetComponent<UIButtonOnClick>();
		mAdventBtn.onClickEvent = (obj) => {
			SetTabBtn(mAdventBtn, true);
			SetTabBtn(mDefeatBtn, false);
			mIsDefeatList = false;
			SetScrollObj(SetDispList(true));
		};
		mDefeatBtn = FTBSUtility.FindObject(gameObject, "DefeatBtn").GetComponent<UIButtonOnClick>();
		mDefeatBtn.onClickEvent = (obj) => {
			SetTabBtn(mAdventBtn, false);
			SetTabBtn(mDefeatBtn, true);
			mIsDefeatList = true;
			SetScrollObj(SetDispList(false));
		};
		SetTabBtn(mAdventBtn, true);
		SetTabBtn(mDefeatBtn, false);

		mEventInfoBtn = FTBSUtility.FindObject(gameObject, "EventInfoBtn").GetComponent<UIButtonOnClick>();
		mEventInfoBtn.onClickEvent = (obj) => {
			OpenWebView();
		};

		// Read once here, so the ranking and reward buttons are enabled only if master data exists
		// for the event selected when Awake runs.
		uint DataId = SingletonTemplate<RaidManager>.Instance.select_event_id;
		UIButtonOnClick rank_btn = FTBSUtility.FindObject(gameObject, "RankingBtn").GetComponent<UIButtonOnClick>();
		rank_btn.onClickEvent = (obj) => {
			CloseMenu(
				delegate(){
					RaidScene.Instance.SetState(RaidScene.STATE.RANKING_LIST);
				}
			);
		};
		rank_btn.SetEnabled( QuestManager.Instance.GetLoadRankingRewardRank().GetData(DataId) != null, true );
		UIButtonOnClick reward_btn = FTBSUtility.FindObject(gameObject, "RewardBtn").GetComponent<UIButtonOnClick>();
		reward_btn.onClickEvent = (obj) => {
			CloseMenu(
				delegate(){
					RaidScene.Instance.SetState(RaidScene.STATE.RANKING_REWARD);
				}
			);
		};
		reward_btn.SetEnabled( QuestManager.Instance.GetLoadRankingRewardNorm().GetData(DataId) != null, true );
		
		// Created once and reused by each OpenWebView call.
		mWebViewObject = FTBSUtility.createUIGameObject(gameObject, "LocalData/Prefab/UI/WebView.prefab");

		mRaidPointSpr = new UISprite[CMaxValue.RAID_POINT];
		for (int i = 0; i < mRaidPointSpr.Length; i++) {
			var pointObj = FTBSUtility.FindObject(gameObject, RaidUI_BossListObjName.Get_RaidPoint_X(i));
			if (pointObj == null) {
				mRaidPointSpr[i] = null;
				continue;
			}
			mRaidPointSpr[i] = pointObj.GetComponent<UISprite>();
		}
		mRecoveryTimeLabel = FTBSUtility.FindObject(gameObject, "RecoveryTime").GetComponent<UILabelCustom>();
	}

	private void Update() {
		SingletonTemplate<RaidManager>.Instance.UpdateRaidPointAndTime(mRaidPointSpr, mRecoveryTimeLabel, false);
	}

	public void OpenMenu(pb.RaidBossInfo[] dataList, Action endAct = null) {
		// Kept so the tab buttons can refilter the same data without a new request.
		mDataList = dataList;

		gameObject.SetActive(true);
		UIButtonOnClick.SetAllActive(false);

		SetDispList(false);

		// Rebuilds the rows for the remembered tab.
		if (mIsDefeatList) {
			SetScrollObj(SetDispList(false));
		} else {
			SetScrollObj(SetDispList(true));
		}

		//レイドポイント
		UILabelCustom point_lbl = FTBSUtility.FindObject(gameObject, "RaidPointNumLabel").GetComponent<UILabelCustom>();
		point_lbl.text = PlayerData.Instance.NowRaidPoint.ToString() + "/" + CMaxValue.RAID_POINT;

		// The true form of the refresh runs once on open; Update uses the false form after that.
		SingletonTemplate<RaidManager>.Instance.UpdateRaidPointAndTime(mRaidPointSpr, mRecoveryTimeLabel, true);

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
				RaidScene.Instance.SetState(RaidScene.STATE.END);
			}
		);
	}

	public void SetScrollObj(pb.RaidBossInfo[] dataList) {
		mScrlView.SetPrefab((GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_BossList_ScrlItem.prefab", typeof(GameObject)));
		mScrlView.SetScrollView(dataList.Length);

		for (int i = 0; i < mScrlView.GetPoolSize(); i++) {
			if (i >= mScrlView.ItemNum)
				break;

			ScrollItem item = mScrlView.GetScrollItemObject(i);
			var sclrItem = item.SafeGetComponent<RaidBossListScrollItem>();

			// Each binding captures its own data, so the click handler of a reused row always
			// refers to the boss that row currently shows.
			item.ChangeAct = delegate(int dataIndex) {
				pb.RaidBossInfo data = dataList[dataIndex];
				sclrItem.SetData(data);
				sclrItem.OnClickAct = delegate() {
					CloseMenu(
						delegate() {
							// The id is stored only after the slide-out ends, just before the
							// state change that uses it.
							RaidScene.Instance.select_boss_uniq_id = data.raid_boss_uniqid;
							RaidScene.Instance.SetState(RaidScene.STATE.RECV_GET_RAID_BOSS_INFO);
						}
					);
				};
			};

			item.ChangeItem(item.itemDataIndex);
		}
	}

	/// <summary>
	/// Also sets the tab sprites and enabled states, so calling it switches the visible tab as well
	/// as filtering.
	/// </summary>
	private pb.RaidBossInfo[] SetDispList(bool advent) {
		List<pb.RaidBossInfo> disp_list = new List<pb.RaidBossInfo>();
		if (advent){
			SetTabBtn(mAdventBtn, true);
			SetTabBtn(mDefeatBtn, false);

			mDataList.ForEach((n) => {
				// A boss is listed on the open tab only if it is undefeated and its end time is
				// still ahead; entries keep mDataList order, and additions stop at 10.
				if (disp_list.Count < RAID_DISP_MAX && !Convert.ToBoolean(n.is_defeat)) {
					DateTime s = UnixTime.FromUnixTime(TimeManager.NowTime);
					DateTime e = UnixTime.FromUnixTime(n.end_time);
					if((e-s).TotalSeconds > 0){
						disp_list.Add(n);
					}
				}
			});

			GameObject count_obj = FTBSUtility.FindObject(mAdventBtn.gameObject, "NotifyNumber");
			// The badge equals the number of rows listed, so on this tab it never exceeds
			// RAID_DISP_MAX.
			count_obj.GetComponent<NotifyNumber>().SetValue(disp_list.Count);
		}else{
			SetTabBtn(mAdventBtn, false);
			SetTabBtn(mDefeatBtn, true);

			int count = 0;
			mDataList.ForEach((n) => {
				if (Convert.ToBoolean(n.is_defeat) && Convert.ToBoolean(n.can_reward_receive)){
					if (disp_list.Count < RAID_DISP_MAX) {
						disp_list.Add(n);
					}
					// Counts entries beyond the cap: 13 defeated bosses with rewards show 10 rows
					// and a badge of 13.
					count++;
				}
			});

			GameObject count_obj = FTBSUtility.FindObject(mDefeatBtn.gameObject, "NotifyNumber");
			count_obj.GetComponent<NotifyNumber>().SetValue(count);
		}

		return disp_list.ToArray();
	}

	private void OpenWebView() {
		//イベントイニシャル
		string initial = SingletonTemplate<RaidManager>.Instance.GetRaidBossMasterData(
			SingletonTemplate<RaidManager>.Instance.select_event_id
			).mUrl;

		mWebViewObject.GetComponent<WebView>().SetCaption(StringManager.Instance.GetString("RAID_WEB_TITLE"));
		// The URL is the resource base, then "/RaidEvent/", then the mUrl from the selected
		// event's master data.
		mWebViewObject.GetComponent<WebView>().SetUrl(Config.mResUrl + "/RaidEvent/" + initial);
		mWebViewObject.GetComponent<WebView>().Open();
	}

	private void SetTabBtn(UIButtonOnClick btn, bool on){
		UISprite spr = btn.GetComponent<UISprite>();
		if (on) {
			spr.spriteName = "Button_tab_1_on";
			// The active tab is disabled so clicking it again does nothing, while the other tab
			// stays clickable.
			btn.SetEnabled(false, false);
		}else{
			spr.spriteName = "Button_tab_1_off";
			btn.SetEnabled(true, false);
		}
	}
}
