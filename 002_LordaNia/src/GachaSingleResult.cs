/*
 * Shows one gacha result unit by passing its owned-unit info to the shared UnitDetail singleton.
 * Init gives UnitDetail three callbacks. The first plays a sound and turns off all LWF animations
 * in GachaScene. The second restores the player top UI and the gacha top UI. The third does
 * nothing.
 */
using UnityEngine;
using SydeRel;
using System;
using LordaNia;

public class GachaSingleResult : MonoBehaviour {
    
    public GachaSingleResult () {

    }

    // Use this for initialization
    void Start () {

    }
    
    // Update is called once per frame
    void Update () {
        
    }

    public void Init (CGameClientProtocol.UnitInfo unitInfo) {


        var newUnitList = SingletonTemplate<UnitDataManager>.Instance.GetNewUnitList();
        // Looks up the owned-unit info for the pulled unit, since UnitDetail is started with this
        // rather than with the raw protocol UnitInfo.
        var haveInfo = SingletonTemplate<UnitDataManager>.Instance.GetHaveInfo(unitInfo);
        
        // The three START_FLAG values are OR-ed together, so this one call turns on translated
        // text, the rarity animation and the special ability display.
        SingletonTemplate<UnitDetail>.Instance.Start( haveInfo
                                                     ,((Action)(()=>{
                                                         CSoundManager.PlaySe("se104");
                                                         CSingletonMonoBehaviour<GachaScene>.Instance.SetActiveLwfAll(false);
                                                     }))
                                                     ,((Action)(()=>        // ユニット前に戻る
                                                                {
                                                                    SingletonTemplate<UnitDetail>.Instance.SetActivePlayerTopUI(true);
                                                                    CSingletonMonoBehaviour<GachaScene>.Instance.DispTopUI();
                                                                })
                                                                ),
                                                     (Action)(()=>{
                                                     })
                                                     ,UnitDetail.START_FLAG.TRANSLATE_TEXT  | 
                                                      UnitDetail.START_FLAG.RARE_ANIM |
                                                      UnitDetail.START_FLAG.SPECIAL_ABILITY);
    }
}
