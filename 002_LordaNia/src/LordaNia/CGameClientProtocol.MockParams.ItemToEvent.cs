/*
 * Defines plain data holders, nested in the partial CGameClientProtocol class, for item, team,
 * gacha, present, shop, billing, mission, event, bonus, raid and ranking exchanges. Most come in
 * pairs: a Recv type whose public fields hold the inputs of one exchange, and a Send type ending
 * in R that holds an int result, which setResult and getResult convert to and from RESULT_CODE.
 * Other R types hold a list, a single info object, a count or an id. Each constructor sets every
 * field it assigns to zero, an empty string, a zero-length array or a new instance, so no field is
 * null right after construction. Typed codes such as money type, device type, ranking type and
 * mission status are kept as int and reached through typed get and set methods. The types do not
 * call one another, share no state and need no call order.
 */
using SydeRel;

namespace LordaNia
{
public partial class CGameClientProtocol : CBaseWWWProtocol
{
	// AUTO_GENERATE_GameClientProtocolSendSetCodeStart

	// 所持アイテムの消去
	public partial class CJsonMockSendParamItemRemoveR
	{
		/// <summary>
		/// Starts item_uniqid as a zero-length array, not null, so code that reads its Length or
		/// loops over it right after construction sees 0 entries instead of throwing.
		/// </summary>
		public CJsonMockSendParamItemRemoveR()
		{
			this.item_uniqid = new ulong[0];
		}
	}

	// アイテムの所持個数の変更
	public class CJsonMockSendParamItemAmountUpdateR
	{
		/// <summary>
		/// Owned item whose count is changed; 0 until set.
		/// </summary>
		public ulong item_uniqid;
		/// <summary>
		/// New count as uint, so it ranges from 0 to 4294967295 and cannot be negative; the
		/// constructor leaves it at 0.
		/// </summary>
		public uint amount;

		public CJsonMockSendParamItemAmountUpdateR()
		{
			this.item_uniqid = 0;
			this.amount = 0;
		}
	}

	// 装備状態の変更
	public class CJsonMockSendParamItemIsEquipUpdateR
	{
		public ulong item_uniqid;
		/// <summary>
		/// Equip flag kept as a byte, not a bool, so it can hold any value from 0 to 255; the
		/// constructor starts it at 0.
		/// </summary>
		public byte is_equip;

		/// <summary>
		/// Both fields start at 0, so a new object names item 0 with a flag of 0 until the caller
		/// fills it in.
		/// </summary>
		public CJsonMockSendParamItemIsEquipUpdateR()
		{
			this.item_uniqid = 0;
			this.is_equip = 0;
		}
	}

	// 装備する武器・防具の設定
	public class CJsonMockSendParamItemEquipUnitUniqidUpdateR
	{
		/// <summary>
		/// Item being equipped; together with unit_uniqid it links one item to one unit.
		/// </summary>
		public ulong item_uniqid;
		public ulong unit_uniqid;

		/// <summary>
		/// Both ids start at 0; either one stays 0 unless it is assigned after construction.
		/// </summary>
		public CJsonMockSendParamItemEquipUnitUniqidUpdateR()
		{
			this.item_uniqid = 0;
			this.unit_uniqid = 0;
		}
	}

	// 所持アイテム詳細の取得
	public class CJsonMockRecvParamItemViewDetail
	{
		/// <summary>
		/// Single item id whose detail is asked for; 0 until set.
		/// </summary>
		public ulong item_uniqid;

		public CJsonMockRecvParamItemViewDetail()
		{
			this.item_uniqid = 0;
		}
	}

	/// <summary>
	/// Reply for the item detail exchange; it holds only the int result, which the two methods
	/// below read and write as RESULT_CODE.
	/// </summary>
	public class CJsonMockSendParamItemViewDetailR
	{
		/// <summary>
		/// Raw code as int; 0 after construction, which getResult returns as whatever RESULT_CODE
		/// has the numeric value 0.
		/// </summary>
		public int result;

		public CJsonMockSendParamItemViewDetailR()
		{
			this.result = 0;
		}

		/// <summary>
		/// Stores the code through an int cast: a code whose value is 5 leaves result at 5, and
		/// getResult then returns that same code.
		/// </summary>
		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		/// <summary>
		/// Casts the stored int back with no range check here, so if result was written directly as
		/// 7, this returns the RESULT_CODE with value 7.
		/// </summary>
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// 所持アイテムの売却
	public class CJsonMockRecvParamItemSell
	{
		/// <summary>
		/// One ItemSellInfo per item to sell; starts with Length 0 rather than null.
		/// </summary>
		public CGameClientProtocol.ItemSellInfo[] item_sell_info;

		public CJsonMockRecvParamItemSell()
		{
			this.item_sell_info = new CGameClientProtocol.ItemSellInfo[0];
		}
	}

	/// <summary>
	/// Result-only reply with the same set and get pair as the detail reply; result starts at 0.
	/// </summary>
	public class CJsonMockSendParamItemSellR
	{
		public int result;

		public CJsonMockSendParamItemSellR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// 所持アイテムの使用
	public class CJsonMockRecvParamItemUse
	{
		/// <summary>
		/// Id of the item to use; 0 until set.
		/// </summary>
		public ulong item_uniqid;

