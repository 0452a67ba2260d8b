/*
 * Holds the request and response parameter shapes for the game client's server protocol: battle
 * results, items, teams, gacha, presents, shops, billing, missions, banners, game events and
 * bonuses, all nested inside CGameClientProtocol. Most operations come as a CJsonSendParam request
 * type plus a pair of receive types. The RecvParam...R type holds strings or Json-prefixed element
 * types, and the CJsonRecvParam...R twin uses the same field names with ulong or plain types.
 * Types that carry a status keep RESULT_CODE as an int and convert through setResult and
 * getResult. Constructors set numbers to zero and arrays to empty, so a freshly built object holds
 * no null array.
 */
using UnityEngine;
using SydeRel;

namespace LordaNia
{
	public partial class CGameClientProtocol : CBaseWWWProtocol
	{
		public partial class CJsonRecvParamFriendFavoriteR
		{
			/// <summary>
			/// Starts result at 0, so calling getResult before any setResult returns
			/// (RESULT_CODE)0, whichever member that value names.
			/// </summary>
			public CJsonRecvParamFriendFavoriteR()
			{
				result = (int)0;
			}

			/// <summary>
			/// Stores the enum's underlying integer, and getResult casts it back. Any RESULT_CODE
			/// member passed to setResult therefore comes back from getResult as the same member.
			/// Because result is a plain int, a value written straight into the field, such as
			/// 12345, still casts to RESULT_CODE without an exception even if no member has that
			/// value.
			/// </summary>
			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#region 冒険勝敗結果情報取得
		
		/// <summary>
		/// Receive shape for battle results whose elements are JsonBattleInfo.
		/// CJsonRecvParamBattleInfoR keeps the same field name but holds BattleInfo elements, so
		/// moving data between the two means building one element type from the other.
		/// </summary>
		public class RecvParamBattleInfoR
		{
			#region フィールド
			public JsonBattleInfo[] battle_info;
			#endregion
		}

		/// <summary>
		/// Counterpart of RecvParamBattleInfoR that holds BattleInfo elements instead of
		/// JsonBattleInfo.
		/// </summary>
		public class CJsonRecvParamBattleInfoR
		{
			#region フィールド
			public BattleInfo[] battle_info;
			#endregion

			public CJsonRecvParamBattleInfoR()
			{
				// A zero-length array instead of null lets a caller read battle_info.Length (0) or
				// run foreach over a fresh object without a null check. The field is public,
				// though, so anything that assigns it later can still set it to null.
				battle_info = new BattleInfo[0];
			}
		}
		#endregion
		#region 冒険終了情報送信
		
		/// <summary>
		/// The battle-end request declares no fields of its own, so every instance is
		/// indistinguishable by content.
		/// </summary>
		public class CJsonSendParamBattleEnd
		{
			#region フィールド
			#endregion

		}

		/// <summary>
		/// Battle-end response in its raw form; result is an int with no enum accessors here.
		/// </summary>
		public class RecvParamBattleEndR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Same result field as RecvParamBattleEndR, with typed RESULT_CODE accessors added.
		/// </summary>
		public class CJsonRecvParamBattleEndR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamBattleEndR()
			{
				// A new response reports (RESULT_CODE)0 until setResult or a direct write changes
				// result.
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion
		#region 雇われボスバトルの情報取得
		
		/// <summary>
		/// Carries one JsonRaidBossBattleInfo object rather than an array, unlike the list-style
		/// receive types in this class.
		/// </summary>
		public class RecvParamRaidBossBattleInfoR
		{
			#region フィールド
			public JsonRaidBossBattleInfo raid_boss_battle_info;
			#endregion
		}

		public class CJsonRecvParamRaidBossBattleInfoR
		{
			#region フィールド
			public RaidBossBattleInfo raid_boss_battle_info;
			#endregion

			public CJsonRecvParamRaidBossBattleInfoR()
			{
				// Building an empty RaidBossBattleInfo up front means a caller can read
				// raid_boss_battle_info's members on a fresh object without a
				// NullReferenceException.
				raid_boss_battle_info = new RaidBossBattleInfo();
			}
		}
		#endregion

		#region アイテム情報挿入
		
		/// <summary>
		/// Items to insert, as JsonItemInfo elements; the CJson twin below holds ItemInfo elements
		/// under the same name.
		/// </summary>
		public class RecvParamItemInsertR
		{
			#region フィールド
			public JsonItemInfo[] item_info;
			#endregion
		}

		public class CJsonRecvParamItemInsertR
		{
			#region フィールド
			public ItemInfo[] item_info;
			#endregion

			public CJsonRecvParamItemInsertR()
			{
				// An empty array, so a fresh object reports zero items to insert rather than null.
				item_info = new ItemInfo[0];
			}
		}
		#endregion
		#region アイテム情報削除
		
		/// <summary>
		/// Item ids arrive here as strings, while CJsonRecvParamItemRemoveR holds them as ulong.
		/// Copying across means parsing each entry: "12345" becomes 12345UL. An entry must be a
		/// non-negative integer no larger than 18446744073709551615 to fit.
		/// </summary>
		public class RecvParamItemRemoveR
		{
			#region フィールド
			public string[] item_uniqid;
			#endregion
		}

