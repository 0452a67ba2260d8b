/*
 * Runs the screen where the player chooses which unit to re-equip. It shows the unit list and, on
 * a click, records the selected unit. A unit with no equipment goes straight to equipment
 * selection. For a unit that has equipment, the item window opens with a change button first. The
 * item's have-info is stored in the scene as mEquipCrrHaveInfo, and the equipment-select screen
 * reads it for comparison and for the treasured-item popup.
 */
using UnityEngine;
using System;
using static LordaNia.CGameClientProtocol;
using SydeRel;

public class UnitStateEquipSelectUnit : IState<UnitScene>
{
	public void begin(UnitScene that)
	{
		mScene = that;

		//ユニットリストの準備
		if (mUITopObject)
		{
			mUITopObject.SetActive(true);
		}
		else
		{
			mUITopObject = CSingletonMonoBehaviour<UnitScene>.Instance.CreateUnitListUI();
		}
		FTBSUtility.SetUIPageTitle(mUITopObject, "UNIT_TITLE_EQUIP_SELECT_UNIT", ClickBack);
		
		CSingletonMonoBehaviour<UnitScene>.Instance.UnitListUI.SetBaseClip();
		// The icon callback only registers each unit icon as a tutorial target.
		CSingletonMonoBehaviour<UnitScene>.Instance.SetUnitListUI(
			ClickUnit,
			(UnitIcon icon, int index) =>
			{
				// 装備一覧チェック
				if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				{
					CSingletonMonoBehaviour<UnitScene>.Instance.TutorialBtnListAdd("BTN_UNIT_EQUIP_BASE_LIST", icon.gameObject);
				}
			}
		);
		//------------------------------------------
		//画面演出
		//------------------------------------------
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn(mUITopObject, () =>
		{
			if(SingletonTemplate<TutorialManager>.Instance.IsTutorial)
			{
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.UNIT_EQUIP_ITEM_UNIT_SELECT;
			}
		});
		//------------------------------------------
		//フッターヘルプテキスト
		//------------------------------------------
		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_UNIT_EQUIP_UNIT_SELECT"));
	}

	public void update(UnitScene that)
	{
	}

	public void end(UnitScene that)
	{
		AppManager.ResetMoveLavel();

		if (mUITopObject)
		{
			mUITopObject.SetActive(false);
		}
	}

	private void ClickBack(GameObject clickObj)
	{
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(mUITopObject, () =>
		{
			CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.TOP);
		});
	}
	
	/// <summary>
	/// The scene's UnitClickIdx is the selection that GetUnitCrrHaveInfo reads, so it is set before
	/// the lookup.
	/// </summary>
	private void ClickUnit(GameObject clickObj)
	{
		//クリックしたユニットのUUIDと選択してたユニットのIndexを取得
		UnitScene.UnitClickUniqId = 0;
		CSingletonMonoBehaviour<UnitScene>.Instance.UnitClickIdx = IconListUI.GetClickIdx(clickObj);
		UnitDataManager.HaveInfo uinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
		UInt64 equip_uuid = UnitDataManager.GetEquipUniqId(uinf.inf);
		//装備してない
		CSingletonMonoBehaviour<UnitScene>.Instance.mEquipCrrHaveInfo = null;
		if (equip_uuid == 0)
		{
			GoToEquipDisp();
			return;
		}
		//装備の表示
		ItemInfo iinf = SingletonTemplate<ItemDataManager>.Instance.item_info[equip_uuid];
		ItemDataManager.HaveInfo ehinf = SingletonTemplate<ItemDataManager>.Instance.GetHaveInfo(iinf.item_id);
		CSingletonMonoBehaviour<UnitScene>.Instance.mEquipCrrHaveInfo = ehinf;
		// Yes, shown as the equipment-change button, moves to item selection. Both answers let the
		// window close.
		SingletonTemplate<ItemWindow>.Instance.Open(mScene.UIFrontRootObject, ehinf,
			() =>
			{
				GoToEquipDisp();
				return true;
			}, () =>
			{
				return true;
			}, ItemWindow.OPEN_FLAG.EQUIP_CHG_BTN
		);
	}

	/// <summary>
	/// The state switch happens only after the frame-out animation completes.
	/// </summary>
	private void GoToEquipDisp()
	{
		//------------------------------------------
		//装備選択に戻る
		//------------------------------------------
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(mUITopObject, () =>
		{
			CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.EQUIP_SELECT_EQUIP);
		});
	}

	private UnitScene mScene;
	private GameObject mUITopObject;
}