		public CJsonMockRecvParamItemUse()
		{
			this.item_uniqid = 0;
		}
	}

	/// <summary>
	/// Reply for item use; only the int result, reached through setResult and getResult.
	/// </summary>
	public class CJsonMockSendParamItemUseR
	{
		public int result;

		public CJsonMockSendParamItemUseR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// パーティ情報の更新
	public class CJsonMockRecvParamTeamUpdate
	{
		/// <summary>
		/// Index picked as the main team, default 0; since team_list starts with Length 0, a fresh
		/// object pairs index 0 with no teams.
		/// </summary>
		public uint main_team_idx;
		/// <summary>
		/// Full team list as TeamInfo entries; starts as a zero-length array.
		/// </summary>
		public CGameClientProtocol.TeamInfo[] team_list;

		public CJsonMockRecvParamTeamUpdate()
		{
			this.main_team_idx = 0;
			this.team_list = new CGameClientProtocol.TeamInfo[0];
		}
	}

	/// <summary>
	/// Reply for the team update; result starts at 0 and round-trips through RESULT_CODE.
	/// </summary>
	public class CJsonMockSendParamTeamUpdateR
	{
		public int result;

		public CJsonMockSendParamTeamUpdateR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// ガチャ情報の取得
	public class CJsonMockRecvParamGachaGetList
	{

		/// <summary>
		/// Declares no fields, so an instance carries no data beyond its type.
		/// </summary>
		public CJsonMockRecvParamGachaGetList()
		{
		}
	}

	/// <summary>
	/// Reply for the gacha list request, holding only the result code.
	/// </summary>
	public class CJsonMockSendParamGachaGetListR
	{
		public int result;

		public CJsonMockSendParamGachaGetListR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// ガチャリストの設定
	public class CJsonMockSendParamGachaListR
	{
		/// <summary>
		/// Gacha entries as GachaInfo; zero-length on construction, so reading Length gives 0 until
		/// filled.
		/// </summary>
		public CGameClientProtocol.GachaInfo[] gacha_info;

		public CJsonMockSendParamGachaListR()
		{
			this.gacha_info = new CGameClientProtocol.GachaInfo[0];
		}
	}

	// ガチャを引く
	public class CJsonMockRecvParamGachaRun
	{
		/// <summary>
		/// Which gacha is run, paired with count; both uint and 0 by default.
		/// </summary>
		public uint gacha_id;
		/// <summary>
		/// Number of draws as uint, 0 to 4294967295; the default 0 stands until it is assigned.
		/// </summary>
		public uint count;

		public CJsonMockRecvParamGachaRun()
		{
			this.gacha_id = 0;
			this.count = 0;
		}
	}

	/// <summary>
	/// Reply for the gacha run; result is kept as int, with setResult storing, say, value 2 as 2.
	/// </summary>
	public class CJsonMockSendParamGachaRunR
	{
		public int result;

		public CJsonMockSendParamGachaRunR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	public class CJsonMockSendParamGachaResultR
	{
		/// <summary>
		/// UnitInfo entries; starts as an empty array, not null.
		/// </summary>
		public CGameClientProtocol.UnitInfo[] unit_info;

		public CJsonMockSendParamGachaResultR()
		{
			this.unit_info = new CGameClientProtocol.UnitInfo[0];
		}
	}

	// プレゼントへの挿入
	public class CJsonMockSendParamPresentInsertR
	{
		/// <summary>
		/// PresentInfo entries inserted; starts with Length 0.
		/// </summary>
		public CGameClientProtocol.PresentInfo[] present_info;

		public CJsonMockSendParamPresentInsertR()
		{
			this.present_info = new CGameClientProtocol.PresentInfo[0];
		}
	}

	// プレゼントからの消去
	public class CJsonMockSendParamPresentRemoveR
	{
		/// <summary>
		/// Present ids as ulong; an empty array until filled.
		/// </summary>
		public ulong[] present_uniqid;

		public CJsonMockSendParamPresentRemoveR()
		{
			this.present_uniqid = new ulong[0];
		}
	}

	// プレゼントの受け取り
	public class CJsonMockRecvParamPresentReceive
	{
		/// <summary>
		/// Ids of presents to receive; several ids can go in one array, and it starts with none.
		/// </summary>
		public ulong[] present_uniqid;

		public CJsonMockRecvParamPresentReceive()
		{
			this.present_uniqid = new ulong[0];
		}
	}

	/// <summary>
	/// Reply for present receive; int result reached through the RESULT_CODE pair.
	/// </summary>
	public class CJsonMockSendParamPresentReceiveR
	{
		public int result;

		public CJsonMockSendParamPresentReceiveR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// プレゼントの削除
	public class CJsonMockRecvParamPresentDelete
	{
		/// <summary>
		/// Ids of presents to delete; the same ulong array shape as the receive and read inputs,
		/// empty on construction.
		/// </summary>
		public ulong[] present_uniqid;

		public CJsonMockRecvParamPresentDelete()
		{
			this.present_uniqid = new ulong[0];
		}
	}

	public class CJsonMockSendParamPresentDeleteR
	{
		public int result;

		public CJsonMockSendParamPresentDeleteR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// プレゼントを読み込む
	public class CJsonMockRecvParamPresentRead
	{
		/// <summary>
		/// Ids of presents to read; zero-length until assigned.
		/// </summary>
		public ulong[] present_uniqid;

