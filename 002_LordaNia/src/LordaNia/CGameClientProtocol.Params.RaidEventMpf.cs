/*
 * Holds the request and reply parameter classes for raid boss, event ranking and points, event
 * achievements, serial codes, tutorial, invites, collection shop, commissions, Mpf and magic
 * points, plus Mock-prefixed classes, all nested in CGameClientProtocol. Most exchanges follow one
 * shape: a CJsonSendParam class carries the request fields, a RecvParam...R and CJsonRecvParam...R
 * pair carries an int result, and a second RecvParam/CJsonRecvParam pair carries the payload. The
 * RecvParam classes leave their fields at language defaults. The CJsonRecvParam and Mock classes
 * set numbers to zero, strings to string.Empty and arrays to length zero, and they construct
 * nested objects. Enum values such as RESULT_CODE and RANKING_TYPE are stored as int and converted
 * only in the set/get pairs.
 */
using SydeRel;
using Talvorix;

namespace LordaNia
{
    public partial class CGameClientProtocol : SydeRel.CBaseWWWProtocol
    {
        public partial class CJsonSendParamRaidBossGetList
        {
            /// <summary>
            /// This declaration adds no fields, so a new instance carries no request data at all.
            /// </summary>
            public CJsonSendParamRaidBossGetList()
            {
            }
        }

        public class RecvParamRaidBossGetListR
        {
            /// <summary>
            /// Reads 0 after the empty constructor only because 0 is the int default. This class
            /// has no RESULT_CODE accessors, so readers get the raw number and must cast it
            /// themselves.
            /// </summary>
            public  int result;
            public RecvParamRaidBossGetListR()
            {
            }
        }

        public class CJsonRecvParamRaidBossGetListR
        {
            /// <summary>
            /// Set to 0 explicitly, which equals the int default, so getResult on an untouched
            /// instance returns (RESULT_CODE)0.
            /// </summary>
            public  int result;
            public CJsonRecvParamRaidBossGetListR()
            {
                result = (int)0;
            }


		/// <summary>
		/// Stores the enum's underlying number unchanged. There is no range check, so a RESULT_CODE
		/// value cast from any int is kept as given.
		/// </summary>
		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		/// <summary>
		/// The cast back does not validate. If result holds a number with no named RESULT_CODE
		/// member, the returned enum still carries that number, and a switch over it lands in its
		/// default branch.
		/// </summary>
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamRaidBossListR
        {
            /// <summary>
            /// Declared with JsonRaidBossInfo elements, while the CJson twin below uses
            /// CGameClientProtocol.RaidBossInfo. Data moved between the two must therefore go
            /// element by element unless the types are related. The empty constructor leaves this
            /// array null, so check for null before reading Length.
            /// </summary>
            public  JsonRaidBossInfo[] raid_boss_info;
            public RecvParamRaidBossListR()
            {
            }
        }

        public class CJsonRecvParamRaidBossListR
        {
            /// <summary>
            /// Starts as a zero-length array, not null, so a foreach over a new instance runs zero
            /// times and Length reads 0 without throwing.
            /// </summary>
            public CGameClientProtocol.RaidBossInfo[] raid_boss_info;
            public CJsonRecvParamRaidBossListR()
            {
                // Each instance gets its own empty array. A reader that assigns a filled array
                // replaces it rather than appending to it.
                raid_boss_info = new CGameClientProtocol.RaidBossInfo[0];
            }
        }

        public class CJsonSendParamRaidBossGetInfo
        {
            /// <summary>
            /// Left null by the empty constructor until the caller assigns it; nothing here checks
            /// that it is non-empty.
            /// </summary>
            public  string raid_boss_uniqid;
            public CJsonSendParamRaidBossGetInfo()
            {
            }
        }

        public class RecvParamRaidBossGetInfoR
        {
            /// <summary>
            /// Same shape as the other RecvParam...R result holders: 0 through the int default,
            /// with no enum conversion offered.
            /// </summary>
            public  int result;
            public RecvParamRaidBossGetInfoR()
            {
            }
        }

        public class CJsonRecvParamRaidBossGetInfoR
        {
            public  int result;
            public CJsonRecvParamRaidBossGetInfoR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		/// <summary>
		/// With result still at its constructor value of 0, this returns the RESULT_CODE member
		/// whose underlying value is 0, or an unnamed 0 if the enum defines none.
		/// </summary>
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamRaidBossInfoR
        {
            /// <summary>
            /// Holds one JsonRaidBossInfo rather than an array. It is null on a new instance
            /// because the empty constructor builds nothing.
            /// </summary>
            public  JsonRaidBossInfo raid_boss_info;
            public RecvParamRaidBossInfoR()
            {
            }
        }

