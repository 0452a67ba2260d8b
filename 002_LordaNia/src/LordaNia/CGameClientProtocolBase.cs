/*
 * Plain data classes for nested JSON fields: skill, special and equip slots, enemies with their
 * drops, and quest, mission and general rewards. Their constructors are empty, so unset strings
 * and arrays stay null and numbers stay zero.
 */
namespace LordaNia
{	//---------------------------------------------
	//共通構造体等
	public class JsonSkillSlotInfo {
		public uint	slot_idx;			//スロットインデックス
		public uint	skill_id;			//スキルID
		public JsonSkillSlotInfo() {
		}
	}
	
	public class JsonSpecialSlotInfo {
		public uint	slot_idx;			//スロットインデックス
		public uint	special_id;		//特性ID
		public uint	level;				//レベル
		public JsonSpecialSlotInfo() {
		}
	}
	
	public class JsonEquipSlotInfo {
		public uint	slot_idx;						//スロットインデックス
		public string item_uniqid;			//装備アイテムユニークID
		public uint item_id;				//装備アイテムID
		public JsonEquipSlotInfo() {
		}
	}
	
	public class JsonEnemyDropInfo {
		public int	drop_type;		//ドロップタイプ
		public uint	drop_id;			//ドロップID
		public uint drop_amount;		//ドロップ数

		public JsonEnemyDropInfo() {
		}
	}
	
	public class JsonEnemyInfo {
		public uint	enemy_id;			//敵ID
		public uint level;				//レベル
		/// <summary>
		/// drop is null until assigned, so an enemy without drops may carry null rather than an
		/// empty array.
		/// </summary>
		public JsonEnemyDropInfo[] drop;					//ドロップ報酬
		public JsonEnemyInfo() {
		}
	}
	
	public class JsonRewardInfo {
		public int reward_type;		//報酬タイプ
		public uint	reward_id;		//報酬ID
		public uint reward_amount;		//報酬数
		public JsonRewardInfo() {
		}
	}
	
	public class JsonQuestInfo {
		public uint quest_id;			//クエストID
		public int	status;				//ステータス
		public uint score;				//スコア
		public uint clear_rank;				//獲得したランク
		/// <summary>
		/// is_cleared is a byte rather than a bool, so values other than 0 and 1 can be stored.
		/// </summary>
		public byte is_cleared;				//過去にクリアしたかどうか
		public JsonQuestInfo() {
		}		
	}
	
	public class JsonQuestRewardInfo {
		public int	reward_type;	//報酬タイプ
		public uint	reward_id;		//報酬ID
		public uint	reward_amount;	//報酬数
		public JsonQuestRewardInfo() {
		}
	}
	
	public class JsonMissionRewardData {
		public int reward_type;		//報酬タイプ
		public uint	reward_id;		//報酬ID
		public uint reward_amount;		//報酬数
		public JsonMissionRewardData() {
		}
	}

}