		public CJsonMockRecvParamPresentRead()
		{
			this.present_uniqid = new ulong[0];
		}
	}

	/// <summary>
	/// Reply for present read, holding only the result code.
	/// </summary>
	public class CJsonMockSendParamPresentReadR
	{
		public int result;

		public CJsonMockSendParamPresentReadR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// プレゼント一覧の取得
	public class CJsonMockRecvParamPresentGetList
	{

		/// <summary>
		/// No fields; the type alone marks the list request.
		/// </summary>
		public CJsonMockRecvParamPresentGetList()
		{
		}
	}

	/// <summary>
	/// Reply for the present list request; result starts at 0.
	/// </summary>
	public class CJsonMockSendParamPresentGetListR
	{
		public int result;

		public CJsonMockSendParamPresentGetListR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// プレゼント一覧の設定
	public class CJsonMockSendParamPresentListR
	{
		/// <summary>
		/// Present list as PresentInfo entries, the same element type used for insertion; starts
		/// empty.
		/// </summary>
		public CGameClientProtocol.PresentInfo[] present_info;

		public CJsonMockSendParamPresentListR()
		{
			this.present_info = new CGameClientProtocol.PresentInfo[0];
		}
	}

	// いくつプレゼントが残ってるか取得
	public class CJsonMockRecvParamPresentGetAmount
	{

		/// <summary>
		/// No fields, so the count request carries nothing but its type.
		/// </summary>
		public CJsonMockRecvParamPresentGetAmount()
		{
		}
	}

	public class CJsonMockSendParamPresentGetAmountR
	{
		public int result;

		public CJsonMockSendParamPresentGetAmountR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// いくつプレゼントが残ってるか
	public class CJsonMockSendParamPresentAmountR
	{
		/// <summary>
		/// Count as uint, so it cannot be negative; 0 after construction.
		/// </summary>
		public uint present_amount;

		public CJsonMockSendParamPresentAmountR()
		{
			this.present_amount = 0;
		}
	}

	// ショップラインナップ情報を取得
	public class CJsonMockRecvParamShopLineupGetList
	{
		/// <summary>
		/// Money type kept as its int value; setMoneyType and getMoneyType convert to and from
		/// MONEY_TYPE.
		/// </summary>
		public int money_type;

		public CJsonMockRecvParamShopLineupGetList()
		{
			this.money_type = 0;
		}

		/// <summary>
		/// Casts to int before storing, so a MONEY_TYPE with value 1 leaves money_type at 1.
		/// </summary>
		public void setMoneyType(MONEY_TYPE _money_type)
		{
			this.money_type = (int)_money_type;
		}

		/// <summary>
		/// Returns the stored int cast back to MONEY_TYPE; the default 0 yields the MONEY_TYPE with
		/// value 0.
		/// </summary>
		public MONEY_TYPE getMoneyType()
		{
			return (MONEY_TYPE)this.money_type;
		}
	}

	/// <summary>
	/// Reply for the lineup request; result starts at 0.
	/// </summary>
	public class CJsonMockSendParamShopLineupGetListR
	{
		public int result;

		public CJsonMockSendParamShopLineupGetListR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// ショップラインナップ情報を設定
	public class CJsonMockSendParamShopLineupListR
	{
		/// <summary>
		/// Lineup entries as ShopLineupInfo; an empty array on construction.
		/// </summary>
		public CGameClientProtocol.ShopLineupInfo[] shop_lineup_info;

		public CJsonMockSendParamShopLineupListR()
		{
			this.shop_lineup_info = new CGameClientProtocol.ShopLineupInfo[0];
		}
	}

	// ショップで買い物
	public class CJsonMockRecvParamShopBuy
	{
		/// <summary>
		/// Lineup entry chosen to buy; with amount it forms the whole buy input.
		/// </summary>
		public uint shop_lineup_id;
		/// <summary>
		/// Quantity as uint, 0 to 4294967295; 0 until set.
		/// </summary>
		public uint amount;

		public CJsonMockRecvParamShopBuy()
		{
			this.shop_lineup_id = 0;
			this.amount = 0;
		}
	}

	/// <summary>
	/// Reply for the buy; int result reached through setResult and getResult.
	/// </summary>
	public class CJsonMockSendParamShopBuyR
	{
		public int result;

		public CJsonMockSendParamShopBuyR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// ショップラインナップ情報を取得
	public class CJsonMockRecvParamItemShopLineupGetList
	{

		/// <summary>
		/// No fields; the item shop lineup request carries only its type.
		/// </summary>
		public CJsonMockRecvParamItemShopLineupGetList()
		{
		}
	}

	public class CJsonMockSendParamItemShopLineupGetListR
	{
		public int result;

		public CJsonMockSendParamItemShopLineupGetListR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// ショップラインナップ情報を設定
	public class CJsonMockSendParamItemShopLineupListR
	{
		/// <summary>
		/// Entries as ItemShopLineupInfo, a separate element type from ShopLineupInfo; starts
		/// zero-length.
		/// </summary>
		public CGameClientProtocol.ItemShopLineupInfo[] item_shop_lineup_info;

		public CJsonMockSendParamItemShopLineupListR()
		{
			this.item_shop_lineup_info = new CGameClientProtocol.ItemShopLineupInfo[0];
		}
	}