		public class CJsonRecvParamItemRemoveR
		{
			#region フィールド
			/// <summary>
			/// Numeric form of the ids in RecvParamItemRemoveR.item_uniqid, one ulong per removed
			/// item.
			/// </summary>
			public ulong[] item_uniqid;
			#endregion

			public CJsonRecvParamItemRemoveR()
			{
				// A zero-length array means a fresh object removes nothing, and looping over it
				// needs no null check.
				item_uniqid = new ulong[0];
			}
		}
		#endregion
		#region アイテム情報の数を更新する
		
		public class RecvParamItemAmountUpdateR
		{
			#region フィールド
			/// <summary>
			/// String id, paired with amount. The CJson twin stores this same id as a ulong.
			/// </summary>
			public string item_uniqid;
			/// <summary>
			/// uint cannot hold a negative count, so a value such as -1 cannot be represented in
			/// either amount-update shape.
			/// </summary>
			public uint amount;
			#endregion
		}

		public class CJsonRecvParamItemAmountUpdateR
		{
			#region フィールド
			public ulong item_uniqid;
			public uint amount;
			#endregion

			public CJsonRecvParamItemAmountUpdateR()
			{
				// 0L is a non-negative long constant, so it converts implicitly to ulong; a fresh
				// object names id 0 with amount 0.
				item_uniqid = 0L;
				amount = 0;
			}
		}
		#endregion
		#region アイテム装備中フラグを更新する
		
		public class RecvParamItemIsEquipUpdateR
		{
			#region フィールド
			public string item_uniqid;
			/// <summary>
			/// The equip flag is carried as a byte, not a bool, so it can hold any value from 0 to
			/// 255. The constructor of the twin starts it at 0.
			/// </summary>
			public byte is_equip;
			#endregion
		}

		public class CJsonRecvParamItemIsEquipUpdateR
		{
			#region フィールド
			public ulong item_uniqid;
			public byte is_equip;
			#endregion

			public CJsonRecvParamItemIsEquipUpdateR()
			{
				item_uniqid = 0L;
				// A new update object starts with item id 0 and is_equip 0.
				is_equip = (byte)0;
			}
		}
		#endregion
		#region アイテム装備対象ユニットIDを更新する
		
		public class RecvParamItemEquipUnitUniqidUpdateR
		{
			#region フィールド
			/// <summary>
			/// Both the item id and the unit id travel as strings in this shape.
			/// CJsonRecvParamItemEquipUnitUniqidUpdateR holds both as ulong.
			/// </summary>
			public string item_uniqid;
			public string unit_uniqid;
			#endregion
		}

		public class CJsonRecvParamItemEquipUnitUniqidUpdateR
		{
			#region フィールド
			public ulong item_uniqid;
			public ulong unit_uniqid;
			#endregion

			public CJsonRecvParamItemEquipUnitUniqidUpdateR()
			{
				// Both ids start at 0, so a fresh object pairs item 0 with unit 0.
				item_uniqid = 0L;
				unit_uniqid = 0L;
			}
		}
		#endregion
		#region アイテム効果表示
		
		/// <summary>
		/// The request keeps item_uniqid as a string, matching the string form of the Recv types
		/// rather than the ulong form of the CJson twins. A ulong id such as 12345UL has to be
		/// turned into "12345" before it goes here.
		/// </summary>
		public class CJsonSendParamItemViewDetail
		{
			#region フィールド
			public string item_uniqid;
			#endregion

		}

		public class RecvParamItemViewDetailR
		{
			#region フィールド
			public int result;
			#endregion
		}

		public class CJsonRecvParamItemViewDetailR
		{
			#region フィールド
			public int result;
			#endregion
			/// <summary>
			/// Starts the item-detail response at (RESULT_CODE)0.
			/// </summary>
			public CJsonRecvParamItemViewDetailR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion
		#region アイテムを売却する
		
		/// <summary>
		/// Sale request listing JsonItemSellInfo entries. There is no constructor, so
		/// item_sell_info stays null until a caller assigns an array.
		/// </summary>
		public class CJsonSendParamItemSell
		{
			#region フィールド
			public JsonItemSellInfo[] item_sell_info;
			#endregion

		}

		public class RecvParamItemSellR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status-only response to the sale request; it carries no item data.
		/// </summary>
		public class CJsonRecvParamItemSellR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamItemSellR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion

		#region アイテムを使用する
		
		/// <summary>
		/// Item-use request; the single item id is sent in string form.
		/// </summary>
		public class CJsonSendParamItemUse
		{
			#region フィールド
			public string item_uniqid;
			#endregion

		}

		public class RecvParamItemUseR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Result of using an item, read back as RESULT_CODE through getResult.
		/// </summary>
		public class CJsonRecvParamItemUseR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamItemUseR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion

		#region チームを更新する
		/// <summary>
		/// Team update request carrying main_team_idx and a team_list of JsonTeamInfo. With no
		/// constructor, team_list stays null and main_team_idx stays 0 until set.
		/// </summary>
		public class CJsonSendParamTeamUpdate
		{
			#region フィールド
			public uint main_team_idx;
			public JsonTeamInfo[] team_list;
			#endregion

		}