        public class CJsonRecvParamRaidBossInfoR
        {
            /// <summary>
            /// Typed as CGameClientProtocol.RaidBossInfo, the single-object counterpart of the
            /// array in CJsonRecvParamRaidBossListR.
            /// </summary>
            public CGameClientProtocol.RaidBossInfo raid_boss_info;
            public CJsonRecvParamRaidBossInfoR()
            {
                // Created up front so that reading a member of raid_boss_info on a fresh instance
                // does not throw a NullReferenceException. Assigning a new object to the field
                // discards this default one.
                raid_boss_info = new CGameClientProtocol.RaidBossInfo();
            }
        }

        public class CJsonSendParamRaidBossBattleBegin
        {
            /// <summary>
            /// Same string type as the identifier in the GetInfo request, so a value taken from
            /// there can be passed here unchanged.
            /// </summary>
            public  string raid_boss_uniqid;
            /// <summary>
            /// Unsigned, so a negative index cannot be stored. An unset field reads 0, which cannot
            /// be told apart from a deliberate choice of the first value.
            /// </summary>
            public  uint team_idx;
            public CJsonSendParamRaidBossBattleBegin()
            {
            }
        }

        public class RecvParamRaidBossBattleBeginR
        {
            public  int result;
            public RecvParamRaidBossBattleBeginR()
            {
            }
        }

        public class CJsonRecvParamRaidBossBattleBeginR
        {
            public  int result;
            public CJsonRecvParamRaidBossBattleBeginR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonSendParamRaidBossBattleEnd
        {
            public  string raid_boss_uniqid;
            /// <summary>
            /// uint spans 0 to 4294967295. Converting a negative int with an unchecked cast wraps,
            /// so (uint)(-1) becomes 4294967295 rather than failing.
            /// </summary>
            public  uint damage;
            /// <summary>
            /// Same unsigned range as damage. A sum above the maximum wraps in an unchecked
            /// context: 4294967295 + 2 gives 1.
            /// </summary>
            public  uint score;
            /// <summary>
            /// No default is assigned, so this is null unless the caller fills it.
            /// </summary>
            public  string battle_log;
            public CJsonSendParamRaidBossBattleEnd()
            {
            }
        }

        public class RecvParamRaidBossBattleEndR
        {
            public  int result;
            public RecvParamRaidBossBattleEndR()
            {
            }
        }

        public class CJsonRecvParamRaidBossBattleEndR
        {
            public  int result;
            public CJsonRecvParamRaidBossBattleEndR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonSendParamRaidBossRewardReceive
        {
            /// <summary>
            /// The fourth raid boss request to take raid_boss_uniqid as a string. Because the type
            /// is identical across these requests, one identifier can feed each call.
            /// </summary>
            public  string raid_boss_uniqid;
            public CJsonSendParamRaidBossRewardReceive()
            {
            }
        }

        public class RecvParamRaidBossRewardReceiveR
        {
            public  int result;
            public RecvParamRaidBossRewardReceiveR()
            {
            }
        }

        public class CJsonRecvParamRaidBossRewardReceiveR
        {
            /// <summary>
            /// Explicitly zeroed result, paired with the RESULT_CODE accessors below; the RecvParam
            /// twin above has only the raw int.
            /// </summary>
            public  int result;
            public CJsonRecvParamRaidBossRewardReceiveR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamRaidBossRewardInfoR
        {
            /// <summary>
            /// JsonRewardInfo elements, versus RewardInfo in the CJson twin; this array is null
            /// until filled.
            /// </summary>
            public  JsonRewardInfo[] reward_info;
            public RecvParamRaidBossRewardInfoR()
            {
            }
        }

        public class CJsonRecvParamRaidBossRewardInfoR
        {
            public CGameClientProtocol.RewardInfo[] reward_info;
            public CJsonRecvParamRaidBossRewardInfoR()
            {
                // Because of the zero-length default, an unfilled instance and a reply listing no
                // rewards look the same to a reader.
                reward_info = new CGameClientProtocol.RewardInfo[0];
            }
        }

        public class CJsonSendParamRaidJoinGetList
        {
            /// <summary>
            /// Unlike the RaidBossGetList request, which has no fields, this one carries a
            /// raid_boss_uniqid string.
            /// </summary>
            public  string raid_boss_uniqid;
            public CJsonSendParamRaidJoinGetList()
            {
            }
        }

        public class RecvParamRaidJoinGetListR
        {
            public  int result;
            public RecvParamRaidJoinGetListR()
            {
            }
        }

        public class CJsonRecvParamRaidJoinGetListR
        {
            public  int result;
            public CJsonRecvParamRaidJoinGetListR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamRaidJoinListR
        {
            /// <summary>
            /// JsonRaidJoinInfo elements; the array is null on a new instance.
            /// </summary>
            public  JsonRaidJoinInfo[] raid_join_info;
            public RecvParamRaidJoinListR()
            {
            }
        }

        public class CJsonRecvParamRaidJoinListR
        {
            public CGameClientProtocol.RaidJoinInfo[] raid_join_info;
            public CJsonRecvParamRaidJoinListR()
            {
                // Empty array default, so Length is 0 before any data is assigned.
                raid_join_info = new CGameClientProtocol.RaidJoinInfo[0];
            }
        }

