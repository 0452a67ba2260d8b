//==========================================================
// RESULT_CODE.cs
//==========================================================

//! 結果コード

//-----------------------------------------
// 備考
//-----------------------------------------
// サーバ： ResultCodeType.kt から
//-----------------------------------------
public enum RESULT_CODE {
	/// <summary>
	/// SUCCESS is the only member at zero, which is also default(RESULT_CODE), so a field or array
	/// slot never assigned reads as SUCCESS rather than as any error.
	/// </summary>
	SUCCESS = 0,					///< サーバ処理成功

	/// <summary>
	/// Every member carries an explicit value, and the values run 0 through 86 with no gaps or
	/// repeats, so moving a line renumbers nothing. Unlike the other enums here there is no SIZEOF,
	/// and casting an int outside 0..86 yields an unnamed value without an exception.
	/// </summary>
	ERROR_GENERIC = 1,				///< サーバ処理失敗:不明なパラメータ

	ERROR_MAINTENANCE = 2,			///< サーバ処理失敗:メンテナンス中

	ERROR_NOT_COMPLIANT = 3,		///< サーバ処理失敗:転送量オーバ

	ERROR_DATA_MISMATCH = 4,		///< サーバ処理失敗:削除しているゲームデータにアクセスしてきた場合

	ERROR_GAME_VERSION_MISMATCH = 5,	///< サーバ処理失敗:GAMEバージョン不一致

	ERROR_EVENT_VERSION_MISMATCH = 6,	///< サーバ処理失敗:EVENTバージョン不一致

	ERROR_SESSION = 7,				///< サーバ処理失敗:セッション

	ERROR_PROTOCOL_IRREGULARITY = 8,	///< サーバ処理失敗:想定外IF

	ERROR_ALREADY_LOADED = 9,		///< サーバ処理失敗:すでにデータが読み込まれている

	/// <summary>
	/// Values 10 through 15 form the ERROR_SHORTAGE_ block. ERROR_SHORTAGE_MAGIC_POINT shares the
	/// prefix but sits at 81, so a range test on 10..15 does not catch it.
	/// </summary>
	ERROR_SHORTAGE_STAMINA = 10,	///< サーバ処理失敗:スタミナ不足

	ERROR_SHORTAGE_MONEY = 11,		///< サーバ処理失敗:お金不足

	ERROR_SHORTAGE_POINT = 12,		///< サーバ処理失敗::ガチャポイント不足

	ERROR_SHORTAGE_ITEM = 13,		///< サーバ処理失敗::アイテム不足

	ERROR_SHORTAGE_BILLING_POINT = 14,	///< サーバ処理失敗::課金ポイント不足

	ERROR_SHORTAGE_RAID_POINT = 15,	///< サーバ処理失敗::レイドポイント不足

	/// <summary>
	/// Values 16 through 23 are the ERROR_UNIT_ codes in one unbroken run, followed by the two
	/// ERROR_QUEST_ codes at 24 and 25.
	/// </summary>
	ERROR_UNIT_EQUIP_DUPLICATE = 16,	///< サーバ処理失敗::同じユニットを装備させようとした

	ERROR_UNIT_EQUIP_SLOT_IDX = 17,	///< サーバ処理失敗::存在しないスロットに装備させようとした

	ERROR_UNIT_EVOLVE_UNABLE = 18,	///< サーバ処理失敗::進化不可能

	ERROR_UNIT_EVOLVE_BASE_INFO_NOT_FOUND = 19,	///< サーバ処理失敗::ベースユニット見つからない

	ERROR_UNIT_SELL_NOT_EXISTS = 20,	///< サーバ処理失敗::売却ユニットが存在しない

	ERROR_UNIT_IS_LOCKED = 21,		///< サーバ処理失敗::ロック状態のユニットを操作しようとした

	ERROR_UNIT_IS_MAX = 22,			///< サーバ処理失敗::ユニットが最大

	ERROR_UNIT_EXTENSION = 23,		///< サーバ処理失敗::ユニット拡張

	ERROR_QUEST_RECEIVE_ALREADY = 24,	///< サーバ処理失敗::すでにクエスト受注済み

	ERROR_QUEST_CONTINUE_UNABLE = 25,	///< サーバ処理失敗::コンテニューできない

	ERROR_PLAYER_STAMINA_UPDATE_ILLEGAL = 26,	///< サーバ処理失敗::プレイヤー体力値の設定が不正

	ERROR_PLAYER_MONEY_UPDATE_ILLEGAL = 27,	///< サーバ処理失敗::プレイヤー所持金の設定が不正

	ERROR_PLAYER_STAMINA_IS_MAX = 28,	///< サーバ処理失敗::プレイヤー体力値が最大値

