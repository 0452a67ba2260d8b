/// <summary>
/// Holds shared battle constants. It pairs enums with string tables of audio resource names and
/// defines party limits, link-scale and lose-fade tuning, lacryma gravity, and two bit-flag enums.
/// Each string array lines up by position with its enum, so an enum value cast to int selects its
/// name. Adding an enum member means inserting a string at the same position.
/// </summary>
public class BattleDefine 
{
	public enum ACTION_MOTION_TYPE
	{
		ATK_1 = 0,
		ATK_2,
		ATK_3,
		SP_1,
		HEAL_1,
	}

	public enum BATTLE_BGM
	{
		BGM_00 = 0,
		BGM_1,
		BGM_2,
		BGM_3,
		BGM_4,
		BGM_BOSS_1,
		BGM_BOSS_2,
		BGM_EVENT_1,
		BGM_RAID_1,
		BGM_HEATMAX_1,
	}
	/// <summary>
	/// Same order and count as BATTLE_BGM, for example BGM_BOSS_1 (5) selects the sixth string.
	/// </summary>
	private static string[] mBattleBgm = new string[]{
		"battle_01",
		"bgm07_Battle1",
		"bgm08_Battle2",
		"bgm09_Battle3",
		"bgm10_Battle4",
		"bgm11_Boss1",
		"bgm12_Boss2",
		"bgm13_EvBattle",
		"bgm14_EvBoss",
		"bgm15_Maxtime",
	};
	/// <summary>
	/// Returns the shared array itself, so writing into it changes the table for every reader.
	/// </summary>
	public static string[] BattleBgm{ get { return mBattleBgm; } }

	public enum BATTLE_SE
	{
		SE_LACRYMA_DEL,
		SE_LACRYMA_CHANGE,
		SE_LACRYMA_CHAIN,
		SE_LACRYMA_CHAIN_1,
		SE_LACRYMA_CHAIN_2,
		SE_LACRYMA_CHAIN_3,
		SE_LACRYMA_CHAIN_4,
		SE_LACRYMA_CHAIN_5,
		SE_LACRYMA_CHAIN_6,
		SE_LACRYMA_CHAIN_7,
		SE_LACRYMA_CHAIN_8,
		SE_LACRYMA_CHAIN_9,
		SE_LACRYMA_CHAIN_10,
		SE_HEAL_1,
		SE_HEAL_2,
		SE_LACRYMA_AB_STATE_1,
		SE_LACRYMA_AB_STATE_2,
		SE_LACRYMA_AB_STATE_3,
		SE_LACRYMA_AB_STATE_4,
		SE_SP_OK,
		SE_SP_CUTIN,
		SE_GET_JEWEL,
		SE_GET_UNIT,
		SE_GET_ITEM,
		SE_DROP,
		SE_STAGE_START,
		SE_STAGE_START_WARNING,
		SE_BATTLE_START,
		SE_PLAYER_TURN,
		SE_ENEMY_TURN,
		SE_TIME_COUNTDOUW,
		SE_TIME_COUNTDOUW_FIGHT,
		SE_HEAT_MAX,
		SE_SHUFFLE,
		SE_WIN,
	}
	/// <summary>
	/// The resource numbers are not in enum order, for example the warning sound sits between the
	/// stage-start and battle-start sounds. Edit this table by position, never by sorting.
	/// </summary>
	private static string[] mBattleSe = new string[]{
		"se06",//SE_LACRYMA_DEL,
		"se08",//SE_LACRYMA_CHANGE,
		"se09",//SE_LACRYMA_CHAIN,
		"se10",//SE_LACRYMA_CHAIN_1,
		"se11",//SE_LACRYMA_CHAIN_2,
		"se12",//SE_LACRYMA_CHAIN_3,
		"se13",//SE_LACRYMA_CHAIN_4,
		"se14",//SE_LACRYMA_CHAIN_5,
		"se15",//SE_LACRYMA_CHAIN_6,
		"se16",//SE_LACRYMA_CHAIN_7,
		"se17",//SE_LACRYMA_CHAIN_8,
		"se18",//SE_LACRYMA_CHAIN_9,
		"se19",//SE_LACRYMA_CHAIN_10,
		"se20",//SE_HEAL_1,
		"se21",//SE_HEAL_2,
		"se46",//SE_LACRYMA_AB_STATE_1,
		"se47",//SE_LACRYMA_AB_STATE_2,
		"se48",//SE_LACRYMA_AB_STATE_3,
		"se49",//SE_LACRYMA_AB_STATE_4,
		"se50",//SE_SP_OK,
		"se51",//SE_SP_CUTIN,
		"se96",//SE_GET_JEWEL,
		"se97",//SE_GET_UNIT,
		"se98",//SE_GET_ITEM,
		"se99",//SE_DROP,
		"se112",//SE_STAGE_START,
		"se118",//SE_STAGE_START_WARNING,
		"se113",//SE_BATTLE_START,
		"se114",//SE_PLAYER_TURN,
		"se115",//SE_ENEMY_TURN,
		"se116",//SE_TIME_COUNTDOUW,
		"se117",//SE_TIME_COUNTDOUW_FIGHT,
		"se119",//SE_HEAT_MAX,
		"se120",//SE_SHUFFLE,
		"se94"//SE_WIN,
	};
	public static string[] BattleSe{ get { return mBattleSe; } }

	public enum BATTLE_JINGLE
	{
		BATTLE_LOSE = 0,
		QUEST_CLEAR,
	}
	/// <summary>
	/// Index 0 matches BATTLE_LOSE and index 1 matches QUEST_CLEAR.
	/// </summary>
	private static string[] mBattleJingle = new string[]{
		"jin01_Zenmetu",
		"jin04_QuestClear"
	};
	public static string[] BattleJingle{ get { return mBattleJingle; } }

	/// <summary>
	/// These three are const and fixed at compile time. The static floats and ints below are plain
	/// fields and can be changed while running.
	/// </summary>
	public const int PLAYER_MAX = 5;
	public const int ENEMY_MAX = 3;
	public const int STAGE_MAX = 50;

	public static float LINK_SCALE_TGT = 1.25f;
	public static float LINK_SCALE_SPD_RATE = 0.25f;
	public static int LINK_DEPTH_OFS = 10;
	public static float LOSE_FADE_TIME = 1.5f;
	/// <summary>
	/// The lose fade goes from alpha 0.0 to 0.4 over LOSE_FADE_TIME seconds.
	/// </summary>
	public static float LOSE_FADE_START_ALPHA = 0.0f;
	public static float LOSE_FADE_END_ALPHA = 0.4f;

	public static float DEFAULT_LACRYMA_GRAVITY = 0.5f;
	public static float HEAT_MAX_LACRYMA_GRAVITY = 1.0f;

    /// <summary>
    /// Bit flags meant to be combined. BattleEnemyData adds them with OR and tests them with AND,
    /// so testing NONE always gives false.
    /// </summary>
    public enum CHARA_STATES_TYPE : int
    {
		NONE			= 0,				// なし
        NORMAL          = 1 << 0,			// 通常
        DEAD            = 1 << 1,			// 死亡
    }

	/// <summary>
	/// Also bit flags, so one value can carry both DISADVANTAGE and ADVANTAGE.
	/// </summary>
	public enum CHARA_TYPE_BOUNUS : int
	{
		NONE			= 0,				// なし
		DISADVANTAGE	= 1 << 0,			// 属性ボーナス(不利)
		ADVANTAGE		= 1 << 1,			// 属性ボーナス(有利)
	}

}