        /// <summary>
        /// No fields; the type alone distinguishes this request.
        /// </summary>
        public class CJsonSendParamRaidPointRecovery
        {
            public CJsonSendParamRaidPointRecovery()
            {
            }
        }

        public class RecvParamRaidPointRecoveryR
        {
            public  int result;
            public RecvParamRaidPointRecoveryR()
            {
            }
        }

        public class CJsonRecvParamRaidPointRecoveryR
        {
            public  int result;
            public CJsonRecvParamRaidPointRecoveryR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonSendParamEventRankingGetList
        {
            /// <summary>
            /// Unsigned event id that reads 0 when unset.
            /// </summary>
            public  uint event_id;
            /// <summary>
            /// Stored as int rather than RANKING_TYPE. Go through the accessors below so call sites
            /// keep the enum type.
            /// </summary>
            public  int ranking_type;
            public CJsonSendParamEventRankingGetList()
            {
            }


		/// <summary>
		/// Passing a member whose underlying value is 2 stores 2. getRankingType then returns
		/// (RANKING_TYPE)2, with no check that 2 is defined.
		/// </summary>
		public void setRankingType(RANKING_TYPE _ranking_type)
		{
			ranking_type = (int)_ranking_type;
		}
		public RANKING_TYPE getRankingType()
		{
			return (RANKING_TYPE)ranking_type;
		}
        }

        public class RecvParamEventRankingGetListR
        {
            public  int result;
            public RecvParamEventRankingGetListR()
            {
            }
        }

        public class CJsonRecvParamEventRankingGetListR
        {
            public  int result;
            public CJsonRecvParamEventRankingGetListR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamEventRankingListR
        {
            /// <summary>
            /// JsonRankingInfo elements, null by default.
            /// </summary>
            public  JsonRankingInfo[] ranking_info;
            public RecvParamEventRankingListR()
            {
            }
        }

        public class CJsonRecvParamEventRankingListR
        {
            public CGameClientProtocol.RankingInfo[] ranking_info;
            public CJsonRecvParamEventRankingListR()
            {
                // Zero-length default, matching the other CJson list replies.
                ranking_info = new CGameClientProtocol.RankingInfo[0];
            }
        }

        public class CJsonSendParamEventPointGet
        {
            /// <summary>
            /// Same unsigned event_id type as the ranking, achievement and collection shop
            /// requests.
            /// </summary>
            public  uint event_id;
            public CJsonSendParamEventPointGet()
            {
            }
        }

        public class RecvParamEventPointGetR
        {
            public  int result;
            public RecvParamEventPointGetR()
            {
            }
        }

        public class CJsonRecvParamEventPointGetR
        {
            public  int result;
            public CJsonRecvParamEventPointGetR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamEventPointR
        {
            /// <summary>
            /// A double rather than an integer, so whole values above 9007199254740992 (2^53) can
            /// no longer be held exactly.
            /// </summary>
            public  double event_point;
            public RecvParamEventPointR()
            {
            }
        }

        public class CJsonRecvParamEventPointR
        {
            public  double event_point;
            public CJsonRecvParamEventPointR()
            {
                // The explicit (double)0 gives the same value as the double default.
                event_point = (double)0;
            }
        }

        public class CJsonSendParamEventAchievementGetRewardReceiveInfo
        {
            public  uint event_id;
            public CJsonSendParamEventAchievementGetRewardReceiveInfo()
            {
            }
        }

        public class RecvParamEventAchievementGetRewardReceiveInfoR
        {
            public  int result;
            public RecvParamEventAchievementGetRewardReceiveInfoR()
            {
            }
        }

        public class CJsonRecvParamEventAchievementGetRewardReceiveInfoR
        {
            public  int result;
            public CJsonRecvParamEventAchievementGetRewardReceiveInfoR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamEventAchievementRewardReceiveInfoR
        {
            /// <summary>
            /// A double array that is null on a new instance, unlike the zero-length array the
            /// CJson twin starts with.
            /// </summary>
            public  double[] receive_achievement_point;
            public RecvParamEventAchievementRewardReceiveInfoR()
            {
            }
        }

        public class CJsonRecvParamEventAchievementRewardReceiveInfoR
        {
            public  double[] receive_achievement_point;
            public CJsonRecvParamEventAchievementRewardReceiveInfoR()
            {
                receive_achievement_point = new double[0];
            }
        }

        public class CJsonSendParamEventAchievementRewardReceive
        {
            public  uint event_id;
            /// <summary>
            /// Same double type as the entries of receive_achievement_point, so one of those
            /// entries can be assigned here directly.
            /// </summary>
            public  double achievement_point;
            public CJsonSendParamEventAchievementRewardReceive()
            {
            }
        }

        public class RecvParamEventAchievementRewardReceiveR
        {
            public  int result;
            public RecvParamEventAchievementRewardReceiveR()
            {
            }
        }

