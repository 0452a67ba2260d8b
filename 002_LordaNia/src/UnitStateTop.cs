//---------------------------------------
// Top ステート
//---------------------------------------

using UnityEngine;
using SydeRel;
using System.Collections.Generic;

/// <summary>
/// Entry state of the unit scene. It shows a carousel of teams with each team's cost, plus buttons
/// that lead to the strengthen, evolve, equip, list and sell states. Tapping a team slot icon
/// records the slot in UnitPosID and enters TEAM.
/// </summary>
public class UnitStateTop : IState<UnitScene> {
    // メンバ
    private UnitScene mScene;
    private GameObject mUITopObject;
	private UICenterOnChildCustom mCoc;

    // 開始
    public void begin(UnitScene that) {
		this.mScene = that;

		// Only the first begin builds and wires the UI. Later entries re-show it and refresh the
		// main team's page, so changes made in the TEAM state appear.
		if (this.mUITopObject != null) {
			//--- 表示
			this.mUITopObject.SetActive (true);
			GameObject scrlObj = FTBSUtility.FindObject (this.mUITopObject, "ScrollView");
			ScrollView scrl_view = scrlObj.GetComponent<ScrollView> ();
			
			SetTeamUI ((int)SingletonTemplate<PlayerData>.Instance.MainTeamId, scrl_view);
		} else {
			this.mUITopObject = FTBSUtility.createUIGameObject(mScene.UIFrontRootObject, "AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_Top.prefab");
			
			FTBSUtility.SetUIPageTitle( this.mUITopObject, "UNIT_TITLE_TOP", this.Click );
			
			//--- 編成
			UIButtonOnClick uibo_click = FTBSUtility.FindObject(this.mUITopObject, "Strength").GetComponent<UIButtonOnClick>();
			// Every button shares Click, which dispatches on the clicked GameObject's name.
			uibo_click.onClickEvent = Click;
			CSingletonMonoBehaviour<UnitScene>.Instance.TutorialBtnAdd("BTN_UNIT_TOP_COMBINE",uibo_click.gameObject);
			
			//--- 進化
			uibo_click = FTBSUtility.FindObject(this.mUITopObject, "Evolve").GetComponent<UIButtonOnClick>();
			uibo_click.onClickEvent = Click;
			
			//--- 装備
			uibo_click = FTBSUtility.FindObject(this.mUITopObject, "Equip").GetComponent<UIButtonOnClick>();
			uibo_click.onClickEvent = Click;
			CSingletonMonoBehaviour<UnitScene>.Instance.TutorialBtnAdd("BTN_UNIT_TOP_EQUIP",uibo_click.gameObject);
			
			//--- 一覧
			uibo_click = FTBSUtility.FindObject(this.mUITopObject, "List").GetComponent<UIButtonOnClick>();
			uibo_click.onClickEvent = Click;
			
			//--- 売却
			uibo_click = FTBSUtility.FindObject(this.mUITopObject, "Sell").GetComponent<UIButtonOnClick>();
			uibo_click.onClickEvent = Click;
			
			//--- 編成セット
			{
				GameObject scrlObj = FTBSUtility.FindObject (this.mUITopObject, "ScrollView");
				this.mCoc = FTBSUtility.FindObject(scrlObj, "Grid").SafeGetComponent<UICenterOnChildCustom> ();
				ScrollView scrl_view = scrlObj.GetComponent<ScrollView>();
				scrl_view.SetPrefab(FTBSUtility.getResource("AssetBundleData/Scene/Home/Prefab/UI/UnitUI/UnitUI_Top_ScrlItem.prefab", typeof(GameObject)) as GameObject);
				scrl_view.SetScrollView(5);
				// When a page is centered, its index becomes the main team; IsTeamUpdateReq is
				// raised only if the index changed.
				scrl_view.OnGridCenterStart = delegate() {
					uint last = SingletonTemplate<PlayerData>.Instance.MainTeamId;
					SingletonTemplate<PlayerData>.Instance.MainTeamId = (uint)scrl_view.CurrentIdx;
					if(SingletonTemplate<PlayerData>.Instance.MainTeamId != last)
					{
						CSingletonMonoBehaviour<UnitScene>.Instance.IsTeamUpdateReq = true; 
					}
				};
				scrl_view.JumpIndex ((int)SingletonTemplate<PlayerData>.Instance.MainTeamId);
				// Each pooled item is filled once here; later entries refresh only the main team's
				// item.
				for (int mi = 0; mi < scrl_view.GetPoolSize (); ++mi) {
					SetTeamUI (mi, scrl_view);
				}
				if(SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				{
					// チュートリアル中はスクロール無効に
					scrl_view.SetScrollActive(false);
				}
			}
		}
		
        AppManager.UpdatePlayerIcon();
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn(this.mUITopObject,new System.Action(()=>{
			if(SingletonTemplate<TutorialManager>.Instance.IsTutorial)
			{
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.UNIT;
				
				// Flag 4003 takes precedence over 4002, and script "12" is not restarted while it
				// is already the current script.
				if(SingletonTemplate<TutorialManager>.Instance.GetIsPlayerFlag(4003))
				{
					if(!(TutorialEventManager.Instance.current_script_id.Equals("12")))
					{
						TutorialEventManager.Instance.SetEventScript("12");
					}
				}
				else if(SingletonTemplate<TutorialManager>.Instance.GetIsPlayerFlag(4002))
				{
					TutorialEventManager.Instance.SetEventScript("11");
				}
			}
		})
		);
		
        //--- ヘルプテキスト表示
        AppManager.ResetMoveLavel();
        AppManager.SetMoveText( SingletonTemplate<StringManager>.Instance.GetString( "HELP_TEXT_UNIT_TOP" ) );
    }

    // 更新
    public void update(UnitScene that) {
    }

    // 終了
    public void end(UnitScene that) {
		AppManager.ResetMoveLavel();
		// This relies on begin having created the UI object.
		this.mUITopObject.SetActive (false);
    }
    //---

    //---
    private void SetTeamUI(int i, ScrollView scrl_view)
    {
        // Draws team i's item, then recomputes Cost[i] as the sum of its members' unit costs;
        // UnitStateTeam reads this value as the starting team cost.
        PlayerData.MasterPlayerExpData pdat = SingletonTemplate<PlayerData>.Instance.GetData();
        GameObject item_obj = scrl_view.GetItemObject(i);
        QuestScene.SetTeamUI( i, item_obj, scrl_view.ItemNum, Click, null );
		
		// Without player data the item is drawn, but Cost[i] and the label are left unchanged.
		if( pdat == null ){ return; }

		CSingletonMonoBehaviour<UnitScene>.Instance.Cost[i] = 0;
        LordaNia.CGameClientProtocol.TeamInfo tinf = SingletonTemplate<PlayerData>.Instance.team_info[i];
        for (int one_prty_idx = 0; one_prty_idx < tinf.unit_uniqid.Length; ++one_prty_idx)
        {
            LordaNia.CGameClientProtocol.UnitInfo unit_info = SingletonTemplate<UnitDataManager>.Instance.unit_info[ tinf.unit_uniqid[one_prty_idx] ];
            // Empty slots resolve to null and add nothing to the cost.
            if( unit_info == null ){ continue; }

			UnitData data = UnitDataManager.CreateUnitData(unit_info);
			if( data != null )
			{
				CSingletonMonoBehaviour<UnitScene>.Instance.Cost[i] += data.Cost;
			}
        }

		int team_cost = (int)CSingletonMonoBehaviour<UnitScene>.Instance.Cost[i];
		UILabelCustom cost_label = FTBSUtility.FindObject(item_obj, "Num").GetComponent<UILabelCustom>();
		// Example: members costing 10, 15 and 20 against a limit of 40 show "45/40".
		cost_label.text = string.Empty + team_cost + "/" + pdat.mCost;
		
		// A team within the limit gets a white-to-yellow gradient. A team over the limit turns
		// plain red and raises the team-update flag.
		if( team_cost <= pdat.mCost )
		{
			cost_label.applyGradient = true;
			cost_label.gradientTop = Color.white;
			cost_label.gradientBottom = Color.yellow;
			cost_label.GetComponent<UIWidget>().color = Color.white;
		}
		else
		{
			cost_label.applyGradient = false;
			cost_label.GetComponent<UIWidget>().color = Color.red;
			CSingletonMonoBehaviour<UnitScene>.Instance.IsTeamUpdateReq = true;
		}
    }

    private void Click(GameObject clickObj)
    {
		// Clicks are ignored while the carousel is changing page.
		if( mCoc.IsChangePage )
		{
			return;
		}
		
		if(SingletonTemplate<TutorialManager>.Instance.IsTutorial)
		{
			// Clears both tutorial button registrations before leaving the top screen.
			CSingletonMonoBehaviour<UnitScene>.Instance.TutorialButtonCancel(new string[]{"BTN_UNIT_TOP_COMBINE"});
			CSingletonMonoBehaviour<UnitScene>.Instance.TutorialButtonCancel(new string[]{"BTN_UNIT_TOP_EQUIP"});
		}
		
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(this.mUITopObject, () =>
        {
            if (clickObj.name == "BackBtn")
            {
                AppManager.LoadLevel("QuestScene");
            }
            else
            {
                if (clickObj.name.IndexOf("CharaIcon_") >= 0 || clickObj.name.IndexOf("CharaNone_") >= 0)
                {
					// Icon names end in a 1-based slot number, so "CharaIcon_3" sets UnitPosID to
					// 2. uint.Parse throws if the suffix is not numeric.
					uint unit_pos_id = 0;
					if (clickObj.name.IndexOf("CharaIcon_") >= 0)
						unit_pos_id = uint.Parse( clickObj.name.Substring("CharaIcon_".Length) );
					else
						unit_pos_id = uint.Parse( clickObj.name.Substring("CharaNone_".Length) );

					CSingletonMonoBehaviour<UnitScene>.Instance.UnitPosID = unit_pos_id-1;
                }

                // Slot icons and any other unmatched name fall through to TEAM.
                UnitScene.UNIT_STATE next_state = UnitScene.UNIT_STATE.TEAM;
                switch (clickObj.name)
                {
                    case "Strength":
                        next_state = UnitScene.UNIT_STATE.STRENGTH_SELECT_BASE;
                        break;
                    case "Evolve":
                        next_state = UnitScene.UNIT_STATE.EVOLVE_SELECT_BASE;
                        break;
                    case "Equip":
                        next_state = UnitScene.UNIT_STATE.EQUIP_SELECT_UNIT;
                        break;
                    case "List":
                        next_state = UnitScene.UNIT_STATE.LIST;
                        break;
                    case "Sell":
                        next_state = UnitScene.UNIT_STATE.SELL;
                        break;
                }
                // Every destination other than TEAM goes through TEAM_UPDATE first, with the
                // chosen state stored in NextUnitState_TeamUpate; TEAM is entered directly.
                if (next_state != UnitScene.UNIT_STATE.TEAM)
                {
                    CSingletonMonoBehaviour<UnitScene>.Instance.NextUnitState_TeamUpate = next_state;
                    next_state = UnitScene.UNIT_STATE.TEAM_UPDATE;
                }
                CSingletonMonoBehaviour<UnitScene>.Instance.SetState(next_state);
            }
        });
    }
}