		public class RecvParamTeamUpdateR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status-only reply to the team update.
		/// </summary>
		public class CJsonRecvParamTeamUpdateR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamTeamUpdateR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion
		
		#region ガチャ一覧取得
		
		/// <summary>
		/// The gacha list request declares no fields.
		/// </summary>
		public class CJsonSendParamGachaGetList
		{
			#region フィールド
			#endregion

		}

		public class RecvParamGachaGetListR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status for the gacha list call. The list itself lives in a separate pair of types,
		/// RecvParamGachaListR and CJsonRecvParamGachaListR, so status and data are held in
		/// distinct objects.
		/// </summary>
		public class CJsonRecvParamGachaGetListR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamGachaGetListR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		/// <summary>
		/// Raw gacha list whose elements are JsonGachaInfo.
		/// </summary>
		public class RecvParamGachaListR
		{
			#region フィールド
			public JsonGachaInfo[] gacha_info;
			#endregion
		}

		public class CJsonRecvParamGachaListR
		{
			#region フィールド
			public GachaInfo[] gacha_info;
			#endregion

			public CJsonRecvParamGachaListR()
			{
				// An empty GachaInfo array, so a fresh object lists no gachas instead of holding
				// null.
				gacha_info = new GachaInfo[0];
			}
		}
		#endregion
		#region ガチャを引く
		
		/// <summary>
		/// Draw request naming a gacha by numeric id and a count. Both are uint, so neither can be
		/// negative, and both default to 0 when the caller sets nothing.
		/// </summary>
		public class CJsonSendParamGachaRun
		{
			#region フィールド
			public uint gacha_id;
			public uint count;
			#endregion

		}

		public class RecvParamGachaRunR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of a draw; the units obtained come through the separate GachaResult types below.
		/// </summary>
		public class CJsonRecvParamGachaRunR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamGachaRunR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		/// <summary>
		/// Units obtained from a draw, as JsonUnitInfo elements.
		/// </summary>
		public class RecvParamGachaResultR
		{
			#region フィールド
			public JsonUnitInfo[] unit_info;
			#endregion
		}

		public class CJsonRecvParamGachaResultR
		{
			#region フィールド
			public UnitInfo[] unit_info;
			#endregion

			public CJsonRecvParamGachaResultR()
			{
				// A zero-length UnitInfo array, so a fresh result shows zero units.
				unit_info = new UnitInfo[0];
			}
		}
		#endregion

		#region プレゼント機能
		#region プレゼント情報挿入
		
		/// <summary>
		/// Presents to insert, in JsonPresentInfo form; the twin holds PresentInfo elements.
		/// </summary>
		public class RecvParamPresentInsertR
		{
			#region フィールド
			public JsonPresentInfo[] present_info;
			#endregion
		}

		public class CJsonRecvParamPresentInsertR
		{
			#region フィールド
			public PresentInfo[] present_info;
			#endregion

			public CJsonRecvParamPresentInsertR()
			{
				// Empty by default, so a fresh object inserts no presents.
				present_info = new PresentInfo[0];
			}
		}
		#endregion
		#region プレゼント情報削除
		
		public class RecvParamPresentRemoveR
		{
			#region フィールド
			/// <summary>
			/// Present ids arrive as strings here and are held as ulong in
			/// CJsonRecvParamPresentRemoveR. The same parsing rule as for item ids applies.
			/// </summary>
			public string[] present_uniqid;
			#endregion
		}

		public class CJsonRecvParamPresentRemoveR
		{
			#region フィールド
			public ulong[] present_uniqid;
			#endregion

			public CJsonRecvParamPresentRemoveR()
			{
				// A zero-length ulong array means a fresh object removes no presents.
				present_uniqid = new ulong[0];
			}
		}
		#endregion
		#region プレゼント受け取り
		
		/// <summary>
		/// Receive, delete and read requests below share this exact string[] present_uniqid shape.
		/// They differ only in type, and each array is null until assigned.
		/// </summary>
		public class CJsonSendParamPresentReceive
		{
			#region フィールド
			public string[] present_uniqid;
			#endregion

		}

		public class RecvParamPresentReceiveR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of receiving presents.
		/// </summary>
		public class CJsonRecvParamPresentReceiveR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamPresentReceiveR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion
		#region プレゼント削除
		
		/// <summary>
		/// Delete request with the same present_uniqid shape as the receive request.
		/// </summary>
		public class CJsonSendParamPresentDelete
		{
			#region フィールド
			public string[] present_uniqid;
			#endregion

		}

		public class RecvParamPresentDeleteR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of deleting presents.
		/// </summary>
		public class CJsonRecvParamPresentDeleteR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamPresentDeleteR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion
		#region プレゼント開封
		
		/// <summary>
		/// Read request with the same present_uniqid shape; it also has no constructor.
		/// </summary>
		public class CJsonSendParamPresentRead
		{
			#region フィールド
			public string[] present_uniqid;
			#endregion

		}

		public class RecvParamPresentReadR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of reading presents.
		/// </summary>
		public class CJsonRecvParamPresentReadR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamPresentReadR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion
		#region プレゼント一覧取得
		