        public class CJsonRecvParamEventAchievementRewardReceiveR
        {
            public  int result;
            public CJsonRecvParamEventAchievementRewardReceiveR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonSendParamSerialCodeGetReward
        {
            /// <summary>
            /// The code as a string, null until set; this class does no trimming or format check.
            /// </summary>
            public  string serial_code;
            public CJsonSendParamSerialCodeGetReward()
            {
            }
        }

        public class RecvParamSerialCodeGetRewardR
        {
            public  int result;
            public RecvParamSerialCodeGetRewardR()
            {
            }
        }

        public class CJsonRecvParamSerialCodeGetRewardR
        {
            public  int result;
            public CJsonRecvParamSerialCodeGetRewardR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamSerialCodeRewardR
        {
            /// <summary>
            /// This reward reply carries only an unsigned item set id.
            /// </summary>
            public  uint item_set_id;
            public RecvParamSerialCodeRewardR()
            {
            }
        }

        public class CJsonRecvParamSerialCodeRewardR
        {
            public  uint item_set_id;
            public CJsonRecvParamSerialCodeRewardR()
            {
                // 0 is both the default and a possible received value, so this field alone cannot
                // show whether it was set.
                item_set_id = (uint)0u;
            }
        }

        public class CJsonSendParamTutorialGetRentalPlayer
        {
            /// <summary>
            /// No fields, like the other argument-free requests here.
            /// </summary>
            public CJsonSendParamTutorialGetRentalPlayer()
            {
            }
        }

        public class RecvParamTutorialGetRentalPlayerR
        {
            public  int result;
            public RecvParamTutorialGetRentalPlayerR()
            {
            }
        }

        public class CJsonRecvParamTutorialGetRentalPlayerR
        {
            public  int result;
            public CJsonRecvParamTutorialGetRentalPlayerR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamTutorialGetRentalPlayerInfoR
        {
            /// <summary>
            /// JsonPlayerSummaryInfo elements, null by default.
            /// </summary>
            public  JsonPlayerSummaryInfo[] player_summary_info;
            public RecvParamTutorialGetRentalPlayerInfoR()
            {
            }
        }

        public class CJsonRecvParamTutorialGetRentalPlayerInfoR
        {
            public CGameClientProtocol.PlayerSummaryInfo[] player_summary_info;
            public CJsonRecvParamTutorialGetRentalPlayerInfoR()
            {
                // Empty array, so an unfilled instance lists zero players.
                player_summary_info = new CGameClientProtocol.PlayerSummaryInfo[0];
            }
        }

        public class CJsonSendParamTutorialClear
        {
            public CJsonSendParamTutorialClear()
            {
            }
        }

        public class RecvParamTutorialClearR
        {
            public  int result;
            public RecvParamTutorialClearR()
            {
            }
        }

        public class CJsonRecvParamTutorialClearR
        {
            public  int result;
            public CJsonRecvParamTutorialClearR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamInviteRewardR
        {
            /// <summary>
            /// Same single uint item_set_id shape as the serial code reward reply.
            /// </summary>
            public  uint item_set_id;
            public RecvParamInviteRewardR()
            {
            }
        }

        public class CJsonRecvParamInviteRewardR
        {
            public  uint item_set_id;
            public CJsonRecvParamInviteRewardR()
            {
                // Explicit 0, identical to the uint default.
                item_set_id = (uint)0u;
            }
        }

        public class CJsonSendParamInviteGetInviteCount
        {
            public CJsonSendParamInviteGetInviteCount()
            {
            }
        }

        public class RecvParamInviteGetInviteCountR
        {
            public  int result;
            public RecvParamInviteGetInviteCountR()
            {
            }
        }

        public class CJsonRecvParamInviteGetInviteCountR
        {
            public  int result;
            public CJsonRecvParamInviteGetInviteCountR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamInviteGetInviteCountInfoR
        {
            /// <summary>
            /// Unsigned count from 0 to 4294967295; it reads 0 on a new instance through the uint
            /// default.
            /// </summary>
            public  uint invite_count;
            public RecvParamInviteGetInviteCountInfoR()
            {
            }
        }

        public class CJsonRecvParamInviteGetInviteCountInfoR
        {
            public  uint invite_count;
            public CJsonRecvParamInviteGetInviteCountInfoR()
            {
                invite_count = (uint)0u;
            }
        }

        public class CJsonSendParamInviteGetInviteCode
        {
            public CJsonSendParamInviteGetInviteCode()
            {
            }
        }

        public class RecvParamInviteGetInviteCodeR
        {
            public  int result;
            public RecvParamInviteGetInviteCodeR()
            {
            }
        }

        public class CJsonRecvParamInviteGetInviteCodeR
        {
            public  int result;
            public CJsonRecvParamInviteGetInviteCodeR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamInviteGetInviteCodeInfoR
        {
            /// <summary>
            /// Null by default, while the CJson twin starts as string.Empty. Reading
            /// invite_code.Length throws on this class when unset but returns 0 on the other.
            /// </summary>
            public  string invite_code;
            public RecvParamInviteGetInviteCodeInfoR()
            {
            }
        }

