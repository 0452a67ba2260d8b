/*
 * Runs the screen where the player picks an item to equip on the unit chosen before, or removes
 * that unit's current equipment. Clicks on the item list open the item window, an optional
 * destroy-confirm popup and a system confirmation, and they end in UpateEquip, which changes the
 * local unit data. A small nested state machine then sends the change to the server, or applies it
 * at once when offline, and waits for the reply before returning to unit selection. List rows map
 * to the sort window's SortList with a one-row offset whenever the unit already has equipment.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public class UnitStateEquipSelectEquip : IState<UnitScene>
{
	/// <summary>
	/// Sub-states run by mFSM. SIZEOF is the state count passed to the manager, not a real state.
	/// </summary>
	public enum STATE
	{
		MAIN,
		EQUIP_AWAY,
		EQUIP_UPDATE,
		SIZEOF,
	}

	/// <summary>
	/// Row index of the last clicked list icon, counted in list rows rather than SortList entries.
	/// </summary>
	public int ItemClickIdx { get; private set; }
	/// <summary>
	/// Set only when the chosen item was worn by another unit, so StateEquipAway knows which unit
	/// to send an empty equipment list for.
	/// </summary>
	public UInt64 PrevEquipUnitUUID { get; private set; }

	/// <summary>
	/// Turns ItemClickIdx into a SortList entry. When the unit already wears something, row 0 is
	/// the unequip button, so the offset is -1. For example, row 3 gives entry 2. ClickItem sends
	/// row 0 in that case elsewhere, so this is not reached with index -1.
	/// </summary>
	private ItemDataManager.HaveInfo GetEquipCrrHaveInfo()
	{
		var hinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
		int ofs = 0;
		if (hinf.inf.equip.Length > 0)
		{
			ofs = -1;
		}
		int idx = ItemClickIdx + ofs;
		List<ItemDataManager.HaveInfo> sort_list = CSingletonMonoBehaviour<UnitScene>.Instance.mEquipSortWindow.SortWindow.SortList;
		return sort_list[idx];
	}

	/// <summary>
	/// Built on the first begin and reused on later entries into this screen, because the sub-state
	/// objects hold no per-visit data.
	/// </summary>
	private CStateManager<UnitStateEquipSelectEquip> mFSM;
	public void begin(UnitScene that)
	{
		mScene = that;

		//------------------------------------------
		//ステートの作成
		//------------------------------------------
		if (mFSM == null)
		{
			mFSM = new CStateManager<UnitStateEquipSelectEquip>(this, (int)STATE.SIZEOF);
			mFSM.add((int)STATE.MAIN, new StateMain());
			mFSM.add((int)STATE.EQUIP_AWAY, new StateEquipAway());
			mFSM.add((int)STATE.EQUIP_UPDATE, new StateEquipUpdate());
		}

		//ユニットリストの準備
		if (mUITopObject)
		{
			mUITopObject.SetActive(true);
		}
		else
		{
			// The unit list UI is created once and only shown or hidden on later visits.
			mUITopObject = CSingletonMonoBehaviour<UnitScene>.Instance.CreateUnitListUI();
		}
		// Clicking the page title runs Click, which goes back to unit selection.
		FTBSUtility.SetUIPageTitle(mUITopObject, "UNIT_TITLE_EQUIP_SELECT_EQUIP", Click);

		//アイテムリストの準備
		CSingletonMonoBehaviour<UnitScene>.Instance.mEquipSortWindow.Init(mScene.UIFrontRootObject, InitItemList);

		//------------------------------------------
		//画面演出
		//------------------------------------------
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn(mUITopObject, () =>
		{
			if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
			{
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.UNIT_EQUIP_ITEM_SELECT;
			}
		});

		//------------------------------------------
		//フッターヘルプテキスト
		//------------------------------------------
		AppManager.ResetMoveLavel();
		AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString("HELP_TEXT_UNIT_EQUIP_ITEM_SELECT"));

		//------------------------------------------
		//開始
		//------------------------------------------
		SetState(STATE.MAIN);
	}

	private GameObject mUITopObject;
	private GameObject mUIScrlItem;
	/// <summary>
	/// Passed as the sort window's init callback, so the list is filled from SortList once that
	/// window is ready.
	/// </summary>
	private void InitItemList()
	{
		if (mUIScrlItem == null)
		{
			mUIScrlItem = (GameObject)FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_ItemList_ScrlItem.prefab", typeof(GameObject));
		}

		GameObject obj_scr = FTBSUtility.FindObject(mUITopObject, "ScrollView");

		List<ItemDataManager.HaveInfo> ehinf = CSingletonMonoBehaviour<UnitScene>.Instance.mEquipSortWindow.SortWindow.SortList;
		int idx_num = ehinf.Count;

		// One extra leading row for the unequip button when the unit has equipment. idx_num is
		// then SortList.Count + 1, for example 5 items give 6 rows.
		int idx_ofs = 0;
		var uhinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
		if (uhinf.inf.equip.Length > 0)
		{
			idx_ofs = 1;
		}
		idx_num += idx_ofs;

		CSingletonMonoBehaviour<UnitScene>.Instance.UnitListUI.SetBaseClip();
		CSingletonMonoBehaviour<UnitScene>.Instance.UnitListUI.Setup(ehinf.Count, (int)(SingletonTemplate<PlayerData>.Instance.MaxItem), idx_num, mUIScrlItem,
			ClickItem,
			(GameObject item_obj, int index) =>
			{
				//アンユニットボタンの表示
				if (index == 0 && idx_ofs == 1)
				{
					ItemIcon icon = ItemDataManager.SetupIcon(0, item_obj);
					bool is_treasured = UnitDataManager.IsTreasuredEquip(uhinf.inf);
					icon.SetAway(is_treasured);
				}
				//装備一覧
				else
				{
					// With an empty SortList only the unequip row has data, so other rows are left
					// blank.
					if (ehinf.Count == 0)
					{
						return;
					}
					int idx = index - idx_ofs;
					ItemInfo iinf = ehinf[idx].inf;
					ItemData item_data = ehinf[idx].dat;

					//アイテムアイコン表示
					bool is_enable = true;
					ItemIcon icon = ItemDataManager.SetupIcon(iinf, item_obj);
					icon.SetDispValType(CSingletonMonoBehaviour<UnitScene>.Instance.mEquipSortWindow.ItemIconDispValType);

					//装備してるアイテムは表示を変更する
					if (uhinf.inf.equip.Length > 0 && iinf.item_uniqid == uhinf.inf.equip[0].item_uniqid)
					{
						is_enable = false;
					}
					if (!is_enable)
					{
						icon.SetDisable();
					}

					// アイテム一覧チェック
					if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
					{
						CSingletonMonoBehaviour<UnitScene>.Instance.TutorialBtnListAdd("BTN_UNIT_EQUIP_ITEM_LIST", icon.gameObject);
					}
				}
			}
		);
	}
	/// <summary>
	/// Only forwards to the sub-state machine. The scene-level work is driven by button callbacks.
	/// </summary>
	public void update(UnitScene that)
	{
		mFSM.update();
	}
	public void end(UnitScene that)
	{
		AppManager.ResetMoveLavel();

		if (mUITopObject)
		{
			mUITopObject.SetActive(false);
		}

		// Also hides the destroy-confirm popup if this state is left while it is open.
		CloseDestroyConfWindow();
	}

	public STATE GetState() { return (STATE)mFSM.getState(); }
	public void SetState(STATE state) { mFSM.setState((int)state); }

	//------------------------------------------
	//ボタン
	//------------------------------------------
	private void Click(GameObject clickObj)
	{
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(mUITopObject, () =>
		{
			CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.EQUIP_SELECT_UNIT);
		});
	}
	/// <summary>
	/// Row 0 with existing equipment is the unequip button. Any other row opens the item window for
	/// that item.
	/// </summary>
	private void ClickItem(GameObject clickObj)
	{
		ItemClickIdx = IconListUI.GetClickIdx(clickObj);

		var uhinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
		if (ItemClickIdx == 0 && uhinf.inf.equip.Length > 0)
		{
			// Treasured equipment needs confirmation first. Its yes-callback returns true, so the
			// popup closes once the removal starts.
			if( CSingletonMonoBehaviour<UnitScene>.Instance.IsTreasuredEquip() )
			{
				OpenDestroyConfWindow( () =>
					{
						RemoveEquip();
						return true;
					}
				);
			}
			else
			{
				RemoveEquip();
			}
		}
		else
		{
			OpenItemWindow(clickObj);

			if(SingletonTemplate<TutorialManager>.Instance.IsTutorial)
			{
				// In the tutorial only the equip button can be pressed, and the second button is
				// disabled.
				SingletonTemplate<ItemWindow>.Instance.GetBtn(0).SetAllActivePass(true);
				SingletonTemplate<ItemWindow>.Instance.GetBtn(1).SetEnabled(false, true);

				// アイテム装着チェック
				CSingletonMonoBehaviour<UnitScene>.Instance.TutorialBtnAdd("BTN_UNIT_EQUIP_YES", SingletonTemplate<ItemWindow>.Instance.GetBtn(0).gameObject);
				
				// 次に装着確認チェック
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.UNIT_EQUIP_ITEM_SELECT_CONF;
			}
		}
	}
	/// <summary>
	/// Clears the unit's equipment locally, then EQUIP_UPDATE sends an empty item list for this
	/// unit.
	/// </summary>
	private void RemoveEquip()
	{
		//装備を一旦外す
		var uhinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
		uhinf.inf.equip = new EquipSlotInfo[0];
		SetState(STATE.EQUIP_UPDATE);
	}
	private GameObject mSelectItemObject = null;
	private void OpenItemWindow(GameObject clickObj)
	{
		ItemIcon iicon = clickObj.GetComponent<ItemIcon>();
		// An icon flagged new opens with NEW_UPDATE, as the other item lists do, so viewing it
		// clears the mark on the server; the Yes button is the equip button either way.
		var prm_open_flag = iicon.IsNewActive() ? ItemWindow.OPEN_FLAG.NEW_UPDATE : ItemWindow.OPEN_FLAG.NONE;
		// Opens with the unit's current equipment (null when it wears nothing) next to the
		// selected item, for comparison.
		SingletonTemplate<ItemWindow>.Instance.Open(mScene.UIFrontRootObject,
			CSingletonMonoBehaviour<UnitScene>.Instance.mEquipCrrHaveInfo,
			GetEquipCrrHaveInfo(),
			() =>
			{
				//yes-event
				if( CSingletonMonoBehaviour<UnitScene>.Instance.IsTreasuredEquip() )
				{
					//お宝装備の場合の削除
					OpenDestroyConfWindow( () =>
						{
							CheckEquipAndUpateEquip( ()=>
								{
									CloseDestroyConfWindow();
								}
							);
							return false;
						}
					);
				}
				else
				{
					CheckEquipAndUpateEquip();
				}
				// Returning false keeps the item window open. CloseItemWindow closes it later,
				// after any confirmations.
				return false;
			},
			() =>
			{
				//no-event
				return true;
			},
			prm_open_flag
		);
	}
	/// <summary>
	/// When the selected item is worn by another unit, a system confirmation must be accepted
	/// first. Otherwise the item window closes at once. OnClose runs before the close in both
	/// paths.
	/// </summary>
	private void CheckEquipAndUpateEquip( Action OnClose = null )
	{
		// 選択しているアイテム
		var dest_einf = GetEquipCrrHaveInfo();

		//装備アイテムが設定してるユニットを取得する
		UInt64 prev_unit_uuid = dest_einf.inf.equip_unit_uniqid;
		if (prev_unit_uuid > 0)
		{
			OpenEquipConfWindow(() =>
				{
					OnClose.Call();
					CloseItemWindow();
				}
			);
		}
		else
		{
			OnClose.Call();
			CloseItemWindow();
		}
	}
	/// <summary>
	/// The equipment change starts only after the item window's close finishes.
	/// </summary>
	private void CloseItemWindow()
	{
		SingletonTemplate<ItemWindow>.Instance.Close(() =>
		{
			UpateEquip();
		});
	}



	//------------------------------------------
	//お宝装備の削除確認処理
	//------------------------------------------
	private FadeBg mFadeBg = new FadeBg();
	private GameObject mUIWinRootObject = null;
	private GameObject mUIWinObject = null;
	private SystemWindow mSysWin = new SystemWindow();

	/// <summary>
	/// Builds the popup the first time and reuses it after that. All buttons stay disabled until
	/// the open animation ends. The Yes button closes the popup only when OnYes returns true.
	/// </summary>
	private void OpenDestroyConfWindow(Func<bool> OnYes)
	{
		UIButtonOnClick.SetAllActive(false);
		//--
		//ウィンドウの生成
		//--
		if (mUIWinRootObject != null)
		{
			mUIWinRootObject.SetActive(true);
		}
		else
		{
			mUIWinRootObject = FTBSUtility.createUIGameObject(mScene.UIFrontRootObject, "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_EquipDestroyWindow.prefab");
			mUIWinObject = FTBSUtility.FindObject(mUIWinRootObject, "Window");
		}

		//アイテムの表示
		var uwin_item_obj = FTBSUtility.FindObject(mUIWinRootObject, "ItemIcon");
		ItemDataManager.HaveInfo disp_hinf = CSingletonMonoBehaviour<UnitScene>.Instance.mEquipCrrHaveInfo;
		// The popup shows the unit's current treasured item when there is one, and the newly
		// selected item otherwise.
		if (!CSingletonMonoBehaviour<UnitScene>.Instance.IsTreasuredEquip())
		{
			disp_hinf = GetEquipCrrHaveInfo();
		}
		var icon = ItemDataManager.SetupIcon(disp_hinf.inf, uwin_item_obj);
		icon.SetDescStr(false);
		icon.SetHaveNum(false);
		icon.SetNew(false);
		icon.SetColliderEnable(false);

		//yes-buttom
		var buttom_yes_obj = FTBSUtility.FindObject(mUIWinRootObject, "BtnYes");
		UIButtonOnClick buttom_yes_obj_on_click = buttom_yes_obj.GetComponent<UIButtonOnClick>();
		buttom_yes_obj_on_click.onClickEvent = (GameObject clickObj) =>
		{
			if (OnYes.Call(false))
			{
				CloseDestroyConfWindow();
			}
		};
		//no-buttom
		var buttom_no_obj = FTBSUtility.FindObject(mUIWinRootObject, "BtnNo");
		UIButtonOnClick buttom_no_on_click = buttom_no_obj.GetComponent<UIButtonOnClick>();
		buttom_no_on_click.onClickEvent = (GameObject clickObj) =>
		{
			CloseDestroyConfWindow();
		};

		//ウィンドウの処理
		PopupObject uwin = mUIWinObject.SafeGetComponent<PopupObject>();
		uwin.Open(() =>
		{
			UIButtonOnClick.SetAllActive(true);
		});

		AppManager.FadeBgOn(mFadeBg, mUIWinRootObject, AppManager.FadeBgDepthType.MIN);
	}
	/// <summary>
	/// Does nothing if the popup was never created. Buttons are locked during the 0.15 second close
	/// and unlocked when it completes, together with the fade background.
	/// </summary>
	private void CloseDestroyConfWindow(Action OnCloseEnd = null)
	{
		if (mUIWinRootObject == null)
		{
			return;
		}
		UIButtonOnClick.SetAllActive(false);
		//ウィンドウの処理
		PopupObject uwin = mUIWinObject.SafeGetComponent<PopupObject>();
		uwin.Close(() =>
		{
			OnCloseEnd.Call();
			AppManager.FadeBgOff(mFadeBg);
			UIButtonOnClick.SetAllActive(true);
			mUIWinRootObject.SetActive(false);
		}, 0.15f);
	}


	/// <summary>
	/// Both answers return true, so the system window closes. Only yes continues the equip.
	/// </summary>
	private void OpenEquipConfWindow(Action OnYes)
	{
		mSysWin.Open(string.Empty, "UNIT_EQUIP_CONF", () =>
		{
			OnYes.Call();
			return true;
		}, () =>
		{
			return true;
		});
	}
	/// <summary>
	/// Applies the new equipment locally after the list frames out, then chooses which sub-state
	/// sends it.
	/// </summary>
	private void UpateEquip()
	{
		//------------------------------------------
		//結果のアップデート
		//------------------------------------------
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(mUITopObject, () =>
		{
			UnitDataManager.HaveInfo uinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
			STATE equip_update_state = STATE.EQUIP_UPDATE;

			ItemDataManager.HaveInfo einf = GetEquipCrrHaveInfo();
			//装備アイテムを設定してるユニットから装備を外す
			UInt64 prev_unit_uuid = einf.inf.equip_unit_uniqid;
			// An item can be on one unit only. Its previous owner is stripped locally, and
			// EQUIP_AWAY sends that unit's update before this unit's update.
			if (prev_unit_uuid > 0)
			{
				//ユニットは外す
				UnitInfo prev_uinf = SingletonTemplate<UnitDataManager>.Instance.unit_info[prev_unit_uuid];
				prev_uinf.equip = new EquipSlotInfo[0];
				//先に装備を外したユニットを更新する
				equip_update_state = STATE.EQUIP_AWAY;
				PrevEquipUnitUUID = prev_unit_uuid;
			}

			//新しい装備を装着する
			EquipSlotInfo[] equip_sinf = new EquipSlotInfo[1];
			EquipSlotInfo sinf = new EquipSlotInfo();
			sinf.slot_idx = 0;
			sinf.item_uniqid = einf.inf.item_uniqid;
			equip_sinf[0] = sinf;
			uinf.inf.equip = equip_sinf;

			SetState(equip_update_state);
		});
	}

	/// <summary>
	/// Idle state that only makes sure the list is visible. Clicks are handled by the outer class.
	/// </summary>
	private class StateMain : IState<UnitStateEquipSelectEquip>
	{
		public void begin(UnitStateEquipSelectEquip that)
		{
			//------------------------------------------
			//処理開始
			//------------------------------------------
			if (that.mUITopObject)
			{
				that.mUITopObject.SetActive(true);
			}
		}
		public void update(UnitStateEquipSelectEquip that)
		{
		}
		public void end(UnitStateEquipSelectEquip that)
		{
		}
	}

	//------------------------------------------
	//装備を外した際の待機ステート
	//------------------------------------------
	private class StateEquipAway : IState<UnitStateEquipSelectEquip>
	{
		public void begin(UnitStateEquipSelectEquip that)
		{
			//------------------------------------------
			//処理開始
			//------------------------------------------
			if (that.mUITopObject)
			{
				that.mUITopObject.SetActive(true);
			}

			//------------------------------------------
			//装備を外したユニットの更新
			//------------------------------------------
			if (AppManager.IsNetOffline)
			{
				//通信しない場合はすぐに反映
				CSingletonMonoBehaviour<UnitScene>.Instance.recv_unit_equip_update_r(null);
			}
			else
			{
				// An empty array tells the server the unit wears nothing.
				List<UInt64> item_uniqid = new List<UInt64>();
				CSingletonMonoBehaviour<UnitScene>.Instance.send_unit_equip_update(that.PrevEquipUnitUUID, item_uniqid.ToArray());
			}
		}
		public void update(UnitStateEquipSelectEquip that)
		{
			if (CSingletonMonoBehaviour<UnitScene>.Instance.isDone_recv_unit_equip_update_r)
			{
				that.SetState(STATE.EQUIP_UPDATE);
			}
		}
		public void end(UnitStateEquipSelectEquip that)
		{
		}
	}

	//------------------------------------------
	//装備の変更の待機ステート
	//------------------------------------------
	private class StateEquipUpdate : IState<UnitStateEquipSelectEquip>
	{
		public void begin(UnitStateEquipSelectEquip that)
		{
			//------------------------------------------
			//処理開始
			//------------------------------------------
			if (that.mUITopObject)
			{
				that.mUITopObject.SetActive(true);
			}

			if (AppManager.IsNetOffline)
			{
				//通信しない場合はすぐに反映
				CSingletonMonoBehaviour<UnitScene>.Instance.recv_unit_equip_update_r(null);
			}
			else
			{
				UnitDataManager.HaveInfo uhinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitCrrHaveInfo();
				List<UInt64> item_uniqid = new List<UInt64>();
				if (uhinf.inf.equip.Length > 0)
				{
					item_uniqid.Add(uhinf.inf.equip[0].item_uniqid);
				}
				CSingletonMonoBehaviour<UnitScene>.Instance.send_unit_equip_update(uhinf.inf.unit_uniqid, item_uniqid.ToArray());
			}
		}
		public void update(UnitStateEquipSelectEquip that)
		{
			if (CSingletonMonoBehaviour<UnitScene>.Instance.isDone_recv_unit_equip_update_r)
			{
				// The tutorial goes back to the unit top screen instead of the unit selection
				// list.
				if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				{
					CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.TOP);
				}
				else
				{
					CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.EQUIP_SELECT_UNIT);
				}
			}
		}
		public void end(UnitStateEquipSelectEquip that)
		{
		}
	}

	private UnitScene mScene;
}
