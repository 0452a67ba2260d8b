/*
 * Gathers fixed game limits as constants: stamina, money, levels, inventories, quests, rankings,
 * gifts, gacha, raid support and magic points, plus recovery times in seconds. The class holds no
 * state or methods. Every value is read directly as CMaxValue.NAME and, being const, is inlined
 * into callers at compile time.
 */
using UnityEngine;

class CMaxValue
{
    public const int	PROTOCOL_SEQ_ID			= 100;					//!< プロトコルのシーケンスID最大値

	/** ステータス関連 */
	public const uint	STAMINA					= 999u;					//!< 体力最大値
	public const uint	PLAYER_FLAG				= 8000u;				// フラグ総数
	public const uint	RENTAL_PLAYER_COUNT		= 20u;					//!< レンタルプレイヤー最大数
	public const uint	STAMINA_RECOVER_TIME	= 300u;					//!< スタミナ回復までにかかる時間(秒)
	/// <summary>
	/// uint.MaxValue is 4294967295, so a sum that passes this limit wraps around to a small value
	/// in unchecked uint arithmetic.
	/// </summary>
	public const uint	MONEY					= uint.MaxValue;		//!< 所持金上限
	public const uint	POINT					= uint.MaxValue;		//!< 所持ポイント最大値
	public const uint	RAID_POINT				= 6u;					// 挑戦回数の最大値
	public const uint	RAID_POINT_RECOVER_TIME = 3600u;				//!< クエスト挑戦回数回復までにかかる時間(秒)
	public const uint	PLAYER_NAME				= 10u;					//!< プレイヤー名称最大文字数
	public const uint   PLAYER_MAX_LEVEL        = 999u;    //!<< プレイヤーの最大レベル
	public const uint	MONEY_BILLING			= uint.MaxValue;		//!< 金額最大値
    
    /** ユニット関連 */
    public const uint   UNIT                    = 1000;   //!<　ユニット所持数最大
    public const uint   UNIT_FLAG               = 1000;   // フラグ量
    public const uint	SKILL_SLOT_IDX			= 5u;					//!< ユニットのスキルスロット最大数
	public const uint   UNIT_EXTENSION 			= 300;		//!< キャラ拡張可能総数
    
    /** アイテム関連 */
    public const uint   ITEM_STACK               = 9999;      //!< アイテム保有限界数
    /// <summary>
    /// Same meaning as ITEM_STACK, but set to the full uint range for cases where the 9999 cap is
    /// lifted.
    /// </summary>
    public const uint   ITEM_STACK_LIMIT         = uint.MaxValue; //!< アイテム保有限界数(つけ上限外し用)
    public const uint   ITEM_INVENTORY			 = 1000;		//!< アイテム保有用フラグ
	public const uint   ITEM_EXTENSION 			 = 300;		//!< アイテム拡張可能総数
    
    /** クエスト関連 */
    public const uint   ENEMY_DROP               = 3;       //!<　敵からドロップするアイテムの種類数
	
	public const uint	RANKING_QUEST			= 200u;				//!< クエストランキング取得可能項目数
	public const uint	RANKING_RANGE			= 100u;				//!< ランキング取得範囲
	
	public const uint	PRESENT					= 100;				//!< プレゼントボックスにおくれる数

	/** パーティー関連 */
	public const uint	TEAM_COUNT				= 5;				//!< パーティー保有数
	
	/** フレンド関連 */
	public const uint	FRIEND_SEARCH_COUNT		= 20u;				//!< フレンド検索数
	
	/** ギフト関連 */
	public const uint	GIFT					= 100u;				//!< ギフトの最大数
	public const uint	GIFT_DAILY_SEND_COUNT	= 1u;				//!< １日に送れるプレゼント数
	public const uint	QUEST_CLEAR_RANK		= 3u;				//!< クエストクリアランク

	/** ミッション関連 */
	public const uint	MISSION_SECTION			= 3u;				//!< ミッションセクション数

	/** ガチャ関連 */
	public const uint	GACHA_ONCE				= 11u;				//!< 一度に回せるガチャ回数

	/** レイドボス関連 */
	public const uint	RAID_BOSS_HELP			= 10u;				//!< レイドボスの１回の討伐にサポートできる数

	/** 魔法力 */
	public const uint	MAGIC_POINT				= 5u;				//!< 魔法力最大値
	public const uint	MAGIC_POINT_RECOVER_TIME = 0u;				//!< 魔法力回復までにかかる時間(秒)

    /// <summary>
    /// 999999999999999 is outside both int and uint range, so it is kept as a double; it is below
    /// 2^53 and is therefore stored exactly.
    /// </summary>
    public const double NUMBER = 999999999999999;	//!< 9.99999999999999e+14
}