        public class CJsonRecvParamInviteGetInviteCodeInfoR
        {
            public  string invite_code;
            public CJsonRecvParamInviteGetInviteCodeInfoR()
            {
                invite_code = (string.Empty);
            }
        }

        public class CJsonSendParamCollectionShopGetExchangeInfo
        {
            /// <summary>
            /// Unsigned event_id, 0 when unset.
            /// </summary>
            public  uint event_id;
            public CJsonSendParamCollectionShopGetExchangeInfo()
            {
            }
        }

        public class RecvParamCollectionShopGetExchangeInfoR
        {
            public  int result;
            public RecvParamCollectionShopGetExchangeInfoR()
            {
            }
        }

        public class CJsonRecvParamCollectionShopGetExchangeInfoR
        {
            public  int result;
            public CJsonRecvParamCollectionShopGetExchangeInfoR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamCollectionShopExchangeInfoR
        {
            public  JsonCollectionShopExchangeInfo[] collection_shop_exchange_info;
            public RecvParamCollectionShopExchangeInfoR()
            {
            }
        }

        public class CJsonRecvParamCollectionShopExchangeInfoR
        {
            public CGameClientProtocol.CollectionShopExchangeInfo[] collection_shop_exchange_info;
            public CJsonRecvParamCollectionShopExchangeInfoR()
            {
                collection_shop_exchange_info = new CGameClientProtocol.CollectionShopExchangeInfo[0];
            }
        }

        public class CJsonSendParamCollectionShopExchangeItem
        {
            public  uint event_id;
            /// <summary>
            /// Second key next to event_id; both are unsigned and read 0 until set.
            /// </summary>
            public  uint shop_prize_id;
            public CJsonSendParamCollectionShopExchangeItem()
            {
            }
        }

        public class RecvParamCollectionShopExchangeItemR
        {
            public  int result;
            public RecvParamCollectionShopExchangeItemR()
            {
            }
        }

        public class CJsonRecvParamCollectionShopExchangeItemR
        {
            public  int result;
            public CJsonRecvParamCollectionShopExchangeItemR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonSendParamCommissionGetList
        {
            public CJsonSendParamCommissionGetList()
            {
            }
        }

        public class RecvParamCommissionGetListR
        {
            public  int result;
            public RecvParamCommissionGetListR()
            {
            }
        }

        public class CJsonRecvParamCommissionGetListR
        {
            public  int result;
            public CJsonRecvParamCommissionGetListR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamCommissionListR
        {
            /// <summary>
            /// Named commission_list instead of following the ..._info naming of the other list
            /// fields. The CJson twin uses the same name, so both must change together.
            /// </summary>
            public  JsonCommissionInfo[] commission_list;
            public RecvParamCommissionListR()
            {
            }
        }

        public class CJsonRecvParamCommissionListR
        {
            public CGameClientProtocol.CommissionInfo[] commission_list;
            public CJsonRecvParamCommissionListR()
            {
                commission_list = new CGameClientProtocol.CommissionInfo[0];
            }
        }

        public class CJsonSendParamCommissionRewardReceive
        {
            /// <summary>
            /// Unsigned id, 0 by default.
            /// </summary>
            public  uint commission_id;
            public CJsonSendParamCommissionRewardReceive()
            {
            }
        }

        public class RecvParamCommissionRewardReceiveR
        {
            public  int result;
            public RecvParamCommissionRewardReceiveR()
            {
            }
        }

        public class CJsonRecvParamCommissionRewardReceiveR
        {
            public  int result;
            public CJsonRecvParamCommissionRewardReceiveR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonSendParamMpfCheck
        {
            /// <summary>
            /// The only request field, an unsigned event id.
            /// </summary>
            public  uint event_id;
            public CJsonSendParamMpfCheck()
            {
            }
        }

        public class RecvParamMpfCheckR
        {
            public  int result;
            public RecvParamMpfCheckR()
            {
            }
        }

        public class CJsonRecvParamMpfCheckR
        {
            public  int result;
            public CJsonRecvParamMpfCheckR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamMpfInfoR
        {
            /// <summary>
            /// Five unsigned fields, none assigned by the empty constructor, so each reads 0
            /// through the uint default.
            /// </summary>
            public  uint event_id;
            public  uint current_week_id;
            public  uint last_week_id;
            public  uint magic_point;
            /// <summary>
            /// Unsigned like the other four fields, and the same type as update_time in the magic
            /// point update-time replies further down.
            /// </summary>
            public  uint magic_point_update_time;
            public RecvParamMpfInfoR()
            {
            }
        }