		/// <summary>
		/// The present list request declares no fields.
		/// </summary>
		public class CJsonSendParamPresentGetList
		{
			#region フィールド
			#endregion

		}

		public class RecvParamPresentGetListR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status for the present list call. The entries come through RecvParamPresentListR and
		/// CJsonRecvParamPresentListR.
		/// </summary>
		public class CJsonRecvParamPresentGetListR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamPresentGetListR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		/// <summary>
		/// Raw present list whose elements are JsonPresentInfo.
		/// </summary>
		public class RecvParamPresentListR
		{
			#region フィールド
			public JsonPresentInfo[] present_info;
			#endregion
		}

		public class CJsonRecvParamPresentListR
		{
			#region フィールド
			public PresentInfo[] present_info;
			#endregion

			public CJsonRecvParamPresentListR()
			{
				// A fresh list holds zero presents rather than null.
				present_info = new PresentInfo[0];
			}
		}
		#endregion
		#region プレゼント個数取得
		
		/// <summary>
		/// The present-count request declares no fields.
		/// </summary>
		public class CJsonSendParamPresentGetAmount
		{
			#region フィールド
			#endregion

		}

		public class RecvParamPresentGetAmountR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status for the count call; the number itself is held by the PresentAmount types.
		/// </summary>
		public class CJsonRecvParamPresentGetAmountR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamPresentGetAmountR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		public class RecvParamPresentAmountR
		{
			#region フィールド
			/// <summary>
			/// The count is a uint, so it is never negative and tops out at 4294967295.
			/// </summary>
			public uint present_amount;
			#endregion
		}

		public class CJsonRecvParamPresentAmountR
		{
			#region フィールド
			public uint present_amount;
			#endregion

			public CJsonRecvParamPresentAmountR()
			{
				// A fresh object reports a count of 0.
				present_amount = 0;
			}
		}
		#endregion
		#endregion
		
		#region ショップ
		#region ショップ商品一覧取得
		
		/// <summary>
		/// Shop lineup request filtered by money type. MONEY_TYPE is stored as an int through
		/// setMoneyType and read back through getMoneyType.
		/// </summary>
		public class CJsonSendParamShopLineupGetList
		{
			/// <summary>
			/// Declared as int so the enum's numeric value is what the field holds. setMoneyType(x)
			/// followed by getMoneyType() returns x.
			/// </summary>
			public int money_type;
			#region フィールド
			#endregion
			public CJsonSendParamShopLineupGetList()
			{
				// Starts at 0, so getMoneyType on a fresh request returns (MONEY_TYPE)0.
				money_type = (int)0;
			}

			public void                 setMoneyType( MONEY_TYPE _money_type ){ money_type = (int)_money_type; }
			public MONEY_TYPE          getMoneyType() { return (MONEY_TYPE)money_type; }
		}

		public class RecvParamShopLineupGetListR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status for the shop lineup call; the lineup entries are held by the ShopLineupList
		/// types.
		/// </summary>
		public class CJsonRecvParamShopLineupGetListR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamShopLineupGetListR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		/// <summary>
		/// Raw lineup whose elements are JsonShopLineupInfo.
		/// </summary>
		public class RecvParamShopLineupListR
		{
			#region フィールド
			public JsonShopLineupInfo[] shop_lineup_info;
			#endregion
		}

		public class CJsonRecvParamShopLineupListR
		{
			#region フィールド
			public ShopLineupInfo[] shop_lineup_info;
			#endregion

			public CJsonRecvParamShopLineupListR()
			{
				// An empty lineup by default.
				shop_lineup_info = new ShopLineupInfo[0];
			}
		}
		#endregion
		#region ショップで商品を購入する
		
		/// <summary>
		/// Purchase request naming a lineup id and an amount, both uint and both 0 unless set.
		/// </summary>
		public class CJsonSendParamShopBuy
		{
			#region フィールド
			public uint shop_lineup_id;
			public uint amount;
			#endregion

		}

		public class RecvParamShopBuyR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of the purchase.
		/// </summary>
		public class CJsonRecvParamShopBuyR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamShopBuyR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		#endregion
		#region アイテムショップ商品一覧取得
		
		/// <summary>
		/// The item shop lineup request declares no fields. Unlike CJsonSendParamShopLineupGetList,
		/// it has no money type.
		/// </summary>
		public class CJsonSendParamItemShopLineupGetList
		{
			#region フィールド
			#endregion

		}

		public class RecvParamItemShopLineupGetListR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status for the item shop lineup call; entries are held by the ItemShopLineupList types.
		/// </summary>
		public class CJsonRecvParamItemShopLineupGetListR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamItemShopLineupGetListR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		/// <summary>
		/// Raw item shop lineup whose elements are JsonItemShopLineupInfo.
		/// </summary>
		public class RecvParamItemShopLineupListR
		{
			#region フィールド
			public JsonItemShopLineupInfo[] item_shop_lineup_info;
			#endregion
		}

		public class CJsonRecvParamItemShopLineupListR
		{
			#region フィールド
			public ItemShopLineupInfo[] item_shop_lineup_info;
			#endregion

