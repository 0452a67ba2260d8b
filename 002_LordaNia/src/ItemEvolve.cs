/*
 * Builds a fixed page of material items and slides it in and out as one screen of the item scene.
 * Awake fills numbered icon and label slots from the owned-material list in reverse order and
 * gives the first five slots special frames. OpenMenu and CloseMenu slide the title and item areas
 * while all buttons are disabled. The back and event buttons close the page and then hand control
 * to ItemScene's state machine.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SydeRel;

public class ItemEvolve : MonoBehaviour {

	SlideFadeObject mTopSlideObj = null;
	SlideFadeObject mMenuSlideObj = null;

	UIButtonOnClick mBackBtn;
	UIButtonOnClick mEventBtn = null;

	void Awake()
	{		
		mTopSlideObj		= FTBSUtility.FindObject(this.gameObject, "PageTitle").AddComponent<SlideFadeObject>();
		mMenuSlideObj		= FTBSUtility.FindObject(this.gameObject, "Item").AddComponent<SlideFadeObject>();
		
		mBackBtn 			= FTBSUtility.FindObject(this.gameObject, "BackBtn").GetComponent<UIButtonOnClick>();

		FTBSUtility.SetUIPageTitle(this.gameObject, StringManager.Instance.GetString("MENU_ITEM_EVOLVE_TITLE"), ClickBackBtn);

		mEventBtn = FTBSUtility.FindObject(this.gameObject, "btn2").GetComponent<UIButtonOnClick>();

		mEventBtn.onClickEvent = ClickEventBtn;

		// The size of this list sets how many numbered slots are filled, so each entry needs a
		// matching numbered icon object and paper object in the page.
		List<ItemDataManager.HaveInfo> sortedList = ItemDataManager.Instance.GetHaveInfo(ITEM_KIND.MATERIAL, true, 0, 200012);

		for(int index = 0;index < sortedList.Count;index++)
		{
			GameObject iconObj 	= FTBSUtility.FindObject(this.gameObject, ItemUI_EvolveObjName.Get_ItemIconSmall_X(index+1));

			ItemIcon itemIcon = null;
			// Slots take the list from its end: with 3 entries, slot 1 shows entry 2, slot 2 shows
			// entry 1 and slot 3 shows entry 0.
			int idx = sortedList.Count-1-index;
			itemIcon = ItemDataManager.SetupIcon(sortedList[idx].inf, iconObj);

			// Slots 1 to 5 get a special frame, colorful for slot 1 and gold for slots 2 to 5;
			// later slots keep the frame that SetupIcon gave them.
			if(index <= 4)
			{
				string	iconFile	= "AssetBundleData/Scene/Home/Textures/ItemUI/ItemUI_Atlas_0001.prefab";
				string	iconName	= "item_icon_flame_gold";

				if(index == 0)
					iconName	= "item_icon_flame_colorful";
			
				itemIcon.SetFrameSprite(iconFile, iconName);
			}

			GameObject labelObj	= FTBSUtility.FindObject(this.gameObject, ItemUI_EvolveObjName.Get_paper_X(index+1));

			UILabelCustom inf03_name_lb = FTBSUtility.FindObject(labelObj, "Name").GetComponent<UILabelCustom>();

			inf03_name_lb.text	= sortedList[idx].dat.Name;

			// ボタン設定
			UIButtonOnClick btn = iconObj.GetComponent<UIButtonOnClick>();
			// The handler reads the ItemIcon from the clicked object, so one lambda shape serves
			// every slot without depending on the loop variables.
			btn.onClickEvent = (click_obj) => {
				ItemIcon icon = click_obj.GetComponent<ItemIcon>();
				icon.onDetail();
			};
		}
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void OpenMenu(System.Action endAct = null)
	{
		gameObject.SetActive(true);
		// Buttons stay off until the title slide-in ends; the menu slide's callback is empty, so
		// only the title slide re-enables input and runs endAct.
		UIButtonOnClick.SetAllActive(false);

		mTopSlideObj.StartSlideIn(
			SlideFadeObject.STYLE.RIGHT, 
			0.4f,0.0f,
			delegate () {
				UIButtonOnClick.SetAllActive(true);
				endAct.Call();
			}
		);
		
		mMenuSlideObj.StartSlideIn(
			SlideFadeObject.STYLE.LEFT, 
			0.4f,0.0f,
			delegate () {
			}
		);
		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(StringManager.Instance.GetString("HELP_TEXT_ITEM_EVOLVE_ITEM_LIST"));
	}
	
	private void CloseMenu(System.Action endAct = null)
	{
		UIButtonOnClick.SetAllActive(false);

		mTopSlideObj.StartSlideOut(
			SlideFadeObject.STYLE.LEFT,
			0.4f,0.0f,
			delegate() {
				// The page is hidden only after the title has slid out, and endAct runs after
				// that, so the next state opens with this page already inactive.
				this.gameObject.SetActive(false);
				UIButtonOnClick.SetAllActive(true );

				endAct.Call();
			}
		);
		
		mMenuSlideObj.StartSlideOut(
			SlideFadeObject.STYLE.RIGHT,
			0.4f,0.0f,
			delegate() {	
			}
		);	
		AppManager.ResetMoveLavel();
	}
	
	public void ClickBackBtn(GameObject obj)
	{
		// The state change waits for the slide-out to finish.
		CloseMenu(()=>{
			ItemScene.Instance.SetState(ItemScene.STATE.MENU_TOP);
        });
	}

	public void ClickEventBtn(GameObject obj)
	{
		CloseMenu(()=>{
			ItemScene.Instance.SetState(ItemScene.STATE.MENU_EVOLVE2);
		});
	}
}