        public class CJsonRecvParamMpfInfoR
        {
            public  uint event_id;
            public  uint current_week_id;
            public  uint last_week_id;
            public  uint magic_point;
            public  uint magic_point_update_time;
            public CJsonRecvParamMpfInfoR()
            {
                // Assigns 0 to each of the five fields, so this twin and RecvParamMpfInfoR start
                // with identical values.
                event_id = (uint)0u;
                current_week_id = (uint)0u;
                last_week_id = (uint)0u;
                magic_point = (uint)0u;
                magic_point_update_time = (uint)0u;
            }
        }

        public class CJsonSendParamMpfGetWeekInfo
        {
            public  uint event_id;
            /// <summary>
            /// week_id joins event_id here; the same pair appears in the Mpf reward-info and
            /// ranking requests.
            /// </summary>
            public  uint week_id;
            public CJsonSendParamMpfGetWeekInfo()
            {
            }
        }

        public class RecvParamMpfGetWeekInfoR
        {
            public  int result;
            public RecvParamMpfGetWeekInfoR()
            {
            }
        }

        public class CJsonRecvParamMpfGetWeekInfoR
        {
            public  int result;
            public CJsonRecvParamMpfGetWeekInfoR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamMpfWeekInfoR
        {
            /// <summary>
            /// A single JsonMpfWeekInfo, null until assigned.
            /// </summary>
            public  JsonMpfWeekInfo mpf_week_info;
            public RecvParamMpfWeekInfoR()
            {
            }
        }

        public class CJsonRecvParamMpfWeekInfoR
        {
            public CGameClientProtocol.MpfWeekInfo mpf_week_info;
            public CJsonRecvParamMpfWeekInfoR()
            {
                // Built eagerly so member access on a fresh instance does not hit null.
                mpf_week_info = new CGameClientProtocol.MpfWeekInfo();
            }
        }

        public class CJsonSendParamMpfRewardInfoGetList
        {
            public  uint event_id;
            public  uint week_id;
            public CJsonSendParamMpfRewardInfoGetList()
            {
            }
        }

        public class RecvParamMpfRewardInfoGetListR
        {
            public  int result;
            public RecvParamMpfRewardInfoGetListR()
            {
            }
        }

        public class CJsonRecvParamMpfRewardInfoGetListR
        {
            public  int result;
            public CJsonRecvParamMpfRewardInfoGetListR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamMpfRewardInfoListR
        {
            /// <summary>
            /// JsonMpfRewardInfo elements, null by default.
            /// </summary>
            public  JsonMpfRewardInfo[] mpf_reward_info;
            public RecvParamMpfRewardInfoListR()
            {
            }
        }

        public class CJsonRecvParamMpfRewardInfoListR
        {
            public CGameClientProtocol.MpfRewardInfo[] mpf_reward_info;
            public CJsonRecvParamMpfRewardInfoListR()
            {
                // Zero-length default, so iteration over a new instance does nothing.
                mpf_reward_info = new CGameClientProtocol.MpfRewardInfo[0];
            }
        }

        public class CJsonSendParamMpfBattleBegin
        {
            public  uint event_id;
            /// <summary>
            /// Unsigned team index, the same type as in the raid boss battle-begin request.
            /// </summary>
            public  uint team_idx;
            public CJsonSendParamMpfBattleBegin()
            {
            }
        }

        public class RecvParamMpfBattleBeginR
        {
            public  int result;
            public RecvParamMpfBattleBeginR()
            {
            }
        }

        public class CJsonRecvParamMpfBattleBeginR
        {
            public  int result;
            public CJsonRecvParamMpfBattleBeginR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamMpfBattleInfoR
        {
            /// <summary>
            /// Single JsonMpfBattleInfo, null on a new instance.
            /// </summary>
            public  JsonMpfBattleInfo mpf_battle_info;
            public RecvParamMpfBattleInfoR()
            {
            }
        }

        public class CJsonRecvParamMpfBattleInfoR
        {
            public CGameClientProtocol.MpfBattleInfo mpf_battle_info;
            public CJsonRecvParamMpfBattleInfoR()
            {
                // Allocated in the constructor so the nested object exists before any reply data
                // is applied.
                mpf_battle_info = new CGameClientProtocol.MpfBattleInfo();
            }
        }

        public class CJsonSendParamMpfBattleEnd
        {
            public  uint event_id;
            /// <summary>
            /// Unlike the raid boss battle-end request, this one has no damage field and no boss
            /// id; it carries only event_id, score and battle_log.
            /// </summary>
            public  uint score;
            public  string battle_log;
            public CJsonSendParamMpfBattleEnd()
            {
            }
        }

        public class RecvParamMpfBattleEndR
        {
            public  int result;
            public RecvParamMpfBattleEndR()
            {
            }
        }

        public class CJsonRecvParamMpfBattleEndR
        {
            public  int result;
            public CJsonRecvParamMpfBattleEndR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamMpfBattleResultInfoR
        {
            /// <summary>
            /// Single JsonMpfBattleResultInfo, null by default.
            /// </summary>
            public  JsonMpfBattleResultInfo mpf_battle_result_info;
            public RecvParamMpfBattleResultInfoR()
            {
            }
        }