			public CJsonRecvParamItemShopLineupListR()
			{
				// An empty ItemShopLineupInfo array by default.
				item_shop_lineup_info = new ItemShopLineupInfo[0];
			}
		}
		#endregion
		#region アイテムショップで商品を購入する
		
		/// <summary>
		/// Item shop purchase with its own lineup id field, item_shop_lineup_id, separate from
		/// shop_lineup_id in CJsonSendParamShopBuy.
		/// </summary>
		public class CJsonSendParamItemShopBuy
		{
			#region フィールド
			public uint item_shop_lineup_id;
			public uint amount;
			#endregion

		}

		public class RecvParamItemShopBuyR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of the item shop purchase.
		/// </summary>
		public class CJsonRecvParamItemShopBuyR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamItemShopBuyR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		#endregion
		#endregion
		
		#region 課金処理
		#region 生年月日を送信する	
		
		/// <summary>
		/// Sends birth_year_month as a single string. No format check happens in this type, and the
		/// field is null until set.
		/// </summary>
		public class CJsonSendParamBillingSendBirthYearMonth
		{
			#region フィールド
			public string birth_year_month;
			#endregion

		}

		public class RecvParamBillingSendBirthYearMonthR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status returned after sending birth_year_month.
		/// </summary>
		public class CJsonRecvParamBillingSendBirthYearMonthR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamBillingSendBirthYearMonthR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		#endregion	
		#region 商品情報一覧を取得する	
		
		/// <summary>
		/// Product info request keyed by device type. The BILLING_DEVICE_TYPE enum is held as an
		/// int and converted by setDeviceType and getDeviceType.
		/// </summary>
		public class CJsonSendParamBillingGetProductInfo
		{
			#region フィールド
			public int device_type;
			#endregion

			public CJsonSendParamBillingGetProductInfo()
			{
				// A fresh request reports (BILLING_DEVICE_TYPE)0 until setDeviceType is called.
				device_type = (int)0;
			}

			public void                 setDeviceType( BILLING_DEVICE_TYPE _device_type ){ device_type = (int)_device_type; }
			public BILLING_DEVICE_TYPE          getDeviceType() { return (BILLING_DEVICE_TYPE)device_type; }
		}

		public class RecvParamBillingGetProductInfoR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status for the product info call; the products come through the BillingProductInfo
		/// types.
		/// </summary>
		public class CJsonRecvParamBillingGetProductInfoR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamBillingGetProductInfoR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		/// <summary>
		/// Raw product list whose elements are JsonProductInfo.
		/// </summary>
		public class RecvParamBillingProductInfoR
		{
			#region フィールド
			public JsonProductInfo[] product_info;
			#endregion
		}

		public class CJsonRecvParamBillingProductInfoR
		{
			#region フィールド
			public ProductInfo[] product_info;
			#endregion

			public CJsonRecvParamBillingProductInfoR()
			{
				// An empty ProductInfo array by default.
				product_info = new ProductInfo[0];
			}
		}
		#endregion
		#region 課金トランザクションIDを取得する	
		
		/// <summary>
		/// Transaction id request carrying a device type and a product id string.
		/// </summary>
		public class CJsonSendParamBillingGetTransId
		{
			#region フィールド
			public int device_type;
			public string product_id;
			#endregion

			public CJsonSendParamBillingGetTransId()
			{
				// Only device_type is set here, so product_id stays null until a caller assigns
				// it.
				device_type = (int)0;
			}

			public void                 setDeviceType( BILLING_DEVICE_TYPE _device_type ){ device_type = (int)_device_type; }
			public BILLING_DEVICE_TYPE          getDeviceType() { return (BILLING_DEVICE_TYPE)device_type; }
		}

		public class RecvParamBillingGetTransIdR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status for the transaction id call; the id itself is held by the BillingTransId types.
		/// </summary>
		public class CJsonRecvParamBillingGetTransIdR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamBillingGetTransIdR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		public class RecvParamBillingTransIdR
		{
			#region フィールド
			/// <summary>
			/// The transaction id is a uint, the same type as billing_trans_id in the deposit and
			/// step requests below.
			/// </summary>
			public uint billing_trans_id;
			#endregion
		}

		public class CJsonRecvParamBillingTransIdR
		{
			#region フィールド
			public uint billing_trans_id;
			#endregion

			public CJsonRecvParamBillingTransIdR()
			{
				// A fresh object holds transaction id 0.
				billing_trans_id = 0;
			}
		}
		#endregion
		#region 入金処理：iOS	
		
		/// <summary>
		/// iOS deposit request pairing a uint transaction id with receipt_data as a string.
		/// receipt_data is null until set.
		/// </summary>
		public class CJsonSendParamBillingDepositIos
		{
			#region フィールド
			public uint billing_trans_id;
			public string receipt_data;
			#endregion

		}

		public class RecvParamBillingDepositIosR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of the iOS deposit.
		/// </summary>
		public class CJsonRecvParamBillingDepositIosR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamBillingDepositIosR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		#endregion	
		#region 入金処理：Android	
		