	// ショップで買い物
	public class CJsonMockRecvParamItemShopBuy
	{
		/// <summary>
		/// Item shop lineup entry to buy; 0 until set.
		/// </summary>
		public uint item_shop_lineup_id;
		public uint amount;

		public CJsonMockRecvParamItemShopBuy()
		{
			this.item_shop_lineup_id = 0;
			this.amount = 0;
		}
	}

	/// <summary>
	/// Reply for the item shop buy; result round-trips through RESULT_CODE.
	/// </summary>
	public class CJsonMockSendParamItemShopBuyR
	{
		public int result;

		public CJsonMockSendParamItemShopBuyR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// 誕生年月を送信
	public class CJsonMockRecvParamBillingSendBirthYearMonth
	{
		/// <summary>
		/// Birth year and month as a string, starting as string.Empty; nothing here checks its
		/// format or length.
		/// </summary>
		public string birth_year_month;

		public CJsonMockRecvParamBillingSendBirthYearMonth()
		{
			this.birth_year_month = string.Empty;
		}
	}

	public class CJsonMockSendParamBillingSendBirthYearMonthR
	{
		public int result;

		public CJsonMockSendParamBillingSendBirthYearMonthR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// 商品一覧を取得
	public class CJsonMockRecvParamBillingGetProductInfo
	{
		/// <summary>
		/// Device type as its int value; the typed pair below converts it to and from
		/// BILLING_DEVICE_TYPE.
		/// </summary>
		public int device_type;

		public CJsonMockRecvParamBillingGetProductInfo()
		{
			this.device_type = 0;
		}

		/// <summary>
		/// Casts to int, so a BILLING_DEVICE_TYPE with value 2 leaves device_type at 2.
		/// </summary>
		public void setDeviceType(BILLING_DEVICE_TYPE _device_type)
		{
			this.device_type = (int)_device_type;
		}

		/// <summary>
		/// Casts the stored int back; the default 0 yields the BILLING_DEVICE_TYPE with value 0.
		/// </summary>
		public BILLING_DEVICE_TYPE getDeviceType()
		{
			return (BILLING_DEVICE_TYPE)this.device_type;
		}
	}

	public class CJsonMockSendParamBillingGetProductInfoR
	{
		public int result;

		public CJsonMockSendParamBillingGetProductInfoR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// 商品一覧情報を設定
	public class CJsonMockSendParamBillingProductInfoR
	{
		/// <summary>
		/// Product entries as ProductInfo; zero-length until filled.
		/// </summary>
		public CGameClientProtocol.ProductInfo[] product_info;

		public CJsonMockSendParamBillingProductInfoR()
		{
			this.product_info = new CGameClientProtocol.ProductInfo[0];
		}
	}

	// 課金のトランザクションIDを取得
	public class CJsonMockRecvParamBillingGetTransId
	{
		/// <summary>
		/// Device type as int, with the same typed conversion pair as the product request.
		/// </summary>
		public int device_type;
		/// <summary>
		/// Product id as a string, starting as string.Empty, not null.
		/// </summary>
		public string product_id;

		public CJsonMockRecvParamBillingGetTransId()
		{
			this.device_type = 0;
			this.product_id = string.Empty;
		}

		public void setDeviceType(BILLING_DEVICE_TYPE _device_type)
		{
			this.device_type = (int)_device_type;
		}

		public BILLING_DEVICE_TYPE getDeviceType()
		{
			return (BILLING_DEVICE_TYPE)this.device_type;
		}
	}

	/// <summary>
	/// Reply for the transaction id request; result starts at 0.
	/// </summary>
	public class CJsonMockSendParamBillingGetTransIdR
	{
		public int result;

		public CJsonMockSendParamBillingGetTransIdR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// 課金のトランザクションIDを設定
	public class CJsonMockSendParamBillingTransIdR
	{
		/// <summary>
		/// Transaction id as uint; 0 after construction.
		/// </summary>
		public uint billing_trans_id;

		public CJsonMockSendParamBillingTransIdR()
		{
			this.billing_trans_id = 0;
		}
	}

	// 課金預け入れ（iOS）
	public class CJsonMockRecvParamBillingDepositIos
	{
		/// <summary>
		/// Transaction id that the receipt belongs to; 0 until set.
		/// </summary>
		public uint billing_trans_id;
		/// <summary>
		/// Receipt as a string; string.Empty by default, so reading its Length right away gives 0.
		/// </summary>
		public string receipt_data;

		public CJsonMockRecvParamBillingDepositIos()
		{
			this.billing_trans_id = 0;
			this.receipt_data = string.Empty;
		}
	}

	public class CJsonMockSendParamBillingDepositIosR
	{
		public int result;

		public CJsonMockSendParamBillingDepositIosR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// 課金預け入れ（Android）
	public class CJsonMockRecvParamBillingDepositAndroid
	{
		/// <summary>
		/// Transaction id for this deposit, sent with the purchase data and its signature.
		/// </summary>
		public uint billing_trans_id;
		public string purchase_data;
		/// <summary>
		/// Signature string, string.Empty by default like purchase_data.
		/// </summary>
		public string data_signature;

		public CJsonMockRecvParamBillingDepositAndroid()
		{
			this.billing_trans_id = 0;
			this.purchase_data = string.Empty;
			this.data_signature = string.Empty;
		}
	}

