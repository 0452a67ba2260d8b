/*
 * Declares the parameter holders that the mock side of the game client protocol fills and reads,
 * nested inside the partial protocol class. Recv types carry the inputs of one request, such as
 * ids, names or lists. Send types ending in R carry either an int result code or the data sent
 * back for one kind of state change. Each constructor puts its fields into a known starting state:
 * zero numbers, empty strings, zero-length arrays or a freshly built info object. Enum-valued
 * fields are stored as int and converted by paired set and get methods, so the stored value is
 * always a plain number.
 */
using UnityEngine;

namespace LordaNia
{
    //----------------------------------------------------------------------------
    /** 
    @brief  MessagePackによるゲームクライアント用通信クラス
    */
    public partial class CGameClientProtocol : SydeRel.CBaseWWWProtocol
    {
        public partial class CJsonMockSendParamLoginR
        {
            /// <summary>
            /// Casts the enum to its underlying number and writes it to this class's result field.
            /// An enum member whose value is 2 is stored as 2.
            /// </summary>
            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            /// <summary>
            /// Casts the stored int back to RESULT_CODE with no range check. A number that matches
            /// no member still comes back, typed as the enum. After setResult with a member, this
            /// returns that same member.
            /// </summary>
            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        /// <summary>
        /// Holds the single native_user_id sent back with the login info. The constructor resets it
        /// to 0, so an instance that is never filled reports 0.
        /// </summary>
        public class CJsonMockSendParamLoginInfoR
        {

            public uint native_user_id;

            public CJsonMockSendParamLoginInfoR()
            {
                native_user_id = 0;
            }
        }
        /// <summary>
        /// Wraps one UserInfo. The constructor builds it, so callers can assign its members
        /// directly without first checking user_info for null.
        /// </summary>
        public class CJsonMockSendParamUserInfoR
        {

            public UserInfo user_info;