		/// <summary>
		/// Android deposit request with purchase_data and data_signature, both strings and both
		/// null until set, plus the uint transaction id.
		/// </summary>
		public class CJsonSendParamBillingDepositAndroid
		{
			#region フィールド
			public uint billing_trans_id;
			public string purchase_data;
			public string data_signature;
			#endregion

		}

		public class RecvParamBillingDepositAndroidR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of the Android deposit.
		/// </summary>
		public class CJsonRecvParamBillingDepositAndroidR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamBillingDepositAndroidR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		#endregion	
		#region 今月の決済金額を取得する	
		
		/// <summary>
		/// The monthly charge request declares no fields.
		/// </summary>
		public class CJsonSendParamBillingGetChargeMoneyThisMonth
		{
			#region フィールド
			#endregion

		}

		public class RecvParamBillingGetChargeMoneyThisMonthR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status for the monthly charge call; the amount is held by the ChargeMoneyThisMonthInfo
		/// types.
		/// </summary>
		public class CJsonRecvParamBillingGetChargeMoneyThisMonthR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamBillingGetChargeMoneyThisMonthR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		public class RecvParamBillingChargeMoneyThisMonthInfoR
		{
			#region フィールド
			/// <summary>
			/// A uint amount, so it cannot go negative and caps at 4294967295.
			/// </summary>
			public uint charge_money_this_month;
			#endregion
		}

		public class CJsonRecvParamBillingChargeMoneyThisMonthInfoR
		{
			#region フィールド
			public uint charge_money_this_month;
			#endregion

			public CJsonRecvParamBillingChargeMoneyThisMonthInfoR()
			{
				// A fresh object reports a monthly amount of 0.
				charge_money_this_month = 0;
			}
		}
		#endregion
		#region ポイント履歴詳細を取得する	
		
		/// <summary>
		/// The point details request declares no fields.
		/// </summary>
		public class CJsonSendParamBillingGetPointDetails
		{
			#region フィールド
			#endregion

		}

		public class RecvParamBillingGetPointDetailsR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status for the point details call; the details object comes through the PointDetailsInfo
		/// types.
		/// </summary>
		public class CJsonRecvParamBillingGetPointDetailsR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamBillingGetPointDetailsR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		public class RecvParamBillingPointDetailsInfoR
		{
			#region フィールド
			/// <summary>
			/// A single JsonPointDetailsInfo object rather than an array.
			/// </summary>
			public JsonPointDetailsInfo point_details_info;
			#endregion
		}

		public class CJsonRecvParamBillingPointDetailsInfoR
		{
			#region フィールド
			public PointDetailsInfo point_details_info;
			#endregion

			public CJsonRecvParamBillingPointDetailsInfoR()
			{
				// Building an empty PointDetailsInfo lets a caller read point_details_info's
				// members on a fresh object without a null check.
				point_details_info = new PointDetailsInfo();
			}
		}
		#endregion

		#region 課金&決済処理途中ステップ報告
		
		/// <summary>
		/// Step report tying a step string to a uint transaction id. step is null until assigned.
		/// </summary>
		public class CJsonSendParamBillingStep
		{
			#region フィールド
			public uint billing_trans_id;
			public string step;
			#endregion

		}

		public class RecvParamBillingStepR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of the step report.
		/// </summary>
		public class CJsonRecvParamBillingStepR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamBillingStepR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion
		#region 入金処理：Android_Amazon
		
		/// <summary>
		/// Amazon deposit request with amazon_user_id and receipt_id as strings alongside the uint
		/// transaction id.
		/// </summary>
		public class CJsonSendParamBillingDepositAndroidAmazon
		{
			#region フィールド
			public uint billing_trans_id;
			public string amazon_user_id;
			public string receipt_id;
			#endregion

		}

		public class RecvParamBillingDepositAndroidAmazonR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of the Amazon deposit.
		/// </summary>
		public class CJsonRecvParamBillingDepositAndroidAmazonR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamBillingDepositAndroidAmazonR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion
		#endregion
		
		#region ミッション機能
		#region ミッション発生情報送信
		
		/// <summary>
		/// Mission occurrence data carried as a single JsonMissionInfo object.
		/// </summary>
		public class RecvParamMissionOccurR
		{
			#region フィールド
			public JsonMissionInfo mission_info;
			#endregion
		}

		public class CJsonRecvParamMissionOccurR
		{
			#region フィールド
			public MissionInfo mission_info;
			#endregion

			public CJsonRecvParamMissionOccurR()
			{
				// A new MissionInfo is built so a fresh object's mission_info is never null.
				mission_info = new MissionInfo();
			}
		}
		#endregion
		#region ミッション削除情報送信
		
		public class RecvParamMissionRemoveR
		{
			#region フィールド
			/// <summary>
			/// Mission removal names only the numeric mission id.
			/// </summary>
			public uint mission_id;
			#endregion
		}

		public class CJsonRecvParamMissionRemoveR
		{
			#region フィールド
			public uint mission_id;
			#endregion

			public CJsonRecvParamMissionRemoveR()
			{
				// A fresh object targets mission id 0.
				mission_id = 0;
			}
		}
		#endregion
		#region ミッション状態更新情報送信
		