	public class CJsonMockSendParamBillingDepositAndroidR
	{
		public int result;

		public CJsonMockSendParamBillingDepositAndroidR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// 課金預け入れ（Android Amazon）
	public class CJsonMockRecvParamBillingDepositAndroidAmazon
	{
		/// <summary>
		/// Transaction id for this deposit, sent with a user id string and a receipt id string.
		/// </summary>
		public uint billing_trans_id;
		public string amazon_user_id;
		public string receipt_id;

		/// <summary>
		/// Sets the id to 0 and both strings to string.Empty, so no field is null after
		/// construction.
		/// </summary>
		public CJsonMockRecvParamBillingDepositAndroidAmazon()
		{
			this.billing_trans_id = 0;
			this.amazon_user_id = string.Empty;
			this.receipt_id = string.Empty;
		}
	}

	public class CJsonMockSendParamBillingDepositAndroidAmazonR
	{
		public int result;

		public CJsonMockSendParamBillingDepositAndroidAmazonR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// 今月チャージした金額を取得
	public class CJsonMockRecvParamBillingGetChargeMoneyThisMonth
	{

		/// <summary>
		/// No fields; the request carries only its type.
		/// </summary>
		public CJsonMockRecvParamBillingGetChargeMoneyThisMonth()
		{
		}
	}

	public class CJsonMockSendParamBillingGetChargeMoneyThisMonthR
	{
		public int result;

		public CJsonMockSendParamBillingGetChargeMoneyThisMonthR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// 今月チャージした金額情報を設定
	public class CJsonMockSendParamBillingChargeMoneyThisMonthInfoR
	{
		/// <summary>
		/// Amount as uint, so it cannot go below 0; 0 after construction.
		/// </summary>
		public uint charge_money_this_month;

		public CJsonMockSendParamBillingChargeMoneyThisMonthInfoR()
		{
			this.charge_money_this_month = 0;
		}
	}

	// ポイント数を詳細に取得
	public class CJsonMockRecvParamBillingGetPointDetails
	{

		/// <summary>
		/// No fields; the point details request carries only its type.
		/// </summary>
		public CJsonMockRecvParamBillingGetPointDetails()
		{
		}
	}

	public class CJsonMockSendParamBillingGetPointDetailsR
	{
		public int result;

		public CJsonMockSendParamBillingGetPointDetailsR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// ポイント数詳細情報を設定
	public class CJsonMockSendParamBillingPointDetailsInfoR
	{
		/// <summary>
		/// Single PointDetailsInfo object, not an array; the constructor creates a new instance so
		/// it is not null.
		/// </summary>
		public CGameClientProtocol.PointDetailsInfo point_details_info;

		public CJsonMockSendParamBillingPointDetailsInfoR()
		{
			this.point_details_info = new CGameClientProtocol.PointDetailsInfo();
		}
	}

	// ポイントステップの変更
	public class CJsonMockRecvParamBillingStep
	{
		/// <summary>
		/// Transaction id whose step changes; 0 until set.
		/// </summary>
		public uint billing_trans_id;
		/// <summary>
		/// Step as a string, string.Empty by default; no set of allowed values is checked here.
		/// </summary>
		public string step;

		public CJsonMockRecvParamBillingStep()
		{
			this.billing_trans_id = 0;
			this.step = string.Empty;
		}
	}

	public class CJsonMockSendParamBillingStepR
	{
		public int result;

		public CJsonMockSendParamBillingStepR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// ミッションが発生
	public class CJsonMockSendParamMissionOccurR
	{
		/// <summary>
		/// Single MissionInfo; a new instance is made in the constructor.
		/// </summary>
		public CGameClientProtocol.MissionInfo mission_info;

		public CJsonMockSendParamMissionOccurR()
		{
			this.mission_info = new CGameClientProtocol.MissionInfo();
		}
	}

	// ミッションが削除
	public class CJsonMockSendParamMissionRemoveR
	{
		/// <summary>
		/// Id of the mission removed; 0 until set.
		/// </summary>
		public uint mission_id;

		public CJsonMockSendParamMissionRemoveR()
		{
			this.mission_id = 0;
		}
	}

	// ミッションステータスの設定
	public class CJsonMockSendParamMissionUpdateStatusR
	{
		public uint mission_id;
		/// <summary>
		/// Mission status as its int value; setStatus and getStatus convert to and from
		/// MISSION_STATUS.
		/// </summary>
		public int status;

		public CJsonMockSendParamMissionUpdateStatusR()
		{
			this.mission_id = 0;
			this.status = 0;
		}

		/// <summary>
		/// Casts to int, so a MISSION_STATUS with value 3 leaves status at 3.
		/// </summary>
		public void setStatus(MISSION_STATUS _status)
		{
			this.status = (int)_status;
		}

		/// <summary>
		/// Casts the stored int back to MISSION_STATUS; the default 0 yields the MISSION_STATUS
		/// with value 0.
		/// </summary>
		public MISSION_STATUS getStatus()
		{
			return (MISSION_STATUS)this.status;
		}
	}

	// ミッションのprogress_countを設定
	public class CJsonMockSendParamMissionUpdateProgressCountR
	{
		public uint mission_id;
		/// <summary>
		/// Progress count as uint, 0 to 4294967295; 0 after construction.
		/// </summary>
		public uint progress_count;