            public CJsonMockSendParamUserInfoR()
            {
                user_info = new UserInfo();
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  ログインチェック用json
        */
        public class CJsonMockRecvParamLoginCheck
        {
            /** ログイン情報 
                0[byte]: OS種別 0:Android 1:iOS, 
                1[string]: ゲームバージョン, 
                2[string]: ユーザーID, 
                3[string]: ユーザー登録名, 
                4[byte]:   ログインして良いかどうか 0:NG 1:OK, 
                5[uint]:   課金状態 0:未課金ユーザ 1:課金ユーザ 
            */
            public LoginInfo login;

            /// <summary>
            /// Builds the LoginInfo up front, so code that fills the login fields can write into it
            /// straight away. This holds only while nothing assigns null to login afterwards.
            /// </summary>
            public CJsonMockRecvParamLoginCheck()
            {
                login = new LoginInfo();
            }
        }
        /// <summary>
        /// Reply to the login check. result starts at 0, so a reply that never goes through
        /// setResult reads back through getResult as RESULT_CODE 0.
        /// </summary>
        public class CJsonMockSendParamLoginCheckR
        {

            public int result;

            public CJsonMockSendParamLoginCheckR()
            {
                result = 0;
            }


            /// <summary>
            /// Same conversion as every result setter in this file. The enum goes in, and only its
            /// number is kept in the public field.
            /// </summary>
            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        /// <summary>
        /// Has the same shape as the login-check request: one LoginInfo built in the constructor.
        /// It is still a separate type, so the once-only check has its own parameter class.
        /// </summary>
        public class CJsonMockRecvParamLoginCheckOnce
        {

            public LoginInfo login;

            public CJsonMockRecvParamLoginCheckOnce()
            {
                login = new LoginInfo();
            }
        }
        /// <summary>
        /// Result holder for the once-only login check. The number lives in a public int, and the
        /// enum conversion happens only in setResult and getResult.
        /// </summary>
        public class CJsonMockSendParamLoginCheckOnceR
        {

            public int result;

            public CJsonMockSendParamLoginCheckOnceR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            /// <summary>
            /// Reading before any setResult call returns RESULT_CODE 0, because the constructor
            /// leaves result at 0.
            /// </summary>
            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  チート用json
        */
        public class CJsonMockRecvParamCheatCommand
        {
            /** チートコマンド */
            public string command;
            /**引数リスト*/
            public string[] args;

            /// <summary>
            /// Both fields start non-null: command is the empty string and args is a zero-length
            /// array. A handler can therefore loop over args or compare command without guarding
            /// against null, as long as nothing assigns null later.
            /// </summary>
            public CJsonMockRecvParamCheatCommand()
            {
                command = string.Empty;
                args = new string[0];
            }
        }
        /// <summary>
        /// Result of a cheat command. It stays 0 until setResult is called with the outcome.
        /// </summary>
        public class CJsonMockSendParamCheatCommandR
        {

            public int result;

            public CJsonMockSendParamCheatCommandR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  デバイス情報のみ取得
        */
        public class CJsonMockRecvParamDeviceInfo
        {
            /** デバイス情報 */
            public string device;

            /// <summary>
            /// device starts as the empty string, so an unset device reads as a string of length 0
            /// rather than null.
            /// </summary>
            public CJsonMockRecvParamDeviceInfo()
            {
                device = string.Empty;
            }
        }
        /// <summary>
        /// Result of the device-info request, with the same int storage and enum accessors as the
        /// other result holders.
        /// </summary>
        public class CJsonMockSendParamDeviceInfoR
        {

            public int result;

            public CJsonMockSendParamDeviceInfoR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  データ読込用json
        */
        public class CJsonMockRecvParamLoad
        {
            /// <summary>
            /// The load request has no fields, so it is identified by its type alone.
            /// </summary>
            public CJsonMockRecvParamLoad()
            {
            }
        }
        /** 
        @brief  データ読込用json
        */
        public class CJsonMockSendParamLoadR
        {

            /// <summary>
            /// Overall result code of the load. The Load...R classes that follow each carry one
            /// slice of the loaded state.
            /// </summary>
            public int result;

            public CJsonMockSendParamLoadR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        /// <summary>
        /// Owned units as UnitInfo records. A zero-length array, not null, means that no units were
        /// loaded.
        /// </summary>
        public class CJsonMockSendParamLoadUnitR
        {

            public UnitInfo[] unit_info;

            public CJsonMockSendParamLoadUnitR()
            {
                unit_info = new UnitInfo[0];
            }
        }
        /// <summary>
        /// The unit book is sent as bare uint unit ids rather than UnitInfo records. This matches
        /// the uint unit_id used by the book-insert holder further down.
        /// </summary>
        public class CJsonMockSendParamLoadUnitBookR
        {

            public uint[] unit_id;

            public CJsonMockSendParamLoadUnitBookR()
            {
                unit_id = new uint[0];
            }
        }
        /// <summary>
        /// Loaded items as ItemInfo records, starting empty so that a count of 0 needs no null
        /// check.
        /// </summary>
        public class CJsonMockSendParamLoadItemR
        {

            public ItemInfo[] item_info;

            public CJsonMockSendParamLoadItemR()
            {
                item_info = new ItemInfo[0];
            }
        }
        /// <summary>
        /// Loaded quests as QuestInfo records. The array starts with length 0.
        /// </summary>
        public class CJsonMockSendParamLoadQuestR
        {

            public QuestInfo[] quest_info;

            public CJsonMockSendParamLoadQuestR()
            {
                quest_info = new QuestInfo[0];
            }
        }
        /// <summary>
        /// A single star total stored as uint. It uses the same type as the later star-amount
        /// update holder, so one value can be copied into the other without conversion.
        /// </summary>
        public class CJsonMockSendParamLoadQuestStarR
        {

            public uint star_amount;

            public CJsonMockSendParamLoadQuestStarR()
            {
                star_amount = 0;
            }
        }
        /// <summary>
        /// is_battle is a byte flag rather than a bool. It is 0 until a loader sets it.
        /// </summary>
        public class CJsonMockSendParamLoadBattleR
        {

            public byte is_battle;

            public CJsonMockSendParamLoadBattleR()
            {
                is_battle = 0;
            }
        }
        /// <summary>
        /// Loaded presents as PresentInfo records, starting as an empty array.
        /// </summary>
        public class CJsonMockSendParamLoadPresentR
        {

            public PresentInfo[] present_info;

            public CJsonMockSendParamLoadPresentR()
            {
                present_info = new PresentInfo[0];
            }
        }
        /// <summary>
        /// One PlayerInfo rather than a list. The constructor builds it, so the loaded player data
        /// can be written into it directly.
        /// </summary>
        public class CJsonMockSendParamLoadPlayerR
        {

            public PlayerInfo player_info;

            public CJsonMockSendParamLoadPlayerR()
            {
                player_info = new PlayerInfo();
            }
        }
        /// <summary>
        /// Loaded teams as TeamInfo records. An empty array means that no teams were loaded.
        /// </summary>
        public class CJsonMockSendParamLoadTeamR
        {

            public TeamInfo[] team_info;

            public CJsonMockSendParamLoadTeamR()
            {
                team_info = new TeamInfo[0];
            }
        }
        /// <summary>
        /// Loaded friends as FriendInfo records, the same record type used by the friend insert and
        /// friend list holders below.
        /// </summary>
        public class CJsonMockSendParamLoadFriendR
        {

            public FriendInfo[] friend_info;

            public CJsonMockSendParamLoadFriendR()
            {
                friend_info = new FriendInfo[0];
            }
        }

        #region ユーザー情報データ

        /// <summary>
        /// The loaded user record, built in the constructor like the user info holder near the top
        /// of this file.
        /// </summary>
        public class CJsonMockSendParamLoadUserR
        {

            public UserInfo user_info;

            public CJsonMockSendParamLoadUserR()
            {
                user_info = new UserInfo();
            }
        }

        #endregion

        /// <summary>
        /// Loaded missions as MissionInfo records. The array starts with length 0.
        /// </summary>
        public class CJsonMockSendParamLoadMissionR
        {

            public MissionInfo[] mission_info;

            public CJsonMockSendParamLoadMissionR()
            {
                mission_info = new MissionInfo[0];
            }
        }
        /// <summary>
        /// Loaded game events as GameEventInfo records. The array starts with length 0.
        /// </summary>
        public class CJsonMockSendParamLoadGameEventR
        {

            public GameEventInfo[] game_event_info;

            public CJsonMockSendParamLoadGameEventR()
            {
                game_event_info = new GameEventInfo[0];
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  所持ユニット追加用json
        */
        public class CJsonMockSendParamUnitInsertR
        {

            public UnitInfo[] unit_info;

            /// <summary>
            /// Units to add travel as full UnitInfo records. Removal, in the next class, needs only
            /// their ulong unique ids.
            /// </summary>
            public CJsonMockSendParamUnitInsertR()
            {
                unit_info = new UnitInfo[0];
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  所持ユニット削除用json
        */
        public class CJsonMockSendParamUnitRemoveR
        {
            /** ユニットID */
            public ulong[] unit_uniqid;

            /// <summary>
            /// Starts with no ids, so a removal that is sent unfilled removes nothing by content.
            /// </summary>
            public CJsonMockSendParamUnitRemoveR()
            {
                unit_uniqid = new ulong[0];
            }
        }

        #region 所持ユニットに対する向き先限定の削除を避けて、現在は汎用的なユニット更新処理になっています。

        /// <summary>
        /// Pairs one owned unit, named by its 64-bit unique id, with a 32-bit unit_id, the same
        /// width of id that the unit book uses.
        /// </summary>
        public class CJsonMockSendParamUnitIdUpdateR
        {

            public ulong unit_uniqid;

            public uint unit_id;

            /// <summary>
            /// Both ids start at 0. A caller must set unit_uniqid before the update points at any
            /// real owned unit.
            /// </summary>
            public CJsonMockSendParamUnitIdUpdateR()
            {
                unit_uniqid = 0;
                unit_id = 0;
            }
        }
        /// <summary>
        /// Level update for one owned unit. Like the other per-unit updates in this region, it
        /// carries exactly one unit_uniqid and one new value.
        /// </summary>
        public class CJsonMockSendParamUnitLevelUpdateR
        {

            public ulong unit_uniqid;

            public uint level;

            public CJsonMockSendParamUnitLevelUpdateR()
            {
                unit_uniqid = 0;
                level = 0;
            }
        }
        public class CJsonMockSendParamUnitExpUpdateR
        {

            public ulong unit_uniqid;

            /// <summary>
            /// Experience is held as a double, unlike the uint level and evolve count fields beside
            /// it. The player experience and quest ratio fields are also double.
            /// </summary>
            public double exp;

            public CJsonMockSendParamUnitExpUpdateR()
            {
                unit_uniqid = 0;
                exp = 0;
            }
        }
        /// <summary>
        /// Evolve-count update for one owned unit. Both fields start at 0.
        /// </summary>
        public class CJsonMockSendParamUnitEvolveCountUpdateR
        {

            public ulong unit_uniqid;

            public uint evolve_count;

            public CJsonMockSendParamUnitEvolveCountUpdateR()
            {
                unit_uniqid = 0;
                evolve_count = 0;
            }
        }
        /// <summary>
        /// Has the same two fields as the level update. It is a separate type, so the special level
        /// is told apart by class rather than by a field value.
        /// </summary>
        public class CJsonMockSendParamUnitSpecialLevelUpdateR
        {

            public ulong unit_uniqid;

            public uint level;

            public CJsonMockSendParamUnitSpecialLevelUpdateR()
            {
                unit_uniqid = 0;
                level = 0;
            }
        }

        #endregion

        /** 所持ユニットロック用json */
        public class CJsonMockRecvParamUnitLockedUpdate
        {
            /** ロック状態ユニットリストを設定 */
            public UnitLocked[] unit_list;

            public CJsonMockRecvParamUnitLockedUpdate()
            {
                // The lock list starts as a zero-length array, so a request with no locked units
                // is a valid, empty list.
                unit_list = new UnitLocked[0];
            }
        }
        /// <summary>
        /// Result of the unit lock update, stored as an int and read back as RESULT_CODE.
        /// </summary>
        public class CJsonMockSendParamUnitLockedUpdateR
        {

            public int result;

            public CJsonMockSendParamUnitLockedUpdateR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        /** 所持ユニットアイテム装着用json */
        public class CJsonMockRecvParamUnitEquipUpdate
        {
            /** ユニットID  */
            public ulong unit_uniqid;
            /** 装着アイテムIDリスト 存在しない場合は 0 を入れる */
            public ulong[] item_uniqid_list;

            /// <summary>
            /// The unit starts at 0 and the item list starts empty. By the rule on the field, a
            /// filled list keeps an empty slot as 0, so each position in the list stays tied to one
            /// slot.
            /// </summary>
            public CJsonMockRecvParamUnitEquipUpdate()
            {
                unit_uniqid = 0;
                item_uniqid_list = new ulong[0];
            }
        }
        /// <summary>
        /// Result of the equip request. The equipment state that changed is carried separately by
        /// the slot-update holder that follows.
        /// </summary>
        public class CJsonMockSendParamUnitEquipUpdateR
        {

            public int result;

            public CJsonMockSendParamUnitEquipUpdateR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        /** 所持ユニットアイテム装着解除用json */
        public class CJsonMockSendParamUnitEquipSlotUpdateR
        {
            /** ユニットID */
            public ulong unit_uniqid;
            /** 装着アイテムステータスリスト  */
            public EquipSlotInfo[] equip;

            /// <summary>
            /// Carries the slot states of one unit as EquipSlotInfo records. The unit id starts at
            /// 0 and the slot array starts empty.
            /// </summary>
            public CJsonMockSendParamUnitEquipSlotUpdateR()
            {
                unit_uniqid = 0;
                equip = new EquipSlotInfo[0];
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  所持ユニット詳細情報閲覧用json
        */
        public class CJsonMockRecvParamUnitViewDetail
        {
            /** ユニットID  */
            public ulong unit_uniqid;

            /// <summary>
            /// The detail-view request names one owned unit by unique id. It starts at 0 until the
            /// caller fills it.
            /// </summary>
            public CJsonMockRecvParamUnitViewDetail()
            {
                unit_uniqid = 0;
            }
        }
        /// <summary>
        /// Result of the unit detail view. Only the code is stored here.
        /// </summary>
        public class CJsonMockSendParamUnitViewDetailR
        {

            public int result;

            public CJsonMockSendParamUnitViewDetailR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  ユニット強化合成用json
            @note 上記の結果は、json で所持ユニット削除用メッセージ、所持ユニット強化用メッセージにて通知されます。
        */
        public class CJsonMockRecvParamUnitCombineStrength
        {
            /** 強化ベースユニットUniqueId  */
            public ulong base_unit_uniqid;
            /** 強化素材ユニットUniqueId 合成で使うのはこのリストのみ */
            public ulong[] material_unit_uniqid;

            /// <summary>
            /// The base id starts at 0 and the material list starts empty. An unfilled request
            /// therefore names no materials at all.
            /// </summary>
            public CJsonMockRecvParamUnitCombineStrength()
            {
                base_unit_uniqid = 0;
                material_unit_uniqid = new ulong[0];
            }
        }
        /// <summary>
        /// Result code of strength combining. The kind of success is reported in its own holder,
        /// which follows.
        /// </summary>
        public class CJsonMockSendParamUnitCombineStrengthR
        {

            public int result;

            public CJsonMockSendParamUnitCombineStrengthR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        public class CJsonMockSendParamUnitCombineStrengthSuccessTypeR
        {

            /// <summary>
            /// Holds the COMBINE_SUCCESS_TYPE as an int, in the same way the result holders store
            /// RESULT_CODE.
            /// </summary>
            public int success_type;

            public CJsonMockSendParamUnitCombineStrengthSuccessTypeR()
            {
                success_type = 0;
            }


            public void setSuccessType(COMBINE_SUCCESS_TYPE _success_type)
            {
                success_type = (int) _success_type;
            }

            /// <summary>
            /// Casts back without checking, so a value stored as 1 returns the COMBINE_SUCCESS_TYPE
            /// member with value 1, or an unnamed value if there is none.
            /// </summary>
            public COMBINE_SUCCESS_TYPE getSuccessType()
            {
                return (COMBINE_SUCCESS_TYPE) success_type;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  ユニット進化合成用json
            @note 上記の結果は、json で所持ユニット削除用メッセージ、所持ユニット進化用メッセージにて通知されます。
        */
        public class CJsonMockRecvParamUnitCombineEvolve
        {
            /** ベースユニットUniqueId */
            public ulong unit_uniqid;

            /// <summary>
            /// Evolution needs only the base unit's unique id, which starts at 0.
            /// </summary>
            public CJsonMockRecvParamUnitCombineEvolve()
            {
                unit_uniqid = 0;
            }
        }
        /// <summary>
        /// Result of evolution combining, with the usual int storage and enum accessors.
        /// </summary>
        public class CJsonMockSendParamUnitCombineEvolveR
        {

            public int result;

            public CJsonMockSendParamUnitCombineEvolveR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  ユニット売却用json
        */
        public class CJsonMockRecvParamUnitSell
        {
            /** ユニットUniqueIdリスト */
            public ulong[] unit_uniqid;

            /// <summary>
            /// Sale takes a list of unit unique ids. The list starts empty, so an unfilled request
            /// sells nothing by content.
            /// </summary>
            public CJsonMockRecvParamUnitSell()
            {
                unit_uniqid = new ulong[0];
            }
        }
        /// <summary>
        /// Result code of the unit sale.
        /// </summary>
        public class CJsonMockSendParamUnitSellR
        {

            public int result;

            public CJsonMockSendParamUnitSellR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        /** ユニット図鑑用json */
        public class CJsonMockSendParamUnitBookInsertR
        {
            /** ユニット ID リスト*/
            public uint[] unit_id;

            /// <summary>
            /// New book entries are uint unit ids, the same form as the unit book slice returned by
            /// the load.
            /// </summary>
            public CJsonMockSendParamUnitBookInsertR()
            {
                unit_id = new uint[0];
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  クエストチェック用json
            @note  クエスト開始前状態かどうか確認し、失敗してたら結果をエラーコードで返します
        */
        public class CJsonMockRecvParamQuestCheck
        {

            /// <summary>
            /// The quest check sends no fields. Only the type of the request matters.
            /// </summary>
            public CJsonMockRecvParamQuestCheck()
            {
            }
        }
        /// <summary>
        /// Result of the quest check, 0 until setResult is called.
        /// </summary>
        public class CJsonMockSendParamQuestCheckR
        {

            public int result;

            public CJsonMockSendParamQuestCheckR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        /** 
        @brief  クエスト取得ボーナスレートjson
        */
        public class CJsonMockSendParamQuestObtainRatioR
        {
            /** プレイヤー経験値 */
            public double player_exp;
            /** マネー */
            public double money_free;

            /// <summary>
            /// Both ratios are doubles and start at 0. A reply that is never filled therefore
            /// carries a zero rate for experience and for money.
            /// </summary>
            public CJsonMockSendParamQuestObtainRatioR()
            {
                player_exp = 0;
                money_free = 0;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  クエスト発生用json
        */
        public class CJsonMockSendParamQuestOccurR
        {
            /** クエスト情報 
                0[uint]:   クエスト ID
            */
            public QuestInfo quest_info;

            /// <summary>
            /// Builds the QuestInfo in the constructor, so the quest that occurs can be described
            /// by writing into quest_info directly.
            /// </summary>
            public CJsonMockSendParamQuestOccurR()
            {
                quest_info = new QuestInfo();
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  クエスト受託用json
        */
        public class CJsonMockRecvParamQuestReceive
        {
            /** クエスト ID */
            public uint quest_id;
            /** チーム編成ナンバー 0:常設リセットチーム 1未満:編成ユーザチーム 1以上:臨時チーム */
            public uint team_idx;
            /** レンタル長 UniqueId リスト */
            public ulong[] rental_player_uniqid;

            /// <summary>
            /// Every field starts empty: quest 0, team 0 and no rental players. The rental list
            /// holds ulong player unique ids, the same id type used by the friend requests.
            /// </summary>
            public CJsonMockRecvParamQuestReceive()
            {
                quest_id = 0;
                team_idx = 0;
                rental_player_uniqid = new ulong[0];
            }
        }
        /// <summary>
        /// Result code of quest acceptance.
        /// </summary>
        public class CJsonMockSendParamQuestReceiveR
        {

            public int result;

            public CJsonMockSendParamQuestReceiveR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        /**クエスト撤退用jsonの追加 2013-06-06*/
        public class CJsonMockRecvParamQuestRetire
        {
            /** クエストリミットキーID*/
            public uint quest_id;

            /// <summary>
            /// The retire request carries only the quest id, which starts at 0.
            /// </summary>
            public CJsonMockRecvParamQuestRetire()
            {
                quest_id = 0;
            }
        }
        /// <summary>
        /// Result code of the quest retire request, with the usual int storage and enum accessors.
        /// </summary>
        public class CJsonMockSendParamQuestRetireR
        {
            public int result;

            public CJsonMockSendParamQuestRetireR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  クエストクリア用json
        */
        public class CJsonMockRecvParamQuestClear
        {
            /** クエストID */
            public uint quest_id;
            /** スコア */
            public uint score;
            /** バトルログ */
            public string battle_log;

            /// <summary>
            /// The score is a uint and the battle log is a string that starts empty, so an unfilled
            /// clear request sends an empty log rather than null.
            /// </summary>
            public CJsonMockRecvParamQuestClear()
            {
                quest_id = 0;
                score = 0;
                battle_log = string.Empty;
            }
        }
        /// <summary>
        /// Result code of the quest clear.
        /// </summary>
        public class CJsonMockSendParamQuestClearR
        {

            public int result;

            public CJsonMockSendParamQuestClearR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  クエスト続行用json
        */
        public class CJsonMockRecvParamQuestContinue
        {
            /** クエスト ID */
            public uint quest_id;

            /// <summary>
            /// Continuing a quest needs only the quest id.
            /// </summary>
            public CJsonMockRecvParamQuestContinue()
            {
                quest_id = 0;
            }
        }
        /// <summary>
        /// Result code of the continue request.
        /// </summary>
        public class CJsonMockSendParamQuestContinueR
        {

            public int result;

            public CJsonMockSendParamQuestContinueR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  受託クエスト状態更新用json
            @note status == SELECT を指定した場合、クエストが選択状態に戻り、受託クエストから他のクエストを受けられるようになります
        */
        public class CJsonMockSendParamQuestStatusUpdateR
        {
            /** クエストキー */
            public uint quest_id;
            /** ステータス */
            public int status;

            /// <summary>
            /// status is stored as an int like the result codes. Both fields start at 0, so an
            /// unfilled update reports QUEST_STATUS 0 for quest 0.
            /// </summary>
            public CJsonMockSendParamQuestStatusUpdateR()
            {
                quest_id = 0;
                status = 0;
            }


            /// <summary>
            /// Keeps only the number of the QUEST_STATUS member, so the public status field stays a
            /// plain int.
            /// </summary>
            public void setStatus(QUEST_STATUS _status)
            {
                status = (int) _status;
            }

            /// <summary>
            /// Casts the int back to QUEST_STATUS with no check that the value names a member.
            /// </summary>
            public QUEST_STATUS getStatus()
            {
                return (QUEST_STATUS) status;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  受託クエスト削除用json
            @note クエストを削除する場合は、json で、受託クエスト削除用メッセージを送信してください。
        */
        public class CJsonMockSendParamQuestRemoveR
        {

            public uint quest_id;

            /// <summary>
            /// Removal of an accepted quest carries only its id, which starts at 0.
            /// </summary>
            public CJsonMockSendParamQuestRemoveR()
            {
                quest_id = 0;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  受託クエスト情報更新用json
            @note json で、受託クエスト更新用メッセージを送信してください。
        */
        public class CJsonMockSendParamQuestInfoUpdateR
        {
            public QuestInfo quest_info;

            /// <summary>
            /// Carries the whole updated QuestInfo, built in the constructor, rather than single
            /// changed fields.
            /// </summary>
            public CJsonMockSendParamQuestInfoUpdateR()
            {
                quest_info = new QuestInfo();
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  クエストスター数更新用json
            @note  json で、クエストスター数更新用メッセージを送信してください。
        */
        public class CJsonMockSendParamQuestStarAmountUpdateR
        {
            public uint star_amount;

            public CJsonMockSendParamQuestStarAmountUpdateR()
            {
                // The new star total as uint, 0 until set.
                star_amount = 0;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  クエスト結果情報更新用json
        */
        public class CJsonMockSendParamQuestResultInfoR
        {
            public QuestResultInfo result_info;

            public CJsonMockSendParamQuestResultInfoR()
            {
                // Builds a QuestResultInfo up front, so the quest result can be written into it
                // field by field.
                result_info = new QuestResultInfo();
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  クエスト報酬ガチャレンタルユニット情報更新用json

        */
        public class CJsonMockSendParamQuestRentalUnitInfoR
        {
            public RentalUnitInfo unit_info;

            public CJsonMockSendParamQuestRentalUnitInfoR()
            {
                // Holds one RentalUnitInfo, built in the constructor.
                unit_info = new RentalUnitInfo();
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  クエストランキング取得用json
        */
        public class CJsonMockRecvParamQuestRankingGet
        {
            public uint quest_id;

            /// <summary>
            /// The ranking request names one quest by id, 0 by default.
            /// </summary>
            public CJsonMockRecvParamQuestRankingGet()
            {
                quest_id = 0;
            }
        }
        /// <summary>
        /// Result code of the ranking request. The entries themselves come in the info holder that
        /// follows.
        /// </summary>
        public class CJsonMockSendParamQuestRankingGetR
        {

            public int result;

            public CJsonMockSendParamQuestRankingGetR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        public class CJsonMockSendParamQuestRankingGetInfoR
        {

            public QuestRankingInfo[] ranking_info;

            /// <summary>
            /// Ranking entries start as an empty array, so an empty ranking has length 0 rather
            /// than being null.
            /// </summary>
            public CJsonMockSendParamQuestRankingGetInfoR()
            {
                ranking_info = new QuestRankingInfo[0];
            }
        }
        /// <summary>
        /// The friend ranking request has the same single quest_id as the global ranking request.
        /// </summary>
        public class CJsonMockRecvParamQuestFriendRankingGet
        {

            public uint quest_id;

            public CJsonMockRecvParamQuestFriendRankingGet()
            {
                quest_id = 0;
            }
        }
        /// <summary>
        /// Result code of the friend ranking request.
        /// </summary>
        public class CJsonMockSendParamQuestFriendRankingGetR
        {

            public int result;

            public CJsonMockSendParamQuestFriendRankingGetR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        /// <summary>
        /// Uses the same QuestRankingInfo element type as the global ranking, so both lists can be
        /// handled by the same code.
        /// </summary>
        public class CJsonMockSendParamQuestFriendRankingGetInfoR
        {

            public QuestRankingInfo[] ranking_info;

            public CJsonMockSendParamQuestFriendRankingGetInfoR()
            {
                ranking_info = new QuestRankingInfo[0];
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief プレイヤー情報登録用json
        */
        public class CJsonMockRecvParamPlayerInsert
        {
            /** プレイヤー名 */
            public string name;
            /** 初期ユニットID */
            public uint initial_unit_id;

            /// <summary>
            /// The name starts empty and the initial unit id starts at 0, so both must be filled
            /// before registration names anything.
            /// </summary>
            public CJsonMockRecvParamPlayerInsert()
            {
                name = string.Empty;
                initial_unit_id = 0;
            }
        }
        /// <summary>
        /// Result code of player registration.
        /// </summary>
        public class CJsonMockSendParamPlayerInsertR
        {

            public int result;

            public CJsonMockSendParamPlayerInsertR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        /** プレイヤー情報更新用json */
        public class CJsonMockSendParamPlayerInfoR
        {

            public PlayerInfo player_info;

            /// <summary>
            /// Carries the whole PlayerInfo, built in the constructor. The single-value player
            /// updates below each carry one field instead.
            /// </summary>
            public CJsonMockSendParamPlayerInfoR()
            {
                player_info = new PlayerInfo();
            }
        }
        public class CJsonMockRecvParamPlayerNameUpdate
        {
            /** プレイヤー名 */
            public string name;

            /// <summary>
            /// Request to rename the player. name starts as the empty string.
            /// </summary>
            public CJsonMockRecvParamPlayerNameUpdate()
            {
                name = string.Empty;
            }
        }
        /// <summary>
        /// Result code of the rename.
        /// </summary>
        public class CJsonMockSendParamPlayerNameUpdateR
        {

            public int result;

            public CJsonMockSendParamPlayerNameUpdateR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        /// <summary>
        /// The name check has the same single string field as the rename request but is its own
        /// type.
        /// </summary>
        public class CJsonMockRecvParamPlayerNameCheck
        {
            /** プレイヤー名 */
            public string name;

            public CJsonMockRecvParamPlayerNameCheck()
            {
                name = string.Empty;
            }
        }
        /// <summary>
        /// Result code of the name check.
        /// </summary>
        public class CJsonMockSendParamPlayerNameCheckR
        {

            public int result;

            public CJsonMockSendParamPlayerNameCheckR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        /// <summary>
        /// This holder and the ones that follow each carry one player value, and every one of them
        /// starts at 0.
        /// </summary>
        public class CJsonMockSendParamPlayerLevelUpdateR
        {
            /** レベル */
            public uint level;

            public CJsonMockSendParamPlayerLevelUpdateR()
            {
                level = 0;
            }
        }
        public class CJsonMockSendParamPlayerExpUpdateR
        {
            /** 経験値 */
            public double exp;

            /// <summary>
            /// Player experience is a double, matching the exp field of the unit update.
            /// </summary>
            public CJsonMockSendParamPlayerExpUpdateR()
            {
                exp = 0;
            }
        }
        public class CJsonMockSendParamPlayerStaminaUpdateR
        {
            /** スタミナ */
            public uint stamina;

            public CJsonMockSendParamPlayerStaminaUpdateR()
            {
                stamina = 0;
            }
        }
        public class CJsonMockSendParamPlayerStaminaUpdateTimeUpdateR
        {
            /** スタミナ更新日時 */
            public uint update_time;

            /// <summary>
            /// Time value for the stamina update, kept as uint and 0 until set.
            /// </summary>
            public CJsonMockSendParamPlayerStaminaUpdateTimeUpdateR()
            {
                update_time = 0;
            }
        }
        public class CJsonMockSendParamPlayerCostUpdateR
        {
            /** コスト */
            public uint cost;

            public CJsonMockSendParamPlayerCostUpdateR()
            {
                cost = 0;
            }
        }
        public class CJsonMockSendParamPlayerMaxFriendUpdateR
        {
            /** 最大フレンド登録数 */
            public uint max_friend;

            public CJsonMockSendParamPlayerMaxFriendUpdateR()
            {
                max_friend = 0;
            }
        }
        public class CJsonMockSendParamPlayerMoneyUpdateR
        {

            /// <summary>
            /// Stores the MONEY_TYPE as an int, next to a uint amount. The type and the amount
            /// start at 0 together.
            /// </summary>
            public int money_type;
            /** 金額 */
            public uint amount;

            public CJsonMockSendParamPlayerMoneyUpdateR()
            {
                money_type = 0;
                amount = 0;
            }


            /// <summary>
            /// Keeps only the number of the MONEY_TYPE member in money_type.
            /// </summary>
            public void setMoneyType(MONEY_TYPE _money_type)
            {
                money_type = (int) _money_type;
            }

            /// <summary>
            /// Casts money_type back without checking, so 0 reads as MONEY_TYPE 0.
            /// </summary>
            public MONEY_TYPE getMoneyType()
            {
                return (MONEY_TYPE) money_type;
            }
        }
        public class CJsonMockSendParamPlayerPointUpdateR
        {

            /// <summary>
            /// Has the same layout as the money update: a point type stored as int plus a uint
            /// amount.
            /// </summary>
            public int point_type;
            /** 点数 */
            public uint amount;

            public CJsonMockSendParamPlayerPointUpdateR()
            {
                point_type = 0;
                amount = 0;
            }


            public void setPointType(POINT_TYPE _point_type)
            {
                point_type = (int) _point_type;
            }

            /// <summary>
            /// Casts point_type back to POINT_TYPE with no range check.
            /// </summary>
            public POINT_TYPE getPointType()
            {
                return (POINT_TYPE) point_type;
            }
        }
        public class CJsonMockSendParamPlayerMaxUnitUpdateR
        {
            /** 最大ユニット所持数 */
            public uint max_unit;

            /// <summary>
            /// New limit on owned units as uint, 0 until set.
            /// </summary>
            public CJsonMockSendParamPlayerMaxUnitUpdateR()
            {
                max_unit = 0;
            }
        }
        public class CJsonMockSendParamPlayerMaxItemUpdateR
        {
            /** 最大アイテム所持数 */
            public uint max_item;

            /// <summary>
            /// New limit on owned items as uint, 0 until set.
            /// </summary>
            public CJsonMockSendParamPlayerMaxItemUpdateR()
            {
                max_item = 0;
            }
        }
        public class CJsonMockSendParamPlayerGuildUnionUpdateR
        {
            /** ギルド加入数 */
            public uint guild_union;

            /// <summary>
            /// Guild count as uint, 0 until set.
            /// </summary>
            public CJsonMockSendParamPlayerGuildUnionUpdateR()
            {
                guild_union = 0;
            }
        }
        public class CJsonMockSendParamPlayerFlagUpdateR
        {
            /** フラグID （0オリジン）*/
            public uint flag_id;
            /** セットしたい値 0 or 1 */
            public byte value;

            /// <summary>
            /// Starts at flag 0 with value 0, so an unfilled instance names the first flag with the
            /// value 0.
            /// </summary>
            public CJsonMockSendParamPlayerFlagUpdateR()
            {
                flag_id = 0;
                value = 0;
            }
        }
        public class CJsonMockSendParamPlayerMainTeamIdxUpdateR
        {
            /** メインチーム編成番号 */
            public uint team_idx;

            /// <summary>
            /// Main team number as uint, 0 until set.
            /// </summary>
            public CJsonMockSendParamPlayerMainTeamIdxUpdateR()
            {
                team_idx = 0;
            }
        }
        public class CJsonMockSendParamPlayerRaidPointUpdateR
        {
            /** レイドポイント */
            public uint raid_point;

            /// <summary>
            /// Raid point total as uint, 0 until set.
            /// </summary>
            public CJsonMockSendParamPlayerRaidPointUpdateR()
            {
                raid_point = 0;
            }
        }
        public class CJsonMockSendParamPlayerRaidPointUpdateTimeUpdateR
        {
            /** 恒星ポイント更新日時 */
            public uint update_time;

            /// <summary>
            /// Time value for the raid point update, kept as uint like the stamina update time.
            /// </summary>
            public CJsonMockSendParamPlayerRaidPointUpdateTimeUpdateR()
            {
                update_time = 0;
            }
        }

        /**  レンタルプレイヤー情報取得用json */
        public class CJsonMockRecvParamPlayerGetRental
        {

            /// <summary>
            /// The rental-player request has no fields.
            /// </summary>
            public CJsonMockRecvParamPlayerGetRental()
            {
            }
        }
        /// <summary>
        /// Result code of the rental-player request. The list itself comes in the next holder.
        /// </summary>
        public class CJsonMockSendParamPlayerGetRentalR
        {

            public int result;

            public CJsonMockSendParamPlayerGetRentalR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        public class CJsonMockSendParamPlayerGetRentalInfoR
        {

            public RentalPlayerInfo[] rental_player_info;

            /// <summary>
            /// Rental players start as an empty array of RentalPlayerInfo.
            /// </summary>
            public CJsonMockSendParamPlayerGetRentalInfoR()
            {
                rental_player_info = new RentalPlayerInfo[0];
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief フレンド情報登録用json
        */
        public class CJsonMockSendParamFriendInsertR
        {
            /** フレンド情報リスト */
            public FriendInfo[] friend_info;

            public CJsonMockSendParamFriendInsertR()
            {
                // New friends travel as full FriendInfo records, while removal needs only ulong
                // player unique ids.
                friend_info = new FriendInfo[0];
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  フレンド情報削除用json
        */
        public class CJsonMockSendParamFriendRemoveR
        {
            /** プレイヤーIdリスト */
            public ulong[] player_uniqid;

            public CJsonMockSendParamFriendRemoveR()
            {
                // The removal list starts empty, so an unfilled message removes nothing by
                // content.
                player_uniqid = new ulong[0];
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  フレンド一覧情報更新用json
        */
        public class CJsonMockSendParamFriendListR
        {
            /** プレイヤーリスト */
            public FriendInfo[] friend_info;

            public CJsonMockSendParamFriendListR()
            {
                // The friend list is a FriendInfo array, empty by default.
                friend_info = new FriendInfo[0];
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  フレンド一覧データ取得用json
        */
        public class CJsonMockRecvParamFriendGetList
        {
            /// <summary>
            /// The friend-list request has no fields.
            /// </summary>
            public CJsonMockRecvParamFriendGetList()
            {
            }
        }
        /// <summary>
        /// Result code of the friend-list request.
        /// </summary>
        public class CJsonMockSendParamFriendGetListR
        {

            public int result;

            public CJsonMockSendParamFriendGetListR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        public class CJsonMockRecvParamFriendGetReceiveCount
        {

            /// <summary>
            /// The receive-count request has no fields.
            /// </summary>
            public CJsonMockRecvParamFriendGetReceiveCount()
            {
            }
        }
        /// <summary>
        /// Result code of the receive-count request. The count itself is in the next holder.
        /// </summary>
        public class CJsonMockSendParamFriendGetReceiveCountR
        {

            public int result;

            public CJsonMockSendParamFriendGetReceiveCountR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        public class CJsonMockSendParamFriendReceiveCountR
        {
            /** 受け取ったスタミナ数 */
            public uint receive_count;

            /// <summary>
            /// Count as uint, 0 until set.
            /// </summary>
            public CJsonMockSendParamFriendReceiveCountR()
            {
                receive_count = 0;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief フレンド検索用json
        */
        public class CJsonMockRecvParamFriendSearchRecommend
        {
            /// <summary>
            /// The recommended-friend search sends no fields.
            /// </summary>
            public CJsonMockRecvParamFriendSearchRecommend()
            {
            }
        }
        /// <summary>
        /// Result code of the recommended search.
        /// </summary>
        public class CJsonMockSendParamFriendSearchRecommendR
        {

            public int result;

            public CJsonMockSendParamFriendSearchRecommendR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        public class CJsonMockRecvParamFriendSearchId
        {
            /** 検索したいプレイヤーID */
            public string player_id;

            /// <summary>
            /// The search key is a string player id, unlike the ulong player_uniqid used by the
            /// request, apply, reject and delete holders. It starts empty.
            /// </summary>
            public CJsonMockRecvParamFriendSearchId()
            {
                player_id = string.Empty;
            }
        }
        /// <summary>
        /// Result code of the id search.
        /// </summary>
        public class CJsonMockSendParamFriendSearchIdR
        {

            public int result;

            public CJsonMockSendParamFriendSearchIdR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }
        public class CJsonMockRecvParamFriendSearchName
        {
            /** 検索したいプレイヤー名 */
            public string player_name;

            /// <summary>
            /// The name search key starts as the empty string.
            /// </summary>
            public CJsonMockRecvParamFriendSearchName()
            {
                player_name = string.Empty;
            }
        }
        /// <summary>
        /// Result code of the name search.
        /// </summary>
        public class CJsonMockSendParamFriendSearchNameR
        {

            public int result;

            public CJsonMockSendParamFriendSearchNameR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief フレンド申請用json
        */
        public class CJsonMockRecvParamFriendRequest
        {
            /** プレイヤーUniqueId */
            public ulong player_uniqid;

            /// <summary>
            /// Names the player to ask by 64-bit unique id, 0 until set.
            /// </summary>
            public CJsonMockRecvParamFriendRequest()
            {
                player_uniqid = 0;
            }
        }
        /// <summary>
        /// Result code of the friend request.
        /// </summary>
        public class CJsonMockSendParamFriendRequestR
        {

            public int result;

            public CJsonMockSendParamFriendRequestR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief フレンド申請受諾用json
        */
        public class CJsonMockRecvParamFriendRequestApply
        {
            /** プレイヤーUniqueId */
            public ulong player_uniqid;

            /// <summary>
            /// Accepting names the requesting player by unique id, with the same single field as
            /// the request.
            /// </summary>
            public CJsonMockRecvParamFriendRequestApply()
            {
                player_uniqid = 0;
            }
        }
        /// <summary>
        /// Result code of accepting a request.
        /// </summary>
        public class CJsonMockSendParamFriendRequestApplyR
        {

            public int result;

            public CJsonMockSendParamFriendRequestApplyR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief フレンド申請拒否用json
        */
        public class CJsonMockRecvParamFriendRequestReject
        {
            /** プレイヤーUniqueId */
            public ulong player_uniqid;

            /// <summary>
            /// Rejecting a request uses the same single player_uniqid field.
            /// </summary>
            public CJsonMockRecvParamFriendRequestReject()
            {
                player_uniqid = 0;
            }
        }
        /// <summary>
        /// Result code of rejecting a request.
        /// </summary>
        public class CJsonMockSendParamFriendRequestRejectR
        {

            public int result;

            public CJsonMockSendParamFriendRequestRejectR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief フレンド解除用json
        */
        public class CJsonMockRecvParamFriendDelete
        {
            /** プレイヤーUniqueId */
            public ulong player_uniqid;

            /// <summary>
            /// Removing a friend also names the player by unique id only.
            /// </summary>
            public CJsonMockRecvParamFriendDelete()
            {
                player_uniqid = 0;
            }
        }
        /// <summary>
        /// Result code of the friend removal.
        /// </summary>
        public class CJsonMockSendParamFriendDeleteR
        {

            public int result;

            public CJsonMockSendParamFriendDeleteR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief フレンドお気に入り登録用json
        */
        public class CJsonMockRecvParamFriendFavorite
        {
            /** プレイヤーUniqueId */
            public ulong player_uniqid;
            /** お気に入りに登録するかどうか true:登録 false:削除 */
            public byte is_favorite;

            /// <summary>
            /// is_favorite is a byte even though its note speaks of true and false. Both fields
            /// start at 0.
            /// </summary>
            public CJsonMockRecvParamFriendFavorite()
            {
                player_uniqid = 0;
                is_favorite = 0;
            }
        }
        /// <summary>
        /// Result code of the favorite change.
        /// </summary>
        public class CJsonMockSendParamFriendFavoriteR
        {

            public int result;

            public CJsonMockSendParamFriendFavoriteR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  バトル情報更新用json
        */
        public class CJsonMockSendParamBattleInfoR
        {

            public BattleInfo[] battle_info;

            public CJsonMockSendParamBattleInfoR()
            {
                // Battle state starts as an empty BattleInfo array.
                battle_info = new BattleInfo[0];
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  バトル終了用json
        */
        public class CJsonMockRecvParamBattleEnd
        {

            /// <summary>
            /// The battle-end request has no fields.
            /// </summary>
            public CJsonMockRecvParamBattleEnd()
            {
            }
        }
        /// <summary>
        /// Result code of ending a battle.
        /// </summary>
        public class CJsonMockSendParamBattleEndR
        {

            public int result;

            public CJsonMockSendParamBattleEndR()
            {
                result = 0;
            }


            public void setResult(RESULT_CODE _result)
            {
                result = (int) _result;
            }

            public RESULT_CODE getResult()
            {
                return (RESULT_CODE) result;
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  レイドバトル情報更新用json
        */
        public class CJsonMockSendParamRaidBossBattleInfoR
        {

            public RaidBossBattleInfo raid_boss_battle_info;

            public CJsonMockSendParamRaidBossBattleInfoR()
            {
                // Holds one RaidBossBattleInfo, built in the constructor, rather than an array
                // like the battle info holder.
                raid_boss_battle_info = new RaidBossBattleInfo();
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  アイテム追加用json
        */
        public class CJsonMockSendParamItemInsertR
        {
            /** アイテムリスト */
            public ItemInfo[] item_info;

            public CJsonMockSendParamItemInsertR()
            {
                // Added items travel as full ItemInfo records, starting as an empty array.
                item_info = new ItemInfo[0];
            }
        }

        //----------------------------------------------------------------------------
        /** 
        @brief  アイテム削除用json
        */
        public partial class CJsonMockSendParamItemRemoveR
        {
            /** アイテムIDリスト */
            public ulong[] item_uniqid;
        }


    }
}
