/// <summary>
/// GameClientProtocol その他のクラスファイル.
/// </summary>
using UnityEngine;
using System.Text;
using LitJson;
using System.Security.Cryptography;
using System.Collections.Generic;
using SydeRel;

namespace LordaNia
{
    public partial class CGameClientProtocol : CBaseWWWProtocol
    {
#region classes
		/// <summary>
		/// 復帰報酬情報
		/// </summary>
		public class ComebackBonusInfo
		{
			/// <summary>存在の有無 0:なし 1:あり</summary>
			public byte is_exists;
			/// <summary>ログイン回数</summary>
			public uint login_count;
			/// <summary>連続回数</summary>
			public uint consecutive_count;
			/// <summary>残り日数</summary>
			public uint remain_days;
			/// <summary>獲得済みの日数</summary>
			public uint bonus_days;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public ComebackBonusInfo() {
				// Every counter starts at zero and is_exists at 0, so a new instance reads as "no
				// comeback bonus" with no days counted until a caller or the copy constructor
				// fills the fields in.
				is_exists                     = 0;
				login_count                   = 0;
				consecutive_count             = 0;
				remain_days                   = 0;
				bonus_days                    = 0;
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="bonus">インスタンス</param>
			public ComebackBonusInfo(ComebackBonusInfo bonus) {
				// Copies the five fields one by one into the new instance. They are all value
				// types, so later changes to either instance do not show in the other. A null
				// bonus throws NullReferenceException on this first read, before any field is set.
				is_exists = bonus.is_exists;
				login_count = bonus.login_count;
				consecutive_count = bonus.consecutive_count;
				remain_days = bonus.remain_days;
				bonus_days = bonus.bonus_days;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// Builds a JSON-like line with one "key":value pair per field, in declaration
				// order. For example, login_count 3, consecutive_count 2, remain_days 5 and
				// bonus_days 2 with is_exists 1 give {"is_exists":1, "login_count":3,
				// "consecutive_count":2, "remain_days":5, "bonus_days":2}.
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"is_exists\":{0}, ", is_exists);
				stb.AppendFormat("\"login_count\":{0}, ", login_count);
				stb.AppendFormat("\"consecutive_count\":{0}, ", consecutive_count);
				stb.AppendFormat("\"remain_days\":{0}, ", remain_days);
				stb.AppendFormat("\"bonus_days\":{0}, ", bonus_days);
				// Each AppendFormat above ends its pair with a comma and a space. Removing the
				// last two characters drops only the separator after bonus_days, and the closing
				// brace goes straight after the final value. This needs at least one pair to have
				// been appended, and five always are.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				// A new StringBuilder is made on each call, so repeated calls build separate
				// strings and keep no state between them.
				return stb.ToString();
			}
		} // End of class

		/// <summary>
		/// 復帰報酬付与内容情報
		/// </summary>
		public class ComebackBonusContentInfo
		{
			/// <summary>付与中の報酬アイテムセットID</summary>
			public uint current_item_set_id;
			/// <summary>次に付与する報酬アイテムセットID</summary>
			public uint next_item_set_id;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public ComebackBonusContentInfo() {
				// Both set IDs start at 0, so a new instance points at no current or next reward
				// set until the fields are assigned.
				current_item_set_id = 0;
				next_item_set_id    = 0;
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="item">インスタンス</param>
			public ComebackBonusContentInfo(ComebackBonusContentInfo item) {
				// Both IDs are uint values copied field by field, so the copy and item can change
				// independently afterwards. A null item throws NullReferenceException here.
				current_item_set_id = item.current_item_set_id;
				next_item_set_id    = item.next_item_set_id;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// Writes the two set IDs in declaration order. For example, current_item_set_id 12
				// and next_item_set_id 13 give {"current_item_set_id":12, "next_item_set_id":13}.
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"current_item_set_id\":{0}, ", current_item_set_id);
				stb.AppendFormat("\"next_item_set_id\":{0}, ", next_item_set_id);
				// Strips the comma and space left after next_item_set_id, so the text ends in
				// "13}" and not in "13, }".
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}
		} // End of class

		/// <summary>
		/// レイドボス情報
		/// </summary>
		public class RaidBossInfo
		{
			/// <summary>レイドボス一意ID</summary>
			public ulong raid_boss_uniqid;
			/// <summary>イベントID</summary>
			public uint event_id;
			/// <summary>プレイヤー名</summary>
			public string player_name;
			/// <summary>レイドボスID</summary>
			public uint raid_boss_id;
			/// <summary>素材ID</summary>
			public uint enemy_id;
			/// <summary>レベル</summary>
			public uint level;
			/// <summary>現在HP</summary>
			public uint current_hp;
			/// <summary>終了時間</summary>
			public uint end_time;
			/// <summary>討伐確認 0:未討伐 1:討伐済み</summary>
			public byte is_defeat;
			/// <summary>出現タイプ</summary>
			public int appear_type;
			/// <summary>報酬受取フラグ 0:未受取 1:受取可能</summary>
			public byte can_reward_receive;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public RaidBossInfo() {
				// Numbers start at zero and player_name at string.Empty rather than null. Code
				// that reads the name, or ToString, therefore gets an empty text on a fresh
				// instance. appear_type 0 is whatever RAID_BOSS_APPEAR_TYPE member has the value
				// 0, if there is one.
				raid_boss_uniqid               = 0;
				event_id                       = 0;
				player_name                    = string.Empty;
				raid_boss_id                   = 0;
				enemy_id                       = 0;
				level                          = 0;
				current_hp                     = 0;
				end_time                       = 0;
				is_defeat                      = 0;
				appear_type                    = 0;
				can_reward_receive             = 0;
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="item">インスタンス</param>
			public RaidBossInfo(RaidBossInfo item) {
				// Copies all eleven fields in declaration order. player_name is a string, and
				// strings cannot be changed in place, so sharing the reference does not tie the
				// two instances together. A null item throws NullReferenceException on this line.
				raid_boss_uniqid = item.raid_boss_uniqid;
				event_id = item.event_id;
				player_name = item.player_name;
				raid_boss_id = item.raid_boss_id;
				enemy_id = item.enemy_id;
				level = item.level;
				current_hp = item.current_hp;
				end_time = item.end_time;
				is_defeat = item.is_defeat;
				appear_type = item.appear_type;
				can_reward_receive = item.can_reward_receive;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// The format string places each value after its quoted key, and the {0}
				// placeholder inserts each value's text as it stands. For player_name that means
				// the characters appear with no quotes around them, so a name A with level 5
				// yields "player_name":A, ... "level":5 in the output.
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"raid_boss_uniqid\":{0}, ", raid_boss_uniqid);
				stb.AppendFormat("\"event_id\":{0}, ", event_id);
				// An empty player_name, the constructor's default, leaves nothing between the
				// colon and the following comma, as in "player_name":, .
				stb.AppendFormat("\"player_name\":{0}, ", player_name);
				stb.AppendFormat("\"raid_boss_id\":{0}, ", raid_boss_id);
				stb.AppendFormat("\"enemy_id\":{0}, ", enemy_id);
				stb.AppendFormat("\"level\":{0}, ", level);
				stb.AppendFormat("\"current_hp\":{0}, ", current_hp);
				stb.AppendFormat("\"end_time\":{0}, ", end_time);
				stb.AppendFormat("\"is_defeat\":{0}, ", is_defeat);
				stb.AppendFormat("\"appear_type\":{0}, ", appear_type);
				stb.AppendFormat("\"can_reward_receive\":{0}, ", can_reward_receive);
				// Drops the ", " written after can_reward_receive so that the closing brace
				// follows the last value directly.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RAID_BOSS_APPEAR_TYPE] をセットします。</para>
			/// </summary>
			/// <param name="_appear_type">appear_type に設定する値</param>
			public void setAppearType( RAID_BOSS_APPEAR_TYPE _appear_type )
			{
				// Stores the enum as its integer value, because appear_type is a plain int field.
				// A caller can set it either through this method or by writing the int directly,
				// and both paths leave the same stored value.
				appear_type = (int)_appear_type;
			}

			/// <summary>
			/// <para>[RAID_BOSS_APPEAR_TYPE] を取得します。</para>
			/// </summary>
			/// <returns>appear_type の値</returns>
			public RAID_BOSS_APPEAR_TYPE getAppearType()
			{
				// Converts the stored int back to RAID_BOSS_APPEAR_TYPE. A C# cast from int to an
				// enum does not check that a matching member exists, so a value no member defines
				// still comes back, as an unnamed enum value, and does not throw.
				return (RAID_BOSS_APPEAR_TYPE)appear_type;
			}
#endregion
		} // End of class