		public CJsonMockSendParamMissionUpdateProgressCountR()
		{
			this.mission_id = 0;
			this.progress_count = 0;
		}
	}

	// ミッションの達成チェック
	public class CJsonMockRecvParamMissionCheck
	{

		/// <summary>
		/// No fields; the check request carries only its type.
		/// </summary>
		public CJsonMockRecvParamMissionCheck()
		{
		}
	}

	public class CJsonMockSendParamMissionCheckR
	{
		public int result;

		public CJsonMockSendParamMissionCheckR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// イベントバナー情報の取得
	public class CJsonMockRecvParamEventBannerGetList
	{

		public CJsonMockRecvParamEventBannerGetList()
		{
		}
	}

	public class CJsonMockSendParamEventBannerGetListR
	{
		public int result;

		public CJsonMockSendParamEventBannerGetListR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// イベントバナーリストの設定
	public class CJsonMockSendParamEventBannerListR
	{
		/// <summary>
		/// Banner entries as EventBannerInfo; an empty array until filled.
		/// </summary>
		public CGameClientProtocol.EventBannerInfo[] event_banner_info;

		public CJsonMockSendParamEventBannerListR()
		{
			this.event_banner_info = new CGameClientProtocol.EventBannerInfo[0];
		}
	}

	// イベント情報の取得
	public class CJsonMockRecvParamGameEventGetList
	{

		public CJsonMockRecvParamGameEventGetList()
		{
		}
	}

	public class CJsonMockSendParamGameEventGetListR
	{
		public int result;

		public CJsonMockSendParamGameEventGetListR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// イベント情報の設定
	public class CJsonMockSendParamGameEventListR
	{
		/// <summary>
		/// Event entries as GameEventInfo; zero-length on construction.
		/// </summary>
		public CGameClientProtocol.GameEventInfo[] game_event_info;

		public CJsonMockSendParamGameEventListR()
		{
			this.game_event_info = new CGameClientProtocol.GameEventInfo[0];
		}
	}

	// ログインボーナスチェック
	public class CJsonMockRecvParamLoginBonusCheck
	{
		/// <summary>
		/// Event id to check; 0 until set.
		/// </summary>
		public uint event_id;

		public CJsonMockRecvParamLoginBonusCheck()
		{
			this.event_id = 0;
		}
	}

	public class CJsonMockSendParamLoginBonusCheckR
	{
		public int result;

		public CJsonMockSendParamLoginBonusCheckR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// ログインボーナス情報の設定
	public class CJsonMockSendParamLoginBonusInfoR
	{
		/// <summary>
		/// Single LoginBonusInfo object, made fresh in the constructor.
		/// </summary>
		public CGameClientProtocol.LoginBonusInfo login_bonus_info;

		public CJsonMockSendParamLoginBonusInfoR()
		{
			this.login_bonus_info = new CGameClientProtocol.LoginBonusInfo();
		}
	}

	// ログインボーナス選択
	public class CJsonMockRecvParamLoginBonusSelect
	{
		public uint event_id;
		/// <summary>
		/// Chosen indices as uint, so more than one can be sent at once; starts with Length 0.
		/// </summary>
		public uint[] select_index;

		public CJsonMockRecvParamLoginBonusSelect()
		{
			this.event_id = 0;
			this.select_index = new uint[0];
		}
	}

	public class CJsonMockSendParamLoginBonusSelectR
	{
		public int result;

		public CJsonMockSendParamLoginBonusSelectR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// ログインボーナスコンテンツリスト設定
	public class CJsonMockSendParamLoginBonusContentListR
	{
		/// <summary>
		/// Content entries as LoginBonusContentInfo; empty until filled.
		/// </summary>
		public CGameClientProtocol.LoginBonusContentInfo[] content_list;

		public CJsonMockSendParamLoginBonusContentListR()
		{
			this.content_list = new CGameClientProtocol.LoginBonusContentInfo[0];
		}
	}

	// カムバックボーナスチェック
	public class CJsonMockRecvParamComebackBonusCheck
	{
		/// <summary>
		/// Event id to check; 0 until set.
		/// </summary>
		public uint event_id;

		public CJsonMockRecvParamComebackBonusCheck()
		{
			this.event_id = 0;
		}
	}

	public class CJsonMockSendParamComebackBonusCheckR
	{
		public int result;

		public CJsonMockSendParamComebackBonusCheckR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// カムバックボーナス情報の設定
	public class CJsonMockSendParamComebackBonusInfoR
	{
		public CGameClientProtocol.ComebackBonusInfo comeback_bonus_info;

		public CJsonMockSendParamComebackBonusInfoR()
		{
			// Creates a new ComebackBonusInfo so the field is not null before it is assigned.
			this.comeback_bonus_info = new CGameClientProtocol.ComebackBonusInfo();
		}
	}

	// カムバックボーナスコンテンツ情報の設定
	public class CJsonMockSendParamComebackBonusContentInfoR
	{
		public CGameClientProtocol.ComebackBonusContentInfo comeback_bonus_content_info;

		public CJsonMockSendParamComebackBonusContentInfoR()
		{
			// Creates a new ComebackBonusContentInfo; one object, not a list.
			this.comeback_bonus_content_info = new CGameClientProtocol.ComebackBonusContentInfo();
		}
	}

