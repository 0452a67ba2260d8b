/*
 * Fills one row of the raid participant list from a player's summary. The row shows a unit icon
 * labelled with the leader unit's level, the player's name, a level label prefixed with a
 * localized string, and the total damage dealt. Child references are looked up once in Awake, so
 * SetData can be called again each time the pooled row is rebound.
 */
using UnityEngine;
using SydeRel;
using pb = LordaNia.CGameClientProtocol;

public class RaidBossJoinListScrollItem : MonoBehaviour {
	private GameObject mIconObj;
	private UILabelCustom mNameLabel;
	private UILabelCustom mLvLabel;
	private UILabelCustom mDamageNumLabel;
	
	private void Awake() {
		mIconObj = FTBSUtility.FindObject(gameObject, "CharaIconSmall");
		mNameLabel = FTBSUtility.FindObject(gameObject, "PlayerNameLabel").GetComponent<UILabelCustom>();
		mLvLabel = FTBSUtility.FindObject(gameObject, "PlayerLvLabel").GetComponent<UILabelCustom>();
		mDamageNumLabel = FTBSUtility.FindObject(gameObject, "DamageNumLabel").GetComponent<UILabelCustom>();
	}

	public void SetData(pb.RaidJoinInfo data){
		//アイコン
		UnitIcon unit_icon = UnitDataManager.SetupIcon(UnitDataManager.GetInfo_PlayerSummaryToUnit(data.player_summary_info), mIconObj, null);
		//LV
		unit_icon.SetLv(data.player_summary_info.leader_unit_level);

		//名前
		mNameLabel.text = data.player_summary_info.player_name;

		//プレイヤーLV
		mLvLabel.text = StringManager.Instance.GetString("QUEST_LEVEL") + data.player_summary_info.player_level.ToString();

		//与ダメージ
		mDamageNumLabel.text = data.total_damage.ToString();
	}
}
