//---------------------------------------
// 操作担当ステート
//---------------------------------------

using UnityEngine;
using SydeRel;
using LordaNia;
using System;
using System.Collections.Generic;

/// <summary>
/// Team edit state: the player picks which owned unit fills slot UnitScene.UnitPosID of the current
/// team. begin shows the unit list, and Click writes the choice into the team info, raises
/// IsTeamUpdateReq and returns to TOP; BackBtn returns without changing anything.
/// </summary>
public class UnitStateTeam : IState<UnitScene>
{
    // メンバ
    private UnitScene mScene;
    private GameObject mUITopObject;

    // 開始
    public void begin( UnitScene that )
    {
        this.mScene = that;

        //---

        if( this.mUITopObject )
            this.mUITopObject.SetActive( true );
        else
            this.mUITopObject = CSingletonMonoBehaviour<UnitScene>.Instance.CreateUnitListUI();

        FTBSUtility.SetUIPageTitle( this.mUITopObject, "UNIT_TITLE_TEAM", this.Click );
      
		CSingletonMonoBehaviour<UnitScene>.Instance.UnitListUI.SetBaseClip();

        this.SetUnitListUI();
        CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameIn(this.mUITopObject, () => {
			if(SingletonTemplate<TutorialManager>.Instance.IsTutorial)
			{
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.UNIT_SELECT;
			}
        });

        //--- ヘルプテキスト表示
        AppManager.ResetMoveLavel();
        AppManager.SetMoveText(SingletonTemplate<StringManager>.Instance.GetString( "HELP_TEXT_UNIT_TEAM_EDIT" ));
    }

    // 更新
    public void update( UnitScene that )
    {
    }

    // 終了
    public void end( UnitScene that )
    {
        AppManager.ResetMoveLavel();
        if( this.mUITopObject ) this.mUITopObject.SetActive( false );
    }

    //---