	// デイリーボーナスチェック
	public class CJsonMockRecvParamDailyBonusCheck
	{
		/// <summary>
		/// Event id to check; 0 until set.
		/// </summary>
		public uint event_id;

		public CJsonMockRecvParamDailyBonusCheck()
		{
			this.event_id = 0;
		}
	}

	public class CJsonMockSendParamDailyBonusCheckR
	{
		public int result;

		public CJsonMockSendParamDailyBonusCheckR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// レイドボス出現
	public class CJsonMockSendParamRaidBossAppearR
	{
		/// <summary>
		/// RaidBossInfo entries, the same element type as the list reply below; starts empty.
		/// </summary>
		public CGameClientProtocol.RaidBossInfo[] raid_boss_info;

		public CJsonMockSendParamRaidBossAppearR()
		{
			this.raid_boss_info = new CGameClientProtocol.RaidBossInfo[0];
		}
	}

	public class CJsonMockRecvParamRaidBossGetList
	{
		/// <summary>
		/// Event id whose raid bosses are listed; 0 until set.
		/// </summary>
		public uint event_id;

		public CJsonMockRecvParamRaidBossGetList()
		{
			this.event_id = 0;
		}
	}

	public class CJsonMockSendParamRaidBossGetListR
	{
		public int result;

		public CJsonMockSendParamRaidBossGetListR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// レイドボスリストの取得
	public class CJsonMockSendParamRaidBossListR
	{
		/// <summary>
		/// RaidBossInfo list; zero-length on construction.
		/// </summary>
		public CGameClientProtocol.RaidBossInfo[] raid_boss_info;

		public CJsonMockSendParamRaidBossListR()
		{
			this.raid_boss_info = new CGameClientProtocol.RaidBossInfo[0];
		}
	}

	// レイドボス情報の取得
	public class CJsonMockRecvParamRaidBossGetInfo
	{
		/// <summary>
		/// Unique raid boss id as ulong; 0 until set.
		/// </summary>
		public ulong raid_boss_uniqid;

		public CJsonMockRecvParamRaidBossGetInfo()
		{
			this.raid_boss_uniqid = 0;
		}
	}

	public class CJsonMockSendParamRaidBossGetInfoR
	{
		public int result;

		public CJsonMockSendParamRaidBossGetInfoR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// レイドボス情報の取得
	public class CJsonMockSendParamRaidBossInfoR
	{
		/// <summary>
		/// Single RaidBossInfo object, made fresh in the constructor, unlike the array fields
		/// above.
		/// </summary>
		public CGameClientProtocol.RaidBossInfo raid_boss_info;

		public CJsonMockSendParamRaidBossInfoR()
		{
			this.raid_boss_info = new CGameClientProtocol.RaidBossInfo();
		}
	}

	// レイドボス戦開始
	public class CJsonMockRecvParamRaidBossBattleBegin
	{
		/// <summary>
		/// Boss to fight, paired with team_idx; both 0 by default.
		/// </summary>
		public ulong raid_boss_uniqid;
		/// <summary>
		/// Team index as uint, 0 by default.
		/// </summary>
		public uint team_idx;

		public CJsonMockRecvParamRaidBossBattleBegin()
		{
			this.raid_boss_uniqid = 0;
			this.team_idx = 0;
		}
	}

	public class CJsonMockSendParamRaidBossBattleBeginR
	{
		public int result;

		public CJsonMockSendParamRaidBossBattleBeginR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// レイドボス戦終了
	public class CJsonMockRecvParamRaidBossBattleEnd
	{
		public ulong raid_boss_uniqid;
		/// <summary>
		/// Damage and score as uint, so neither can be negative; both start at 0.
		/// </summary>
		public uint damage;
		public uint score;
		/// <summary>
		/// Battle log as a string, string.Empty by default; no length limit is applied here.
		/// </summary>
		public string battle_log;

		public CJsonMockRecvParamRaidBossBattleEnd()
		{
			this.raid_boss_uniqid = 0;
			this.damage = 0;
			this.score = 0;
			this.battle_log = string.Empty;
		}
	}

	public class CJsonMockSendParamRaidBossBattleEndR
	{
		public int result;

		public CJsonMockSendParamRaidBossBattleEndR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// レイドボス報酬受け取り
	public class CJsonMockRecvParamRaidBossRewardReceive
	{
		/// <summary>
		/// Boss whose reward is received; 0 until set.
		/// </summary>
		public ulong raid_boss_uniqid;

		public CJsonMockRecvParamRaidBossRewardReceive()
		{
			this.raid_boss_uniqid = 0;
		}
	}

	public class CJsonMockSendParamRaidBossRewardReceiveR
	{
		public int result;

		public CJsonMockSendParamRaidBossRewardReceiveR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	public class CJsonMockSendParamRaidBossRewardInfoR
	{
		/// <summary>
		/// RewardInfo entries; an empty array, not null, until filled.
		/// </summary>
		public CGameClientProtocol.RewardInfo[] reward_info;

		public CJsonMockSendParamRaidBossRewardInfoR()
		{
			this.reward_info = new CGameClientProtocol.RewardInfo[0];
		}
	}