		/// <summary>
		/// レイド参加者情報
		/// </summary>
		public class RaidJoinInfo
		{
			/// <summary>プレイヤー概要情報</summary>
			public PlayerSummaryInfo player_summary_info;
			/// <summary>累計ダメージ</summary>
			public uint total_damage;
			/// <summary>総攻撃回数</summary>
			public uint attack_count;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public RaidJoinInfo() {
				// player_summary_info is given a new PlayerSummaryInfo instead of being left null.
				// Code that reaches into it on a fresh instance, and ToString, therefore have an
				// object to work with. The two totals start at zero.
				player_summary_info            = new PlayerSummaryInfo();
				total_damage                   = 0;
				attack_count                   = 0;
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="item">インスタンス</param>
			public RaidJoinInfo(RaidJoinInfo item) {
				// player_summary_info is assigned straight from item rather than rebuilt through a
				// new PlayerSummaryInfo. The two counters are uint values and are copied outright.
				player_summary_info = item.player_summary_info;
				total_damage = item.total_damage;
				attack_count = item.attack_count;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// Formats the join record as three pairs. The nested summary is written in the
				// middle, between the opening brace and total_damage.
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				// String formatting inserts the text that player_summary_info.ToString() returns
				// in place of {0}, so the nested part looks however PlayerSummaryInfo formats
				// itself. A null reference here becomes an empty string rather than throwing.
				stb.AppendFormat("\"player_summary_info\":{0}, ", player_summary_info);
				stb.AppendFormat("\"total_damage\":{0}, ", total_damage);
				stb.AppendFormat("\"attack_count\":{0}, ", attack_count);
				// Drops the separator after attack_count. For example, total_damage 900 and
				// attack_count 4 end the text as "attack_count":4}.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}
		} // End of class

		/// <summary>
		/// 招待情報
		/// </summary>
		public class InviteInfo
		{
			/// <summary>存在の有無 0:なし 1:あり</summary>
			public byte is_exists;
			/// <summary>招待回数</summary>
			public uint invite_count;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public InviteInfo() {
				// A fresh instance means "no invite information", with is_exists 0 and a count of
				// zero.
				is_exists                     = 0;
				invite_count                  = 0;
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="invite">インスタンス</param>
			public InviteInfo(InviteInfo invite) {
				// Copies the flag and the count field by field. Both are value types, so the copy
				// does not change when invite does. A null invite throws NullReferenceException.
				is_exists = invite.is_exists;
				invite_count = invite.invite_count;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// Produces two pairs. For example, is_exists 1 and invite_count 3 give
				// {"is_exists":1, "invite_count":3}.
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"is_exists\":{0}, ", is_exists);
				stb.AppendFormat("\"invite_count\":{0}, ", invite_count);
				// Removes the trailing ", " so the output closes cleanly after invite_count.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}
		} // End of class

		/// <summary>
		/// 有償クリスタル詳細情報
		/// </summary>
		public class PointDetailsInfo
		{
			/// <summary>ゲーム内通貨</summary>
			public uint has_coins;
			/// <summary>有償ゲーム内通貨</summary>
			public uint has_paid_coins;
			/// <summary>無償ゲーム内通貨</summary>
			public uint has_free_coins;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public PointDetailsInfo() {
				// All three balances start at zero. Nothing here, or in the copy constructor, ties
				// has_coins to the sum of the paid and free amounts. Whatever values are assigned
				// are kept exactly as given.
				has_coins                     = 0;
				has_paid_coins                = 0;
				has_free_coins                = 0;
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="details">インスタンス</param>
			public PointDetailsInfo(PointDetailsInfo details) {
				// Copies each balance on its own. Each one is a uint, so a balance can't be
				// negative, and the copy carries the same three numbers as details. A null details
				// throws NullReferenceException.
				has_coins = details.has_coins;
				has_paid_coins = details.has_paid_coins;
				has_free_coins = details.has_free_coins;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// Lists the total, paid and free balances in that order. For example, 150, 100 and
				// 50 give {"has_coins":150, "has_paid_coins":100, "has_free_coins":50}.
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"has_coins\":{0}, ", has_coins);
				stb.AppendFormat("\"has_paid_coins\":{0}, ", has_paid_coins);
				stb.AppendFormat("\"has_free_coins\":{0}, ", has_free_coins);
				// Trims the final separator after has_free_coins before the closing brace is
				// added.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}
		} // End of class

		/// <summary>
		/// ランキングプレイヤー情報
		/// </summary>
		public class RankingInfo
		{
			/// <summary>順位</summary>
			public uint rank;
			/// <summary>ポイント</summary>
			public double point;
			/// <summary>プレイヤー概要情報</summary>
			public PlayerSummaryInfo player_summary_info;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public RankingInfo() {
				// point is a double here, unlike MpfRankingInfo's uint point, so it can hold
				// fractions. Assigning the integer 0 converts implicitly to 0.0. The summary
				// starts as a new PlayerSummaryInfo, not null.
				rank                           = 0;
				point                          = 0;
				player_summary_info            = new PlayerSummaryInfo();
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="ranking">インスタンス</param>
			public RankingInfo(RankingInfo ranking) {
				// rank and point are copied by value. player_summary_info is assigned directly
				// from ranking. A null ranking throws NullReferenceException before anything is
				// set.
				rank = ranking.rank;
				point = ranking.point;
				player_summary_info = ranking.player_summary_info;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// Writes rank, then point, then the nested summary. The summary's text comes from
				// PlayerSummaryInfo.ToString().
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"rank\":{0}, ", rank);
				// AppendFormat with no format provider uses the current culture. A double such as
				// 12.5 can therefore come out as 12,5 on a device whose culture uses a decimal
				// comma, and that changes the look of the text. A whole number such as 12 prints
				// as 12 with no decimal part.
				stb.AppendFormat("\"point\":{0}, ", point);
				stb.AppendFormat("\"player_summary_info\":{0}, ", player_summary_info);
				// Drops the ", " after the summary so the string ends with the summary text
				// followed by "}".
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}
		} // End of class

		/// <summary>
		/// ハイスコアランキングプレイヤー情報
		/// </summary>
		public class MpfRankingInfo
		{
			/// <summary>順位</summary>
			public uint rank;
			/// <summary>ハイスコア</summary>
			public uint point;
			/// <summary>プレイヤー概要情報</summary>
			public PlayerSummaryInfo player_summary_info;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public MpfRankingInfo() {
				// point is a uint here, so the high score is whole and non-negative. The nested
				// summary starts as a new PlayerSummaryInfo.
				rank                           = 0;
				point                          = 0;
				player_summary_info            = new PlayerSummaryInfo();
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="ranking">インスタンス</param>
			public MpfRankingInfo(MpfRankingInfo ranking) {
				// Same field-by-field copy as RankingInfo, but point is a uint, so no fractional
				// part can be carried over.
				rank = ranking.rank;
				point = ranking.point;
				player_summary_info = ranking.player_summary_info;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// Formats rank, high score and summary. For example, rank 1 and point 5000 begin
				// the text as {"rank":1, "point":5000, ...
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"rank\":{0}, ", rank);
				// A uint prints as plain digits with no decimal separator, so the current culture
				// does not change this value the way it can change RankingInfo's double point.
				stb.AppendFormat("\"point\":{0}, ", point);
				stb.AppendFormat("\"player_summary_info\":{0}, ", player_summary_info);
				// Removes the separator after the nested summary text.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}
		} // End of class

		/// <summary>
		/// コレクション交換所交換情報
		/// </summary>
		public class CollectionShopExchangeInfo
		{
			/// <summary>交換所報酬ID</summary>
			public uint shop_prize_id;
			/// <summary>交換回数</summary>
			public uint exchange_count;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public CollectionShopExchangeInfo() {
				// Prize ID 0 and exchange count 0 describe a record that has not been filled in
				// yet.
				shop_prize_id                 = 0;
				exchange_count                = 0;
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="exchange">インスタンス</param>
			public CollectionShopExchangeInfo(CollectionShopExchangeInfo exchange) {
				// Copies the prize ID and the number of exchanges. Both are uint, so the copy is
				// independent of exchange. A null argument throws NullReferenceException.
				shop_prize_id = exchange.shop_prize_id;
				exchange_count = exchange.exchange_count;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// For example, shop_prize_id 7 exchanged twice gives {"shop_prize_id":7,
				// "exchange_count":2}.
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"shop_prize_id\":{0}, ", shop_prize_id);
				stb.AppendFormat("\"exchange_count\":{0}, ", exchange_count);
				// Strips the comma and space after exchange_count before closing the brace.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}
		} // End of class

		/// <summary>
		/// コミッション情報
		/// </summary>
		public class CommissionInfo
		{
			/// <summary>コミッションID</summary>
			public uint commission_id;
			/// <summary>状態</summary>
			public int status;
			/// <summary>進捗回数</summary>
			public uint progress_count;
			/// <summary>報酬受取フラグ 0:受取前 1:受取済み</summary>
			public byte is_reward_receive;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public CommissionInfo() {
				// status starts at the int 0, which getStatus reports as whatever
				// COMMISSION_STATUS member has the value 0, if any. is_reward_receive 0 reads as
				// not yet received.
				commission_id                  = 0;
				status                         = 0;
				progress_count                 = 0;
				is_reward_receive              = 0;
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="commission">インスタンス</param>
			public CommissionInfo(CommissionInfo commission) {
				// Copies the ID, the raw status int, the progress count and the reward flag. The
				// status is copied as a number, without going through setStatus.
				commission_id = commission.commission_id;
				status = commission.status;
				progress_count = commission.progress_count;
				is_reward_receive = commission.is_reward_receive;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// Writes status as its raw integer, not as an enum name. For example,
				// commission_id 4 with status 2 gives "commission_id":4, "status":2.
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"commission_id\":{0}, ", commission_id);
				stb.AppendFormat("\"status\":{0}, ", status);
				stb.AppendFormat("\"progress_count\":{0}, ", progress_count);
				stb.AppendFormat("\"is_reward_receive\":{0}, ", is_reward_receive);
				// Removes the ", " after is_reward_receive.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[COMMISSION_STATUS] をセットします。</para>
			/// </summary>
			/// <param name="_status">status に設定する値</param>
			public void setStatus( COMMISSION_STATUS _status )
			{
				// Casts the enum to int for storage. Code that sets status directly and code that
				// calls this method both end up writing the same kind of stored number.
				status = (int)_status;
			}

			/// <summary>
			/// <para>[COMMISSION_STATUS] を取得します。</para>
			/// </summary>
			/// <returns>status の値</returns>
			public COMMISSION_STATUS getStatus()
			{
				// Casts the stored int back to COMMISSION_STATUS. The cast does not throw when no
				// member has that number.
				return (COMMISSION_STATUS)status;
			}
#endregion
		} // End of class

		/// <summary>
		/// 週情報
		/// </summary>
		public class MpfWeekInfo
		{
			/// <summary>イベントID</summary>
			public uint event_id;
			/// <summary>週ID</summary>
			public uint week_id;
			/// <summary>期間ステータス</summary>
			public byte status;
			/// <summary>イベントを開催する時間の間隔</summary>
			public string period;
			/// <summary>最初の開催時間</summary>
			public string period_start;
			/// <summary>最後の開催時間</summary>
			public string period_end;
			/// <summary>ハイスコア</summary>
			public uint high_score;
			/// <summary>順位</summary>
			public uint rank;
			/// <summary>素材ID</summary>
			public uint enemy_id;
			/// <summary>バトル時間</summary>
			public uint battle_time;
			/// <summary>上部貼り付け画像名</summary>
			public string top_image_name;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public MpfWeekInfo() {
				// The three period strings and top_image_name start as string.Empty, not null, so
				// string operations on a fresh instance do not hit a null reference. The numbers
				// start at zero, and status is a byte, which limits it to 0 through 255.
				event_id                       = 0;
				week_id                        = 0;
				status                         = 0;
				period                         = string.Empty;
				period_start                   = string.Empty;
				period_end                     = string.Empty;
				high_score                     = 0;
				rank                           = 0;
				enemy_id                       = 0;
				battle_time                    = 0;
				top_image_name                 = string.Empty;
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="info">インスタンス</param>
			public MpfWeekInfo(MpfWeekInfo info) {
				// Copies the eleven fields in declaration order. The strings are shared by
				// reference, which is harmless because a .NET string cannot be changed after it is
				// created.
				event_id = info.event_id;
				week_id = info.week_id;
				status = info.status;
				period = info.period;
				period_start = info.period_start;
				period_end = info.period_end;
				high_score = info.high_score;
				rank = info.rank;
				enemy_id = info.enemy_id;
				battle_time = info.battle_time;
				top_image_name = info.top_image_name;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// Writes the week's fields in declaration order. The string fields are inserted
				// without quotes, exactly as for RaidBossInfo.player_name.
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"event_id\":{0}, ", event_id);
				stb.AppendFormat("\"week_id\":{0}, ", week_id);
				stb.AppendFormat("\"status\":{0}, ", status);
				// period, period_start and period_end appear as their raw text. Empty defaults
				// leave nothing between the colon and the comma, as in "period":, .
				stb.AppendFormat("\"period\":{0}, ", period);
				stb.AppendFormat("\"period_start\":{0}, ", period_start);
				stb.AppendFormat("\"period_end\":{0}, ", period_end);
				stb.AppendFormat("\"high_score\":{0}, ", high_score);
				stb.AppendFormat("\"rank\":{0}, ", rank);
				stb.AppendFormat("\"enemy_id\":{0}, ", enemy_id);
				stb.AppendFormat("\"battle_time\":{0}, ", battle_time);
				stb.AppendFormat("\"top_image_name\":{0}, ", top_image_name);
				// Drops the separator after top_image_name so the closing brace follows that value
				// directly.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}
		} // End of class

		/// <summary>
		/// 順位報酬情報
		/// </summary>
		public class MpfRewardInfo
		{
			/// <summary>最小値</summary>
			public uint rank_min;
			/// <summary>最大値</summary>
			public uint rank_max;
			/// <summary>報酬アイテムセットID</summary>
			public uint item_set_id;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public MpfRewardInfo() {
				// Both rank bounds and the set ID start at zero. Nothing here checks that rank_min
				// is not greater than rank_max.
				rank_min                       = 0;
				rank_max                       = 0;
				item_set_id                    = 0;
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="info">インスタンス</param>
			public MpfRewardInfo(MpfRewardInfo info) {
				// Copies the two bounds and the item set ID unchanged. A null info throws
				// NullReferenceException.
				rank_min = info.rank_min;
				rank_max = info.rank_max;
				item_set_id = info.item_set_id;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// For example, a band from rank 1 to rank 10 rewarded by set 30 gives
				// {"rank_min":1, "rank_max":10, "item_set_id":30}.
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"rank_min\":{0}, ", rank_min);
				stb.AppendFormat("\"rank_max\":{0}, ", rank_max);
				stb.AppendFormat("\"item_set_id\":{0}, ", item_set_id);
				// Removes the trailing ", " left by the item_set_id pair.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}
		} // End of class

		/// <summary>
		/// オリジナル動物図鑑バトル情報
		/// </summary>
		public class MpfBattleInfo
		{
			/// <summary>イベントID</summary>
			public uint event_id;
			/// <summary>素材ID</summary>
			public uint enemy_id;
			/// <summary>バトル時間</summary>
			public uint battle_time;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public MpfBattleInfo() {
				// The event, enemy and battle time all start at zero until the record is filled
				// in.
				event_id                       = 0;
				enemy_id                       = 0;
				battle_time                    = 0;
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="info">インスタンス</param>
			public MpfBattleInfo(MpfBattleInfo info) {
				// Copies the three uint fields, so the new instance is independent of info.
				event_id = info.event_id;
				enemy_id = info.enemy_id;
				battle_time = info.battle_time;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// For example, event 2 against enemy 8 with battle_time 60 gives {"event_id":2,
				// "enemy_id":8, "battle_time":60}.
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"event_id\":{0}, ", event_id);
				stb.AppendFormat("\"enemy_id\":{0}, ", enemy_id);
				stb.AppendFormat("\"battle_time\":{0}, ", battle_time);
				// Removes the last comma and space before the closing brace.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}
		} // End of class

		/// <summary>
		/// オリジナル動物図鑑バトル結果情報
		/// </summary>
		public class MpfBattleResultInfo
		{
			/// <summary>ハイスコア更新フラグ 0:not_updated 1:updated</summary>
			public byte is_update_high_score;
			/// <summary>順位更新フラグ 0:not_updated 1:updated</summary>
			public uint is_update_rank;
			/// <summary>ハイスコア</summary>
			public uint high_score;
			/// <summary>順位</summary>
			public uint rank;
			/// <summary>追い抜かれたプレイヤーハイスコア</summary>
			public uint overtaken_player_high_score;
			/// <summary>追い抜かれたプレイヤー順位</summary>
			public uint overtaken_player_rank;
			/// <summary>追い抜かれたプレイヤー情報</summary>
			public PlayerSummaryInfo overtaken_player_summary_info;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public MpfBattleResultInfo() {
				// Both update flags start at 0, meaning not updated. is_update_high_score is a
				// byte and is_update_rank a uint, so each holds its 0 or 1 in a different type.
				// The overtaken player's summary starts as a new PlayerSummaryInfo.
				is_update_high_score           = 0;
				is_update_rank                 = 0;
				high_score                     = 0;
				rank                           = 0;
				overtaken_player_high_score    = 0;
				overtaken_player_rank          = 0;
				overtaken_player_summary_info  = new PlayerSummaryInfo();
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="info">インスタンス</param>
			public MpfBattleResultInfo(MpfBattleResultInfo info) {
				// Copies the two flags, the player's score and rank, and the overtaken player's
				// score and rank as values. overtaken_player_summary_info is assigned directly
				// from info.
				is_update_high_score = info.is_update_high_score;
				is_update_rank = info.is_update_rank;
				high_score = info.high_score;
				rank = info.rank;
				overtaken_player_high_score = info.overtaken_player_high_score;
				overtaken_player_rank = info.overtaken_player_rank;
				overtaken_player_summary_info = info.overtaken_player_summary_info;
			}
			
			/// <summary>
			/// 文字列を返す
			/// </summary>
			/// <returns>文字列</returns>
			public override string ToString() { 
				// Writes the player's own result first, then the overtaken player's score, rank
				// and summary. For example, flags 1 and 1 with high_score 3200 and rank 5 begin
				// {"is_update_high_score":1, "is_update_rank":1, "high_score":3200, "rank":5, ...
				StringBuilder stb = new System.Text.StringBuilder();
				stb.Append("{");
				stb.AppendFormat("\"is_update_high_score\":{0}, ", is_update_high_score);
				stb.AppendFormat("\"is_update_rank\":{0}, ", is_update_rank);
				stb.AppendFormat("\"high_score\":{0}, ", high_score);
				stb.AppendFormat("\"rank\":{0}, ", rank);
				stb.AppendFormat("\"overtaken_player_high_score\":{0}, ", overtaken_player_high_score);
				stb.AppendFormat("\"overtaken_player_rank\":{0}, ", overtaken_player_rank);
				// The nested summary is written from its own ToString(). A null summary would
				// leave an empty value here instead of throwing.
				stb.AppendFormat("\"overtaken_player_summary_info\":{0}, ", overtaken_player_summary_info);
				// Drops the ", " after the nested summary before the closing brace.
				stb.Remove(stb.Length - 2, 2);
				stb.Append("}");

				return stb.ToString();
			}
		} // End of class

#region SERVER_NOTIFY_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   サーバーからの通知共通受信パラメータ
		// 
		//-------------------------------------------------
		public class RecvParamErrorNotify
		{
			// 結果コード
			public int result;
			// コンストラクタ
			public	RecvParamErrorNotify(){
			}
		};

		//-------------------------------------------------
		// 
		//   サーバーからの通知共通受信パラメータ
		// 
		//-------------------------------------------------
		public class CJsonRecvParamErrorNotify
		{
			// 結果コード
			public int result;

			// コンストラクタ
			public CJsonRecvParamErrorNotify()
			{
				// result starts at 0. getResult reports that as whatever RESULT_CODE member has
				// the value 0, if any.
				result                           = 0;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Stores the result code as its integer value in the public int field.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Turns the stored int back into RESULT_CODE. A code the enum does not define
				// still comes back as a number and does not throw.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region COMMON_GET_ERROR_MESSAGE_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   エラーメッセージ取得送信パラメータ
		/// </summary>
		public class CJsonSendParamGetErrorMessage
		{
			// コンストラクタ
			public	CJsonSendParamGetErrorMessage()
			{
			}
		};
#endregion

#region COMMON_GET_ERROR_MESSAGE_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   エラーメッセージ取得受信パラメータ
		/// </summary>
		public class RecvParamGetErrorMessageR
		{
			// 結果コード
			public int result;
			// メッセージ一覧
			public string[] text_list;
			// コンストラクタ
			public	RecvParamGetErrorMessageR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   エラーメッセージ取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamGetErrorMessageR
		{
			// 結果コード
			public int result;
			// メッセージ一覧
			public string[] text_list;

			// コンストラクタ
			public CJsonRecvParamGetErrorMessageR()
			{
				// text_list starts as an empty array, not null, so a loop over it or a Length
				// check on a fresh instance sees zero messages. The RecvParamGetErrorMessageR
				// class above has an empty constructor, so its text_list stays null until
				// something assigns it.
				result                           = 0;
				text_list                        = new string[0];
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Same int storage of RESULT_CODE as the other receive classes. The message list
				// is not touched.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Reads result back as RESULT_CODE without checking that the value is defined.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region COMMON_PING_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   PING送信パラメータ
		/// </summary>
		public class CJsonSendParamPing
		{
			// コンストラクタ
			public	CJsonSendParamPing()
			{
			}
		};
#endregion

#region COMMON_PING_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   PING受信パラメータ
		/// </summary>
		public class RecvParamPingR
		{
			// 結果コード
			public int result;
			// サーバー日時
			public string server_utc;
			// コンストラクタ
			public	RecvParamPingR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   PING受信パラメータ
		/// </summary>
		public class CJsonRecvParamPingR
		{
			// 結果コード
			public int result;
			// サーバー日時
			public string server_utc;

			// コンストラクタ
			public CJsonRecvParamPingR()
			{
				// In this ping response server_utc is a string and starts as string.Empty. In
				// CJsonRecvParamServerUtcR the field of the same name is a uint, so code must not
				// treat the two as one type.
				result                           = 0;
				server_utc                       = string.Empty;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Writes only result. server_utc is left as it is.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Casts result back to RESULT_CODE. Undefined numbers pass through unchanged.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region COMMON_SERVER_TIME_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   サーバー時刻送信パラメータ
		/// </summary>
		public class CJsonSendParamServerUtc
		{
			// コンストラクタ
			public	CJsonSendParamServerUtc()
			{
			}
		};
#endregion

#region COMMON_SERVER_TIME_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   サーバー時刻受信パラメータ
		/// </summary>
		public class RecvParamServerUtcR
		{
			// 結果コード
			public int result;
			// サーバー時刻
			public uint server_utc;
			// コンストラクタ
			public	RecvParamServerUtcR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   サーバー時刻受信パラメータ
		/// </summary>
		public class CJsonRecvParamServerUtcR
		{
			// 結果コード
			public int result;
			// サーバー時刻
			public uint server_utc;

			// コンストラクタ
			public CJsonRecvParamServerUtcR()
			{
				// Here server_utc is a uint that starts at 0, unlike the string field in the ping
				// response. A uint can't hold a negative value.
				result                           = 0;
				server_utc                       = 0;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Sets only the result field. The time value is independent of this call.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Returns the stored number as RESULT_CODE without a range check.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region COMMON_CLIENT_LOG_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   クライアントログ送信パラメータ
		/// </summary>
		public class CJsonSendParamClientLog
		{
			// ログ
			public string log;
			// コンストラクタ
			public	CJsonSendParamClientLog()
			{
			}
		};
#endregion

#region COMMON_CLIENT_LOG_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   クライアントログ受信パラメータ
		/// </summary>
		public class RecvParamClientLogR
		{
			// 結果コード
			public int result;
			// コンストラクタ
			public	RecvParamClientLogR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   クライアントログ受信パラメータ
		/// </summary>
		public class CJsonRecvParamClientLogR
		{
			// 結果コード
			public int result;

			// コンストラクタ
			public CJsonRecvParamClientLogR()
			{
				// The response holds only a result code, which starts at 0.
				result                           = 0;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Stores the code as an int so it sits in the same field that plain assignment
				// uses.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Converts the int back to RESULT_CODE. The cast does not throw on a value no
				// member defines.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region COMMON_REQUEST_TEMPORARY_CREDENTIAL_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   仮認証取得送信パラメータ
		/// </summary>
		public class CJsonSendParamRequestTemporaryCredential
		{
			// コンストラクタ
			public	CJsonSendParamRequestTemporaryCredential()
			{
			}
		};
#endregion

#region COMMON_REQUEST_TEMPORARY_CREDENTIAL_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   仮認証取得受信パラメータ
		/// </summary>
		public class RecvParamRequestTemporaryCredentialR
		{
			// 結果コード
			public int result;
			// トークン
			public string oauth_token;
			// コンストラクタ
			public	RecvParamRequestTemporaryCredentialR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   仮認証取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamRequestTemporaryCredentialR
		{
			// 結果コード
			public int result;
			// トークン
			public string oauth_token;

			// コンストラクタ
			public CJsonRecvParamRequestTemporaryCredentialR()
			{
				// oauth_token starts as string.Empty, so a fresh instance has a token of length
				// zero rather than a null reference. The plain
				// RecvParamRequestTemporaryCredentialR leaves its token null.
				result                           = 0;
				oauth_token                      = string.Empty;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Changes only result. oauth_token keeps whatever value it already held.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Reads back the code as RESULT_CODE. Unknown numbers are returned as they are.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region COMMON_REQUEST_TOKEN_CREDENTIAL_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   本認証取得送信パラメータ
		/// </summary>
		public class CJsonSendParamRequestTokenCredential
		{
			// 認証コード
			public string verification_code;
			// コンストラクタ
			public	CJsonSendParamRequestTokenCredential()
			{
			}
		};
#endregion

#region COMMON_REQUEST_TOKEN_CREDENTIAL_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   本認証取得受信パラメータ
		/// </summary>
		public class RecvParamRequestTokenCredentialR
		{
			// 結果コード
			public int result;
			// セッションID
			public string session_id;
			// コンストラクタ
			public	RecvParamRequestTokenCredentialR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   本認証取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamRequestTokenCredentialR
		{
			// 結果コード
			public int result;
			// セッションID
			public string session_id;

			// コンストラクタ
			public CJsonRecvParamRequestTokenCredentialR()
			{
				// session_id starts as string.Empty here. The plain
				// RecvParamRequestTokenCredentialR, whose constructor is empty, leaves it null.
				result                           = 0;
				session_id                       = string.Empty;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Stores the code as an int. session_id is not changed.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Casts result to RESULT_CODE with no check that the value is defined.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region COMMON_SESSION_CREATE_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   セッション確立送信パラメータ
		/// </summary>
		public class CJsonSendParamSessionCreate
		{
			// コンストラクタ
			public	CJsonSendParamSessionCreate()
			{
			}
		};
#endregion

#region COMMON_SESSION_CREATE_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   セッション確立受信パラメータ
		/// </summary>
		public class RecvParamSessionCreateR
		{
			// 結果コード
			public int result;
			// コンストラクタ
			public	RecvParamSessionCreateR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   セッション確立受信パラメータ
		/// </summary>
		public class CJsonRecvParamSessionCreateR
		{
			// 結果コード
			public int result;

			// コンストラクタ
			public CJsonRecvParamSessionCreateR()
			{
				// A single result field, initialized to 0.
				result                           = 0;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Same enum-to-int storage used by the other result-carrying classes in this file.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Returns result as RESULT_CODE. A number with no matching member is returned
				// without an exception.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region COMMON_ANDROID_VERSION_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   Android バージョン取得送信パラメータ
		/// </summary>
		public class CJsonSendParamGetAndroidVersion
		{
			// コンストラクタ
			public	CJsonSendParamGetAndroidVersion()
			{
			}
		};
#endregion

#region COMMON_ANDROID_VERSION_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   Android バージョン取得受信パラメータ
		/// </summary>
		public class RecvParamGetAndroidVersionR
		{
			// バージョン
			public string version;
			// コンストラクタ
			public	RecvParamGetAndroidVersionR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   Android バージョン取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamGetAndroidVersionR
		{
			// バージョン
			public string version;

			// コンストラクタ
			public CJsonRecvParamGetAndroidVersionR()
			{
				// version starts as string.Empty, so a string comparison on a fresh instance runs
				// against empty text instead of a null reference. This response class has no
				// result field and no setResult or getResult.
				version                          = string.Empty;
			}
		};
#endregion

#region COMMON_IOS_VERSION_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   iOS バージョン取得送信パラメータ
		/// </summary>
		public class CJsonSendParamGetIosVersion
		{
			// コンストラクタ
			public	CJsonSendParamGetIosVersion()
			{
			}
		};
#endregion

#region COMMON_IOS_VERSION_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   iOS バージョン取得受信パラメータ
		/// </summary>
		public class RecvParamGetIosVersionR
		{
			// バージョン
			public string version;
			// コンストラクタ
			public	RecvParamGetIosVersionR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   iOS バージョン取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamGetIosVersionR
		{
			// バージョン
			public string version;

			// コンストラクタ
			public CJsonRecvParamGetIosVersionR()
			{
				// Same as the Android version response: version starts as empty text, and there is
				// no result code.
				version                          = string.Empty;
			}
		};
#endregion

#region COMMON_SOUND_VERSION_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   サウンドバージョン取得送信パラメータ
		/// </summary>
		public class CJsonSendParamGetSoundVersion
		{
			// コンストラクタ
			public	CJsonSendParamGetSoundVersion()
			{
			}
		};
#endregion

#region COMMON_SOUND_VERSION_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   サウンドバージョン取得受信パラメータ
		/// </summary>
		public class RecvParamGetSoundVersionR
		{
			// バージョン
			public uint version;
			// コンストラクタ
			public	RecvParamGetSoundVersionR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   サウンドバージョン取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamGetSoundVersionR
		{
			// バージョン
			public uint version;

			// コンストラクタ
			public CJsonRecvParamGetSoundVersionR()
			{
				// The sound version is a uint that starts at 0, unlike the string versions of the
				// two platform responses above.
				version                          = 0;
			}
		};
#endregion

#region USER_USER_CREATE_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユーザ作成送信パラメータ
		/// </summary>
		public class CJsonSendParamUserCreate
		{
			// 認証情報
			public JsonAuthentication auth;
			// コンストラクタ
			public	CJsonSendParamUserCreate()
			{
			}
		};
#endregion

#region USER_USER_CREATE_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユーザ作成受信パラメータ
		/// </summary>
		public class RecvParamUserCreateR
		{
			// 結果コード
			public int result;
			// コンストラクタ
			public	RecvParamUserCreateR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユーザ作成受信パラメータ
		/// </summary>
		public class CJsonRecvParamUserCreateR
		{
			// 結果コード
			public int result;

			// コンストラクタ
			public CJsonRecvParamUserCreateR()
			{
				// Only a result code comes back for user creation, and it starts at 0.
				result                           = 0;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Writes the enum as an int into result.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Casts result back to RESULT_CODE. The cast is not range-checked.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region USER_LOGIN_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ログイン送信パラメータ
		/// </summary>
		public class CJsonSendParamLogin
		{
			// ログイン情報
			public JsonLoginInfo login;
			// コンストラクタ
			public	CJsonSendParamLogin()
			{
			}
		};
#endregion

#region USER_LOGIN_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ログイン受信パラメータ
		/// </summary>
		public class RecvParamLoginR
		{
			// 結果コード
			public int result;
			// コンストラクタ
			public	RecvParamLoginR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ログイン受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoginR
		{
			// 結果コード
			public int result;

			// コンストラクタ
			public CJsonRecvParamLoginR()
			{
				// The login response starts with result 0.
				result                           = 0;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Stores the enum value as an int in the public result field.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Converts the stored int back into RESULT_CODE without validating it.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region USER_LOGIN_INFO_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ログイン情報取得受信パラメータ
		/// </summary>
		public class RecvParamLoginInfoR
		{
			// 暫定アカウント用ユーザID
			public uint native_user_id;
			// コンストラクタ
			public	RecvParamLoginInfoR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ログイン情報取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoginInfoR
		{
			// 暫定アカウント用ユーザID
			public uint native_user_id;

			// コンストラクタ
			public CJsonRecvParamLoginInfoR()
			{
				// native_user_id starts at 0 and is a uint, so it can't hold a negative ID. No
				// result code is kept for this response.
				native_user_id                   = 0;
			}
		};
#endregion

#region USER_USER_INFO_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユーザ情報取得受信パラメータ
		/// </summary>
		public class RecvParamUserInfoR
		{
			// ユーザ情報
			public JsonUserInfo user_info;
			// コンストラクタ
			public	RecvParamUserInfoR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユーザ情報取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamUserInfoR
		{
			// ユーザ情報
			public UserInfo user_info;

			// コンストラクタ
			public CJsonRecvParamUserInfoR()
			{
				// The CJson version holds a UserInfo, while RecvParamUserInfoR above holds a
				// JsonUserInfo. It starts with a new UserInfo so the field is not null before it
				// is filled.
				user_info                        = new UserInfo();
			}
		};
#endregion

#region USER_LOGIN_CHECK_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ログインチェック送信パラメータ
		/// </summary>
		public class CJsonSendParamLoginCheck
		{
			// ログイン情報
			public JsonLoginInfo login;
			// コンストラクタ
			public	CJsonSendParamLoginCheck()
			{
			}
		};
#endregion

#region USER_LOGIN_CHECK_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ログインチェック受信パラメータ
		/// </summary>
		public class RecvParamLoginCheckR
		{
			// 結果コード
			public int result;
			// コンストラクタ
			public	RecvParamLoginCheckR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ログインチェック受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoginCheckR
		{
			// 結果コード
			public int result;

			// コンストラクタ
			public CJsonRecvParamLoginCheckR()
			{
				// The login check response starts with result 0.
				result                           = 0;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Sets result from the enum as an int.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Returns result as RESULT_CODE. Unknown values are not rejected.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region USER_LOGIN_CHECK_ONCE_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ログインチェック送信パラメータ(ラウンジ非継続時)
		/// </summary>
		public class CJsonSendParamLoginCheckOnce
		{
			// ログイン情報
			public JsonLoginInfo login;
			// コンストラクタ
			public	CJsonSendParamLoginCheckOnce()
			{
			}
		};
#endregion

#region USER_LOGIN_CHECK_ONCE_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ログインチェック受信パラメータ(ラウンジ非継続時)
		/// </summary>
		public class RecvParamLoginCheckOnceR
		{
			// 結果コード
			public int result;
			// コンストラクタ
			public	RecvParamLoginCheckOnceR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ログインチェック受信パラメータ(ラウンジ非継続時)
		/// </summary>
		public class CJsonRecvParamLoginCheckOnceR
		{
			// 結果コード
			public int result;

			// コンストラクタ
			public CJsonRecvParamLoginCheckOnceR()
			{
				// Same layout as the login check response: one result code, starting at 0.
				result                           = 0;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Stores the code as an int.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Casts back to RESULT_CODE with no check on the value.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region USER_CHEAT_COMMAND_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   潜入調査送信パラメータ
		/// </summary>
		public class CJsonSendParamCheatCommand
		{
			// コマンド
			public string command;
			// 引数
			public string[] args;
			// コンストラクタ
			public	CJsonSendParamCheatCommand()
			{
			}
		};
#endregion

#region USER_CHEAT_COMMAND_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   潜入調査受信パラメータ
		/// </summary>
		public class RecvParamCheatCommandR
		{
			// 結果コード
			public int result;
			// コンストラクタ
			public	RecvParamCheatCommandR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   潜入調査受信パラメータ
		/// </summary>
		public class CJsonRecvParamCheatCommandR
		{
			// 結果コード
			public int result;

			// コンストラクタ
			public CJsonRecvParamCheatCommandR()
			{
				// Only a result code is returned for a command request, and it starts at 0.
				result                           = 0;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Stores the enum as its integer value.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Converts the stored integer back to RESULT_CODE. Undefined numbers still come
				// back as enum values.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region USER_DEVICE_INFO_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   端末情報登録送信パラメータ
		/// </summary>
		public class CJsonSendParamDeviceInfo
		{
			// 端末情報
			public string device;
			// コンストラクタ
			public	CJsonSendParamDeviceInfo()
			{
			}
		};
#endregion

#region USER_DEVICE_INFO_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   端末情報登録受信パラメータ
		/// </summary>
		public class RecvParamDeviceInfoR
		{
			// 結果コード
			public int result;
			// コンストラクタ
			public	RecvParamDeviceInfoR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   端末情報登録受信パラメータ
		/// </summary>
		public class CJsonRecvParamDeviceInfoR
		{
			// 結果コード
			public int result;

			// コンストラクタ
			public CJsonRecvParamDeviceInfoR()
			{
				// Registering device information returns only a result, which starts at 0.
				result                           = 0;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Sets result from the RESULT_CODE value cast to int.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Returns result cast to RESULT_CODE, without a range check.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region USER_LOAD_SEND_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Jsonリクエストフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   一括取得送信パラメータ
		/// </summary>
		public class CJsonSendParamLoad
		{
			// コンストラクタ
			public	CJsonSendParamLoad()
			{
			}
		};
#endregion

#region USER_LOAD_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   一括取得受信パラメータ
		/// </summary>
		public class RecvParamLoadR
		{
			// 結果コード
			public int result;
			// コンストラクタ
			public	RecvParamLoadR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   一括取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadR
		{
			// 結果コード
			public int result;

			// コンストラクタ
			public CJsonRecvParamLoadR()
			{
				// The bulk load response in this class carries just a result code, which starts at
				// 0.
				result                           = 0;
			}

#region INTERFACE_FUNCTION
			/// <summary>
			/// <para>[RESULT_CODE] をセットします。</para>
			/// </summary>
			/// <param name="_result">result に設定する値</param>
			public void setResult( RESULT_CODE _result )
			{
				// Stores the enum as an int into result.
				result = (int)_result;
			}

			/// <summary>
			/// <para>[RESULT_CODE] を取得します。</para>
			/// </summary>
			/// <returns>result の値</returns>
			public RESULT_CODE getResult()
			{
				// Reads result back as RESULT_CODE. The cast accepts any int.
				return (RESULT_CODE)result;
			}
#endregion
		};
#endregion

#region USER_LOAD_UNIT_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユニット取得受信パラメータ
		/// </summary>
		public class RecvParamLoadUnitR
		{
			// ユニット情報
			public JsonUnitInfo[] unit_info;
			// コンストラクタ
			public	RecvParamLoadUnitR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユニット取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadUnitR
		{
			// ユニット情報
			public UnitInfo[] unit_info;

			// コンストラクタ
			public CJsonRecvParamLoadUnitR()
			{
				// Holds UnitInfo elements, while RecvParamLoadUnitR holds JsonUnitInfo. It starts
				// as an empty array, so code reading it before assignment sees Length 0 rather
				// than null.
				unit_info                        = new UnitInfo[0];
			}
		};
#endregion

#region USER_LOAD_UNIT_BOOK_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユニット図鑑一覧取得受信パラメータ
		/// </summary>
		public class RecvParamLoadUnitBookR
		{
			// ユニットID
			public uint[] unit_id;
			// コンストラクタ
			public	RecvParamLoadUnitBookR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユニット図鑑一覧取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadUnitBookR
		{
			// ユニットID
			public uint[] unit_id;

			// コンストラクタ
			public CJsonRecvParamLoadUnitBookR()
			{
				// unit_id starts as an empty uint array, so a fresh instance lists no IDs instead
				// of holding null. The plain RecvParamLoadUnitBookR leaves its array null.
				unit_id                          = new uint[0];
			}
		};
#endregion

#region USER_LOAD_ITEM_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   アイテム取得受信パラメータ
		/// </summary>
		public class RecvParamLoadItemR
		{
			// アイテム情報
			public JsonItemInfo[] item_info;
			// コンストラクタ
			public	RecvParamLoadItemR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   アイテム取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadItemR
		{
			// アイテム情報
			public ItemInfo[] item_info;

			// コンストラクタ
			public CJsonRecvParamLoadItemR()
			{
				// item_info starts as an empty ItemInfo array, so loops over it run zero times on
				// a fresh instance. The plain class uses JsonItemInfo elements instead.
				item_info                        = new ItemInfo[0];
			}
		};
#endregion

#region USER_LOAD_QUEST_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   クエスト取得受信パラメータ
		/// </summary>
		public class RecvParamLoadQuestR
		{
			// クエスト情報
			public JsonQuestInfo[] quest_info;
			// コンストラクタ
			public	RecvParamLoadQuestR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   クエスト取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadQuestR
		{
			// クエスト情報
			public QuestInfo[] quest_info;

			// コンストラクタ
			public CJsonRecvParamLoadQuestR()
			{
				// quest_info starts empty rather than null. Its element type is QuestInfo, unlike
				// the JsonQuestInfo elements of RecvParamLoadQuestR.
				quest_info                       = new QuestInfo[0];
			}
		};
#endregion

#region USER_LOAD_QUEST_STAR_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   クエストスター取得受信パラメータ
		/// </summary>
		public class RecvParamLoadQuestStarR
		{
			// スター情報
			public uint star_amount;
			// コンストラクタ
			public	RecvParamLoadQuestStarR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   クエストスター取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadQuestStarR
		{
			// スター情報
			public uint star_amount;

			// コンストラクタ
			public CJsonRecvParamLoadQuestStarR()
			{
				// star_amount starts at 0 and, being a uint, can't be negative.
				star_amount                      = 0;
			}
		};
#endregion

#region USER_LOAD_BATTLE_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   バトル確認受信パラメータ
		/// </summary>
		public class RecvParamLoadBattleR
		{
			// バトル状況
			public byte is_battle;
			// コンストラクタ
			public	RecvParamLoadBattleR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   バトル確認受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadBattleR
		{
			// バトル状況
			public byte is_battle;

			// コンストラクタ
			public CJsonRecvParamLoadBattleR()
			{
				// is_battle is a byte that starts at 0. Any nonzero value fits in its 0 to 255
				// range, and nothing here limits it to 0 or 1.
				is_battle                        = 0;
			}
		};
#endregion

#region USER_LOAD_PRESENT_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   プレゼント一覧取得受信パラメータ
		/// </summary>
		public class RecvParamLoadPresentR
		{
			// プレゼント情報
			public JsonPresentInfo[] present_info;
			// コンストラクタ
			public	RecvParamLoadPresentR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   プレゼント一覧取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadPresentR
		{
			// プレゼント情報
			public PresentInfo[] present_info;

			// コンストラクタ
			public CJsonRecvParamLoadPresentR()
			{
				// present_info starts as an empty PresentInfo array, so a fresh instance reports
				// no presents rather than a null list.
				present_info                     = new PresentInfo[0];
			}
		};
#endregion

#region USER_LOAD_PLAYER_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   自プレイヤー取得受信パラメータ
		/// </summary>
		public class RecvParamLoadPlayerR
		{
			// プレイヤー情報
			public JsonPlayerInfo player_info;
			// コンストラクタ
			public	RecvParamLoadPlayerR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   自プレイヤー取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadPlayerR
		{
			// プレイヤー情報
			public PlayerInfo player_info;

			// コンストラクタ
			public CJsonRecvParamLoadPlayerR()
			{
				// player_info starts as a new PlayerInfo, so the field is not null before the
				// response is applied. The plain class uses JsonPlayerInfo and leaves its field
				// null.
				player_info                      = new PlayerInfo();
			}
		};
#endregion

#region USER_LOAD_TEAM_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   編成情報取得受信パラメータ
		/// </summary>
		public class RecvParamLoadTeamR
		{
			// 編成情報
			public JsonTeamInfo[] team_info;
			// コンストラクタ
			public	RecvParamLoadTeamR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   編成情報取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadTeamR
		{
			// 編成情報
			public TeamInfo[] team_info;

			// コンストラクタ
			public CJsonRecvParamLoadTeamR()
			{
				// team_info starts as an empty TeamInfo array. It holds a different element type
				// from the JsonTeamInfo array in RecvParamLoadTeamR.
				team_info                        = new TeamInfo[0];
			}
		};
#endregion

#region USER_LOAD_FRIEND_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   友達一覧取得受信パラメータ
		/// </summary>
		public class RecvParamLoadFriendR
		{
			// フレンド情報
			public JsonFriendInfo[] friend_info;
			// コンストラクタ
			public	RecvParamLoadFriendR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   友達一覧取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadFriendR
		{
			// フレンド情報
			public FriendInfo[] friend_info;

			// コンストラクタ
			public CJsonRecvParamLoadFriendR()
			{
				// friend_info starts empty, so code counting friends on a fresh instance gets 0
				// without a null check.
				friend_info                      = new FriendInfo[0];
			}
		};
#endregion

#region USER_LOAD_USER_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユーザ情報取得受信パラメータ
		/// </summary>
		public class RecvParamLoadUserR
		{
			// ユーザ情報
			public JsonUserInfo user_info;
			// コンストラクタ
			public	RecvParamLoadUserR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユーザ情報取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadUserR
		{
			// ユーザ情報
			public UserInfo user_info;

			// コンストラクタ
			public CJsonRecvParamLoadUserR()
			{
				// Like CJsonRecvParamUserInfoR, this holds a UserInfo, not the JsonUserInfo of the
				// plain class, and starts with a new instance.
				user_info                        = new UserInfo();
			}
		};
#endregion

#region USER_LOAD_MISSION_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ミッション取得受信パラメータ
		/// </summary>
		public class RecvParamLoadMissionR
		{
			// ミッション情報
			public JsonMissionInfo[] mission_info;
			// コンストラクタ
			public	RecvParamLoadMissionR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ミッション取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadMissionR
		{
			// ミッション情報
			public MissionInfo[] mission_info;

			// コンストラクタ
			public CJsonRecvParamLoadMissionR()
			{
				// mission_info starts as an empty MissionInfo array rather than null.
				mission_info                     = new MissionInfo[0];
			}
		};
#endregion

#region USER_LOAD_GAME_EVENT_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ゲームイベント取得受信パラメータ
		/// </summary>
		public class RecvParamLoadGameEventR
		{
			// ゲームイベント情報
			public JsonGameEventInfo[] game_event_info;
			// コンストラクタ
			public	RecvParamLoadGameEventR(){
			}
		};

		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ゲームイベント取得受信パラメータ
		/// </summary>
		public class CJsonRecvParamLoadGameEventR
		{
			// ゲームイベント情報
			public GameEventInfo[] game_event_info;

			// コンストラクタ
			public CJsonRecvParamLoadGameEventR()
			{
				// game_event_info starts as an empty GameEventInfo array, so a fresh instance
				// lists no events. The plain RecvParamLoadGameEventR keeps JsonGameEventInfo
				// elements and leaves its array null until it is assigned.
				game_event_info                  = new GameEventInfo[0];
			}
		};
#endregion

#region USER_UNIT_INSERT_RECV_PARAM_CLASS
		//-------------------------------------------------
		// 
		//   Xmlレスポンスフォーマット
		// 
		//-------------------------------------------------
		/// <summary>
		///   ユニット追加受信パラメータ
		/// </summary>
		public class RecvParamUnitInsertR
		{
			// ユニット情報
			public JsonUnitInfo[] unit_info;
			// コンストラクタ
			public	RecvParamUnitInsertR(){
			}
		};
#endregion
#endregion

    }; // End of class
}; // End of package
