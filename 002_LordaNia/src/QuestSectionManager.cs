/*
 * Holds the quest section table, read once from a CSV resource into a dictionary keyed by section
 * id, and derives each section's unlock, next-quest and badge-count state from the quest statuses
 * in QuestManager. Load must precede Setup and the lookups; Clear drops the table so the next Load
 * reads the CSV again.
 */
using System.Collections.Generic;
using SydeRel;

public class QuestSectionManager : SingletonTemplate<QuestSectionManager>
{
	public Dictionary<uint, SectionInfo> section_info { get; private set; }
	public enum COLUMN_INDEX : int
	{
		ID = 0,
		NAME,
		QUEST_IDS,
		SIZEOF
	};
	
	public class SectionInfo
	{
		public uint id;
		public string name;
		public uint[] quest_ids;
		public bool is_unlock;
		public bool is_unlock_old;
		public bool is_next;
		public int exclamation_count;
		/// <summary>
		/// True only when an unlocked section with a pending main quest was locked at the previous
		/// Setup.
		/// </summary>
		public bool IsNew()
		{
			if( is_next && is_unlock && (!is_unlock_old) )
			{
				return true;
			}
			return false;
		}
	}
	
	public void Load()
	{
		if( section_info != null )
		{
			return;
		}
		section_info = new Dictionary<uint, SectionInfo>();
		
		var resdata = FTBSUtility.getResource("AssetBundleData/Common/OnMemory/csv/cl_quest_section.csv", typeof(UnityEngine.TextAsset));
		var arrdata = CUtility.parseCsvData(resdata.ToString());
		for(int i=0; i<arrdata.Length; i++)
		{
			var d = new SectionInfo();
			d.id        = uint.Parse(arrdata[i][(int)COLUMN_INDEX.ID]);
			d.name      = arrdata[i][(int)COLUMN_INDEX.NAME];
			d.quest_ids = FTBSUtility.parseCsvDataFromIds_ToUint(arrdata[i][(int)COLUMN_INDEX.QUEST_IDS]);
			// Dictionary.Add throws on a repeated section id, and uint.Parse throws on a malformed
			// id column.
			section_info.Add(d.id, d);
		}
	}
	
	public void Clear()
	{
		if( section_info != null )
		{
			section_info.Clear();
			section_info = null;
		}
	}
	
	public void Setup()
	{
		if( section_info == null )
		{
			return;
		}
		if( QuestManager.Instance.quest_info == null )
		{
			return;
		}
		foreach( var d in section_info.Values )
		{
			// The previous unlock state is saved before resetting, which lets IsNew spot sections
			// unlocked by this pass; on the first Setup every unlocked section counts as newly
			// unlocked.
			d.is_unlock_old = d.is_unlock;
			d.is_unlock     = false;
			d.is_next       = false;
			d.exclamation_count = 0;
			foreach( uint quest_id in d.quest_ids )
			{
				foreach(var quest_status in QuestManager.Instance.quest_info.Values)
				{
					if( quest_status.status == 3 )//終了
					{
						continue;
					}
					QUEST_TYPE type = QuestManager.Instance.GetMasterInfo(quest_status.quest_id).type;
					switch(type)
					{
					case QUEST_TYPE.MAIN:
					case QUEST_TYPE.SUB:
					case QUEST_TYPE.FREE:
						break;
					default://EVENTなど
						continue;
					}
					if( quest_status.quest_id == quest_id )
					{
						d.is_unlock = true;
						
						if( (type==QUEST_TYPE.MAIN) && (quest_status.is_cleared==0) )		//次に挑戦できるクエストあり
						{
							d.is_next = true;
						}
						//未クリアのサブステージはカウントする
						if( (type!=QUEST_TYPE.MAIN) && (quest_status.is_cleared==0) )
						{
							// Uncleared SUB and FREE quests each add one; e.g. two uncleared sub
							// quests and one cleared free quest give a count of 2.
							d.exclamation_count++;
						}
					}
				}
			}
		}
	}
	
	public string GetName(uint id)
	{
		// Throws KeyNotFoundException for an unknown id, as does GetQuestIds.
		return section_info[id].name;
	}

	public uint[] GetQuestIds(uint id)
	{
		return section_info[id].quest_ids;
	}
	
	public uint GetIdFromQuestId( uint quest_id )
	{
		foreach( var p in section_info )
		{
			SectionInfo q = p.Value;
			for(int i=0; i<q.quest_ids.Length; i++)
			{
				if( q.quest_ids[i] == quest_id )
				{
					return q.id;
				}
			}
		}
		// 0 means no section lists the quest; if several do, the first met in dictionary
		// enumeration order wins.
		return 0;
	}
}
