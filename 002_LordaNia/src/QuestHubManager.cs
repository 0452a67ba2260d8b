/*
 * Loads hub definitions from a CSV into a dictionary keyed by hub id, then Setup derives each
 * hub's unlock, next and exclamation state from section and event quest data. A hub whose only
 * section id is 0 counts as an event hub. It collects its state from every event's active quests,
 * while other hubs collect theirs from their listed unlocked sections. Load must run before Setup,
 * and Clear lets Load read the file again.
 */
using System;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;
using UnityEngine;


/// <summary>
/// Hubデータ管理
/// </summary>
public class QuestHubManager : SingletonTemplate< QuestHubManager >{

	//----------
	//public

	/// <summary>
	/// Hub情報
	/// </summary>
	public class HubInfo {
		public uint id;
		public string name;
		public uint[] section_ids;
		public uint[] event_ids;
		public bool is_unlock;
		/// <summary>
		/// Holds is_unlock as it was before the last Setup, so a hub can tell whether it has just
		/// been unlocked.
		/// </summary>
		public bool is_unlock_old;
		//Sectionが未解禁で、新規最初のSectionの場合に、真
		public bool is_next; 

		public int exclamation_count;

		public HubInfo () {
		}

		/// <summary>
		/// Hubが新規かを判定
		/// </summary>
		public bool IsNew () {
			// A hub is new only if it is next, unlocked now, and was locked before the last Setup.
			if (is_next == false) return false;
			if (is_unlock == false) return false;
			if (is_unlock_old == true) return false; 
			return true;
		}
	}

	/// <summary>
	/// Hub情報
	/// </summary>
	public Dictionary<uint, HubInfo> hub_info { get; private set; }
	//----------
	//enum
	/// <summary>
	/// cl_quest_hub.csv のカラム並び順。
	/// インデックスとして参照するため並び順変更時は要修正。
	/// </summary>
	public enum COLUMN_INDEX
	{
		/// <summary>
		/// Column positions are used directly as array indexes on each CSV row.
		/// </summary>
		ID = 0,
		NAME = 1,
		section_ids = 2,
		SIZEOF
	}
	
	//load
	public void Load() {
		// Load does nothing once data exists; call Clear first to reload.
		if (this.hub_info != null) {
			return;
		}
		this.hub_info = new Dictionary<uint, HubInfo> ();

		//TextAssetにセット
		UnityEngine.Object resource = FTBSUtility.getResource("AssetBundleData/Common/OnMemory/csv/cl_quest_hub.csv", typeof (TextAsset));
		//CSV解析
		string[][] csv_array = SydeRel.CUtility.parseCsvData (resource.ToString());
		//追加
		for(int i = 0; i < csv_array.Length; i++) {
			HubInfo hub = new HubInfo ();
			// uint.Parse throws on a non-numeric id, and Dictionary.Add throws if two rows share
			// an id.
			hub.id = uint.Parse(csv_array[i][(int)COLUMN_INDEX.ID]);
			hub.name = csv_array[i][(int)COLUMN_INDEX.NAME];
			hub.section_ids = FTBSUtility.parseCsvDataFromIds_ToUint (csv_array[i][(int)COLUMN_INDEX.section_ids]);
			this.hub_info.Add(hub.id, hub);
		}
	}
	public void Clear() {
		if (this.hub_info != null) {
			this.hub_info.Clear();
			this.hub_info = null;
		}
	}

	public void Setup () {
		if (this.hub_info == null) return;
		if (QuestSectionManager.Instance.section_info == null) return; 

		foreach (HubInfo hub in this.hub_info.Values) {
			// Saves the old unlock state, then resets this hub's derived fields before it is
			// rebuilt.
			hub.is_unlock_old = hub.is_unlock;
			hub.is_unlock = false;
			hub.is_next = false;
			hub.exclamation_count = 0;
			if (IsEventHub (hub.section_ids)) {
				// Every event hub walks all events and rebuilds their active quest lists. Each
				// event hub therefore gets the total of all events' uncleared active quests.
				foreach (KeyValuePair< uint, QuestManager.EventInfo > evn_pair in QuestManager.Instance.mEventInfo) {
					//有効なイベントクエストを再登録する
					evn_pair.Value.qids_active.Clear ();
					evn_pair.Value.exclamation_count = 0;
					foreach (uint eqid in evn_pair.Value.qids) {
						if (QuestManager.Instance.IsActiveQuest(eqid)) {
							evn_pair.Value.qids_active.Add(eqid);
							hub.is_unlock = true;

							QuestInfo qinfo = QuestManager.Instance.quest_info[eqid];
							//is_cleared が 0 は、「未クリア」を表します。
							if (qinfo.is_cleared == 0) {
								evn_pair.Value.exclamation_count++;
							}
						}
					}
					hub.exclamation_count += evn_pair.Value.exclamation_count;
				}
			} else {
				foreach (uint sid in hub.section_ids) {
					//登録配置順序は、非昇順(CSVで配置しているまま)
					foreach( QuestSectionManager.SectionInfo section_info in QuestSectionManager.Instance.section_info.Values){
						// Locked sections add nothing. One unlocked listed section is enough to
						// unlock the hub, and their counts add up.
						if (section_info.is_unlock == false) continue;
						
						if (section_info.id == sid) {
							hub.is_unlock = true;
							if (section_info.is_next == true) {
								hub.is_next = true;
							}
							hub.exclamation_count += section_info.exclamation_count;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Hub名
	/// </summary>
	public string GetName(uint id) {
		// The dictionary indexer throws if the id is not loaded.
		return hub_info [id].name;
	}

	/// <summary>
	/// Sectionセット取得
	/// </summary>
	public uint[] GetSectionIds(uint id) {
		uint[] sections = hub_info [id].section_ids;
		if (IsEventHub (sections)) {
			// Event hubs return null instead of their single 0 entry.
			return null;
		}
		return sections;							
	}

	/// <summary>
	/// Hubがイベント用かを判定
	/// </summary>
	public bool IsEventHub (uint id) {
		uint[] sections = hub_info [id].section_ids;
		return IsEventHub (sections);
	}

	/// <summary>
	/// 指定したSectionID配列が、イベント用かを判定
	/// </summary>
	private bool IsEventHub(uint[] sids) {
		//Section_idsが０一つだけのHubをEventとして扱う
		if (sids != null && sids.Length == 1 && sids [0] == 0) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// SectionからHubIDを取得
	/// </summary>
	public uint GetIdFromSectionId (uint section_id) {
		// Returns the first match in dictionary order, and 0 if no hub lists the section. A search
		// for section 0 matches an event hub when one exists.
		foreach (KeyValuePair< uint, HubInfo > hub_pair in this.hub_info) {
			HubInfo hub = hub_pair.Value;
			
			for (int j = 0; j < hub.section_ids.Length; j++) {
				if (hub.section_ids [j] == section_id) {
					return hub.id; 
				}
			}
		}
		return 0;
	}
	
}