        public class CJsonRecvParamMpfBattleResultInfoR
        {
            public CGameClientProtocol.MpfBattleResultInfo mpf_battle_result_info;
            public CJsonRecvParamMpfBattleResultInfoR()
            {
                // Created up front, as with the other single-object CJson replies.
                mpf_battle_result_info = new CGameClientProtocol.MpfBattleResultInfo();
            }
        }

        public class CJsonSendParamMagicPointRecovery
        {
            /// <summary>
            /// Empty request with no fields.
            /// </summary>
            public CJsonSendParamMagicPointRecovery()
            {
            }
        }

        public class RecvParamMagicPointRecoveryR
        {
            public  int result;
            public RecvParamMagicPointRecoveryR()
            {
            }
        }

        public class CJsonRecvParamMagicPointRecoveryR
        {
            public  int result;
            public CJsonRecvParamMagicPointRecoveryR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamPlayerMagicPointUpdateR
        {
            public  uint magic_point;
            public RecvParamPlayerMagicPointUpdateR()
            {
            }
        }

        public class CJsonRecvParamPlayerMagicPointUpdateR
        {
            /// <summary>
            /// Same uint type as magic_point in the Mpf info replies, so values copy between them
            /// without conversion.
            /// </summary>
            public  uint magic_point;
            public CJsonRecvParamPlayerMagicPointUpdateR()
            {
                // Explicit 0 matches the default.
                magic_point = (uint)0u;
            }
        }

        public class RecvParamPlayerMagicPointUpdateTimeUpdateR
        {
            public  uint update_time;
            public RecvParamPlayerMagicPointUpdateTimeUpdateR()
            {
            }
        }

        public class CJsonRecvParamPlayerMagicPointUpdateTimeUpdateR
        {
            /// <summary>
            /// Unsigned, like magic_point_update_time in the Mpf info replies.
            /// </summary>
            public  uint update_time;
            public CJsonRecvParamPlayerMagicPointUpdateTimeUpdateR()
            {
                update_time = (uint)0u;
            }
        }

        public class CJsonSendParamMpfRankingGetList
        {
            public  uint event_id;
            public  uint week_id;
            /// <summary>
            /// Same int-backed RANKING_TYPE storage as the event ranking request, here paired with
            /// week_id.
            /// </summary>
            public  int ranking_type;
            public CJsonSendParamMpfRankingGetList()
            {
            }


		public void setRankingType(RANKING_TYPE _ranking_type)
		{
			ranking_type = (int)_ranking_type;
		}
		public RANKING_TYPE getRankingType()
		{
			// Casts without validation, so an int set directly on ranking_type comes back as
			// whatever RANKING_TYPE value has that number.
			return (RANKING_TYPE)ranking_type;
		}
        }

        public class RecvParamMpfRankingGetListR
        {
            public  int result;
            public RecvParamMpfRankingGetListR()
            {
            }
        }

        public class CJsonRecvParamMpfRankingGetListR
        {
            public  int result;
            public CJsonRecvParamMpfRankingGetListR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class RecvParamMpfRankingListR
        {
            /// <summary>
            /// Reuses the field name ranking_info from the event ranking reply but with
            /// JsonMpfRankingInfo elements. Code written against one does not compile against the
            /// other without change.
            /// </summary>
            public  JsonMpfRankingInfo[] ranking_info;
            public RecvParamMpfRankingListR()
            {
            }
        }

        public class CJsonRecvParamMpfRankingListR
        {
            public CGameClientProtocol.MpfRankingInfo[] ranking_info;
            public CJsonRecvParamMpfRankingListR()
            {
                // Empty array default.
                ranking_info = new CGameClientProtocol.MpfRankingInfo[0];
            }
        }

        public class CJsonSendParamNoneProtocol
        {
            /// <summary>
            /// No fields and no result.
            /// </summary>
            public CJsonSendParamNoneProtocol()
            {
            }
        }