		public class RecvParamMissionUpdateStatusR
		{
			#region フィールド
			public uint mission_id;
			/// <summary>
			/// Status is an int here with no accessors. The CJson twin adds setStatus and getStatus
			/// for MISSION_STATUS.
			/// </summary>
			public int status;
			#endregion
		}

		public class CJsonRecvParamMissionUpdateStatusR
		{
			#region フィールド
			public uint mission_id;
			public int status;
			#endregion

			public CJsonRecvParamMissionUpdateStatusR()
			{
				mission_id = 0;
				// Starts the status at (MISSION_STATUS)0.
				status = (int)0;
			}

			/// <summary>
			/// Stores the enum's integer value, and getStatus casts it back. A value written
			/// directly that matches no MISSION_STATUS member still casts without an exception.
			/// </summary>
			public void                 setStatus( MISSION_STATUS _status ){ status = (int)_status; }
			public MISSION_STATUS          getStatus() { return (MISSION_STATUS)status; }
		}
		#endregion
		#region ミッション進捗カウント情報更新送信
		
		public class RecvParamMissionUpdateProgressCountR
		{
			#region フィールド
			public uint mission_id;
			/// <summary>
			/// A uint progress count, never negative.
			/// </summary>
			public uint progress_count;
			#endregion
		}

		public class CJsonRecvParamMissionUpdateProgressCountR
		{
			#region フィールド
			public uint mission_id;
			public uint progress_count;
			#endregion

			public CJsonRecvParamMissionUpdateProgressCountR()
			{
				mission_id = 0;
				// A fresh object targets mission 0 with progress 0.
				progress_count = 0;
			}
		}
		#endregion
		#region ミッションオープンチェック情報送信
		
		/// <summary>
		/// The mission check request declares no fields.
		/// </summary>
		public class CJsonSendParamMissionCheck
		{
			#region フィールド
			#endregion

		}

		public class RecvParamMissionCheckR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of the mission check.
		/// </summary>
		public class CJsonRecvParamMissionCheckR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamMissionCheckR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion	
		#endregion	

		#region バナー機能
		#region イベントバナー一覧取得
		
		/// <summary>
		/// The event banner list request declares no fields.
		/// </summary>
		public class CJsonSendParamEventBannerGetList
		{
			#region フィールド
			#endregion

		}

		public class RecvParamEventBannerGetListR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status for the banner list call; banners come through the EventBannerList types.
		/// </summary>
		public class CJsonRecvParamEventBannerGetListR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamEventBannerGetListR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		/// <summary>
		/// Raw banner list whose elements are JsonEventBannerInfo.
		/// </summary>
		public class RecvParamEventBannerListR
		{
			#region フィールド
			public JsonEventBannerInfo[] event_banner_info;
			#endregion
		}

		public class CJsonRecvParamEventBannerListR
		{
			#region フィールド
			public EventBannerInfo[] event_banner_info;
			#endregion

			public CJsonRecvParamEventBannerListR()
			{
				// An empty EventBannerInfo array by default.
				event_banner_info = new EventBannerInfo[0];
			}
		}
		#endregion
		#endregion
		
		#region ゲームイベント機能
		#region ゲームイベント一覧取得
		
		/// <summary>
		/// The game event list request declares no fields.
		/// </summary>
		public class CJsonSendParamGameEventGetList
		{
			#region フィールド
			#endregion

		}

		public class RecvParamGameEventGetListR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status for the game event list call; events come through the GameEventList types.
		/// </summary>
		public class CJsonRecvParamGameEventGetListR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamGameEventGetListR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		/// <summary>
		/// Raw event list whose elements are JsonGameEventInfo.
		/// </summary>
		public class RecvParamGameEventListR
		{
			#region フィールド
			public JsonGameEventInfo[] game_event_info;
			#endregion
		}

		public class CJsonRecvParamGameEventListR
		{
			#region フィールド
			public GameEventInfo[] game_event_info;
			#endregion

			public CJsonRecvParamGameEventListR()
			{
				// A fresh object lists no events rather than null.
				game_event_info = new GameEventInfo[0];
			}
		}
		#endregion

		#region ログインボーナスの受け取り可否を取得
		
		/// <summary>
		/// Login bonus check scoped to one event by its uint event_id, which is 0 unless set.
		/// </summary>
		public class CJsonSendParamLoginBonusCheck
		{
			#region フィールド
			public uint event_id;
			#endregion

		}

		public class RecvParamLoginBonusCheckR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of the login bonus check; the bonus details come through the LoginBonusInfo
		/// types.
		/// </summary>
		public class CJsonRecvParamLoginBonusCheckR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamLoginBonusCheckR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		public class RecvParamLoginBonusInfoR
		{
			#region フィールド
			/// <summary>
			/// A single JsonLoginBonusInfo object.
			/// </summary>
			public JsonLoginBonusInfo login_bonus_info;
			#endregion
		}

		public class CJsonRecvParamLoginBonusInfoR
		{
			#region フィールド
			public LoginBonusInfo login_bonus_info;
			#endregion

			public CJsonRecvParamLoginBonusInfoR()
			{
				// Built eagerly so login_bonus_info's members can be read on a fresh object.
				login_bonus_info = new LoginBonusInfo();
			}
		}
		#endregion