    private void SetUnitListUI()
    {
		GameObject listObj = FTBSUtility.FindObject( this.mUITopObject, "ScrollView" );
        ScrollView scrl_view = listObj.GetComponent<ScrollView>();
		
		List<UnitDataManager.HaveInfo> hinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();
		int idx_num = hinf.Count;
		
		
		// A nonzero slot gets an extra first entry, an empty icon, which removes the unit from the
		// slot; slot 0 has no such entry, so it cannot be emptied here. Example: with 12 owned
		// units and slot 2 there are 13 entries, where entry 0 is empty and entry 5 shows hinf[4].
		int idx_ofs = 0;
		if( CSingletonMonoBehaviour<UnitScene>.Instance.UnitPosID != 0 )
		{
			idx_ofs = 1;
		}
		idx_num += idx_ofs;
		
        LordaNia.CGameClientProtocol.TeamInfo tinf = SingletonTemplate<PlayerData>.Instance.GetCrrTeamInfo();
        PlayerData.MasterPlayerExpData pdat = SingletonTemplate<PlayerData>.Instance.GetData();
		// The main team's total cost, filled in by UnitStateTop.SetTeamUI, has the current
		// occupant's cost subtracted below, so each candidate is judged as a replacement for that
		// unit.
		int cost = (int)CSingletonMonoBehaviour<UnitScene>.Instance.Cost[ SingletonTemplate<PlayerData>.Instance.MainTeamId ];

        LordaNia.CGameClientProtocol.UnitInfo zero_inf = SingletonTemplate<UnitDataManager>.Instance.unit_info[ tinf.unit_uniqid[CSingletonMonoBehaviour<UnitScene>.Instance.UnitPosID] ];
        // An empty slot gives a null lookup, so nothing is subtracted.
        if( zero_inf != null )
        {
            MasterUnitData dat = SingletonTemplate<UnitDataManager>.Instance.GetUnitData( zero_inf.unit_id );
            cost -= dat.mCost;
        }

        CSingletonMonoBehaviour<UnitScene>.Instance.SetUnitListUI( hinf.Count, (int)SingletonTemplate<PlayerData>.Instance.MaxUnit, idx_num, Click,
        (item_obj, index) =>
		{
			if( index == 0&&idx_ofs == 1 )
			{
				UnitIcon icon = UnitDataManager.SetupIcon( 0, item_obj );
				icon.SetAway( false );
			}
			else
			{
				// Guards the index into hinf when the player owns no units.
				if( hinf.Count == 0 )
					return;

				int new_idx = index - idx_ofs;
				
				LordaNia.CGameClientProtocol.UnitInfo unit_info = hinf[new_idx].inf;
				UnitData data = hinf[new_idx].dat;

				bool is_sel_enable = true;

				UnitIcon icon = UnitDataManager.SetupIcon(unit_info, item_obj);
				icon.SetDispValType( CSingletonMonoBehaviour<UnitScene>.Instance.UIcnDispValType );

                // A unit already in any slot of this team counts as a team member and cannot be
                // picked again.
                for (int i = 0; i < tinf.unit_uniqid.Length; ++i)
                {
                    if ( unit_info.unit_uniqid == tinf.unit_uniqid[i])
                    {
                        is_sel_enable = false;
                        break;
                    }
                }
                bool is_team = !is_sel_enable;
                icon.SetTeam( is_team );
				
				// A candidate is disabled when its cost plus the remaining team cost exceeds the
				// player's limit. Example: limit 50, remaining cost 40 and a unit of cost 12 give
				// 50 < 52, so the unit is disabled. The cost-over mark is shown only on units that
				// are not already in the team.
				if( pdat.mCost < cost+data.Cost ){ is_sel_enable = false; if( !is_team ){ icon.SetCostOver( true ); } }

				if( !is_sel_enable )
                    icon.SetDisable();

				// チュートリアル触れるところをセット
				if(SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				{
					CSingletonMonoBehaviour<UnitScene>.Instance.TutorialBtnListAdd("BTN_UNIT_TEAM_UNIT_SELECT_LIST",icon.gameObject);
				}
			}
		} );
    }

	// 選択処理
    private void Click(GameObject clickObj)
    {
		// The choice is applied only after the frame-out animation finishes.
		CSingletonMonoBehaviour<UnitScene>.Instance.UIFrameOut(this.mUITopObject, () =>
        {
            if (clickObj.name == "BackBtn")
            {
            	CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.TOP);
            }
            else
            {
				int idx = IconListUI.GetClickIdx(clickObj);
				
				// Index 0 with a nonzero slot is the prepended empty entry, so the slot's id is
				// set to 0.
				if( idx == 0&&CSingletonMonoBehaviour<UnitScene>.Instance.UnitPosID != 0 )
				{
					if( SingletonTemplate<PlayerData>.Instance.team_info != null )
					{
						LordaNia.CGameClientProtocol.TeamInfo tinf = SingletonTemplate<PlayerData>.Instance.GetCrrTeamInfo();
						tinf.unit_uniqid[CSingletonMonoBehaviour<UnitScene>.Instance.UnitPosID] = 0;
					}
				}
				else
				{
					// ユニット選択
					
					if( SingletonTemplate<PlayerData>.Instance.team_info != null ){
						// Removes the offset added in SetUnitListUI so that the index matches
						// hinf.
						int disp_idx = idx;
						if( CSingletonMonoBehaviour<UnitScene>.Instance.UnitPosID != 0 )
						{
							--disp_idx;
						}

						List<UnitDataManager.HaveInfo> hinf = CSingletonMonoBehaviour<UnitScene>.Instance.GetUnitHaveInfo();

						LordaNia.CGameClientProtocol.TeamInfo tinf = SingletonTemplate<PlayerData>.Instance.GetCrrTeamInfo();
						tinf.unit_uniqid[CSingletonMonoBehaviour<UnitScene>.Instance.UnitPosID] = hinf[disp_idx].inf.unit_uniqid;
					}
				}

				// This is reached for both clearing and selecting a unit, so TOP can refresh the
				// team.
				CSingletonMonoBehaviour<UnitScene>.Instance.IsTeamUpdateReq = true;
            	CSingletonMonoBehaviour<UnitScene>.Instance.SetState(UnitScene.UNIT_STATE.TOP);
            }
        });
    }
}