        /// <summary>
        /// Carries a result and RESULT_CODE accessors, yet uses the Send prefix and has no R
        /// suffix.
        /// </summary>
        public class CJsonMockSendParamErrorNotify
        {
            public  int result;
            public CJsonMockSendParamErrorNotify()
            {
                // Explicit 0, so getResult on a new instance yields (RESULT_CODE)0.
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonMockRecvParamGetErrorMessage
        {
            public CJsonMockRecvParamGetErrorMessage()
            {
            }
        }

        /// <summary>
        /// Result-bearing Mock classes take the Send prefix and the R suffix, the reverse of the
        /// non-Mock naming, where result sits in Recv...R classes.
        /// </summary>
        public class CJsonMockSendParamGetErrorMessageR
        {
            public  int result;
            public  string[] text_list;
            public CJsonMockSendParamGetErrorMessageR()
            {
                result = (int)0;
                // text_list starts as an empty string array, so an unfilled reply has zero
                // messages rather than a null list.
                text_list = new string[0];
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonMockRecvParamPing
        {
            public CJsonMockRecvParamPing()
            {
            }
        }

        public class CJsonMockSendParamPingR
        {
            public  int result;
            /// <summary>
            /// server_utc is a string here but a uint in CJsonMockSendParamServerUtcR, so values
            /// cannot move between the two without parsing or formatting.
            /// </summary>
            public  string server_utc;
            public CJsonMockSendParamPingR()
            {
                result = (int)0;
                // string.Empty rather than null, so string methods on a new instance do not throw.
                server_utc = (string.Empty);
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonMockRecvParamServerUtc
        {
            public CJsonMockRecvParamServerUtc()
            {
            }
        }

        public class CJsonMockSendParamServerUtcR
        {
            public  int result;
            public  uint server_utc;
            public CJsonMockSendParamServerUtcR()
            {
                result = (int)0;
                // Unsigned 0 default, matching result's explicit zero.
                server_utc = (uint)0u;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonMockRecvParamClientLog
        {
            public  string log;
            public CJsonMockRecvParamClientLog()
            {
                // log starts as string.Empty, not null.
                log = (string.Empty);
            }
        }

        public class CJsonMockSendParamClientLogR
        {
            public  int result;
            public CJsonMockSendParamClientLogR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonMockRecvParamRequestTemporaryCredential
        {
            public CJsonMockRecvParamRequestTemporaryCredential()
            {
            }
        }

        public class CJsonMockSendParamRequestTemporaryCredentialR
        {
            public  int result;
            public  string oauth_token;
            public CJsonMockSendParamRequestTemporaryCredentialR()
            {
                result = (int)0;
                // oauth_token starts as string.Empty.
                oauth_token = (string.Empty);
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonMockRecvParamRequestTokenCredential
        {
            public  string verification_code;
            public CJsonMockRecvParamRequestTokenCredential()
            {
                // verification_code starts as string.Empty, so an unset value reads as a
                // zero-length string.
                verification_code = (string.Empty);
            }
        }

        public class CJsonMockSendParamRequestTokenCredentialR
        {
            public  int result;
            public  string session_id;
            public CJsonMockSendParamRequestTokenCredentialR()
            {
                result = (int)0;
                // session_id starts as string.Empty alongside the zeroed result.
                session_id = (string.Empty);
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonMockRecvParamSessionCreate
        {
            public CJsonMockRecvParamSessionCreate()
            {
            }
        }

        public class CJsonMockSendParamSessionCreateR
        {
            public  int result;
            public CJsonMockSendParamSessionCreateR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonMockRecvParamGetAndroidVersion
        {
            public CJsonMockRecvParamGetAndroidVersion()
            {
            }
        }

        public class CJsonMockSendParamGetAndroidVersionR
        {
            /// <summary>
            /// These version replies have no result field and no accessors.
            /// </summary>
            public  string version;
            public CJsonMockSendParamGetAndroidVersionR()
            {
                version = (string.Empty);
            }
        }

        public class CJsonMockRecvParamGetIosVersion
        {
            public CJsonMockRecvParamGetIosVersion()
            {
            }
        }

        public class CJsonMockSendParamGetIosVersionR
        {
            public  string version;
            public CJsonMockSendParamGetIosVersionR()
            {
                version = (string.Empty);
            }
        }

        public class CJsonMockRecvParamGetSoundVersion
        {
            public CJsonMockRecvParamGetSoundVersion()
            {
            }
        }

        public class CJsonMockSendParamGetSoundVersionR
        {
            /// <summary>
            /// The sound version is a uint, while the Android and iOS versions are strings.
            /// </summary>
            public  uint version;
            public CJsonMockSendParamGetSoundVersionR()
            {
                version = (uint)0u;
            }
        }

        public class CJsonMockRecvParamUserCreate
        {
            public  CGameClientProtocol.Authentication auth;
            public CJsonMockRecvParamUserCreate()
            {
                // auth is created in the constructor, so its members can be assigned without first
                // allocating the object.
                auth = new CGameClientProtocol.Authentication();
            }
        }

        public class CJsonMockSendParamUserCreateR
        {
            public  int result;
            public CJsonMockSendParamUserCreateR()
            {
                result = (int)0;
            }


		public void setResult(RESULT_CODE _result)
		{
			result = (int)_result;
		}
		public RESULT_CODE getResult()
		{
			return (RESULT_CODE)result;
		}
        }

        public class CJsonMockRecvParamLogin
        {
            public  CGameClientProtocol.LoginInfo login;
            public CJsonMockRecvParamLogin()
            {
                // login is allocated here, so a new request already holds a LoginInfo instance.
                login = new CGameClientProtocol.LoginInfo();
            }
        }

        public partial class CJsonMockSendParamLoginR
        {
            /// <summary>
            /// This declaration defines only result and gives it no RESULT_CODE accessors, unlike
            /// the other Mock result holders.
            /// </summary>
            public  int result;
            public CJsonMockSendParamLoginR()
            {
                result = (int)0;
            }
        }
    }
}