	ERROR_PLAYER_RAID_POINT_IS_MAX = 29,	///< サーバ処理失敗::レイドポイント最大

	/// <summary>
	/// Values 30 through 35 are the ERROR_ITEM_ codes. The ERROR_ITEM_SHOP_ codes at 79 and 80
	/// share the prefix text but not this range.
	/// </summary>
	ERROR_ITEM_SELL_UNABLE = 30,	///< サーバ処理失敗::売却できないアイテム

	ERROR_ITEM_USE_UNABLE = 31,		///< サーバ処理失敗::使用できないアイテム

	ERROR_ITEM_IS_EQUIP = 32,		///< サーバ処理失敗::装備アイテムなのに売却または使用しようとした

	ERROR_ITEM_IS_MAX = 33,			///< サーバ処理失敗::アイテム所持数が最大数に達しているのに取得設定しようとした

	ERROR_ITEM_STACK_IS_MAX = 34,	///< サーバ処理失敗::既存スタックが最大値

	ERROR_ITEM_EXTENSION = 35,		///< サーバ処理失敗::アイテム拡張

	ERROR_USER_CREATE_DUPLICATE = 36,	///< サーバ処理失敗::同じユーザーIDで作成した

	ERROR_USER_NOTHING = 37,		///< サーバ処理失敗::存在しないユーザー

	ERROR_USER_LOGIN_ERROR_BANNED = 38,	///< サーバ処理失敗::BAN中

	/// <summary>
	/// The ERROR_OAUTH_ codes run 39 through 56, but 85 and 86 carry the same prefix. Grouping by
	/// numeric range and grouping by name prefix therefore give different sets.
	/// </summary>
	ERROR_OAUTH_ERROR = 39,			///< サーバ処理失敗::session_keyエラー

	/// <summary>
	/// Shares its description with ERROR_OAUTH_ERROR at 39, so only the name and the value tell the
	/// two apart.
	/// </summary>
	ERROR_OAUTH_ERROR_INSIDERUSER_NOT_FOUND = 40,	///< サーバ処理失敗::session_keyエラー

	ERROR_OAUTH_ERROR_GAMEID_NOT_FOUND = 41,	///< サーバ処理失敗::APIからのGameid取得エラー

	ERROR_OAUTH_ERROR_WORLDID_NOT_FOUND = 42,	///< サーバ処理失敗::APIからのWorldid取得エラー

	ERROR_OAUTH_ERROR_NATIVE_USER_ID_CANNOT_CREATE = 43,	///< サーバ処理失敗::NativeuserIdを生成できない

	ERROR_OAUTH_ERROR_ILLEGAL_INVITE_CODE = 44,	///< サーバ処理失敗::不正な招待コード

	ERROR_OAUTH_ERROR_USER_PROFILE_INFO_CANNOT_GET = 45,	///< サーバ処理失敗::ユーザープロフィール情報が取得できない

	ERROR_OAUTH_ERROR_WORLDID_CANNOT_CREATE = 46,	///< サーバ処理失敗::APIから取得できなかった

	ERROR_OAUTH_ERROR_NATIVE_USER_ID_CANNOT_GET = 47,	///< サーバ処理失敗::NativeuserId情報が取得できない

	ERROR_OAUTH_ERROR_PAYMENT = 48,	///< サーバ処理失敗::決済エラー

	ERROR_OAUTH_ERROR_PAYMENT_SHORT_MONEY = 49,	///< サーバ処理失敗::決済不足エラー

	ERROR_OAUTH_ERROR_BRIDGE_TRANS_ID_CANNOT_GET = 50,	///< サーバ処理失敗::決済連携エラー

	ERROR_OAUTH_ERROR_DEPOSIT = 51,	///< サーバ処理失敗::入金エラー

	ERROR_OAUTH_ERROR_DEPOSIT_IOS = 52,	///< サーバ処理失敗::入金エラー（ios）

	ERROR_OAUTH_ERROR_DEPOSIT_ANDROID = 53,	///< サーバ処理失敗::入金エラー（android）

	ERROR_OAUTH_ERROR_DEPOSIT_CESA_LIMIT = 54,	///< サーバ処理失敗::入金エラー（CESA上限）

	ERROR_OAUTH_ERROR_BILLING_POINT_GET = 55,	///< サーバ処理失敗::課金ポイント取得エラー

	ERROR_OAUTH_ERROR_UPDATE_BIRTH_YEAR_MONTH = 56,	///< サーバ処理失敗::生年月更新エラー

	ERROR_TEAM_UPDATE_ILLEGAL = 57,	///< サーバ処理失敗::パーティ編成不正

