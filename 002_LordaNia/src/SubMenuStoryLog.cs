/*
 * Lists the stories of finished quests so the player can replay them, each as a row in a scroll
 * view. Awake builds mStoryLogList once: from a single fixed quest when offline, or from every
 * cleared quest otherwise. It then binds each pooled scroll item to an entry through the item's
 * ChangeAct callback. Clicking a row stores that entry's story id in StorySceneManager and loads
 * the story scene. The back button slides the page out and returns to the menu top.
 */
using SydeRel;
using System.Collections.Generic;
using System;
using UnityEngine;

public class SubMenuStoryLog : MonoBehaviour
{
	private SlideFadeObject mTopSlideObj;
	private SlideFadeObject mMenuSlideObj;
	
	private UIButtonOnClick mBackBtn;
	
	private ScrollView mScrlView;

	// 次スクリーンに渡す情報.
	public class StoryLog
	{
			public string mStoryId;
			public uint mQuestId;
			/// <summary>
			/// True for the story that plays before the quest and false for the one after; it picks
			/// the label suffix.
			/// </summary>
			public bool mBeforFlg;
			
			public string mQuestName;
	};
		
	private List<StoryLog> mStoryLogList;
	
	private void OnEnable()
	{
		mBackBtn.onClickEvent += ClickBackBtn;		
	}
	
	private void OnDisable()
	{
		mBackBtn.onClickEvent -= ClickBackBtn;		
	}
	