		#region ログインボーナスの受け取り
		
		/// <summary>
		/// Login bonus selection sending an event id and an array of uint indexes. select_index is
		/// null until assigned, and uint rules out negative entries.
		/// </summary>
		public class CJsonSendParamLoginBonusSelect
		{
			#region フィールド
			public uint event_id;
			public uint[] select_index;
			#endregion

		}

		public class RecvParamLoginBonusSelectR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of the login bonus selection.
		/// </summary>
		public class CJsonRecvParamLoginBonusSelectR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamLoginBonusSelectR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion

		#region ログインボーナス獲得品一覧取得
		
		/// <summary>
		/// Content list with no matching request or status type alongside it; it holds
		/// JsonLoginBonusContentInfo elements.
		/// </summary>
		public class RecvParamLoginBonusContentListR
		{
			#region フィールド
			public JsonLoginBonusContentInfo[] content_list;
			#endregion
		}

		public class CJsonRecvParamLoginBonusContentListR
		{
			#region フィールド
			public LoginBonusContentInfo[] content_list;
			#endregion

			public CJsonRecvParamLoginBonusContentListR()
			{
				// An empty content list by default.
				content_list = new LoginBonusContentInfo[0];
			}
		}
		#endregion

		#region カムバックボーナスの受け取り可否を取得
		
		/// <summary>
		/// Comeback bonus check, again scoped by a uint event_id.
		/// </summary>
		public class CJsonSendParamComebackBonusCheck
		{
			#region フィールド
			public uint event_id;
			#endregion

		}

		public class RecvParamComebackBonusCheckR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of the comeback bonus check.
		/// </summary>
		public class CJsonRecvParamComebackBonusCheckR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamComebackBonusCheckR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}

		public class RecvParamComebackBonusInfoR
		{
			#region フィールド
			/// <summary>
			/// A single JsonComebackBonusInfo object.
			/// </summary>
			public JsonComebackBonusInfo comeback_bonus_info;
			#endregion
		}

		public class CJsonRecvParamComebackBonusInfoR
		{
			#region フィールド
			public ComebackBonusInfo comeback_bonus_info;
			#endregion

			public CJsonRecvParamComebackBonusInfoR()
			{
				// Built eagerly so comeback_bonus_info is non-null on a fresh object.
				comeback_bonus_info = new ComebackBonusInfo();
			}
		}
		#endregion

		#region カムバックボーナス獲得品情報
		
		/// <summary>
		/// Comeback bonus contents as one object rather than an array. The login bonus contents use
		/// an array.
		/// </summary>
		public class RecvParamComebackBonusContentInfoR
		{
			#region フィールド
			public JsonComebackBonusContentInfo comeback_bonus_content_info;
			#endregion
		}

		public class CJsonRecvParamComebackBonusContentInfoR
		{
			#region フィールド
			public ComebackBonusContentInfo comeback_bonus_content_info;
			#endregion

			public CJsonRecvParamComebackBonusContentInfoR()
			{
				// Built eagerly so comeback_bonus_content_info is non-null on a fresh object.
				comeback_bonus_content_info = new ComebackBonusContentInfo();
			}
		}
		#endregion

		#region デイリーボーナスの受け取り
		
		/// <summary>
		/// Daily bonus request carrying only an event id. Its reply is status-only and has no
		/// content type alongside it.
		/// </summary>
		public class CJsonSendParamDailyBonusCheck
		{
			#region フィールド
			public uint event_id;
			#endregion

		}

		public class RecvParamDailyBonusCheckR
		{
			#region フィールド
			public int result;
			#endregion
		}

		/// <summary>
		/// Status of the daily bonus request.
		/// </summary>
		public class CJsonRecvParamDailyBonusCheckR
		{
			#region フィールド
			public int result;
			#endregion
			public CJsonRecvParamDailyBonusCheckR()
			{
				result = (int)0;
			}

			public void                 setResult( RESULT_CODE _result ){ result = (int)_result; }
			public RESULT_CODE          getResult() { return (RESULT_CODE)result; }
		}
		#endregion

		#region 雇われたボスの情報取得
		
		public class RecvParamRaidBossAppearR
		{
			#region フィールド
			/// <summary>
			/// Raid boss appearance data as an array of JsonRaidBossInfo.
			/// </summary>
			public JsonRaidBossInfo[] raid_boss_info;
			#endregion
		}

		public class CJsonRecvParamRaidBossAppearR
		{
			#region フィールド
			public RaidBossInfo[] raid_boss_info;
			#endregion

			public CJsonRecvParamRaidBossAppearR()
			{
				// An empty RaidBossInfo array by default.
				raid_boss_info = new RaidBossInfo[0];
			}
		}

		#endregion

		#endregion
		
		#region 送信パラメータ
		#region 雇われボスバトルの情報取得
		
		public partial class CJsonSendParamRaidBossGetList
		{
			#region フィールド
			/// <summary>
			/// Request field naming the event by its uint event id; it is 0 unless set.
			/// </summary>
			public uint event_id;
			#endregion
		}
		#endregion
		#endregion
	}
}
