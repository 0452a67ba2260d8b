/*
 * Nested plain-data records of CGameClientProtocol, each holding public fields that are filled
 * from outside and read back, with no validation of their own. Most records have a parameterless
 * constructor that sets numbers to 0, strings to string.Empty, arrays to empty arrays and nested
 * records to fresh defaults, plus a copy constructor and a ToString that writes brace-delimited
 * "key":value text. Copy constructors rebuild every array element by element, copying record
 * elements through their own copy constructors, while a single nested PlayerSummaryInfo field is
 * copied by reference. Records that store an enum as an int pair it with set/get accessors that
 * cast between the int and the enum type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LordaNia
{
	public partial class CGameClientProtocol : SydeRel.CBaseWWWProtocol
	{
		/// <summary>[約定] レイド ボス バトル情報</summary>
		public partial class RaidBossBattleInfo
		{
			/// <summary>[約定] レイド ボス バトル情報 コンストラクタ</summary>
			public RaidBossBattleInfo(RaidBossBattleInfo n)
			{
				// Copies the six scalar fields one by one from n; passing a null n throws
				// NullReferenceException before anything is assigned.
				this.battle_id = n.battle_id;
				this.raid_boss_uniqid = n.raid_boss_uniqid;
				this.raid_boss_id = n.raid_boss_id;
				this.enemy_id = n.enemy_id;
				this.level = n.level;
				this.current_hp = n.current_hp;
			}
			
			/// <summary>[約定] レイド ボス バトル情報 ToString</summary>
			public override string ToString()
			{
				// Each field is appended with a trailing ", " so that no field needs a special
				// case for being last; the final separator is cut off afterwards.
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"battle_id\":{0}, ", this.battle_id);
				builder.AppendFormat("\"raid_boss_uniqid\":{0}, ", this.raid_boss_uniqid);
				builder.AppendFormat("\"raid_boss_id\":{0}, ", this.raid_boss_id);
				builder.AppendFormat("\"enemy_id\":{0}, ", this.enemy_id);
				builder.AppendFormat("\"level\":{0}, ", this.level);
				builder.AppendFormat("\"current_hp\":{0}, ", this.current_hp);
				// Removes the last two characters, which are always the ", " after current_hp, so
				// the closing brace follows the last value directly.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] 所持金情報</summary>
		public class MoneyInfo
		{
			/// <summary>[ENM] 所持金種別</summary>
			public int money_type;
			
			/// <summary>所持数</summary>
			public uint amount;

			/// <summary>[約定] 所持金情報 コンストラクタ</summary>
			public MoneyInfo()
			{
				// A fresh instance holds money_type 0 and amount 0; what 0 means as a MONEY_TYPE
				// depends on that enum's members.
				this.money_type = 0;
				this.amount = 0;
			}

			/// <summary>[約定] 所持金情報 コンストラクタ</summary>
			public MoneyInfo(MoneyInfo n)
			{
				// Both fields are value types, so the copy is fully independent of n; a null n
				// throws.
				this.money_type = n.money_type;
				this.amount = n.amount;
			}

			/// <summary>[約定] 所持金情報 ToString</summary>
			public override string ToString()
			{
				// Writes keys in declaration order, with the raw int money_type rather than the
				// enum name.
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"money_type\":{0}, ", this.money_type);
				builder.AppendFormat("\"amount\":{0}, ", this.amount);
				// Trace: money_type 1 and amount 50 build {"money_type":1, "amount":50, and
				// cutting the last two characters leaves {"money_type":1, "amount":50}.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}

			/// <summary>[アクセサ] [ENM] 所持金種別</summary>
			public void setMoneyType(MONEY_TYPE _money_type) {
				// Stores the enum's underlying int, which is the form copied and printed by the
				// constructor and ToString above.
				money_type = (int)_money_type;
			}
			/// <summary>[アクセサ] [ENM] 所持金種別</summary>
			public MONEY_TYPE getMoneyType() {
				// Casts the stored int back; an int with no matching MONEY_TYPE member still casts
				// without error and comes back as an unnamed enum value.
				return (MONEY_TYPE)money_type;
			}
		}
		/// <summary>[約定] ポイント情報</summary>
		public class PointInfo
		{
			/// <summary>[ENM] ポイント種別</summary>
			public int point_type;
			
			/// <summary>ポイント数</summary>
			public uint amount;

			/// <summary>[約定] ポイント情報 コンストラクタ</summary>
			public PointInfo()
			{
				// Same zero defaults as MoneyInfo; a POINT_TYPE of 0 is whatever that enum assigns
				// to 0.
				this.point_type = 0;
				this.amount = 0;
			}

			/// <summary>[約定] ポイント情報 コンストラクタ</summary>
			public PointInfo(PointInfo n)
			{
				// Copies two value-type fields, so later changes to n do not reach this instance.
				this.point_type = n.point_type;
				this.amount = n.amount;
			}

			/// <summary>[約定] ポイント情報 ToString</summary>
			public override string ToString()
			{
				// Same trailing-separator build as MoneyInfo, printing point_type as its raw int.
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"point_type\":{0}, ", this.point_type);
				builder.AppendFormat("\"amount\":{0}, ", this.amount);
				// Trace: point_type 2 and amount 300 give {"point_type":2, "amount":300} once the
				// final ", " is cut.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}

			/// <summary>[アクセサ] [ENM] ポイント種別</summary>
			public void setPointType(POINT_TYPE _point_type) {
				// Keeps the int form of the enum in point_type, the field that copying and
				// printing read.
				point_type = (int)_point_type;
			}
			/// <summary>[アクセサ] [ENM] ポイント種別</summary>
			public POINT_TYPE getPointType() {
				// No range check: any stored int, including one never set through setPointType, is
				// cast to POINT_TYPE as is.
				return (POINT_TYPE)point_type;
			}
		}
		/// <summary>[約定] プレイヤー情報</summary>
		public class PlayerInfo
		{
			/// <summary>プレイヤー一意Id</summary>
			public ulong player_uniqid;
			
			/// <summary>プレイヤーId(堅持値)</summary>
			public string player_id;
			
			/// <summary>プレイヤー名</summary>
			public string name;
			
			/// <summary>経験値</summary>
			public double exp;
			
			/// <summary>プレイヤーレベル</summary>
			public uint level;
			
			/// <summary>スタミナ</summary>
			public uint stamina;
			
			/// <summary>スタミナ更新時間</summary>
			public uint stamina_update_time;
			
			/// <summary>レイドポイント</summary>
			public uint raid_point;
			
			/// <summary>レイドポイント更新時間</summary>
			public uint raid_point_update_time;
			
			/// <summary>保有ユニット最大数</summary>
			public uint max_unit;
			
			/// <summary>保有アイテム最大数</summary>
			public uint max_item;
			
			/// <summary>フレンド枠最大数</summary>
			public uint max_friend;
			
			/// <summary>メインチームIndex</summary>
			public uint main_team_idx;
			
			/// <summary>所持金リスト</summary>
			public MoneyInfo[] money;
			
			/// <summary>ポイントリスト</summary>
			public PointInfo[] point;
			
			/// <summary>フラグリスト</summary>
			public uint[] flag;

			/// <summary>[約定] プレイヤー情報 コンストラクタ</summary>
			public PlayerInfo()
			{
				// Every array starts empty rather than null because the copy constructor and
				// ToString read .Length on money, point and flag unconditionally.
				this.player_uniqid = 0;
				this.player_id = string.Empty;
				this.name = string.Empty;
				// exp is the only double here; all other counters and times are uint, so they
				// cannot hold negative values.
				this.exp = 0;
				this.level = 0;
				this.stamina = 0;
				this.stamina_update_time = 0;
				this.raid_point = 0;
				this.raid_point_update_time = 0;
				this.max_unit = 0;
				this.max_item = 0;
				this.max_friend = 0;
				this.main_team_idx = 0;
				// An empty money array prints as "money":{} and copies as another empty array.
				this.money = new MoneyInfo[0];
				this.point = new PointInfo[0];
				this.flag = new uint[0];
			}

			/// <summary>[約定] プレイヤー情報 コンストラクタ</summary>
			public PlayerInfo(PlayerInfo n)
			{
				// n and its three arrays must be non-null, or the copy throws
				// NullReferenceException partway through assignment.
				this.player_uniqid = n.player_uniqid;
				// Strings are immutable, so sharing the reference with n leaves the two instances
				// independent for player_id and name.
				this.player_id = n.player_id;
				this.name = n.name;
				this.exp = n.exp;
				this.level = n.level;
				this.stamina = n.stamina;
				this.stamina_update_time = n.stamina_update_time;
				this.raid_point = n.raid_point;
				this.raid_point_update_time = n.raid_point_update_time;
				this.max_unit = n.max_unit;
				this.max_item = n.max_item;
				this.max_friend = n.max_friend;
				this.main_team_idx = n.main_team_idx;
				// Allocates a new array of the same length and copies each MoneyInfo through its
				// copy constructor, so editing an element of the copy does not change n; a null
				// element in n.money throws.
				this.money = new MoneyInfo[n.money.Length];
				for (int idx = 0; idx < money.Length; ++idx) {
					this.money[idx] = new MoneyInfo(n.money[idx]);
				}
				// Same deep copy for PointInfo elements; the loop bound uses the new array's
				// length, which equals n.point.Length.
				this.point = new PointInfo[n.point.Length];
				for (int idx = 0; idx < point.Length; ++idx) {
					this.point[idx] = new PointInfo(n.point[idx]);
				}
				// uint elements are values, so copying each slot is enough to make the flag array
				// independent.
				this.flag = new uint[n.flag.Length];
				for (int idx = 0; idx < flag.Length; ++idx) {
					this.flag[idx] = n.flag[idx];
				}
			}

			/// <summary>[約定] プレイヤー情報 ToString</summary>
			public override string ToString()
			{
				// Scalars are written first, then the three arrays, each as a nested brace group
				// of its elements' own ToString output.
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"player_uniqid\":{0}, ", this.player_uniqid);
				builder.AppendFormat("\"player_id\":{0}, ", this.player_id);
				builder.AppendFormat("\"name\":{0}, ", this.name);
				// AppendFormat without a format provider uses the current culture, so a double
				// such as 1.5 can print as 1,5 under a culture whose decimal separator is a comma.
				builder.AppendFormat("\"exp\":{0}, ", this.exp);
				builder.AppendFormat("\"level\":{0}, ", this.level);
				builder.AppendFormat("\"stamina\":{0}, ", this.stamina);
				builder.AppendFormat("\"stamina_update_time\":{0}, ", this.stamina_update_time);
				builder.AppendFormat("\"raid_point\":{0}, ", this.raid_point);
				builder.AppendFormat("\"raid_point_update_time\":{0}, ", this.raid_point_update_time);
				builder.AppendFormat("\"max_unit\":{0}, ", this.max_unit);
				builder.AppendFormat("\"max_item\":{0}, ", this.max_item);
				builder.AppendFormat("\"max_friend\":{0}, ", this.max_friend);
				builder.AppendFormat("\"main_team_idx\":{0}, ", this.main_team_idx);
				// Array groups use braces, not square brackets, and the key is written with Append
				// since the value is built piece by piece below.
				builder.Append("\"money\":");
				builder.Append("{");
				// Without this guard the Remove below would cut the ":" and "{" just written for
				// an empty array instead of a separator.
				if (0 < money.Length) {
					Array.ForEach( money, c => {
						// Each MoneyInfo is formatted through its own ToString, so this yields
						// {"money_type":1, "amount":50}, per element.
						builder.AppendFormat("{0}, ", c);
					});
					// Cuts the ", " after the last element; with two elements the group reads {a,
					// b, then {a, b after trimming, closed by the next append.
					builder.Remove(builder.Length-2, 2);
				}
				// The group's closing brace is followed by ", " like any scalar field, keeping the
				// separator pattern uniform for the next key.
				builder.Append("}, ");
				builder.Append("\"point\":");
				builder.Append("{");
				if (0 < point.Length) {
					Array.ForEach( point, c => {
						builder.AppendFormat("{0}, ", c);
					});
					builder.Remove(builder.Length-2, 2);
				}
				builder.Append("}, ");
				builder.Append("\"flag\":");
				builder.Append("{");
				// Flags are plain uints, so each element prints as a bare number, e.g. flags 3 and
				// 7 give "flag":{3, 7}.
				if (0 < flag.Length) {
					Array.ForEach( flag, c => {
						builder.AppendFormat("{0}, ", c);
					});
					builder.Remove(builder.Length-2, 2);
				}
				// flag is the last field, so this ", " is the one that the following Remove
				// strips.
				builder.Append("}, ");
				// Trace with an empty flag array: the text ends "flag":{}, and after this cut
				// becomes "flag":{} before the outer brace is added.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] プレイヤーサマリー情報</summary>
		public class PlayerSummaryInfo
		{
			/// <summary>プレイヤー一意Id</summary>
			public ulong player_uniqid;
			
			/// <summary>プレイヤー名</summary>
			public string player_name;
			
			/// <summary>プレイヤーレベル</summary>
			public uint player_level;
			
			/// <summary>リーダー ユニット一意Id</summary>
			public ulong leader_unit_uniqid;
			
			/// <summary>リーダー ユニットId</summary>
			public uint leader_unit_id;
			
			/// <summary>リーダー ユニットレベル</summary>
			public uint leader_unit_level;
			
			/// <summary>リーダー ユニットスキルレベル</summary>
			public uint leader_unit_special_level;
			
			/// <summary>リーダー ユニット装備アイテムリスト</summary>
			public uint[] leader_unit_equip_item;
			
			/// <summary>最終プレイ時刻</summary>
			public uint last_play_time;

			/// <summary>[約定] プレイヤーサマリー情報 コンストラクタ</summary>
			public PlayerSummaryInfo()
			{
				// leader_unit_equip_item starts as an empty array so that copying and printing can
				// read its Length without a null check.
				this.player_uniqid = 0;
				this.player_name = string.Empty;
				this.player_level = 0;
				this.leader_unit_uniqid = 0;
				this.leader_unit_id = 0;
				this.leader_unit_level = 0;
				this.leader_unit_special_level = 0;
				this.leader_unit_equip_item = new uint[0];
				this.last_play_time = 0;
			}

			/// <summary>[約定] プレイヤーサマリー情報 コンストラクタ</summary>
			public PlayerSummaryInfo(PlayerSummaryInfo n)
			{
				// n and n.leader_unit_equip_item must be non-null; player_name is shared by
				// reference, which is harmless for an immutable string.
				this.player_uniqid = n.player_uniqid;
				this.player_name = n.player_name;
				this.player_level = n.player_level;
				this.leader_unit_uniqid = n.leader_unit_uniqid;
				this.leader_unit_id = n.leader_unit_id;
				this.leader_unit_level = n.leader_unit_level;
				this.leader_unit_special_level = n.leader_unit_special_level;
				// The uint array is rebuilt slot by slot so that edits to either instance's
				// equipment list stay local.
				this.leader_unit_equip_item = new uint[n.leader_unit_equip_item.Length];
				for (int idx = 0; idx < leader_unit_equip_item.Length; ++idx) {
					this.leader_unit_equip_item[idx] = n.leader_unit_equip_item[idx];
				}
				this.last_play_time = n.last_play_time;
			}

			/// <summary>[約定] プレイヤーサマリー情報 ToString</summary>
			public override string ToString()
			{
				// Fields print in declaration order, with the equipment array as a nested brace
				// group between the leader fields and last_play_time.
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"player_uniqid\":{0}, ", this.player_uniqid);
				builder.AppendFormat("\"player_name\":{0}, ", this.player_name);
				builder.AppendFormat("\"player_level\":{0}, ", this.player_level);
				builder.AppendFormat("\"leader_unit_uniqid\":{0}, ", this.leader_unit_uniqid);
				builder.AppendFormat("\"leader_unit_id\":{0}, ", this.leader_unit_id);
				builder.AppendFormat("\"leader_unit_level\":{0}, ", this.leader_unit_level);
				builder.AppendFormat("\"leader_unit_special_level\":{0}, ", this.leader_unit_special_level);
				builder.Append("\"leader_unit_equip_item\":");
				builder.Append("{");
				// Skipping the trim for an empty array keeps the group's opening brace; an empty
				// list prints as "leader_unit_equip_item":{}.
				if (0 < leader_unit_equip_item.Length) {
					Array.ForEach( leader_unit_equip_item, c => {
						builder.AppendFormat("{0}, ", c);
					});
					builder.Remove(builder.Length-2, 2);
				}
				builder.Append("}, ");
				// Because last_play_time follows the array, the final trim below removes this
				// field's ", " rather than the array group's.
				builder.AppendFormat("\"last_play_time\":{0}, ", this.last_play_time);
				// Trace: last_play_time 100 leaves ..."last_play_time":100, and cutting two
				// characters leaves ..."last_play_time":100 for the closing brace.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] レンタル プレイヤー情報</summary>
		public class RentalPlayerInfo
		{
			/// <summary>[ENM] プレイヤー関係種別</summary>
			public int player_relation_type;
			
			/// <summary>プレイヤーサマリー情報</summary>
			public PlayerSummaryInfo player_summary_info;
			
			/// <summary>フレンド ポイント</summary>
			public uint friend_point;
			
			/// <summary>即フレ申請中か</summary>
			public byte is_favorite;

			/// <summary>[約定] レンタル プレイヤー情報 コンストラクタ</summary>
			public RentalPlayerInfo()
			{
				// Creates its own PlayerSummaryInfo so a default instance never holds a null
				// summary.
				this.player_relation_type = 0;
				this.player_summary_info = new PlayerSummaryInfo();
				this.friend_point = 0;
				this.is_favorite = 0;
			}

			/// <summary>[約定] レンタル プレイヤー情報 コンストラクタ</summary>
			public RentalPlayerInfo(RentalPlayerInfo n)
			{
				this.player_relation_type = n.player_relation_type;
				// Copies the summary reference, not the object: the copy and n share one
				// PlayerSummaryInfo, so changing its fields through either is seen by both.
				this.player_summary_info = n.player_summary_info;
				this.friend_point = n.friend_point;
				this.is_favorite = n.is_favorite;
			}

			/// <summary>[約定] レンタル プレイヤー情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"player_relation_type\":{0}, ", this.player_relation_type);
				// The nested summary is written through its own ToString; if the field is null,
				// AppendFormat writes nothing between the colon and the comma.
				builder.AppendFormat("\"player_summary_info\":{0}, ", this.player_summary_info);
				builder.AppendFormat("\"friend_point\":{0}, ", this.friend_point);
				// is_favorite is a byte and prints as its number, 0 or 1 for example, not as true
				// or false.
				builder.AppendFormat("\"is_favorite\":{0}, ", this.is_favorite);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}

			/// <summary>[アクセサ] [ENM] プレイヤー関係種別</summary>
			public void setPlayerRelationType(PLAYER_RELATION_TYPE _player_relation_type) {
				// Stores the relation enum as its underlying int in player_relation_type.
				player_relation_type = (int)_player_relation_type;
			}
			/// <summary>[アクセサ] [ENM] プレイヤー関係種別</summary>
			public PLAYER_RELATION_TYPE getPlayerRelationType() {
				// Returns the stored int cast to PLAYER_RELATION_TYPE with no check that the value
				// is a defined member.
				return (PLAYER_RELATION_TYPE)player_relation_type;
			}
		}
		/// <summary>[約定] アイテム情報</summary>
		public class ItemInfo
		{
			/// <summary>アイテム一意Id</summary>
			public ulong item_uniqid;
			
			/// <summary>アイテムId</summary>
			public uint item_id;
			
			/// <summary>所持数</summary>
			public uint amount;
			
			/// <summary>装備ユニット一意Id</summary>
			public ulong equip_unit_uniqid;
			
			/// <summary>新規入手かどうか</summary>
			public byte is_new;

			/// <summary>[約定] アイテム情報 コンストラクタ</summary>
			public ItemInfo()
			{
				// All five fields are numeric, so a default ItemInfo prints every value as 0.
				this.item_uniqid = 0;
				this.item_id = 0;
				this.amount = 0;
				this.equip_unit_uniqid = 0;
				this.is_new = 0;
			}

			/// <summary>[約定] アイテム情報 コンストラクタ</summary>
			public ItemInfo(ItemInfo n)
			{
				// A field-by-field copy of value types, fully independent of n; a null n throws.
				this.item_uniqid = n.item_uniqid;
				this.item_id = n.item_id;
				this.amount = n.amount;
				this.equip_unit_uniqid = n.equip_unit_uniqid;
				this.is_new = n.is_new;
			}

			/// <summary>[約定] アイテム情報 ToString</summary>
			public override string ToString()
			{
				// Uses the same append-then-trim build; is_new prints as a byte number.
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"item_uniqid\":{0}, ", this.item_uniqid);
				builder.AppendFormat("\"item_id\":{0}, ", this.item_id);
				builder.AppendFormat("\"amount\":{0}, ", this.amount);
				builder.AppendFormat("\"equip_unit_uniqid\":{0}, ", this.equip_unit_uniqid);
				builder.AppendFormat("\"is_new\":{0}, ", this.is_new);
				// Trace: item_uniqid 9, item_id 4, amount 2, equip_unit_uniqid 0, is_new 1 end as
				// ..."is_new":1, then ..."is_new":1 before the closing brace.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] アイテム売却情報</summary>
		public class ItemSellInfo
		{
			/// <summary>アイテム一意Id</summary>
			public ulong item_uniqid;
			
			/// <summary>対象アイテム数</summary>
			public uint amount;

			/// <summary>[約定] アイテム売却情報 コンストラクタ</summary>
			public ItemSellInfo()
			{
				// Both fields default to 0.
				this.item_uniqid = 0;
				this.amount = 0;
			}

			/// <summary>[約定] アイテム売却情報 コンストラクタ</summary>
			public ItemSellInfo(ItemSellInfo n)
			{
				// Copies the two numeric fields; nothing is shared with n afterward.
				this.item_uniqid = n.item_uniqid;
				this.amount = n.amount;
			}

			/// <summary>[約定] アイテム売却情報 ToString</summary>
			public override string ToString()
			{
				// Prints item_uniqid and amount in that order.
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"item_uniqid\":{0}, ", this.item_uniqid);
				builder.AppendFormat("\"amount\":{0}, ", this.amount);
				// Trace: item_uniqid 12 and amount 3 produce {"item_uniqid":12, "amount":3} after
				// the trailing ", " is cut.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] クエストランキング情報</summary>
		public class QuestRankingInfo
		{
			/// <summary>ランキング</summary>
			public uint rank;
			
			/// <summary>スコア</summary>
			public uint score;
			
			/// <summary>プレイヤーサマリー情報</summary>
			public PlayerSummaryInfo player_summary_info;

			/// <summary>[約定] クエストランキング情報 コンストラクタ</summary>
			public QuestRankingInfo()
			{
				// A default instance owns a fresh PlayerSummaryInfo, so player_summary_info is not
				// null until set otherwise.
				this.rank = 0;
				this.score = 0;
				this.player_summary_info = new PlayerSummaryInfo();
			}

			/// <summary>[約定] クエストランキング情報 コンストラクタ</summary>
			public QuestRankingInfo(QuestRankingInfo n)
			{
				this.rank = n.rank;
				this.score = n.score;
				// Shares n's PlayerSummaryInfo object by reference, while rank and score are
				// copied by value.
				this.player_summary_info = n.player_summary_info;
			}

			/// <summary>[約定] クエストランキング情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"rank\":{0}, ", this.rank);
				builder.AppendFormat("\"score\":{0}, ", this.score);
				// Embeds the nested summary's own brace-delimited text as the value of
				// player_summary_info.
				builder.AppendFormat("\"player_summary_info\":{0}, ", this.player_summary_info);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] チーム情報</summary>
		public class TeamInfo
		{
			/// <summary>チームIndex</summary>
			public uint team_idx;
			
			/// <summary>ユニット一意IDリスト</summary>
			public ulong[] unit_uniqid;

			/// <summary>[約定] チーム情報 コンストラクタ</summary>
			public TeamInfo()
			{
				// unit_uniqid starts empty rather than null, which the copy constructor and
				// ToString both depend on.
				this.team_idx = 0;
				this.unit_uniqid = new ulong[0];
			}

			/// <summary>[約定] チーム情報 コンストラクタ</summary>
			public TeamInfo(TeamInfo n)
			{
				this.team_idx = n.team_idx;
				// Builds a new array of n's length and copies each ulong, so the two teams never
				// share a unit list.
				this.unit_uniqid = new ulong[n.unit_uniqid.Length];
				for (int idx = 0; idx < unit_uniqid.Length; ++idx) {
					this.unit_uniqid[idx] = n.unit_uniqid[idx];
				}
			}

			/// <summary>[約定] チーム情報 ToString</summary>
			public override string ToString()
			{
				// team_idx is printed first, then the id list as a nested brace group.
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"team_idx\":{0}, ", this.team_idx);
				builder.Append("\"unit_uniqid\":");
				builder.Append("{");
				// An empty list skips the inner trim and prints as "unit_uniqid":{}.
				if (0 < unit_uniqid.Length) {
					Array.ForEach( unit_uniqid, c => {
						builder.AppendFormat("{0}, ", c);
					});
					builder.Remove(builder.Length-2, 2);
				}
				builder.Append("}, ");
				// Strips the ", " added after the list's closing brace, since the list is the last
				// field.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] プレゼントユニット情報</summary>
		public class PresentUnitInfo
		{
			/// <summary>ユニットId</summary>
			public uint unit_id;
			
			/// <summary>ユニットレベル</summary>
			public uint level;
			
			/// <summary>ユニットスキルレベル</summary>
			public uint special_level;

			/// <summary>[約定] プレゼントユニット情報 コンストラクタ</summary>
			public PresentUnitInfo()
			{
				// All three fields default to 0.
				this.unit_id = 0;
				this.level = 0;
				this.special_level = 0;
			}

			/// <summary>[約定] プレゼントユニット情報 コンストラクタ</summary>
			public PresentUnitInfo(PresentUnitInfo n)
			{
				// Copies three uint fields; used by PresentInfo's copy constructor for each
				// element of present_unit.
				this.unit_id = n.unit_id;
				this.level = n.level;
				this.special_level = n.special_level;
			}

			/// <summary>[約定] プレゼントユニット情報 ToString</summary>
			public override string ToString()
			{
				// The output of this method becomes one element inside PresentInfo's present_unit
				// group.
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"unit_id\":{0}, ", this.unit_id);
				builder.AppendFormat("\"level\":{0}, ", this.level);
				builder.AppendFormat("\"special_level\":{0}, ", this.special_level);
				// Trace: unit_id 5, level 1, special_level 1 yields {"unit_id":5, "level":1,
				// "special_level":1}.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] プレゼント情報</summary>
		public class PresentInfo
		{
			/// <summary>プレゼント一意Id</summary>
			public ulong present_uniqid;
			
			/// <summary>[ENM] プレゼント種別</summary>
			public int present_kind;
			
			/// <summary>プレゼントId. 通貨の場合は通貨ID</summary>
			public ulong present_id;
			
			/// <summary>プレゼント対象数</summary>
			public uint present_amount;
			
			/// <summary>件名</summary>
			public string message_subject;
			
			/// <summary>本文</summary>
			public string message_body;
			
			/// <summary>送信者名</summary>
			public string sender_name;
			
			/// <summary>送信年月日</summary>
			public uint send_time;
			
			/// <summary>既読かどうか</summary>
			public byte is_read;
			
			/// <summary>プレゼントユニット情報配列</summary>
			public PresentUnitInfo[] present_unit;

			/// <summary>[約定] プレゼント情報 コンストラクタ</summary>
			public PresentInfo()
			{
				// Strings start empty and present_unit starts as an empty array so reads of
				// .Length in copying and printing do not meet null.
				this.present_uniqid = 0;
				this.present_kind = 0;
				this.present_id = 0;
				this.present_amount = 0;
				this.message_subject = string.Empty;
				this.message_body = string.Empty;
				this.sender_name = string.Empty;
				this.send_time = 0;
				this.is_read = 0;
				this.present_unit = new PresentUnitInfo[0];
			}

			/// <summary>[約定] プレゼント情報 コンストラクタ</summary>
			public PresentInfo(PresentInfo n)
			{
				// n and n.present_unit must be non-null; the three strings are shared by
				// reference, which leaves the copies independent because strings are immutable.
				this.present_uniqid = n.present_uniqid;
				this.present_kind = n.present_kind;
				this.present_id = n.present_id;
				this.present_amount = n.present_amount;
				this.message_subject = n.message_subject;
				this.message_body = n.message_body;
				this.sender_name = n.sender_name;
				this.send_time = n.send_time;
				this.is_read = n.is_read;
				// Each PresentUnitInfo is copied through its copy constructor, so the new array
				// holds separate objects; a null element throws.
				this.present_unit = new PresentUnitInfo[n.present_unit.Length];
				for (int idx = 0; idx < present_unit.Length; ++idx) {
					this.present_unit[idx] = new PresentUnitInfo(n.present_unit[idx]);
				}
			}

			/// <summary>[約定] プレゼント情報 ToString</summary>
			public override string ToString()
			{
				// Scalars first, then present_unit as a nested brace group of each unit's own
				// text.
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"present_uniqid\":{0}, ", this.present_uniqid);
				builder.AppendFormat("\"present_kind\":{0}, ", this.present_kind);
				builder.AppendFormat("\"present_id\":{0}, ", this.present_id);
				builder.AppendFormat("\"present_amount\":{0}, ", this.present_amount);
				// String values go in as-is, without surrounding quotes or escaping, so a subject
				// containing a comma or brace appears verbatim in the output.
				builder.AppendFormat("\"message_subject\":{0}, ", this.message_subject);
				builder.AppendFormat("\"message_body\":{0}, ", this.message_body);
				builder.AppendFormat("\"sender_name\":{0}, ", this.sender_name);
				builder.AppendFormat("\"send_time\":{0}, ", this.send_time);
				builder.AppendFormat("\"is_read\":{0}, ", this.is_read);
				builder.Append("\"present_unit\":");
				builder.Append("{");
				// With no units the inner trim is skipped and the group prints as
				// "present_unit":{}.
				if (0 < present_unit.Length) {
					Array.ForEach( present_unit, c => {
						builder.AppendFormat("{0}, ", c);
					});
					builder.Remove(builder.Length-2, 2);
				}
				builder.Append("}, ");
				// present_unit is the last field, so this cut removes the ", " after its closing
				// brace.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}

			/// <summary>[アクセサ] [ENM] プレゼント種別</summary>
			public void setPresentKind(PRESENT_KIND _present_kind) {
				// Stores the enum's int form in present_kind.
				present_kind = (int)_present_kind;
			}
			/// <summary>[アクセサ] [ENM] プレゼント種別</summary>
			public PRESENT_KIND getPresentKind() {
				// Casts present_kind to PRESENT_KIND without checking that a member exists for it.
				return (PRESENT_KIND)present_kind;
			}
		}
		/// <summary>[約定] フレンド情報</summary>
		public class FriendInfo
		{
			/// <summary>プレイヤーサマリー情報</summary>
			public PlayerSummaryInfo player_summary_info;
			
			/// <summary>[ENM] フレンド ステータス</summary>
			public int status;
			
			/// <summary>即フレ申請中か</summary>
			public byte is_favorite;
			
			/// <summary>フレンドギフト送信済みか</summary>
			public byte is_gift_send;

			/// <summary>[約定] フレンド情報 コンストラクタ</summary>
			public FriendInfo()
			{
				// Starts with its own PlayerSummaryInfo, so player_summary_info is non-null on a
				// fresh instance.
				this.player_summary_info = new PlayerSummaryInfo();
				this.status = 0;
				this.is_favorite = 0;
				this.is_gift_send = 0;
			}

			/// <summary>[約定] フレンド情報 コンストラクタ</summary>
			public FriendInfo(FriendInfo n)
			{
				// Copies the summary reference, so this FriendInfo and n point at the same
				// PlayerSummaryInfo object.
				this.player_summary_info = n.player_summary_info;
				this.status = n.status;
				this.is_favorite = n.is_favorite;
				this.is_gift_send = n.is_gift_send;
			}

			/// <summary>[約定] フレンド情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				// The summary is printed first, through its own ToString; a null summary prints as
				// an empty value.
				builder.AppendFormat("\"player_summary_info\":{0}, ", this.player_summary_info);
				builder.AppendFormat("\"status\":{0}, ", this.status);
				builder.AppendFormat("\"is_favorite\":{0}, ", this.is_favorite);
				builder.AppendFormat("\"is_gift_send\":{0}, ", this.is_gift_send);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}

			/// <summary>[アクセサ] [ENM] フレンド ステータス</summary>
			public void setStatus(FRIEND_STATUS _status) {
				// Stores the enum's underlying int in status.
				status = (int)_status;
			}
			/// <summary>[アクセサ] [ENM] フレンド ステータス</summary>
			public FRIEND_STATUS getStatus() {
				// Casts the stored status int to FRIEND_STATUS with no range check.
				return (FRIEND_STATUS)status;
			}
		}
		/// <summary>[約定] ギフト情報</summary>
		public class GiftInfo
		{
			/// <summary>ギフト一意Id</summary>
			public ulong gift_uniqid;
			
			/// <summary>ギフトマスタId</summary>
			public uint gift_id;
			
			/// <summary>送信者名</summary>
			public string sender_name;

			/// <summary>[約定] ギフト情報 コンストラクタ</summary>
			public GiftInfo()
			{
				// sender_name starts as string.Empty rather than null.
				this.gift_uniqid = 0;
				this.gift_id = 0;
				this.sender_name = string.Empty;
			}

			/// <summary>[約定] ギフト情報 コンストラクタ</summary>
			public GiftInfo(GiftInfo n)
			{
				// Two numeric copies and one shared immutable string; a null n throws.
				this.gift_uniqid = n.gift_uniqid;
				this.gift_id = n.gift_id;
				this.sender_name = n.sender_name;
			}

			/// <summary>[約定] ギフト情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"gift_uniqid\":{0}, ", this.gift_uniqid);
				builder.AppendFormat("\"gift_id\":{0}, ", this.gift_id);
				// sender_name is written without quotes, like every string field in these records.
				builder.AppendFormat("\"sender_name\":{0}, ", this.sender_name);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] ユーザー情報</summary>
		public class UserInfo
		{
			/// <summary>Native プレイヤーId</summary>
			public ulong native_user_id;
			
			/// <summary>誕生年月</summary>
			public string birth_year_month;
			
			/// <summary>未成年制限年齢</summary>
			public uint cesa_limit_age;
			
			/// <summary>紹介コード</summary>
			public string invite_code;

			/// <summary>[約定] ユーザー情報 コンストラクタ</summary>
			public UserInfo()
			{
				// Both strings start as string.Empty and both numbers as 0.
				this.native_user_id = 0;
				this.birth_year_month = string.Empty;
				this.cesa_limit_age = 0;
				this.invite_code = string.Empty;
			}

			/// <summary>[約定] ユーザー情報 コンストラクタ</summary>
			public UserInfo(UserInfo n)
			{
				// Copies all four fields; the two strings are shared references, which leaves the
				// instances independent because strings are immutable.
				this.native_user_id = n.native_user_id;
				this.birth_year_month = n.birth_year_month;
				this.cesa_limit_age = n.cesa_limit_age;
				this.invite_code = n.invite_code;
			}

			/// <summary>[約定] ユーザー情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"native_user_id\":{0}, ", this.native_user_id);
				// birth_year_month is printed exactly as stored, without quotes or reformatting.
				builder.AppendFormat("\"birth_year_month\":{0}, ", this.birth_year_month);
				builder.AppendFormat("\"cesa_limit_age\":{0}, ", this.cesa_limit_age);
				builder.AppendFormat("\"invite_code\":{0}, ", this.invite_code);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] ショップラインナップ情報</summary>
		public class ShopLineupInfo
		{
			/// <summary>ショップラインナップId</summary>
			public uint shop_lineup_id;
			
			/// <summary>ショップアイテム名(購入商品名)</summary>
			public string shop_item_name;
			
			/// <summary>対象アイテム数(購入個数)</summary>
			public uint amount;

			/// <summary>[約定] ショップラインナップ情報 コンストラクタ</summary>
			public ShopLineupInfo()
			{
				// shop_item_name starts as string.Empty; the numeric fields start at 0.
				this.shop_lineup_id = 0;
				this.shop_item_name = string.Empty;
				this.amount = 0;
			}

			/// <summary>[約定] ショップラインナップ情報 コンストラクタ</summary>
			public ShopLineupInfo(ShopLineupInfo n)
			{
				// Field-by-field copy; a null n throws NullReferenceException.
				this.shop_lineup_id = n.shop_lineup_id;
				this.shop_item_name = n.shop_item_name;
				this.amount = n.amount;
			}

			/// <summary>[約定] ショップラインナップ情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"shop_lineup_id\":{0}, ", this.shop_lineup_id);
				// The name is inserted as raw text between the colon and the following ", ".
				builder.AppendFormat("\"shop_item_name\":{0}, ", this.shop_item_name);
				builder.AppendFormat("\"amount\":{0}, ", this.amount);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] アイテムショップラインナップ情報</summary>
		public class ItemShopLineupInfo
		{
			/// <summary>アイテムショップラインナップId</summary>
			public uint item_shop_lineup_id;
			
			/// <summary>対象アイテム数(購入個数)</summary>
			public uint amount;
			
			/// <summary>購入可能回数</summary>
			public uint limit_amount;
			
			/// <summary>ラインナップの終了日時</summary>
			public string end_date;
			
			/// <summary>購入可能回数の残り</summary>
			public uint remain_amount;

			/// <summary>[約定] アイテムショップラインナップ情報 コンストラクタ</summary>
			public ItemShopLineupInfo()
			{
				// end_date is a string, so it defaults to string.Empty while the counters default
				// to 0.
				this.item_shop_lineup_id = 0;
				this.amount = 0;
				this.limit_amount = 0;
				this.end_date = string.Empty;
				this.remain_amount = 0;
			}

			/// <summary>[約定] アイテムショップラインナップ情報 コンストラクタ</summary>
			public ItemShopLineupInfo(ItemShopLineupInfo n)
			{
				// Copies all five fields; no field is checked, so nothing here keeps remain_amount
				// at or below limit_amount.
				this.item_shop_lineup_id = n.item_shop_lineup_id;
				this.amount = n.amount;
				this.limit_amount = n.limit_amount;
				this.end_date = n.end_date;
				this.remain_amount = n.remain_amount;
			}

			/// <summary>[約定] アイテムショップラインナップ情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"item_shop_lineup_id\":{0}, ", this.item_shop_lineup_id);
				builder.AppendFormat("\"amount\":{0}, ", this.amount);
				builder.AppendFormat("\"limit_amount\":{0}, ", this.limit_amount);
				// end_date prints exactly as stored, with no date parsing or formatting.
				builder.AppendFormat("\"end_date\":{0}, ", this.end_date);
				builder.AppendFormat("\"remain_amount\":{0}, ", this.remain_amount);
				// Trace: remain_amount 2 leaves ..."remain_amount":2, and the cut turns it into
				// ..."remain_amount":2 before the brace.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] イベントバナー情報</summary>
		public class EventBannerInfo
		{
			/// <summary>表示する画像URL</summary>
			public string image_url;
			
			/// <summary>URLジャンプ先</summary>
			public string link_value;

			/// <summary>[約定] イベントバナー情報 コンストラクタ</summary>
			public EventBannerInfo()
			{
				// Both strings start as string.Empty, never null.
				this.image_url = string.Empty;
				this.link_value = string.Empty;
			}

			/// <summary>[約定] イベントバナー情報 コンストラクタ</summary>
			public EventBannerInfo(EventBannerInfo n)
			{
				// Shares both string references with n; strings are immutable, so the copies stay
				// independent.
				this.image_url = n.image_url;
				this.link_value = n.link_value;
			}

			/// <summary>[約定] イベントバナー情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				// URL text is written verbatim, so any commas or braces it contains pass straight
				// into the output.
				builder.AppendFormat("\"image_url\":{0}, ", this.image_url);
				builder.AppendFormat("\"link_value\":{0}, ", this.link_value);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] ミッション情報</summary>
		public class MissionInfo
		{
			/// <summary>ミッションId</summary>
			public uint mission_id;
			
			/// <summary>[ENM] ミッション ステータス</summary>
			public int status;
			
			/// <summary>進行カウント</summary>
			public uint progress_count;
			
			/// <summary>発生日時</summary>
			public string occur_date;

			/// <summary>[約定] ミッション情報 コンストラクタ</summary>
			public MissionInfo()
			{
				// status 0 is whatever MISSION_STATUS assigns to 0; occur_date starts empty.
				this.mission_id = 0;
				this.status = 0;
				this.progress_count = 0;
				this.occur_date = string.Empty;
			}

			/// <summary>[約定] ミッション情報 コンストラクタ</summary>
			public MissionInfo(MissionInfo n)
			{
				// A plain four-field copy; a null n throws.
				this.mission_id = n.mission_id;
				this.status = n.status;
				this.progress_count = n.progress_count;
				this.occur_date = n.occur_date;
			}

			/// <summary>[約定] ミッション情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"mission_id\":{0}, ", this.mission_id);
				// Prints status as its raw int, not the enum name returned by getStatus.
				builder.AppendFormat("\"status\":{0}, ", this.status);
				builder.AppendFormat("\"progress_count\":{0}, ", this.progress_count);
				builder.AppendFormat("\"occur_date\":{0}, ", this.occur_date);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}

			/// <summary>[アクセサ] [ENM] ミッション ステータス</summary>
			public void setStatus(MISSION_STATUS _status) {
				// Stores the mission status enum as its int value.
				status = (int)_status;
			}
			/// <summary>[アクセサ] [ENM] ミッション ステータス</summary>
			public MISSION_STATUS getStatus() {
				// Casts the stored int back to MISSION_STATUS with no range check.
				return (MISSION_STATUS)status;
			}
		}
		/// <summary>[約定] プロダクト情報</summary>
		public class ProductInfo
		{
			/// <summary>[ENM] Billing プロダクト デバイス種別</summary>
			public int device_type;
			
			/// <summary>releaseビルドで決めたプロダクトId</summary>
			public string product_id;
			
			/// <summary>円</summary>
			public uint yen;
			
			/// <summary>有償通貨</summary>
			public uint coin;
			
			/// <summary>フリー通貨</summary>
			public uint coin_free;
			
			/// <summary>有償通貨名称</summary>
			public string coin_name;
			
			/// <summary>フリー通貨名称</summary>
			public string coin_free_name;

			/// <summary>[約定] プロダクト情報 コンストラクタ</summary>
			public ProductInfo()
			{
				// device_type 0 maps to whatever BILLING_DEVICE_TYPE value is 0; all amounts start
				// at 0 and names empty.
				this.device_type = 0;
				this.product_id = string.Empty;
				this.yen = 0;
				this.coin = 0;
				this.coin_free = 0;
				this.coin_name = string.Empty;
				this.coin_free_name = string.Empty;
			}

			/// <summary>[約定] プロダクト情報 コンストラクタ</summary>
			public ProductInfo(ProductInfo n)
			{
				// Seven-field copy; the three strings are shared references and the numbers are
				// copied as values.
				this.device_type = n.device_type;
				this.product_id = n.product_id;
				this.yen = n.yen;
				this.coin = n.coin;
				this.coin_free = n.coin_free;
				this.coin_name = n.coin_name;
				this.coin_free_name = n.coin_free_name;
			}

			/// <summary>[約定] プロダクト情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				// Fields print in declaration order, with device_type as a raw int and the names
				// unquoted.
				builder.AppendFormat("\"device_type\":{0}, ", this.device_type);
				builder.AppendFormat("\"product_id\":{0}, ", this.product_id);
				builder.AppendFormat("\"yen\":{0}, ", this.yen);
				builder.AppendFormat("\"coin\":{0}, ", this.coin);
				builder.AppendFormat("\"coin_free\":{0}, ", this.coin_free);
				builder.AppendFormat("\"coin_name\":{0}, ", this.coin_name);
				builder.AppendFormat("\"coin_free_name\":{0}, ", this.coin_free_name);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}

			/// <summary>[アクセサ] [ENM] Billing プロダクト デバイス種別</summary>
			public void setDeviceType(BILLING_DEVICE_TYPE _device_type) {
				// Stores the billing device enum as its int value in device_type.
				device_type = (int)_device_type;
			}
			/// <summary>[アクセサ] [ENM] Billing プロダクト デバイス種別</summary>
			public BILLING_DEVICE_TYPE getDeviceType() {
				// Casts device_type back to BILLING_DEVICE_TYPE without checking for a defined
				// member.
				return (BILLING_DEVICE_TYPE)device_type;
			}
		}
		/// <summary>[約定] ガチャ情報</summary>
		public class GachaInfo
		{
			/// <summary>ガチャId</summary>
			public uint gacha_id;
			
			/// <summary>ガチャ実行回数</summary>
			public uint count;
			
			/// <summary>無料デイリー用のガチャか</summary>
			public byte is_free_daily;

			/// <summary>[約定] ガチャ情報 コンストラクタ</summary>
			public GachaInfo()
			{
				// is_free_daily is a byte defaulting to 0, alongside gacha_id and count.
				this.gacha_id = 0;
				this.count = 0;
				this.is_free_daily = 0;
			}

			/// <summary>[約定] ガチャ情報 コンストラクタ</summary>
			public GachaInfo(GachaInfo n)
			{
				// Copies three value fields; nothing is shared with n.
				this.gacha_id = n.gacha_id;
				this.count = n.count;
				this.is_free_daily = n.is_free_daily;
			}

			/// <summary>[約定] ガチャ情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"gacha_id\":{0}, ", this.gacha_id);
				builder.AppendFormat("\"count\":{0}, ", this.count);
				// is_free_daily prints as its numeric byte value.
				builder.AppendFormat("\"is_free_daily\":{0}, ", this.is_free_daily);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] ゲーム イベント情報</summary>
		public class GameEventInfo
		{
			/// <summary>イベントId</summary>
			public uint event_id;
			
			/// <summary>開催時刻</summary>
			public uint begin_time;
			
			/// <summary>終了時刻</summary>
			public uint end_time;

			/// <summary>[約定] ゲーム イベント情報 コンストラクタ</summary>
			public GameEventInfo()
			{
				// begin_time and end_time are uint values that default to 0; nothing here keeps
				// begin_time at or before end_time.
				this.event_id = 0;
				this.begin_time = 0;
				this.end_time = 0;
			}

			/// <summary>[約定] ゲーム イベント情報 コンストラクタ</summary>
			public GameEventInfo(GameEventInfo n)
			{
				// Plain value copy of the three fields.
				this.event_id = n.event_id;
				this.begin_time = n.begin_time;
				this.end_time = n.end_time;
			}

			/// <summary>[約定] ゲーム イベント情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				builder.AppendFormat("\"event_id\":{0}, ", this.event_id);
				// Both times print as bare numbers with no conversion to a date.
				builder.AppendFormat("\"begin_time\":{0}, ", this.begin_time);
				builder.AppendFormat("\"end_time\":{0}, ", this.end_time);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] ログイン ボーナス情報</summary>
		public class LoginBonusInfo
		{
			/// <summary>該当のログインボーナスが存在するか</summary>
			public byte is_exists;
			
			/// <summary>累計ログイン日数</summary>
			public uint login_count;
			
			/// <summary>連続ログイン日数</summary>
			public uint consecutive_count;

			/// <summary>[約定] ログイン ボーナス情報 コンストラクタ</summary>
			public LoginBonusInfo()
			{
				// is_exists is a byte, so a default instance reports 0 with both counts at 0.
				this.is_exists = 0;
				this.login_count = 0;
				this.consecutive_count = 0;
			}

			/// <summary>[約定] ログイン ボーナス情報 コンストラクタ</summary>
			public LoginBonusInfo(LoginBonusInfo n)
			{
				// Value copy of all three fields; a null n throws.
				this.is_exists = n.is_exists;
				this.login_count = n.login_count;
				this.consecutive_count = n.consecutive_count;
			}

			/// <summary>[約定] ログイン ボーナス情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				// Writes is_exists as a number, followed by the two counters.
				builder.AppendFormat("\"is_exists\":{0}, ", this.is_exists);
				builder.AppendFormat("\"login_count\":{0}, ", this.login_count);
				builder.AppendFormat("\"consecutive_count\":{0}, ", this.consecutive_count);
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
		/// <summary>[約定] ログイン ボーナス コンテンツ情報</summary>
		public class LoginBonusContentInfo
		{
			/// <summary>ログイン ボーナス インデックス</summary>
			public uint index;
			
			/// <summary>アイテ セットId</summary>
			public uint item_set_id;

			/// <summary>[約定] ログイン ボーナス コンテンツ情報 コンストラクタ</summary>
			public LoginBonusContentInfo()
			{
				// Both fields default to 0.
				this.index = 0;
				this.item_set_id = 0;
			}

			/// <summary>[約定] ログイン ボーナス コンテンツ情報 コンストラクタ</summary>
			public LoginBonusContentInfo(LoginBonusContentInfo n)
			{
				// Copies index and item_set_id by value.
				this.index = n.index;
				this.item_set_id = n.item_set_id;
			}

			/// <summary>[約定] ログイン ボーナス コンテンツ情報 ToString</summary>
			public override string ToString()
			{
				StringBuilder builder = new StringBuilder();
				builder.Append("{");
				// Prints index then item_set_id in the shared key:value form.
				builder.AppendFormat("\"index\":{0}, ", this.index);
				builder.AppendFormat("\"item_set_id\":{0}, ", this.item_set_id);
				// Trace: index 3 and item_set_id 40 end as {"index":3, "item_set_id":40} once the
				// trailing ", " is cut and the brace appended.
				builder.Remove(builder.Length-2, 2);
				builder.Append("}");
				return builder.ToString();
			}
		}
	}
}