	// Use this for initialization
	private void Awake ()
	{
		// PageTitle.
		mTopSlideObj = FTBSUtility.FindObject (this.gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		
		FTBSUtility.SetUIPageTitle (this.gameObject, SingletonTemplate<StringManager>.Instance.GetString("SUBMENU_STORYLOG"));	
		
		mBackBtn = FTBSUtility.FindObject (this.gameObject, "BackBtn").GetComponent<UIButtonOnClick>();
		
		mScrlView = FTBSUtility.FindObject (this.gameObject, "ScrollView").GetComponent<ScrollView>();
		mScrlView.SetPrefab ((GameObject)FTBSUtility.getResource (PrefabPathName.SubMenuStoryLogUI_ScrlItem, typeof(GameObject)));
		
		// Body.
		mMenuSlideObj = FTBSUtility.FindObject (this.gameObject, "Scroll").AddComponent<SlideFadeObject>();
		
		this.gameObject.SetActive(false);
		
		// Master data must be loaded before GetMasterInfo is called below.
		SingletonTemplate<QuestManager>.Instance.Load ();
		
		mStoryLogList = new List<StoryLog>();
		
		if( AppManager.IsNetOffline){
			// オフライン時クエストの0001クエストのストーリー情報
			const uint QUEST_ID = (uint)10010001;
			QuestManager.MasterInfo masterInfo = SingletonTemplate<QuestManager>.Instance.GetMasterInfo (QUEST_ID);
			// A story id of "0" means the quest has none. So each quest adds zero, one or two
			// entries, with the before story first.
			if (!masterInfo.befor_storyId.Equals ("0")) {
				StoryLog storyLog = new StoryLog ();
				storyLog.mQuestId = QUEST_ID;
				storyLog.mStoryId = masterInfo.befor_storyId;
				storyLog.mBeforFlg = true;
				storyLog.mQuestName = masterInfo.name;
				mStoryLogList.Add (storyLog);							
			}
			if (!masterInfo.after_storyId.Equals ("0")) {
				StoryLog storyLog = new StoryLog ();
				storyLog.mQuestId = QUEST_ID;
				storyLog.mStoryId = masterInfo.after_storyId;
				storyLog.mBeforFlg = false;
				storyLog.mQuestName = masterInfo.name;
				mStoryLogList.Add (storyLog);							
			}
		}else{
			if (SingletonTemplate<QuestManager>.Instance.quest_info != null){
				foreach (KeyValuePair<uint, LordaNia.CGameClientProtocol.QuestInfo> questBuf in SingletonTemplate<QuestManager>.Instance.quest_info) {
					LordaNia.CGameClientProtocol.QuestInfo questInfo = questBuf.Value;
					// Only quests whose is_cleared is nonzero contribute, and their order follows
					// the dictionary's enumeration.
					if (Convert.ToBoolean (questInfo.is_cleared)) {
						uint QUEST_ID = (uint)questBuf.Key;
						QuestManager.MasterInfo masterInfo = SingletonTemplate<QuestManager>.Instance.GetMasterInfo (QUEST_ID);
						if (!masterInfo.befor_storyId.Equals ("0")) {
							StoryLog storyLog = new StoryLog ();
							storyLog.mQuestId = QUEST_ID;
							storyLog.mStoryId = masterInfo.befor_storyId;
							storyLog.mBeforFlg = true;
							storyLog.mQuestName = masterInfo.name;
							mStoryLogList.Add (storyLog);							
						}
						if (!masterInfo.after_storyId.Equals ("0")) {
							StoryLog storyLog = new StoryLog ();
							storyLog.mQuestId = QUEST_ID;
							storyLog.mStoryId = masterInfo.after_storyId;
							storyLog.mBeforFlg = false;
							storyLog.mQuestName = masterInfo.name;
							mStoryLogList.Add (storyLog);							
						}
					}
				}
			}
		}
				
		mScrlView.SetScrollView(mStoryLogList.Count);	
		// The pool can hold more items than there are entries. For example, with 8 pooled items
		// and ItemNum 3, only items 0 to 2 get a callback.
		for (int i = 0; mScrlView.GetPoolSize() > i; i++) {
			if (i >= mScrlView.ItemNum) {
				continue;
			}
			ScrollItem item = mScrlView.GetScrollItemObject (i);
	
			// Runs whenever the item is given a data index, so the button and label are rebound
			// each time. Assigning onClickEvent with = replaces the last handler instead of
			// stacking handlers on a reused item.
			item.ChangeAct = (int dataIndex) => {
				
				UIButtonOnClick btn = FTBSUtility.FindObject(item.gameObject, "Btn").GetComponent<UIButtonOnClick>();

				btn.onClickEvent = (GameObject obj) => {
					// The id must be set before ClickScrlItem loads the scene.
					SingletonTemplate<StorySceneManager>.Instance.Id = mStoryLogList[dataIndex].mStoryId;
					ClickScrlItem();
				};

				
				UILabelCustom storyName;			
				storyName = FTBSUtility.FindObject (item.gameObject, "Label").GetComponent<UILabelCustom>();	

				// A quest named Q shows as Q01 for its before story and Q02 for its after story.
				string storyNameAppendage = mStoryLogList[dataIndex].mBeforFlg ? "01" : "02";				
				storyName.text = mStoryLogList[dataIndex].mQuestName + storyNameAppendage;
			};
			
			// Applies the item's current data once, since the callback has only just been set.
			item.ChangeItem (item.itemDataIndex);
		}
		
	}
	
	// メニューを開く.
	public void OpenMenu(Action endAct = null)
	{
		this.gameObject.SetActive(true);
		
		UIButtonOnClick.SetAllActive (false);
		
		mTopSlideObj.StartSlideIn (SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () => {
			UIButtonOnClick.SetAllActive (true);
			endAct.Call();
		});
		
		mMenuSlideObj.StartSlideIn (SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () => {
		});
	}
	
	// メニューを閉じる.
	private void CloseMenu(Action endAct = null)
	{
		UIButtonOnClick.SetAllActive (false);
		
		mTopSlideObj.StartSlideOut (SlideFadeObject.STYLE.LEFT, 0.4f, 0.0f, () => {
			this.gameObject.SetActive(false);
			UIButtonOnClick.SetAllActive (true);
			endAct.Call();
		});
		
		mMenuSlideObj.StartSlideOut (SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, () => {
		});
	}
	
	public void	ClickBackBtn(GameObject obj)
	{
		CloseMenu( () => {
			SubMenuScene.Instance.SetState (SubMenuScene.STATE.MENU_TOP);
		});
	}
	
	public void	ClickScrlItem()
	{
		// The flags are set before LoadLevel, so they are already in place when the story scene
		// loads.
		SingletonTemplate<StorySceneManager>.Instance.BeforStoryFlg = false;
		SingletonTemplate<StorySceneManager>.Instance.AfterStoryFlg = false;
		SingletonTemplate<StorySceneManager>.Instance.SubMenuStoryLogFlg = true;
		
		AppManager.LoadLevel ("StoryScene", null, true);
	}
}