	ERROR_TEAM_COST_OVER = 58,		///< サーバ処理失敗::パーティ編成コストオーバー

	/// <summary>
	/// Values 59 through 63 are the ERROR_FRIEND_ codes: 59 to 61 describe the state of an
	/// application, and 62 and 63 describe the friend limit on each side.
	/// </summary>
	ERROR_FRIEND_APPLY_ALREADY_REQUEST = 59,	///< サーバ処理失敗::フレンド申請中だった

	ERROR_FRIEND_APPLY_ALREADY_RECEIVE = 60,	///< サーバ処理失敗::フレンド受注中

	ERROR_FRIEND_APPLY_ALREADY_FRIEND = 61,	///< サーバ処理失敗::既にフレンドだった

	ERROR_FRIEND_IS_MAX_SELF = 62,	///< サーバ処理失敗::自分がフレンド最大

	ERROR_FRIEND_IS_MAX_OTHERS = 63,	///< サーバ処理失敗::相手がフレンド最大

	ERROR_GIFT_SEND_DAILY_MAX = 64,	///< サーバ処理失敗::贈り物送信1日最大

	ERROR_LOGIN_BONUS_ALREADY_TODAY = 65,	///< サーバ処理失敗::ログインボーナス本日取得済

	ERROR_RAID_BOSS_ALREADY_DEFEAT = 66,	///< サーバ処理失敗::レイドボス撃破済

	ERROR_INVITE_EVENT_NOTHING = 67,	///< サーバ処理失敗::招待イベントNOTHING

	ERROR_EVENT_ACHIEVEMENT_ALREADY_REWARD_RECEIVE = 68,	///< サーバ処理失敗::イベント実績既に報酬を受け取っている

	/// <summary>
	/// Values 69 through 72 are the ERROR_SERIAL_CODE_ codes, contiguous. The
	/// ERROR_COLLECTION_SHOP_ codes follow at 74 through 76.
	/// </summary>
	ERROR_SERIAL_CODE_ALREADY_USED = 69,	///< サーバ処理失敗::シリアルコード使用済

	ERROR_SERIAL_CODE_WRONG = 70,	///< サーバ処理失敗::シリアルコード不正

	ERROR_SERIAL_CODE_EXPIRATION = 71,	///< サーバ処理失敗::シリアルコード有効期限切れ

	ERROR_SERIAL_CODE_REWARD_GET_COUNT_OVER = 72,	///< サーバ処理失敗::シリアルコード報酬受け取り回数オーバー

	ERROR_NGWORD_USE = 73,			///< サーバ処理失敗::NGWORD使用エラー

	ERROR_COLLECTION_SHOP_CLOSED = 74,	///< サーバ処理失敗::コレクションショップ終了いている

	ERROR_COLLECTION_SHOP_ITEM_SHORTAGE = 75,	///< サーバ処理失敗::スタンプ不足

	ERROR_COLLECTION_SHOP_EXCHANGE_LIMIT = 76,	///< サーバ処理失敗::交換回数制限

	ERROR_COMMISSION_NOT_ACHIEVE = 77,	///< サーバ処理失敗::歩き回る名馬ランキング未達成

	ERROR_COMMISSION_REWARD_ALREADY_RECEIVE = 78,	///< サーバ処理失敗::歩き回る名馬ランキング報酬受取り済み

	ERROR_ITEM_SHOP_LINEUP_END = 79,	///< サーバ処理失敗::アイテムショップお取り扱い期間終了

	ERROR_ITEM_SHOP_LIMIT_AMOUNT = 80,	///< サーバ処理失敗::アイテムショップ購入数量限界

	ERROR_SHORTAGE_MAGIC_POINT = 81,	///< サーバ処理失敗::メダル不足

	ERROR_PLAYER_MAGIC_POINT_IS_MAX = 82,	///< サーバ処理失敗::メダル数が最大値

	ERROR_MPF_WEEK_STATUS_IS_END = 83,	///< サーバ処理失敗::地下迷宮フェスティバル期間外

	ERROR_MPF_WEEK_STATUS_IS_RESULT = 84,	///< サーバ処理失敗::地下迷宮フェスティバル集計中

	/// <summary>
	/// These two are the highest values, so the member count is 87, that is 86 plus one. Any table
	/// indexed by this enum needs that size.
	/// </summary>
	ERROR_OAUTH_ERROR_DRAMEVIO_TRANS_ID_CANNOT_GET = 85,	///< サーバ処理失敗::決済連携コードが取得できない

	ERROR_OAUTH_ERROR_DEPOSIT_ANDROID_AMAZON = 86,	///< サーバ処理失敗::入金エラー（android amazonアプリ内課金）
}
