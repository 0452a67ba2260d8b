/*
 * Defines the numeric function codes exchanged with the game server. It also defines the mock
 * parameter classes for the serial code, tutorial, invite, collection shop, commission and Mpf
 * functions, both for what is received and for what is sent back. Most codes are a request value N
 * followed by a response at N+1 with the _R suffix, and several requests add further _R codes at
 * N+2 or beyond that carry the payload itself. Send classes with a result field store it as a
 * plain int and convert it through setResult and getResult. Payload classes start with zeroed
 * numbers, empty strings, empty arrays or freshly created objects, so an unfilled reply still has
 * every field set.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Net.Security;
using System.Net.Sockets;
using LitJson;
using SydeRel;


namespace LordaNia
{
	public partial class CGameClientProtocol : CBaseWWWProtocol
	{	//------------------------------------------------
		//共通定義
		public enum FUNCTIONS {
			
			/// <summary>
			/// Entries with no '=' take the previous value plus one, so GET_ERROR_MESSAGE_R is 12.
			/// Inserting a member inside such a run would shift every later implicit value in it
			/// and change the number used for those functions. ERROR_NOTIFY at 1 has no _R partner
			/// here.
			/// </summary>
			ERROR_NOTIFY = 1,                        //(1) サーバエラー発生を通知.
			GET_ERROR_MESSAGE = 11,                  //(11) エラーメッセージ取得.
			GET_ERROR_MESSAGE_R,
			
			/// <summary>
			/// PING_R, SERVER_UTC and SERVER_UTC_R are 22, 23 and 24 only by increment from PING =
			/// 21, so their order fixes their codes.
			/// </summary>
			PING = 21,                               //(21) アプリケーション起動中であることを通知
			PING_R,                                  //(22)
			SERVER_UTC,                              //(23) サーバー時刻を取得.
			SERVER_UTC_R,                            //(24)

			/// <summary>
			/// CLIENT_LOG_R becomes 51 by increment.
			/// </summary>
			CLIENT_LOG = 50,                         //ログ送信
			CLIENT_LOG_R,
			
			/// <summary>
			/// The credential and session requests keep the request-then-_R pattern: 101/102,
			/// 111/112 and 120/121.
			/// </summary>
			REQUEST_TEMPORARY_CREDENTIAL = 101,      //(101) SinBase認証文字列要求
			REQUEST_TEMPORARY_CREDENTIAL_R,          //(102)
			REQUEST_TOKEN_CREDENTIAL = 111,          //(111) SinCommunication認証文字列要求
			REQUEST_TOKEN_CREDENTIAL_R,              //(112)
			SESSION_CREATE = 120,                    //(120) コネクションIDの取得
			SESSION_CREATE_R,                        //(121) 
			/// <summary>
			/// Only GET_ANDROID_VERSION has an explicit value. The iOS pair gets 152 and 153
			/// because it follows 150 and 151, so moving the Android pair moves the iOS codes too.
			/// </summary>
			GET_ANDROID_VERSION = 150,               //(150) Androidのアプリバージョン取得
			GET_ANDROID_VERSION_R,                   //(151) 
			GET_IOS_VERSION,                         //(152) iOSのアプリバージョン取得
			GET_IOS_VERSION_R,                       //(153)
			GET_SOUND_VERSION = 160,                 //(160) サウンドのバージョン取得
			GET_SOUND_VERSION_R,                     //(161)


			
			/// <summary>
			/// USER_CREATE_R is 202 by increment. After LOGIN = 203 the next three implicit entries
			/// are 204, 205 and 206, giving the login group one request and three _R codes in a
			/// row.
			/// </summary>
			USER_CREATE = 201,                       //(201) ユーザー作成
			USER_CREATE_R,                           //(202) 
			LOGIN = 203,                             //(203) ログイン
			LOGIN_R,                                 //(204)
			LOGIN_INFO_R,                            //(205)
			USER_INFO_R,                             //(206)
			/// <summary>
			/// The explicit 207 and 209 equal what increment would give, so these two values hold
			/// even if the entries above them change.
			/// </summary>
			LOGIN_CHECK = 207,                       //(207) ログイン情報確認(ゲーム起動時)
			LOGIN_CHECK_R,                           //(208)
			LOGIN_CHECK_ONCE = 209,                  //(209) ログイン情報確認
			LOGIN_CHECK_ONCE_R,                      //(210)
			
			/// <summary>
			/// CHEAT_COMMAND and DEVICE_INFO are lone request/response pairs at 300/301 and
			/// 400/401.
			/// </summary>
			CHEAT_COMMAND = 300,                     //(300) チートコマンド
			CHEAT_COMMAND_R,                         //(301)
			
			DEVICE_INFO = 400,                       //(400) デバイス情報
			DEVICE_INFO_R,                           //(401)
			
			/// <summary>
			/// After the LOAD pair, the _R codes from 1010 to 1120 have no request entries of their
			/// own and are spaced unevenly; each is named for one kind of loaded data.
			/// </summary>
			LOAD = 1000,                             //(1000) ロード
			LOAD_R,                                  //(1001)
			LOAD_UNIT_R = 1010,                      //(1010)
			LOAD_UNIT_BOOK_R = 1015,                 //(1015)
			LOAD_ITEM_R = 1020,                      //(1020)
			LOAD_QUEST_R = 1030,                     //(1030)
			LOAD_QUEST_STAR_R = 1035,                //(1035)
			LOAD_BATTLE_R = 1040,                    //(1040)
			LOAD_PRESENT_R = 1050,                   //(1050)
			LOAD_PLAYER_R = 1060,                    //(1060)
			LOAD_TEAM_R = 1070,                      //(1070)
			LOAD_FRIEND_R = 1080,                    //(1080)
			LOAD_USER_R = 1100,                      //(1100)
			LOAD_MISSION_R = 1110,                   //(1110)
			LOAD_GAME_EVENT_R = 1120,                //(1120)
			
			/// <summary>
			/// UNIT_INSERT_R, UNIT_REMOVE_R, the 2100 to 2110 updates and UNIT_BOOK_INSERT_R are _R
			/// codes with no matching request. The lock, equip, view, combine and sell entries are
			/// request/response pairs.
			/// </summary>
			UNIT_INSERT_R = 2000,                    //(2000) ユニット追加
			UNIT_REMOVE_R = 2010,                    //(2010) ユニット削除
			UNIT_ID_UPDATE_R = 2100,                 //(2100) ユニットID更新
			UNIT_LEVEL_UPDATE_R = 2101,              //(2101) レベル更新
			UNIT_EXP_UPDATE_R = 2102,                //(2102) EXP更新
			UNIT_EVOLVE_COUNT_UPDATE_R = 2103,       //(2103) 進化回数更新
			UNIT_SPECIAL_LEVEL_UPDATE_R = 2110,      //(2110) 特性レベル更新
			UNIT_LOCKED_UPDATE = 2150,               //(2150) ロック更新
			UNIT_LOCKED_UPDATE_R = 2151,             //(2151)
			UNIT_EQUIP_UPDATE = 2152,                //(2152) 装備更新
			UNIT_EQUIP_UPDATE_R = 2153,              //(2153)
			UNIT_EQUIP_SLOT_UPDATE_R = 2154,         //(2154)
			UNIT_VIEW_DETAIL = 2160,                 //(2160) ユニットの詳細情報閲覧
			UNIT_VIEW_DETAIL_R = 2161,               //(2161)
			/// <summary>
			/// UNIT_COMBINE_STRENGTH_SUCCESS_TYPE_R at 2302 is a second _R code after the 2301
			/// response. UNIT_EQUIP_SLOT_UPDATE_R at 2154 likewise follows the equip pair at
			/// 2152/2153.
			/// </summary>
			UNIT_COMBINE_STRENGTH = 2300,            //(2300) 強化合成
			UNIT_COMBINE_STRENGTH_R = 2301,          //(2301)
			UNIT_COMBINE_STRENGTH_SUCCESS_TYPE_R = 2302,	//(2302) 強化合成の成功種別
			UNIT_COMBINE_EVOLVE = 2310,              //(2310) 進化合成
			UNIT_COMBINE_EVOLVE_R = 2311,            //(2311)
			UNIT_SELL = 2400,                        //(2400) ユニットの売却
			UNIT_SELL_R = 2401,
			UNIT_BOOK_INSERT_R = 2500,               //(2500) 図鑑新規
			
			/// <summary>
			/// QUEST_OBTAIN_RATIO_R at 4002 is a further _R code after QUEST_CHECK_R. The
			/// request/response pairs that follow step by 10 from 4020 to 4050.
			/// </summary>
			QUEST_CHECK = 4000,                      //(4000) クエスト情報チェック(未実装)
			QUEST_CHECK_R = 4001,                    //(4001)
			QUEST_OBTAIN_RATIO_R = 4002,             //(4002)
			QUEST_OCCUR_R = 4010,                    //(4010) クエスト発生
			QUEST_RECEIVE = 4020,                    //(4020) クエスト受注
			QUEST_RECEIVE_R = 4021,                  //(4021)
			QUEST_RETIRE = 4030,                     //(4030) クエストリタイヤ
			QUEST_RETIRE_R = 4031,                   //(4031)
			QUEST_CLEAR = 4040,                      //(4040) クエストクリア報酬
			QUEST_CLEAR_R = 4041,                    //(4041)
			QUEST_CONTINUE = 4050,                   //(4050) クエスト連戦
			QUEST_CONTINUE_R = 4051,                 //(4051)
			/// <summary>
			/// 4100 to 4103, 4200 and 4300 are _R codes without request entries.
			/// </summary>
			QUEST_STATUS_UPDATE_R = 4100,            //(4100) クエスト状態更新(未対応)
			QUEST_REMOVE_R = 4101,                   //(4101) クエスト削除
			QUEST_INFO_UPDATE_R = 4102,              //(4102) クエスト情報更新
			QUEST_STAR_AMOUNT_UPDATE_R = 4103,       //(4103) クエストスター数更新
			QUEST_RESULT_INFO_R = 4200,              //(4200) クエストの基本情報
			QUEST_RENTAL_UNIT_INFO_R = 4300,         //(4300) クエスト借りユニット情報
			/// <summary>
			/// Each ranking request has its response one higher and an _INFO_R code two higher:
			/// 4500/4501/4502 and 4510/4511/4512.
			/// </summary>
			QUEST_RANKING_GET = 4500,                //(4500)
			QUEST_RANKING_GET_R = 4501,              //(4501)
			QUEST_RANKING_GET_INFO_R = 4502,         //(4502)
			QUEST_FRIEND_RANKING_GET = 4510,         //(4510)
			QUEST_FRIEND_RANKING_GET_R = 4511,       //(4511)
			QUEST_FRIEND_RANKING_GET_INFO_R = 4512,  //(4512)

			/// <summary>
			/// Player codes begin with the insert request at 5000 and its two _R codes. The name
			/// update and name check pairs follow at 5003/5004 and 5005/5006.
			/// </summary>
			PLAYER_INSERT = 5000,                    //(5000) プレイヤー新規
			PLAYER_INSERT_R = 5001,                  //(5001)
			PLAYER_INFO_R = 5002,                    //(5002)
			PLAYER_NAME_UPDATE = 5003,               //(5003) プレイヤー名更新
			PLAYER_NAME_UPDATE_R = 5004,             //(5004)
			PLAYER_NAME_CHECK = 5005,                //(5005) プレイヤー名称チェック
			PLAYER_NAME_CHECK_R = 5006,              //(5006)
			/// <summary>
			/// 5100 to 5114 are single-attribute update codes with no request entries, one per
			/// player field such as stamina, money or raid point.
			/// </summary>
			PLAYER_LEVEL_UPDATE_R = 5100,            //(5100) プレイヤー情報更新
			PLAYER_EXP_UPDATE_R = 5101,              //(5101)
			PLAYER_STAMINA_UPDATE_R = 5102,          //(5102)
			PLAYER_STAMINA_UPDATE_TIME_UPDATE_R = 5103,//(5103)
			PLAYER_COST_UPDATE_R = 5104,             //(5104)
			PLAYER_MAX_FRIEND_UPDATE_R = 5105,       //(5105)
			PLAYER_MONEY_UPDATE_R = 5106,            //(5106)
			PLAYER_POINT_UPDATE_R = 5107,            //(5107)
			PLAYER_MAX_UNIT_UPDATE_R = 5108,         //(5108)
			PLAYER_MAX_ITEM_UPDATE_R = 5109,         //(5109)
			PLAYER_GUILD_UNION_UPDATE_R = 5110,      //(5110)
			PLAYER_FLAG_UPDATE_R = 5111,             //(5111)
			PLAYER_MAIN_TEAM_IDX_UPDATE_R = 5112,    //(5112)
			PLAYER_RAID_POINT_UPDATE_R = 5113,       //(5113)
			PLAYER_RAID_POINT_UPDATE_TIME_UPDATE_R = 5114,//(5114)
			
			/// <summary>
			/// Rental lookup is a triple: request 5200, response 5201 and the info code 5202.
			/// </summary>
			PLAYER_GET_RENTAL = 5200,                //(5200)レンタルユニット取得
			PLAYER_GET_RENTAL_R  = 5201,             //(5201)
			PLAYER_GET_RENTAL_INFO_R = 5202,         //(5202)
			
			/// <summary>
			/// FRIEND_INSERT_R, FRIEND_REMOVE_R and FRIEND_LIST_R are _R codes with no request.
			/// </summary>
			FRIEND_INSERT_R = 5500,                  //(5500) フレンド新規
			FRIEND_REMOVE_R = 5501,                  //(5501) フレンド削除
			FRIEND_LIST_R = 5503,                    //(5503) フレンド情報
			/// <summary>
			/// FRIEND_GET_LIST at 5510 pairs with 5511, while the list code FRIEND_LIST_R sits
			/// below it at 5503.
			/// </summary>
			FRIEND_GET_LIST = 5510,                  //(5510) フレンド情報
			FRIEND_GET_LIST_R = 5511,                //(5511) 
			/// <summary>
			/// The receive count request and response are 5512/5513, and its count code
			/// FRIEND_RECEIVE_COUNT_R follows at 5514.
			/// </summary>
			FRIEND_GET_RECEIVE_COUNT = 5512,			 //(5512) フレンドの送付可能数取得
			FRIEND_GET_RECEIVE_COUNT_R = 5513,		 //(5513)
			FRIEND_RECEIVE_COUNT_R = 5514,					 //(5514) フレンド送付可能数取得
			/// <summary>
			/// The three searches step by two from 5520. Request, apply, reject, delete and
			/// favorite step by ten from 5530, each with its response one higher.
			/// </summary>
			FRIEND_SEARCH_RECOMMEND = 5520,          //(5520)
			FRIEND_SEARCH_RECOMMEND_R = 5521,        //(5521)
			FRIEND_SEARCH_ID = 5522,                 //(5522)
			FRIEND_SEARCH_ID_R = 5523,               //(5523)
			FRIEND_SEARCH_NAME = 5524,               //(5524)
			FRIEND_SEARCH_NAME_R = 5525,             //(5525)
			FRIEND_REQUEST = 5530,                   //(5530)
			FRIEND_REQUEST_R = 5531,                 //(5531)
			FRIEND_REQUEST_APPLY = 5540,             //(5540)
			FRIEND_REQUEST_APPLY_R = 5541,           //(5541)
			FRIEND_REQUEST_REJECT = 5550,            //(5550) 
			FRIEND_REQUEST_REJECT_R = 5551,          //(5551)
			FRIEND_DELETE = 5560,                    //(5560)
			FRIEND_DELETE_R = 5561,                  //(5561)
			FRIEND_FAVORITE = 5570,                  //(5570)
			FRIEND_FAVORITE_R = 5571,                //(5571)
			
			/// <summary>
			/// BATTLE_INFO_R and RAID_BOSS_BATTLE_INFO_R have no request entry. BATTLE_END is a
			/// plain pair at 6010/6011.
			/// </summary>
			BATTLE_INFO_R = 6000,                    //(6000) 戦闘情報
			BATTLE_END = 6010,                       //(6010) 戦闘終了
			BATTLE_END_R = 6011,                     //(6011)
			RAID_BOSS_BATTLE_INFO_R = 6100,          //(6100) レイドボス戦闘情報
			
			/// <summary>
			/// Item changes from 7000 to 7012 are _R-only codes. View, sell and use are
			/// request/response pairs.
			/// </summary>
			ITEM_INSERT_R = 7000,                    //(7000) アイテム追加
			ITEM_REMOVE_R = 7001,                    //(7001) アイテム削除
			ITEM_AMOUNT_UPDATE_R = 7010,             //(7010) アイテム数更新
			ITEM_IS_EQUIP_UPDATE_R = 7011,           //(7011) アイテム装備フラグ更新
			ITEM_EQUIP_UNIT_UNIQID_UPDATE_R = 7012,  //(7012)
			ITEM_VIEW_DETAIL = 7013,                 //(7013) アイテム詳細情報
			ITEM_VIEW_DETAIL_R = 7014,               //(7014)
			ITEM_SELL = 7020,                        //(7020) アイテムの売却
			ITEM_SELL_R = 7021,
			ITEM_USE = 7100,                         //(7100) アイテムの使用
			ITEM_USE_R = 7101,
			
			TEAM_UPDATE = 8000,                      //(8000) 編成情報更新
			TEAM_UPDATE_R = 8001,                    //(8001)
			
			/// <summary>
			/// This is the triple used by many list groups below: a GET request, its GET_..._R
			/// response, then a separate ..._R code one higher named for the list itself, here
			/// 9000, 9001 and 9002.
			/// </summary>
			GACHA_GET_LIST = 9000,                   //(9000)
			GACHA_GET_LIST_R = 9001,                 //(9001)
			GACHA_LIST_R = 9002,                     //(9002)
			GACHA_RUN = 9010,                        //(9010) ガチャ実行
			GACHA_RUN_R = 9011,                      //(9011)
			GACHA_RESULT_R = 9012,                   //(9012)
			
			/// <summary>
			/// Present insert and remove are _R-only codes. Receive, delete and read are pairs
			/// stepping by ten.
			/// </summary>
			PRESENT_INSERT_R = 10000,                //(10000) プレゼント追加
			PRESENT_REMOVE_R = 10001,                //(10001) プレゼント削除
			PRESENT_RECEIVE = 10010,                 //(10010) プレゼント受け取り
			PRESENT_RECEIVE_R = 10011,               //(10011)
			PRESENT_DELETE = 10020,                  //(10020) プレゼント削除
			PRESENT_DELETE_R = 10021,                //(10021)
			PRESENT_READ = 10030,                    //(10030) プレゼント既読情報
			PRESENT_READ_R = 10031,                  //(10031)
			/// <summary>
			/// The present list and amount lookups each follow the GET, GET_R, payload triple at
			/// 10100 and 10200.
			/// </summary>
			PRESENT_GET_LIST = 10100,                //(10100)
			PRESENT_GET_LIST_R = 10101,              //(10101)
			PRESENT_LIST_R = 10102,                  //(10102)
			PRESENT_GET_AMOUNT = 10200,              //(10200)
			PRESENT_GET_AMOUNT_R = 10201,            //(10201)
			PRESENT_AMOUNT_R = 10202,                //(10202)
			
			/// <summary>
			/// Shop and item shop codes run without gaps from 11000 to 11009; the item shop group
			/// continues at 11005, right after SHOP_BUY_R.
			/// </summary>
			SHOP_LINEUP_GET_LIST = 11000,            //(11000)
			SHOP_LINEUP_GET_LIST_R = 11001,          //(11001)
			SHOP_LINEUP_LIST_R = 11002,              //(11002)
			SHOP_BUY = 11003,                        //(11003)
			SHOP_BUY_R = 11004,                      //(11004)
			
			ITEM_SHOP_LINEUP_GET_LIST = 11005,       //(11005)
			ITEM_SHOP_LINEUP_GET_LIST_R = 11006,     //(11006)
			ITEM_SHOP_LINEUP_LIST_R = 11007,         //(11007)
			ITEM_SHOP_BUY = 11008,                   //(11008)
			ITEM_SHOP_BUY_R = 11009,                 //(11009)
			
			/// <summary>
			/// Billing codes fill 12000 to 12021 without gaps. The iOS, Android and ANDROID_AMAZON
			/// deposits each have their own request/response pair.
			/// </summary>
			BILLING_SEND_BIRTH_YEAR_MONTH = 12000,         //(12000)
			BILLING_SEND_BIRTH_YEAR_MONTH_R = 12001,       //(12001)
			BILLING_GET_PRODUCT_INFO = 12002,              //(12002)
			BILLING_GET_PRODUCT_INFO_R = 12003,            //(12003)
			BILLING_PRODUCT_INFO_R = 12004,                //(12004)
			BILLING_GET_TRANS_ID = 12005,                  //(12005)
			BILLING_GET_TRANS_ID_R = 12006,                //(12006)
			BILLING_TRANS_ID_R = 12007,                    //(12007)
			BILLING_DEPOSIT_IOS = 12008,                   //(12008)
			BILLING_DEPOSIT_IOS_R = 12009,                 //(12009)
			BILLING_DEPOSIT_ANDROID = 12010,               //(12010)
			BILLING_DEPOSIT_ANDROID_R = 12011,             //(12011)
			BILLING_GET_CHARGE_MONEY_THIS_MONTH = 12012,   //(12012)
			BILLING_GET_CHARGE_MONEY_THIS_MONTH_R = 12013, //(12013)
			BILLING_CHARGE_MONEY_THIS_MONTH_INFO_R = 12014,//(12014)
			BILLING_GET_POINT_DETAILS = 12015,             //(12015)
			BILLING_GET_POINT_DETAILS_R = 12016,           //(12016)
			BILLING_POINT_DETAILS_INFO_R = 12017,          //(12017)
			BILLING_STEP = 12018,                          //(12018) ステップ情報 
			BILLING_STEP_R = 12019,                        //(12019) 
			BILLING_DEPOSIT_ANDROID_AMAZON = 12020,        //(12020)
			BILLING_DEPOSIT_ANDROID_AMAZON_R = 12021,      //(12021)
			
			/// <summary>
			/// Mission occur, remove and the two update codes are _R-only. MISSION_CHECK is a pair
			/// at 13100/13101.
			/// </summary>
			MISSION_OCCUR_R = 13000,                 //(13000) ミッション発生
			MISSION_REMOVE_R = 13001,                //(13001) ミッション削除
			MISSION_UPDATE_STATUS_R = 13010,         //(13010) ミッションステータス更新
			MISSION_UPDATE_PROGRESS_COUNT_R = 13011, //(13011) ミッション進捗更新
			MISSION_CHECK = 13100,                   //(13100) ミッションステータス更新
			MISSION_CHECK_R = 13101,                 //(13101) 
			
			/// <summary>
			/// The banner list payload code is 14010 rather than the N+2 position, 14002, used by
			/// other triples.
			/// </summary>
			EVENT_BANNER_GET_LIST = 14000,           //(14000)
			EVENT_BANNER_GET_LIST_R = 14001,         //(14001)
			EVENT_BANNER_LIST_R = 14010,             //(14010)
			
			/// <summary>
			/// GAME_EVENT_LIST_R at 14502 is a different code from LOAD_GAME_EVENT_R at 1120.
			/// </summary>
			GAME_EVENT_GET_LIST = 14500,             //(14500)
			GAME_EVENT_GET_LIST_R = 14501,           //(14501)
			GAME_EVENT_LIST_R = 14502,               //(14502)
			
			/// <summary>
			/// Login bonus has two triples: the check at 15000 to 15002 and the content selection
			/// at 15010 to 15012.
			/// </summary>
			LOGIN_BONUS_CHECK = 15000,               //(15000) ログインボーナス確認
			LOGIN_BONUS_CHECK_R = 15001,             //(15001) 
			LOGIN_BONUS_INFO_R = 15002,              //(15002)
			LOGIN_BONUS_SELECT = 15010,              //(15010) ログインボーナス受け取りコンテンツ選択
			LOGIN_BONUS_SELECT_R = 15011,            //(15011)
			LOGIN_BONUS_CONTENT_LIST_R = 15012,      //(15012)
			
			/// <summary>
			/// The comeback check is followed by two payload codes, 15102 for info and 15103 for
			/// content info.
			/// </summary>
			COMEBACK_BONUS_CHECK = 15100,            //(15100) カムバックボーナス
			COMEBACK_BONUS_CHECK_R = 15101,          //(15101)
			COMEBACK_BONUS_INFO_R = 15102,           //(15102)
			COMEBACK_BONUS_CONTENT_INFO_R = 15103,   //(15103)　 
			
			/// <summary>
			/// The daily bonus check is a single pair, 15500/15501.
			/// </summary>
			DAILY_BONUS_CHECK = 15500,               //(15500) デイリーボーナス確認
			DAILY_BONUS_CHECK_R = 15501,               //(15501) 
			
			/// <summary>
			/// RAID_BOSS_APPEAR_R has no request. The list and info lookups are triples, while
			/// battle begin, battle end and reward receive are pairs, the reward adding its info
			/// code at 16202.
			/// </summary>
			RAID_BOSS_APPEAR_R = 16000,              //(16000) レイドボス出現
			RAID_BOSS_GET_LIST = 16010,              //(16010)
			RAID_BOSS_GET_LIST_R = 16011,            //(16011)
			RAID_BOSS_LIST_R = 16012,                //(16012)
			RAID_BOSS_GET_INFO = 16020,              //(16020)
			RAID_BOSS_GET_INFO_R = 16021,            //(16021)
			RAID_BOSS_INFO_R = 16022,                //(16022)
			RAID_BOSS_BATTLE_BEGIN = 16100,          //(16100) 
			RAID_BOSS_BATTLE_BEGIN_R = 16101,        //(16101) 
			RAID_BOSS_BATTLE_END = 16110,            //(16110) 
			RAID_BOSS_BATTLE_END_R = 16111,          //(16111) 
			RAID_BOSS_REWARD_RECEIVE = 16200,        //(16200) 
			RAID_BOSS_REWARD_RECEIVE_R = 16201,      //(16201) 
			RAID_BOSS_REWARD_INFO_R = 16202,         //(16202) 
			/// <summary>
			/// Raid join is another triple at 16500 to 16502, and point recovery is a pair at
			/// 16600/16601.
			/// </summary>
			RAID_JOIN_GET_LIST = 16500,              //(16500)
			RAID_JOIN_GET_LIST_R = 16501,            //(16501)
			RAID_JOIN_LIST_R = 16502,                //(16502)
			RAID_POINT_RECOVERY = 16600,             //(16600) レイドポイント回復
			RAID_POINT_RECOVERY_R = 16601,           //(16601)
			
			/// <summary>
			/// Event ranking and event point both use the request, response, payload triple at
			/// 17000 and 17100.
			/// </summary>
			EVENT_RANKING_GET_LIST = 17000,          //(17000)
			EVENT_RANKING_GET_LIST_R = 17001,        //(17001)
			EVENT_RANKING_LIST_R = 17002,            //(17002)
			EVENT_POINT_GET = 17100,                 //(17100)
			EVENT_POINT_GET_R = 17101,               //(17101)
			EVENT_POINT_R = 17102,                   //(17102)
			
			/// <summary>
			/// The achievement reward info lookup is a triple from 18000, and receiving the reward
			/// is a pair at 18010/18011.
			/// </summary>
			EVENT_ACHIEVEMENT_GET_REWARD_RECEIVE_INFO = 18000, 	//(18000)
			EVENT_ACHIEVEMENT_GET_REWARD_RECEIVE_INFO_R = 18001,//(18001)
			EVENT_ACHIEVEMENT_REWARD_RECEIVE_INFO_R = 18002,	//(18002)
			EVENT_ACHIEVEMENT_REWARD_RECEIVE = 18010,						//(18010)
			EVENT_ACHIEVEMENT_REWARD_RECEIVE_R = 18011,					//(18011)
			
			/// <summary>
			/// The serial code mock classes below carry names matching these three codes. Their
			/// receive class holds serial_code, their result class holds result, and their reward
			/// class holds item_set_id.
			/// </summary>
			SERIAL_CODE_GET_REWARD = 20000,          //(20000) シリアルコード入力報酬獲得
			SERIAL_CODE_GET_REWARD_R = 20001,        //(20001) シリアルコード入力報酬情報
			SERIAL_CODE_REWARD_R = 20002,            //(20002) シリアルコード入力報酬情報
			
			/// <summary>
			/// Tutorial rental player is a triple at 21000 to 21002, and tutorial clear is a pair
			/// at 21010/21011.
			/// </summary>
			TUTORIAL_GET_RENTAL_PLAYER = 21000,      //(21000)
			TUTORIAL_GET_RENTAL_PLAYER_R = 21001,    //(21001)
			TUTORIAL_GET_RENTAL_PLAYER_INFO_R = 21002,//(21002)
			TUTORIAL_CLEAR = 21010,                  //(21010)
			TUTORIAL_CLEAR_R = 21011,                //(21011)
			
			/// <summary>
			/// INVITE_REWARD_R at 22000 has no request. The invite count and invite code lookups
			/// are triples at 22001 and 22004.
			/// </summary>
			INVITE_REWARD_R = 22000,              	 //(22000) インビート報酬情報
			INVITE_GET_INVITE_COUNT = 22001,         //(22001)
			INVITE_GET_INVITE_COUNT_R = 22002,  	   //(22002)
			INVITE_GET_INVITE_COUNT_INFO_R = 22003,  //(22003) インビート可能数情報
			
			INVITE_GET_INVITE_CODE = 22004,          //(22004)
			INVITE_GET_INVITE_CODE_R = 22005,  	     //(22005)
			INVITE_GET_INVITE_CODE_INFO_R = 22006,   //(22006) インビートコード情報
			
			/// <summary>
			/// Collection shop exchange info is a triple from 23000, and the exchange itself is a
			/// pair at 23010/23011.
			/// </summary>
			COLLECTION_SHOP_GET_EXCHANGE_INFO = 23000,		//(23000)
			COLLECTION_SHOP_GET_EXCHANGE_INFO_R = 23001,	//(23001)
			COLLECTION_SHOP_EXCHANGE_INFO_R = 23002,	  	//(23002)
			COLLECTION_SHOP_EXCHANGE_ITEM = 23010,		    //(23010)
			COLLECTION_SHOP_EXCHANGE_ITEM_R = 23011,	    //(23011)
			
			/// <summary>
			/// Commission list is a triple from 24000, and reward receive is a pair at 24010/24011.
			/// </summary>
			COMMISSION_GET_LIST = 24000,         //(24000) 
			COMMISSION_GET_LIST_R = 24001,       //(24001) 
			COMMISSION_LIST_R = 24002,           //(24002) 
			COMMISSION_REWARD_RECEIVE = 24010,   //(24010) 
			COMMISSION_REWARD_RECEIVE_R = 24011, //(24011) 
			
			/// <summary>
			/// The Mpf check, week info, reward list, battle begin, battle end and ranking lookups
			/// each use a request followed by two _R codes, starting at 25000, 25010, 25020, 25040,
			/// 25050 and 25080.
			/// </summary>
			MPF_CHECK = 25000,          //(25000) 
			MPF_CHECK_R = 25001,        //(25001) 
			MPF_INFO_R = 25002,         //(25002) 
			MPF_GET_WEEK_INFO = 25010,          //(25010) 
			MPF_GET_WEEK_INFO_R = 25011,        //(25011) 
			MPF_WEEK_INFO_R = 25012,            //(25012) 
			MPF_REWARD_INFO_GET_LIST = 25020,          //(25020) 
			MPF_REWARD_INFO_GET_LIST_R = 25021,        //(25021) 
			MPF_REWARD_INFO_LIST_R = 25022,            //(25022) 
			MPF_BATTLE_BEGIN = 25040,            //(25040) 
			MPF_BATTLE_BEGIN_R = 25041,          //(25041) 
			MPF_BATTLE_INFO_R = 25042,           //(25042) 
			MPF_BATTLE_END = 25050,              //(25050) 
			MPF_BATTLE_END_R = 25051,            //(25051) 
			MPF_BATTLE_RESULT_INFO_R = 25052,    //(25052) 
			/// <summary>
			/// Magic point recovery is a plain pair. The two player magic point update codes at
			/// 25070 and 25071 have no request.
			/// </summary>
			MAGIC_POINT_RECOVERY = 25060,        //(25060) 
			MAGIC_POINT_RECOVERY_R = 25061,      //(25061) 
			PLAYER_MAGIC_POINT_UPDATE_R = 25070,                    //(25070) 
			PLAYER_MAGIC_POINT_UPDATE_TIME_UPDATE_R = 25071,        //(25071) 
			MPF_RANKING_GET_LIST = 25080,        //(25080) 
			MPF_RANKING_GET_LIST_R = 25081,      //(25081) 
			MPF_RANKING_LIST_R = 25082,          //(25082) 
			
			/// <summary>
			/// NONE_PROTOCOL is the highest value, far above the last group at 25082.
			/// </summary>
			NONE_PROTOCOL = 99999,	
		}
		
		
		//-----------------------------------------------------------------
		//モック用チェック関数
		public class CJsonMockRecvParamSerialCodeGetReward {
			/// <summary>
			/// The constructor sets serial_code to string.Empty, so a fresh instance holds no null.
			/// </summary>
			public string	serial_code;		//シリアルコード
			public CJsonMockRecvParamSerialCodeGetReward() {
				serial_code = string.Empty;
			}
		}
		/// <summary>
		/// result is stored as an int. setResult casts a RESULT_CODE into it and getResult casts it
		/// back, and every later class with a result field has this same shape. The cast does no
		/// range check, so an int matching no RESULT_CODE member comes back as an unnamed enum
		/// value rather than raising an error.
		/// </summary>
		public class CJsonMockSendParamSerialCodeGetRewardR {
			public int result;
			public CJsonMockSendParamSerialCodeGetRewardR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		/// <summary>
		/// item_set_id starts at 0. The invite reward class further down has the same single-field
		/// shape.
		/// </summary>
		public class CJsonMockSendParamSerialCodeRewardR {
			public uint	item_set_id;		//アイテムセットID
			public CJsonMockSendParamSerialCodeRewardR() {
				item_set_id = 0;
			}			
		}
		
		/// <summary>
		/// This class has no fields; every parameterless request class in this file has the same
		/// empty shape.
		/// </summary>
		public class CJsonMockRecvParamTutorialGetRentalPlayer {
			public CJsonMockRecvParamTutorialGetRentalPlayer() {
			}
		}
		public class CJsonMockSendParamTutorialGetRentalPlayerR {
			public int result;
			public CJsonMockSendParamTutorialGetRentalPlayerR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		/// <summary>
		/// player_summary_info starts as a zero-length array, so code reading an unfilled reply
		/// sees Length 0 instead of a null reference.
		/// </summary>
		public class CJsonMockSendParamTutorialGetRentalPlayerInfoR {
			public CGameClientProtocol.PlayerSummaryInfo[] player_summary_info;		//プレイヤー情報(サマリ版)
			public CJsonMockSendParamTutorialGetRentalPlayerInfoR() {
				player_summary_info = new CGameClientProtocol.PlayerSummaryInfo[]{};
			}
		}
		
		public class CJsonMockRecvParamTutorialClear {
			public CJsonMockRecvParamTutorialClear() {
			}
		}
		public class CJsonMockSendParamTutorialClearR {
			public int result;
			public CJsonMockSendParamTutorialClearR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		public class CJsonMockSendParamInviteRewardR {
			public uint	item_set_id;		//アイテムセットID
			public CJsonMockSendParamInviteRewardR() {
				item_set_id = 0;
			}
		}
		
		public class CJsonMockRecvParamInviteGetInviteCount {
			public CJsonMockRecvParamInviteGetInviteCount() {
			}
		}
		public class CJsonMockSendParamInviteGetInviteCountR {
			public int result;
			public CJsonMockSendParamInviteGetInviteCountR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		/// <summary>
		/// invite_count is unsigned, so a negative count cannot be stored.
		/// </summary>
		public class CJsonMockSendParamInviteGetInviteCountInfoR {
			public uint invite_count;			//招待可能人数
			public CJsonMockSendParamInviteGetInviteCountInfoR() {
				invite_count = 0;
			}
		}
		
		public class CJsonMockRecvParamInviteGetInviteCode {
			public CJsonMockRecvParamInviteGetInviteCode() {
			}
		}
		public class CJsonMockSendParamInviteGetInviteCodeR {
			public int result;
			public CJsonMockSendParamInviteGetInviteCodeR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		/// <summary>
		/// invite_code starts as string.Empty rather than null.
		/// </summary>
		public class CJsonMockSendParamInviteGetInviteCodeInfoR {
			public string invite_code;			//招待コード
			public CJsonMockSendParamInviteGetInviteCodeInfoR() {
				invite_code = string.Empty;
			}
		}
		
		/// <summary>
		/// The exchange info request names a single event_id, and 0 is only the constructor
		/// default.
		/// </summary>
		public class CJsonMockRecvParamCollectionShopGetExchangeInfo {
			public uint event_id;
			public CJsonMockRecvParamCollectionShopGetExchangeInfo() {
				event_id = 0;
			}
		}
		public class CJsonMockSendParamCollectionShopGetExchangeInfoR {
			public int result;
			public CJsonMockSendParamCollectionShopGetExchangeInfoR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		/// <summary>
		/// Starts as a zero-length array, like the other list payloads in this file.
		/// </summary>
		public class CJsonMockSendParamCollectionShopExchangeInfoR {
			public CGameClientProtocol.CollectionShopExchangeInfo[] collection_shop_exchange_info;		//交換可能情報
			public CJsonMockSendParamCollectionShopExchangeInfoR() {
				collection_shop_exchange_info = new CGameClientProtocol.CollectionShopExchangeInfo[]{};
			}
		}
		
		/// <summary>
		/// Event_id and shop_prize_id together identify one exchange; both default to 0.
		/// </summary>
		public class CJsonMockRecvParamCollectionShopExchangeItem {
			public uint event_id;
			public uint shop_prize_id;
			public CJsonMockRecvParamCollectionShopExchangeItem() {
				event_id = 0;
				shop_prize_id = 0;
			}
		}
		public class CJsonMockSendParamCollectionShopExchangeItemR {
			public int result;
			public CJsonMockSendParamCollectionShopExchangeItemR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		public class CJsonMockRecvParamCommissionGetList {
			public CJsonMockRecvParamCommissionGetList() {
			}
		}
		public class CJsonMockSendParamCommissionGetListR {
			public int result;
			public CJsonMockSendParamCommissionGetListR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		public class CJsonMockSendParamCommissionListR {
			public CGameClientProtocol.CommissionInfo[] commission_list;		//コミッションリスト
			public CJsonMockSendParamCommissionListR() {
				commission_list = new CGameClientProtocol.CommissionInfo[]{};
			}
		}
		
		/// <summary>
		/// The request names one commission_id, defaulting to 0.
		/// </summary>
		public class CJsonMockRecvParamCommissionRewardReceive {
			public uint commission_id;
			public CJsonMockRecvParamCommissionRewardReceive() {
				commission_id =	0;
			}
		}
		public class CJsonMockSendParamCommissionRewardReceiveR {
			public int result;
			public CJsonMockSendParamCommissionRewardReceiveR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		/// <summary>
		/// Every Mpf request class here carries event_id. The week info, reward list and ranking
		/// requests add week_id; battle begin adds team_idx, and battle end adds score and
		/// battle_log.
		/// </summary>
		public class CJsonMockRecvParamMpfCheck {
			public uint event_id;	//イベントID
			public CJsonMockRecvParamMpfCheck() {
				event_id = 0;
			}
		}
		public class CJsonMockSendParamMpfCheckR {
			public int result;
			public CJsonMockSendParamMpfCheckR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		/// <summary>
		/// Holds five uint fields, all 0 until filled: the event, two week ids, and the point value
		/// with its update time.
		/// </summary>
		public class CJsonMockSendParamMpfInfoR {
			public uint	event_id;					//イベントID
			public uint current_week_id;	//週ID
			public uint last_week_id; //週ID
			public uint magic_point; //モンスターを呼ぶポイント
			public uint magic_point_update_time;//ポイント更新時刻
			public CJsonMockSendParamMpfInfoR() {
				event_id = 0;
				current_week_id = 0;
				last_week_id = 0;
				magic_point = 0;
				magic_point_update_time = 0;
			}
		}
		
		public class CJsonMockRecvParamMpfGetWeekInfo {
			public uint event_id;	//イベントID
			public uint week_id;			//週ID
			public CJsonMockRecvParamMpfGetWeekInfo() {
				event_id = 0;
				week_id = 0;
			}
		}
		public class CJsonMockSendParamMpfGetWeekInfoR {
			public int result;
			public CJsonMockSendParamMpfGetWeekInfoR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		/// <summary>
		/// mpf_week_info is created in the constructor rather than left at its default, so its own
		/// constructor supplies the starting fields.
		/// </summary>
		public class CJsonMockSendParamMpfWeekInfoR {
			public CGameClientProtocol.MpfWeekInfo mpf_week_info;					//モンスターファミリア週情報
			public CJsonMockSendParamMpfWeekInfoR() {
				mpf_week_info = new CGameClientProtocol.MpfWeekInfo();
			}
		}
		
		public class CJsonMockRecvParamMpfRewardInfoGetList {
			public uint event_id;	//イベントID
			public uint week_id; //週ID
			public CJsonMockRecvParamMpfRewardInfoGetList() {
				event_id = 0;
				week_id = 0;
			}
		}
		public class CJsonMockSendParamMpfRewardInfoGetListR {
			public int result;
			public CJsonMockSendParamMpfRewardInfoGetListR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		public class CJsonMockSendParamMpfRewardInfoListR {
			public CGameClientProtocol.MpfRewardInfo[]	mpf_reward_info;			//モンスターファミリア報酬一覧
			public CJsonMockSendParamMpfRewardInfoListR() {
				mpf_reward_info = new CGameClientProtocol.MpfRewardInfo[]{};
			}
		}
		public class CJsonMockRecvParamMpfBattleBegin {
			public uint event_id;	//イベントID
			public uint	team_idx;			//編成ID
			public CJsonMockRecvParamMpfBattleBegin() {
				event_id = 0;
				team_idx = 0;
			}
		}
		public class CJsonMockSendParamMpfBattleBeginR {
			public int result;
			public CJsonMockSendParamMpfBattleBeginR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		/// <summary>
		/// mpf_battle_info is likewise created up front by its own constructor.
		/// </summary>
		public class CJsonMockSendParamMpfBattleInfoR {
			public CGameClientProtocol.MpfBattleInfo	mpf_battle_info;						//モンスターファミリアバトル情報
			public CJsonMockSendParamMpfBattleInfoR() {
				mpf_battle_info = new CGameClientProtocol.MpfBattleInfo();
			}
		}
		
		/// <summary>
		/// The score is sent as a uint, and battle_log is a string that starts empty.
		/// </summary>
		public class CJsonMockRecvParamMpfBattleEnd {
			public uint event_id;	//イベントID
			public uint score;				//スコア
			public string battle_log;	//戦闘ログ
			public CJsonMockRecvParamMpfBattleEnd() {
				event_id = 0;
				score = 0;
				battle_log = string.Empty;
			}
		}
		public class CJsonMockSendParamMpfBattleEndR {
			public int result;
			public CJsonMockSendParamMpfBattleEndR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		
		public class CJsonMockSendParamMpfBattleResultInfoR {
			public CGameClientProtocol.MpfBattleResultInfo mpf_battle_result_info;							//モンスターファミリアバトル終了結果情報
			public CJsonMockSendParamMpfBattleResultInfoR() {
				mpf_battle_result_info = new CGameClientProtocol.MpfBattleResultInfo();
			}
		}
		
		public class CJsonMockRecvParamMagicPointRecovery {
			public CJsonMockRecvParamMagicPointRecovery() {
			}
		}
		public class CJsonMockSendParamMagicPointRecoveryR {
			public int result;
			public CJsonMockSendParamMagicPointRecoveryR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		/// <summary>
		/// The payloads named for PLAYER_MAGIC_POINT_UPDATE_R and its time update code each carry
		/// one uint, defaulting to 0.
		/// </summary>
		public class CJsonMockSendParamPlayerMagicPointUpdateR {
			public uint magic_point;
			public CJsonMockSendParamPlayerMagicPointUpdateR() {
				magic_point = 0;
			}
		}
		public class CJsonMockSendParamPlayerMagicPointUpdateTimeUpdateR {
			public uint update_time;
			public CJsonMockSendParamPlayerMagicPointUpdateTimeUpdateR() {
				update_time = 0;
			}
		}
		
		/// <summary>
		/// ranking_type is an int behind setRankingType and getRankingType, with the same unchecked
		/// cast as the result fields; a fresh instance reports (RANKING_TYPE)0.
		/// </summary>
		public class CJsonMockRecvParamMpfRankingGetList {
			public uint event_id;		//イベントID
			public uint	week_id;		//週ID
			public int ranking_type; //ランキングタイプ
			public CJsonMockRecvParamMpfRankingGetList() {
				event_id = 0;
				week_id = 0;
				ranking_type = 0;
			}
			public void setRankingType(RANKING_TYPE _ranking_type) {
				ranking_type = (int)_ranking_type;
			}
			public RANKING_TYPE getRankingType() {
				return (RANKING_TYPE)ranking_type;
			}
		}
		public class CJsonMockSendParamMpfRankingGetListR {
			public int result;
			public CJsonMockSendParamMpfRankingGetListR() {
				result = 0;
			}
			public void setResult(RESULT_CODE _result) {
				result = (int)_result;
			}
			public RESULT_CODE getResult() {
				return (RESULT_CODE)result;
			}
		}
		public class CJsonMockSendParamMpfRankingListR {
			public CGameClientProtocol.MpfRankingInfo[] ranking_info; //ランキング情報	
			public CJsonMockSendParamMpfRankingListR() {
				ranking_info = new CGameClientProtocol.MpfRankingInfo[]{};
			}
		}
		
		//-----------------------------------------------------------------
		public class CJsonMockRecvParamNoneProtocol {
			/// <summary>
			/// This empty parameter class is paired by name with NONE_PROTOCOL.
			/// </summary>
			public CJsonMockRecvParamNoneProtocol() {
			}
		}
		
	}
}