	// レイド参加情報の取得
	public class CJsonMockRecvParamRaidJoinGetList
	{
		/// <summary>
		/// Boss whose join list is requested; 0 until set.
		/// </summary>
		public ulong raid_boss_uniqid;

		public CJsonMockRecvParamRaidJoinGetList()
		{
			this.raid_boss_uniqid = 0;
		}
	}

	public class CJsonMockSendParamRaidJoinGetListR
	{
		public int result;

		public CJsonMockSendParamRaidJoinGetListR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// レイド参加情報リストの取得
	public class CJsonMockSendParamRaidJoinListR
	{
		/// <summary>
		/// RaidJoinInfo entries; zero-length on construction.
		/// </summary>
		public CGameClientProtocol.RaidJoinInfo[] raid_join_info;

		public CJsonMockSendParamRaidJoinListR()
		{
			this.raid_join_info = new CGameClientProtocol.RaidJoinInfo[0];
		}
	}

	// レイド戦闘中ポイント回復
	public class CJsonMockRecvParamRaidPointRecovery
	{

		/// <summary>
		/// No fields; the recovery request carries only its type.
		/// </summary>
		public CJsonMockRecvParamRaidPointRecovery()
		{
		}
	}

	public class CJsonMockSendParamRaidPointRecoveryR
	{
		public int result;

		public CJsonMockSendParamRaidPointRecoveryR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// ランキング情報の取得
	public class CJsonMockRecvParamEventRankingGetList
	{
		public uint event_id;
		/// <summary>
		/// Ranking type as its int value; setRankingType and getRankingType convert to and from
		/// RANKING_TYPE.
		/// </summary>
		public int ranking_type;

		public CJsonMockRecvParamEventRankingGetList()
		{
			this.event_id = 0;
			this.ranking_type = 0;
		}

		/// <summary>
		/// Casts to int, so a RANKING_TYPE with value 1 leaves ranking_type at 1.
		/// </summary>
		public void setRankingType(RANKING_TYPE _ranking_type)
		{
			this.ranking_type = (int)_ranking_type;
		}

		/// <summary>
		/// Casts the stored int back; the default 0 yields the RANKING_TYPE with value 0.
		/// </summary>
		public RANKING_TYPE getRankingType()
		{
			return (RANKING_TYPE)this.ranking_type;
		}
	}

	public class CJsonMockSendParamEventRankingGetListR
	{
		public int result;

		public CJsonMockSendParamEventRankingGetListR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// ランキング情報リストの取得
	public class CJsonMockSendParamEventRankingListR
	{
		/// <summary>
		/// RankingInfo entries; empty until filled.
		/// </summary>
		public CGameClientProtocol.RankingInfo[] ranking_info;

		public CJsonMockSendParamEventRankingListR()
		{
			this.ranking_info = new CGameClientProtocol.RankingInfo[0];
		}
	}

	// イベントポイント獲得
	public class CJsonMockRecvParamEventPointGet
	{
		public uint event_id;

		public CJsonMockRecvParamEventPointGet()
		{
			this.event_id = 0;
		}
	}

	public class CJsonMockSendParamEventPointGetR
	{
		public int result;

		public CJsonMockSendParamEventPointGetR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	public class CJsonMockSendParamEventPointR
	{
		/// <summary>
		/// Points as a double, so fractional values such as 12.5 fit; 0 after construction.
		/// </summary>
		public double event_point;

		public CJsonMockSendParamEventPointR()
		{
			this.event_point = 0;
		}
	}

	// イベントアチーブメント報酬受け取り済み情報取得
	public class CJsonMockRecvParamEventAchievementGetRewardReceiveInfo
	{
		public uint event_id;

		public CJsonMockRecvParamEventAchievementGetRewardReceiveInfo()
		{
			this.event_id = 0;
		}
	}

	public class CJsonMockSendParamEventAchievementGetRewardReceiveInfoR
	{
		public int result;

		public CJsonMockSendParamEventAchievementGetRewardReceiveInfoR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// アチーブメント報酬受け取り済み情報送信
	public class CJsonMockSendParamEventAchievementRewardReceiveInfoR
	{
		/// <summary>
		/// Received point values as a double array; zero-length on construction.
		/// </summary>
		public double[] receive_achievement_point;

		public CJsonMockSendParamEventAchievementRewardReceiveInfoR()
		{
			this.receive_achievement_point = new double[0];
		}
	}

	// イベントアチーブメント報酬受け取り
	public class CJsonMockRecvParamEventAchievementRewardReceive
	{
		public uint event_id;
		/// <summary>
		/// Point value as a double, alongside the event id; both start at 0.
		/// </summary>
		public double achievement_point;

		public CJsonMockRecvParamEventAchievementRewardReceive()
		{
			this.event_id = 0;
			this.achievement_point = 0;
		}
	}

	public class CJsonMockSendParamEventAchievementRewardReceiveR
	{
		/// <summary>
		/// Reply for the reward receive; int result reached through setResult and getResult,
		/// starting at 0.
		/// </summary>
		public int result;

		public CJsonMockSendParamEventAchievementRewardReceiveR()
		{
			this.result = 0;
		}

		public void setResult(RESULT_CODE _result)
		{
			this.result = (int)_result;
		}

		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)this.result;
		}
	}

	// AUTO_GENERATE_GameClientProtocolSendSetCodeEnd
}

}
