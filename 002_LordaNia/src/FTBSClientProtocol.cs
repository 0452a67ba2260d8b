/*
 * Routes each server reply for the game client to the scene or manager singleton that owns the
 * data, after first screening the reply's result code. recvPrepare receives a reply's rpc and raw
 * JSON. It accepts EUNKNOWN, ESUCCESS and any code listed in ErrorCheckList for that rpc, and
 * records anything else with ErrorManager before returning false. The typed recv_*_r overrides
 * forward the decoded parameters, picking a target by Application.loadedLevelName where several
 * scenes can handle the same reply, and each of them returns true. send, onConnectSuccess and
 * onRetryWait share one rule: a network busy filter goes up for every request except keep-alive
 * and comes down on success, on abandon, or on a recorded error, while onRetryWait reads the rpc
 * that recvPrepare recorded.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using SydeRel;
using LordaNia;

/// <summary>
/// Supplies the per-reply handlers for LordaNia.CGameClientProtocol. Its only state of its own is
/// ErrorCheckList, which is filled once in the constructor and only read after that.
/// </summary>
public class FTBSClientProtocol : LordaNia.CGameClientProtocol
{
	/// <summary>
	/// Maps a protocol ID to the result codes that recvPrepare accepts as expected outcomes of that
	/// request rather than failures. An rpc missing from the map accepts only EUNKNOWN and
	/// ESUCCESS. Each array is searched with Array.IndexOf, so the order of codes inside an array
	/// does not matter and a repeated code changes nothing.
	/// </summary>
	private Dictionary<int,int[]> ErrorCheckList;

	public FTBSClientProtocol()
	{
		// The table is built in a local and assigned to the field only at the end. Dictionary.Add
		// throws ArgumentException on a repeated key, so each protocol ID may be listed once. The
		// same result code may still appear under several IDs, as it does for the team, item sell
		// and item use entries.
		Dictionary<int,int[]> tempErrorCheckList = new Dictionary<int, int[]>();
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_LOGIN, new int[]{2,7});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_PLAYER_INSERT, new int[]{39,37,47});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_PLAYER_MAX_UNIT_UPDATE, new int[]{33,34});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_UNIT_SELL, new int[]{59,60,61,62,63});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_UNIT_COMBINE_EVOLVE, new int[]{59,61,62,63});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_TEAM_UPDATE, new int[]{73});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_ITEM_SELL, new int[]{73});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_FRIEND_REQUEST, new int[]{56});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_FRIEND_APPLY_REQUEST, new int[]{54});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_FRIEND_REJECT_REQUEST, new int[]{69,70,71,72});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_GACHA_RUN, new int[]{28});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_SHOP_BUY, new int[]{28,29,82});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_ITEM_USE, new int[]{73});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_BILLING_POINT_DETAILS_INFO, new int[]{66,15});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_BILLING_DEPOSIT_IOS, new int[]{15,29});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_USER_CREATE, new int[]{44});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_COMEBACK_BONUS_CHECK, new int[]{52});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_COMEBACK_BONUS_INFO, new int[]{53});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_USER_INFO, new int[]{57});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_BINDING_START, new int[]{58,1});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_BILLING_GET_PRODUCT_INFO, new int[]{74,76,75,34});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_BILLING_GET_TRANS_ID, new int[]{34,79,80,12,14});
		tempErrorCheckList.Add((int)LordaNia.CGameClientProtocol.PROTOCOL_ID.PID_SERIAL_CODE_GET_REWARD, new int[]{83,84});

		ErrorCheckList = tempErrorCheckList;
	}

	/// <summary>
	/// Stores the text before the first semicolon of the cookie string as the session ID through
	/// setSessionID. For "abc123; path=/" the split yields "abc123" and " path=/", so "abc123" is
	/// stored. Any name= prefix in that first segment is kept as is. RemoveEmptyEntries drops empty
	/// segments, so ";abc123" also yields "abc123". An empty or semicolon-only cookie leaves the
	/// array empty, and reading element 0 then throws IndexOutOfRangeException.
	/// </summary>
	public override void onCookieProcess(string cookie)
	{
		string[] splitCookie = cookie.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
		string session_id = splitCookie[0];
		setSessionID(session_id);
	}

	/// <summary>
	/// Decides whether a reply's result code is acceptable. It returns true for EUNKNOWN, for
	/// ESUCCESS, or for a code listed under rpc in ErrorCheckList. For any other code it records
	/// the rejection and returns false. Only the result field of jsonparam is read here.
	/// </summary>
	public override bool recvPrepare(int rpc, string jsonparam)
	{
		RecvParamGetResultCode orgparam = CJSONDataManager.parseJSONData<RecvParamGetResultCode>(jsonparam);

		RecvParamGetResultCode param = new RecvParamGetResultCode();
		// The parsed value is passed through GameDeserializer.pop_enum. Every comparison below
		// uses that converted value, not the number as it appeared in the JSON.
		param.result = GameDeserializer.pop_enum(orgparam.result);

		// EUNKNOWN is accepted together with ESUCCESS, so a reply whose converted code is EUNKNOWN
		// passes without any ErrorCheckList lookup.
		if( param.result == (int)ERROR_CODE.EUNKNOWN || param.result == (int)ERROR_CODE.ESUCCESS)
		{
			return true;
		}

		int[] errorList = new int[0];
		// TryGetValue overwrites the placeholder array. On a miss it returns false and the array
		// is never searched, so an unlisted rpc with a failure code goes straight to the rejection
		// below.
		bool result = ErrorCheckList.TryGetValue(rpc, out errorList);
		if(result)
		{
			// Example: when rpc equals PID_FRIEND_APPLY_REQUEST, its list holds a single code.
			// Only that code, besides EUNKNOWN and ESUCCESS, makes this method return true; any
			// other failure code falls through to SetErrorRPC and false.
			int index = Array.IndexOf(errorList, param.result);
			if(index != -1)
			{
				return true;
			}
		}

		// A rejected code is recorded against the request the reply answers (its code is one
		// below the reply's). onRetryWait reads it through CheckErrorRPC and shows an error window
		// instead of offering a retry.
		SingletonTemplate<ErrorManager>.Instance.SetErrorRPC(rpc - 1);
		return false;
	}

	/// <summary>
	/// The login, platform version, user creation, sound version, login check and session create
	/// replies all go straight to TitleScene.Instance with the whole parameter object.
	/// </summary>
	public override bool recv_login_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoginR param)
	{
		TitleScene.Instance.onRecvLogin(param);
		return true;
	}
	
	public override bool recv_get_android_version_r(LordaNia.CGameClientProtocol.CJsonRecvParamGetAndroidVersionR param)
	{
		TitleScene.Instance.onRecvGetAndroidVersion(param);
		return true;
	}
	
	public override bool recv_get_ios_version_r(LordaNia.CGameClientProtocol.CJsonRecvParamGetIosVersionR param)
	{
		TitleScene.Instance.onRecvGetIOSVersion(param);
		return true;
	}
	
	public override bool recv_player_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerInfoR param)
	{
		// PlayerData receives only the player_info member of the reply, not the whole parameter.
		// recv_load_player_r below does the same with its own player_info.
		PlayerData.Instance.onRecvPlayerInfo(param.player_info);
		return true;
	}

	public override bool recv_player_insert_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerInsertR param)
	{
		// The tutorial check and the scene check are two independent if statements. During the
		// tutorial on CreatePlayerScene, TutorialManager handles the reply first and
		// CreatePlayerScene second. When neither case applies, the reply is accepted with no
		// handler.
		if(SingletonTemplate<TutorialManager>.Instance.IsTutorial)
		{
			SingletonTemplate<TutorialManager>.Instance.recv_player_insert_r(param);
		}

		if(Application.loadedLevelName == "CreatePlayerScene" )
		{
			CreatePlayerScene.Instance.onRecvPlayerInsert(param);
		}
		return true;
	}

	public override bool recv_user_create_r(LordaNia.CGameClientProtocol.CJsonRecvParamUserCreateR param)
	{
		TitleScene.Instance.onRecvUserCreate(param);
		return true;
	}

	public override bool recv_load_player_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadPlayerR param)
	{
		PlayerData.Instance.onRecvLoadPlayer(param.player_info);
		return true;
	}
	
	
	public override bool recv_load_quest_star_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadQuestStarR param)
	{
		// The quest star count comes from two replies, this full load and
		// recv_quest_star_amount_update_r. Both overwrite QuestStarNum with the server's value
		// rather than adding to it.
		PlayerData.Instance.QuestStarNum = param.star_amount;
		return true;
	}

	public override bool recv_player_stamina_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerStaminaUpdateR param)
	{
		// Stamina and its update time arrive in separate replies. Each handler overwrites only its
		// own PlayerData field and leaves the other as it was.
		PlayerData.Instance.NowStamina = param.stamina;
		return true;
	}

	public override bool recv_player_stamina_update_time_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerStaminaUpdateTimeUpdateR param)
	{
		PlayerData.Instance.StaminaUpdateTime = param.update_time;
		return true;
	}

	public override bool recv_player_raid_point_update_r(CJsonRecvParamPlayerRaidPointUpdateR param)
	{
		// Raid point values and their update time are handed to PlayerData as whole parameter
		// objects, unlike stamina, which is stored field by field here.
		PlayerData.Instance.recv_player_raid_point_update_r(param);
		return true;		
	}
	
	public override bool recv_player_raid_point_update_time_update_r(CJsonRecvParamPlayerRaidPointUpdateTimeUpdateR param)
	{
		PlayerData.Instance.recv_player_raid_point_update_time_update_r(param);
		return true;		
	}
	
	public override bool recv_player_exp_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerExpUpdateR param)
	{
		// Overwrites NowExp with the server's total, then refreshes the next-experience text
		// through AppManager. The level handler below refreshes that text as well.
		PlayerData.Instance.NowExp = param.exp;
		AppManager.UpdateNextNeedExpText();
		return true;
	}
	
	public override bool recv_player_level_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerLevelUpdateR param)
	{
		// Level is assigned first because the friend cap lookup is keyed by
		// PlayerData.Instance.Level; reversing the order would fetch mBaseFriend for the previous
		// level. MaxFriend is reset from the level table here, which replaces any value stored
		// earlier by recv_player_max_friend_update_r.
		PlayerData.Instance.Level = param.level;
		PlayerData.Instance.UpdateMaxStamina();
		PlayerData.Instance.MaxFriend = PlayerData.Instance.GetData(PlayerData.Instance.Level).mBaseFriend;
		
		// The level text and the next-experience text are both refreshed after the stored values
		// change, whereas the exp handler refreshes only the latter.
		AppManager.UpdateLevelText();
		AppManager.UpdateNextNeedExpText();
		
		return true;
	}
	
	public override bool recv_player_money_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerMoneyUpdateR param)
	{
		PlayerData.Instance.recv_player_money_update_r(param);
		return true;
	}
	
	public override bool recv_quest_star_amount_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestStarAmountUpdateR param)
	{
		PlayerData.Instance.QuestStarNum = param.star_amount;
		return true;
	}
	
	public override bool recv_player_flag_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerFlagUpdateR param)
	{
		// The current flag array is copied into a list and edited there. A new array is then
		// written back, so PlayerData.Flag is replaced rather than changed in place.
		List<uint> flags = new List<uint>(PlayerData.Instance.Flag);
		
		// Value 0 clears a flag and value 1 sets it. Setting a flag that is already present,
		// clearing one that is absent, or sending any other value leaves the list as it was.
		// Example: with Flag [3,5], flag_id 5 and value 0 gives [3]; flag_id 7 and value 1 gives
		// [3,5,7]; flag_id 7 and value 2 gives [3,5]. List.Remove removes only the first matching
		// entry.
		if(flags.Contains(param.flag_id))
		{
			if(param.value == 0)
			{
				flags.Remove(param.flag_id);
			}
		}
		else
		{
			if(param.value == 1)
			{
				flags.Add(param.flag_id);
			}
		}
		
		// The array is written back even when nothing changed, so Flag receives a fresh array on
		// every flag reply.
		PlayerData.Instance.Flag = flags.ToArray();
		
		return true;
	}
	
	public override bool recv_player_name_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerNameUpdateR param)
	{
		// Name changes are applied through SubMenuScene rather than PlayerData. The serial code,
		// point details and invite replies further down also go to SubMenuScene.
		SubMenuScene.Instance.recv_player_name_update_r(param);
		return true;
	}

	public override bool recv_event_banner_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamEventBannerListR param)
	{
		// The banner info is stored in QuestEventBannerManager before QuestScene.Init_EventBanner
		// is called, so the initialisation runs after the new info is in the manager.
		SingletonTemplate<QuestEventBannerManager>.Instance.SetEventBannerInfo(param.event_banner_info);
		QuestScene.Instance.Init_EventBanner();
		return true;
	}
	
	public override bool recv_load_unit_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadUnitR param)
	{
		// Whole-collection unit loads, inserts, removals and unit book replies go to
		// UnitDataManager. Equip, sell, combine and team replies go to UnitScene instead.
		UnitDataManager.Instance.recv_load_unit_r(param);
		return true;
	}
	
	public override bool recv_unit_exp_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitExpUpdateR param)
	{
		// The single-field unit updates here and below read the unit_info entry for unit_uniqid
		// and overwrite one member. They do not create an entry, so the unit must already be in
		// unit_info when the reply arrives.
		UnitDataManager.Instance.unit_info[param.unit_uniqid].exp = param.exp;
		return true;
	}
	
	public override bool recv_unit_level_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitLevelUpdateR param)
	{
		UnitDataManager.Instance.unit_info[param.unit_uniqid].level = param.level;
		return true;
	}
	
	public override bool recv_unit_insert_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitInsertR param)
	{
		UnitDataManager.Instance.recv_unit_insert_r(param);
		return true;
	}
	
	public override bool recv_unit_remove_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitRemoveR param)
	{
		UnitDataManager.Instance.recv_unit_remove_r(param);
		return true;
	}
	
	public override bool recv_unit_equip_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitEquipUpdateR param)
	{
		UnitScene.Instance.recv_unit_equip_update_r(param);
		return true;
	}

	public override bool recv_unit_equip_slot_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitEquipSlotUpdateR param)
	{
		UnitDataManager.Instance.unit_info[param.unit_uniqid].equip = param.equip;
		return true;
	}
	
	public override bool recv_unit_sell_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitSellR param)
	{
		UnitScene.Instance.recv_unit_sell_r(param);
		return true;
	}
	
	public override bool recv_unit_combine_evolve_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitCombineEvolveR param)
	{
		UnitScene.Instance.recv_unit_combine_evolve_r(param);
		return true;
	}
	
	public override bool recv_unit_id_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitIdUpdateR param)
	{
		UnitDataManager.Instance.unit_info[param.unit_uniqid].unit_id = param.unit_id;
		return true;
	}
	
	public override bool recv_unit_evolve_count_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitEvolveCountUpdateR param)
	{
		UnitDataManager.Instance.unit_info[param.unit_uniqid].evolve_count = param.evolve_count;
		return true;
	}
	
	public override bool recv_unit_special_level_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitSpecialLevelUpdateR param)
	{
		// special_level is filled from the reply's level field, not from a field named after it.
		UnitDataManager.Instance.unit_info[param.unit_uniqid].special_level = param.level;
		return true;
	}
	
	public override bool recv_unit_combine_strength_success_type_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitCombineStrengthSuccessTypeR param)
	{
		// The success type is cast straight to COMBINE_SUCCESS_TYPE and stored on UnitScene. There
		// is no range check, so a number outside the enum is kept as an unnamed enum value.
		UnitScene.Instance.StrengthSuccessType = (COMBINE_SUCCESS_TYPE)param.success_type;
		return true;
	}

	public override bool recv_unit_combine_strength_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitCombineStrengthR param)
	{
		UnitScene.Instance.recv_unit_combine_strength_r(param);
		return true;
	}
	
	public override bool recv_unit_locked_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitLockedUpdateR param)
	{
		// Lock state and detail views go to UnitDetail.Instance, not UnitDataManager. The
		// unit_info entry is therefore not touched by this handler.
		UnitDetail.Instance.recv_unit_locked_update_r(param);
		return true;
	}
	
	public override bool recv_unit_view_detail_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitViewDetailR param)
	{
		UnitDetail.Instance.recv_unit_view_detail_r(param);
		return true;
	}
	
	public override bool recv_load_unit_book_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadUnitBookR param)
	{
		UnitDataManager.Instance.recv_load_unit_book_r(param);
		return true;
	}
	
	public override bool recv_unit_book_insert_r(LordaNia.CGameClientProtocol.CJsonRecvParamUnitBookInsertR param)
	{
		UnitDataManager.Instance.recv_unit_book_insert_r(param);
		return true;
	}
	
	public override bool recv_load_item_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadItemR param)
	{
		// ItemDataManager.Load runs before the reply is applied, so the loaded items are handed
		// over only after Load has finished. QuestManager uses the same order for quest loads and
		// quest result info.
		ItemDataManager.Instance.Load();
		ItemDataManager.Instance.recv_load_item_r(param);
		return true;
	}
	
	public override bool recv_item_insert_r(LordaNia.CGameClientProtocol.CJsonRecvParamItemInsertR param)
	{
		ItemDataManager.Instance.recv_item_insert_r(param);
		return true;
	}
	
	public override bool recv_item_remove_r(LordaNia.CGameClientProtocol.CJsonRecvParamItemRemoveR param)
	{
		ItemDataManager.Instance.recv_item_remove_r(param);
		return true;
	}
	
	public override bool recv_item_sell_r(LordaNia.CGameClientProtocol.CJsonRecvParamItemSellR param)
	{
		ItemScene.Instance.recv_item_sell_r(param);
		return true;
	}
	
	public override bool recv_item_use_r(LordaNia.CGameClientProtocol.CJsonRecvParamItemUseR param)
	{
		// The target depends on the scene loaded when the reply arrives. RaidScene and MPFScene
		// each handle their own item use, and every other scene name sends the reply to ItemScene.
		if(Application.loadedLevelName == "RaidScene")
		{
			RaidScene.Instance.recv_item_use_r(param);			
		}
		else if(Application.loadedLevelName == "MPFScene")
		{
			MPFScene.Instance.recv_item_use_r(param);					
		}
		else
		{
			ItemScene.Instance.recv_item_use_r(param);		
		}
		
		return true;
	}
	
	public override bool recv_item_amount_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamItemAmountUpdateR param)
	{
		ItemDataManager.Instance.recv_item_amount_update_r(param);
		return true;
	}
	
	public override bool recv_item_equip_unit_uniqid_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamItemEquipUnitUniqidUpdateR param)
	{
		ItemDataManager.Instance.recv_item_equip_unit_uniqid_update_r(param);
		return true;
	}
	
	public override bool recv_item_view_detail_r(LordaNia.CGameClientProtocol.CJsonRecvParamItemViewDetailR param)
	{
		ItemWindow.Instance.recv_item_view_detail_r(param);
		return true;
	}
	
	public override bool recv_load_team_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadTeamR param)
	{
		// Team and battle loads are kept on PlayerData, alongside player and user info.
		PlayerData.Instance.recv_load_team_r(param);
		return true;
	}

	public override bool recv_load_quest_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadQuestR param)
	{
		QuestManager.Instance.Load();
		QuestManager.Instance.recv_load_quest_r(param);
		return true;
	}

	public override bool recv_load_battle_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadBattleR param)
	{
		PlayerData.Instance.recv_load_battle_r(param);
		return true;
	}

	public override bool recv_battle_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamBattleInfoR param)
	{
		BattleInfoManager.Instance.recv_battle_info_r(param);
		return true;
	}
	
	public override bool recv_load_present_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadPresentR param)
	{
		// Accepts the reply and returns true without reading it. The friend load, present remove,
		// point details, serial code reward and ping handlers below do the same.
		return true;
	}
	
	public override bool recv_load_friend_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadFriendR param)
	{
		return true;
	}
	
	public override bool recv_load_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadR param)
	{
		// These are three separate if statements rather than an else chain. loadedLevelName can
		// match at most one of the names, so at most one handler runs. In any other scene the
		// reply is accepted with no handler.
		if( Application.loadedLevelName == "Tutorial_CharaSelectScene" )
		{
			SingletonTemplate<TutorialManager>.Instance.recv_load_r(param);
		}
		
		if( Application.loadedLevelName == "TitleScene" )
		{
			TitleScene.Instance.onRecvLoad(param);
		}
		
		if( Application.loadedLevelName == "CreatePlayerScene" )
		{
			CreatePlayerScene.Instance.onRecvLoad(param);
		}
		
		return true;
	}
	
	public override bool recv_present_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamPresentListR param)
	{
		// Only the present_info member is passed on. The receive handler below likewise passes
		// only param.result, and RecvPresentGetAmount receives no data at all.
		PresentScene.Instance.recv_present_list_r(param.present_info);
		return true;
	}
	
	public override bool recv_present_get_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamPresentGetListR param)
	{
		PresentScene.Instance.recv_present_get_list_r(param);
		return true;
	}
	
	public override bool recv_present_receive_r(LordaNia.CGameClientProtocol.CJsonRecvParamPresentReceiveR param)
	{
		PresentScene.Instance.recv_present_receive_r(param.result);
		return true;
	}
	
	public override bool recv_present_amount_r(LordaNia.CGameClientProtocol.CJsonRecvParamPresentAmountR param)
	{
		QuestScene.Instance.RecvPresentAmount(param.present_amount);
		return true;
	}
	
	public override bool recv_present_get_amount_r(LordaNia.CGameClientProtocol.CJsonRecvParamPresentGetAmountR param)
	{
		QuestScene.Instance.RecvPresentGetAmount();
		return true;
	}
	
	public override bool recv_present_remove_r(LordaNia.CGameClientProtocol.CJsonRecvParamPresentRemoveR param)
	{
		return true;
	}
	
	public override bool recv_present_delete_r(LordaNia.CGameClientProtocol.CJsonRecvParamPresentDeleteR param)
	{
		PresentScene.Instance.recv_present_delete_r(param);
		return true;
	}

	public override bool recv_quest_occur_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestOccurR param)
	{
		// Quest occurrence, removal and info updates go to QuestManager. The check, obtain ratio
		// and receive replies go to QuestScene. Continue, retire and clear go to
		// BattleSceneManager.
		QuestManager.Instance.recv_quest_occur_r(param);
		return true;
	}
	
	public override bool recv_quest_remove_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestRemoveR param)
	{
		QuestManager.Instance.recv_quest_remove_r(param);
		return true;
	}
	
	public override bool recv_quest_info_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestInfoUpdateR param)
	{
		QuestManager.Instance.recv_quest_info_update_r(param);
		return true;
	}
	
	public override bool recv_quest_check_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestCheckR param)
	{
		QuestScene.Instance.recv_quest_check_r(param);
		return true;
	}
	
	public override bool recv_quest_obtain_ratio_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestObtainRatioR param)
	{
		QuestScene.Instance.recv_quest_obtain_ratio_r(param);
		return true;
	}
	
	public override bool recv_quest_receive_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestReceiveR param)
	{
		QuestScene.Instance.recv_quest_receive_r(param);
		return true;
	}
	
	public override bool recv_quest_continue_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestContinueR param)
	{
		BattleSceneManager.Instance.recv_quest_continue_r(param);
		return true;
	}
	
	public override bool recv_quest_retire_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestRetireR param)
	{
		BattleSceneManager.Instance.recv_quest_retire_r(param);
		return true;
	}
	
	public override bool recv_quest_clear_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestClearR param)
	{
		BattleSceneManager.Instance.recv_quest_clear_r(param);
		return true;
	}
	
	public override bool recv_quest_result_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamQuestResultInfoR param)
	{
		// Quest result info is applied to QuestManager, after its Load, and then to
		// MissionManager, in that order.
		QuestManager.Instance.Load();
		QuestManager.Instance.recv_quest_result_info_r(param);
		MissionManager.Instance.recv_quest_result_info_r(param);

		return true;
	}

	public override bool recv_player_get_rental_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerGetRentalInfoR param)
	{
		// Rental player replies, including the tutorial rental ones, all go to QuestScene.
		QuestScene.Instance.recv_player_get_rental_info_r(param);
		return true;
	}

	public override bool recv_player_get_rental_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerGetRentalR param)
	{
		QuestScene.Instance.recv_player_get_rental_r(param);
		return true;
	}
	
	public override bool recv_tutorial_get_rental_player_r(LordaNia.CGameClientProtocol.CJsonRecvParamTutorialGetRentalPlayerR param)
	{
		QuestScene.Instance.recv_tutorial_get_rental_player_r(param);
		return true;
	}
	
	public override bool recv_tutorial_get_rental_player_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamTutorialGetRentalPlayerInfoR param)
	{
		QuestScene.Instance.recv_tutorial_get_rental_player_info_r(param);
		return true;
	}
	
	public override bool recv_tutorial_clear_r(LordaNia.CGameClientProtocol.CJsonRecvParamTutorialClearR param)
	{
		SingletonTemplate<TutorialManager>.Instance.recv_tutorial_clear_r(param);
		return true;
	}
	
	public override bool recv_team_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamTeamUpdateR param)
	{
		UnitScene.Instance.recv_team_update_r(param);
		return true;
	}
	
	public override bool recv_battle_end_r(LordaNia.CGameClientProtocol.CJsonRecvParamBattleEndR param)
	{
		// A battle end reply that arrives while TitleScene is loaded goes to TitleScene. On any
		// other scene it goes to BattleSceneManager.
		if(Application.loadedLevelName == "TitleScene")
		{
			TitleScene.Instance.recv_battle_end_r(param);
		}
		else
		{
			BattleSceneManager.Instance.recv_battle_end_r(param);
		}
		return true;
	}
	
	
	public override bool recv_load_mission_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadMissionR param)
	{
		// Every mission reply, from the full load to status and progress updates, goes to
		// MissionManager unchanged.
		MissionManager.Instance.recv_load_mission_r(param);
		return true;
	}
	
	public override bool recv_mission_occur_r(LordaNia.CGameClientProtocol.CJsonRecvParamMissionOccurR param)
	{
		MissionManager.Instance.recv_mission_occur_r(param);
		return true;
	}
	
	public override bool recv_mission_remove_r(LordaNia.CGameClientProtocol.CJsonRecvParamMissionRemoveR param)
	{
		MissionManager.Instance.recv_mission_remove_r(param);
		return true;
	}
	
	public override bool recv_mission_update_status_r(LordaNia.CGameClientProtocol.CJsonRecvParamMissionUpdateStatusR param)
	{
		MissionManager.Instance.recv_mission_update_status_r(param);
		return true;
	}
	
	public override bool recv_mission_update_progress_count_r(LordaNia.CGameClientProtocol.CJsonRecvParamMissionUpdateProgressCountR param)
	{
		MissionManager.Instance.recv_mission_update_progress_count_r(param);
		return true;
	}
	
	public override bool recv_mission_check_r(LordaNia.CGameClientProtocol.CJsonRecvParamMissionCheckR param)
	{
		MissionManager.Instance.recv_mission_check_r(param);
		return true;
	}
	
	public override bool recv_get_sound_version_r(LordaNia.CGameClientProtocol.CJsonRecvParamGetSoundVersionR param)
	{
		TitleScene.Instance.onRecvGetSoundVersion(param);
		return true;
	}
	
	public override bool recv_friend_receive_count_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendReceiveCountR param)
	{
		// Friend receive counts go to QuestScene, while list, search, request, delete and
		// favourite replies go to FriendManager.
		QuestScene.Instance.recv_friend_receive_count_r(param);
		return true;
	}

	public override bool recv_friend_get_receive_count_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendGetReceiveCountR param)
	{
		QuestScene.Instance.recv_friend_get_receive_count_r(param);
		return true;
	}
	
	public override bool recv_friend_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendListR param)
	{
		FriendManager.Instance.recv_friend_list_r(param);
		return true;
	}
	
	public override bool recv_friend_get_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendGetListR param)
	{
		FriendManager.Instance.recv_friend_get_list_r(param);
		return true;
	}

	public override bool recv_friend_search_recommend_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendSearchRecommendR param)
	{
		FriendManager.Instance.recv_friend_search_recommend_r(param);
		return true;
	}
	
	public override bool recv_friend_search_id_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendSearchIdR param)
	{
		FriendManager.Instance.recv_friend_search_id_r(param);
		return true;
	}
	
	public override bool recv_friend_search_name_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendSearchNameR param)
	{
		FriendManager.Instance.recv_friend_search_name_r(param);
		return true;
	}
	
	public override bool recv_friend_request_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendRequestR param)
	{
		FriendManager.Instance.recv_friend_request_r(param);
		return true;
	}
	
	public override bool recv_friend_request_apply_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendRequestApplyR param)
	{
		FriendManager.Instance.recv_friend_request_apply_r(param);
		return true;
	}
	
	public override bool recv_friend_request_reject_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendRequestRejectR param)
	{
		FriendManager.Instance.recv_friend_request_reject_r(param);
		return true;
	}
	
	public override bool recv_friend_delete_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendDeleteR param)
	{
		FriendManager.Instance.recv_friend_delete_r(param);
		return true;
	}
	
	public override bool recv_friend_favorite_r(LordaNia.CGameClientProtocol.CJsonRecvParamFriendFavoriteR param)
	{
		FriendManager.Instance.recv_friend_favorite_r(param);
		return true;
	}
	
	public override bool recv_player_point_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerPointUpdateR param)
	{
		PlayerData.Instance.recv_player_point_update_r(param);
		return true;
	}
	
	public override bool recv_login_bonus_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoginBonusInfoR param)
	{
		// All login, daily and comeback bonus replies are handled by LoginBonusScene.Instance.
		LoginBonusScene.Instance.recv_login_bonus_info_r(param);
		return true;
	}
	
	public override bool recv_login_bonus_check_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoginBonusCheckR param)
	{
		LoginBonusScene.Instance.recv_login_bonus_check_r(param);
		return true;
	}
	
	public override bool recv_login_bonus_content_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoginBonusContentListR param)
	{
		LoginBonusScene.Instance.recv_login_bonus_content_list_r(param);
		return true;
	}
	
	public override bool recv_login_bonus_select_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoginBonusSelectR param)
	{
		LoginBonusScene.Instance.recv_login_bonus_select_r(param);
		return true;
	}
	
	public override bool recv_daily_bonus_check_r(LordaNia.CGameClientProtocol.CJsonRecvParamDailyBonusCheckR param)
	{
		LoginBonusScene.Instance.recv_daily_bonus_check_r(param);
		return true;
	}
	
	public override bool recv_comeback_bonus_check_r(LordaNia.CGameClientProtocol.CJsonRecvParamComebackBonusCheckR param)
	{
		LoginBonusScene.Instance.recv_comeback_bonus_check_r(param);
		return true;
	}
	
	public override bool recv_comeback_bonus_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamComebackBonusInfoR param)
	{
		LoginBonusScene.Instance.recv_comeback_bonus_info_r(param);
		return true;
	}
	
	public override bool recv_comeback_bonus_content_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamComebackBonusContentInfoR param)
	{
		LoginBonusScene.Instance.recv_comeback_bonus_content_info_r(param);
		return true;
	}
	
	public override bool recv_load_game_event_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadGameEventR param)
	{
		// Game event load and list replies go to GameEventManager. The gacha replies below go to
		// GachaScene and the shop lineup replies to ShopScene.
		GameEventManager.Instance.recv_load_game_event_r(param);
		return true;
	}
	
	public override bool recv_game_event_get_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamGameEventGetListR param)
	{
		GameEventManager.Instance.recv_game_event_get_list_r(param);
		return true;
	}
	
	public override bool recv_game_event_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamGameEventListR param)
	{
		GameEventManager.Instance.recv_game_event_list_r(param);
		return true;
	}
	
	public override bool recv_gacha_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamGachaListR param)
	{
		GachaScene.Instance.recv_gacha_list_r(param);
		return true;
	}
	
	public override bool recv_gacha_get_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamGachaGetListR param)
	{
		GachaScene.Instance.recv_gacha_get_list_r(param);
		return true;
	}
	
	public override bool recv_gacha_run_r(LordaNia.CGameClientProtocol.CJsonRecvParamGachaRunR param)
	{
		GachaScene.Instance.recv_gacha_run_r(param);
		return true;
	}
	
	public override bool recv_gacha_result_r(LordaNia.CGameClientProtocol.CJsonRecvParamGachaResultR param)
	{
		GachaScene.Instance.recv_gacha_result_r(param);
		return true;
	}
	
	public override bool recv_billing_point_details_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingPointDetailsInfoR param)
	{
		SubMenuScene.Instance.recv_billing_point_details_info_r(param);
		return true;
	}
	
	public override bool recv_shop_lineup_get_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamShopLineupGetListR param)
	{
		ShopScene.Instance.recv_shop_lineup_get_list_r(param);
		return true;
	}
	
	public override bool recv_shop_lineup_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamShopLineupListR param)
	{
		ShopScene.Instance.recv_shop_lineup_list_r(param);
		return true;
	}
	
	public override bool recv_shop_buy_r(LordaNia.CGameClientProtocol.CJsonRecvParamShopBuyR param)
	{
		// ShopScene takes priority whenever its instance exists, whatever scene is loaded.
		// Otherwise QuestScene handles the reply if its Instance evaluates true. If neither does,
		// the purchase reply is accepted with no handler.
		if( !ShopScene.InstanceIsNull() )
		{
			ShopScene.Instance.recv_shop_buy_r(param);
		}
		else if(QuestScene.Instance)
		{
			QuestScene.Instance.recv_shop_buy_r(param);
		}

		return true;
	}
	
	public override bool recv_player_max_unit_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerMaxUnitUpdateR param)
	{
		// The unit, item and friend caps are overwritten with the server's values. A later
		// level-up resets MaxFriend from the level table.
		PlayerData.Instance.MaxUnit = param.max_unit;
		return true;
	}
	
	public override bool recv_player_max_item_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerMaxItemUpdateR param)
	{
		PlayerData.Instance.MaxItem = param.max_item;
		return true;
	}
	
	public override bool recv_player_max_friend_update_r(LordaNia.CGameClientProtocol.CJsonRecvParamPlayerMaxFriendUpdateR param)
	{
		PlayerData.Instance.MaxFriend = param.max_friend;
		return true;
	}
	
	public override bool recv_billing_get_product_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingGetProductInfoR param)
	{
		// Product info and transaction ID replies go to BillingPointShopManager. The monthly
		// charge and birth year replies go to BillingLimitManager.
		BillingPointShopManager.Instance.recv_billing_get_product_info_r(param);
		return true;
	}
	
	public override bool recv_billing_product_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingProductInfoR param)
	{
		BillingPointShopManager.Instance.recv_billing_product_info_r(param);
		return true;
	}
	
	public override bool recv_billing_get_trans_id_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingGetTransIdR param)
	{
		BillingPointShopManager.Instance.recv_billing_get_trans_id_r(param);
		return true;
	}
	
	public override bool recv_billing_trans_id_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingTransIdR param)
	{
		BillingPointShopManager.Instance.recv_billing_trans_id_r(param);
		return true;
	}

	public override bool recv_billing_deposit_ios_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingDepositIosR param)
	{
		// Deposit replies for each store go to TitleScene while it is loaded and to
		// BillingPointShopManager everywhere else. The Android and Amazon deposit handlers below
		// follow the same split.
		if(Application.loadedLevelName == "TitleScene")
		{
			TitleScene.Instance.recv_billing_deposit_ios_r(param);
		} else {
			BillingPointShopManager.Instance.recv_billing_deposit_ios_r(param);
		}

		return true;
	}
	
	public override bool recv_billing_deposit_android_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingDepositAndroidR param)
	{
		if(Application.loadedLevelName == "TitleScene")
		{
			TitleScene.Instance.recv_billing_deposit_android_r(param);
		} else {
			BillingPointShopManager.Instance.recv_billing_deposit_android_r(param);
		}
		return true;
	}
	
	public override bool recv_billing_deposit_android_amazon_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingDepositAndroidAmazonR param)
	{
		if(Application.loadedLevelName == "TitleScene")
		{
			TitleScene.Instance.recv_billing_deposit_android_amazon_r(param);
		} else {
			BillingPointShopManager.Instance.recv_billing_deposit_android_amazon_r(param);
		}
		return true;
	}
	
	public override bool recv_billing_get_charge_money_this_month_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingGetChargeMoneyThisMonthR param)
	{
		BillingLimitManager.Instance.recv_billing_get_charge_money_this_month_r(param);
		return true;
	}
	
	public override bool recv_billing_charge_money_this_month_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingChargeMoneyThisMonthInfoR param)
	{
		BillingLimitManager.Instance.recv_billing_charge_money_this_month_info_r(param);
		return true;
	}
	
	public override bool recv_billing_get_point_details_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingGetPointDetailsR param)
	{
		return true;
	}
	
	public override bool recv_user_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamUserInfoR param)
	{
		// User info and user loads are handed to PlayerData as whole parameter objects.
		PlayerData.Instance.recv_user_info_r(param);
		return true;
	}

	public override bool recv_load_user_r(LordaNia.CGameClientProtocol.CJsonRecvParamLoadUserR param)
	{
		PlayerData.Instance.recv_load_user_r(param);
		return true;
	}
	
	public override bool recv_billing_send_birth_year_month_r(LordaNia.CGameClientProtocol.CJsonRecvParamBillingSendBirthYearMonthR param)
	{
		BillingLimitManager.Instance.recv_billing_send_birth_year_month_r(param);
		return true;
	}
	
	public override bool recv_serial_code_get_reward_r(LordaNia.CGameClientProtocol.CJsonRecvParamSerialCodeGetRewardR param)
	{
		SubMenuScene.Instance.recv_serial_code_get_reward_r(param);
		return true;
	}
	
	public override bool recv_serial_code_reward_r(LordaNia.CGameClientProtocol.CJsonRecvParamSerialCodeRewardR param)
	{
		return true;
	}

	public override bool recv_raid_boss_appear_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidBossAppearR param)
	{
		// Raid boss appearance, list and battle info go to RaidManager. Boss info, battle begin,
		// rewards, join lists and point recovery go to RaidScene, and the battle end goes to
		// BattleSceneManager.
		RaidManager.Instance.recv_raid_boss_appear_r(param);
		return true;
	}
	
	public override bool recv_raid_boss_get_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidBossGetListR param)
	{
		RaidManager.Instance.recv_raid_boss_get_list_r(param);
		return true;
	}
	
	public override bool recv_raid_boss_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidBossListR param)
	{
		RaidManager.Instance.recv_raid_boss_list_r(param);
		return true;
	}
	
	public override bool recv_raid_boss_get_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidBossGetInfoR param)
	{
		RaidScene.Instance.recv_raid_boss_get_info_r(param);
		return true;
	}
	
	public override bool recv_raid_boss_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidBossInfoR param)
	{
		RaidScene.Instance.recv_raid_boss_info_r(param);
		return true;
	}
	
	public override bool recv_raid_boss_battle_begin_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidBossBattleBeginR param)
	{
		RaidScene.Instance.recv_raid_boss_battle_begin_r(param);
		return true;
	}
	
	public override bool recv_raid_boss_battle_end_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidBossBattleEndR param)
	{
		BattleSceneManager.Instance.recv_raid_boss_battle_end_r(param);
		return true;
	}
	
	public override bool recv_raid_boss_reward_receive_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidBossRewardReceiveR param)
	{
		RaidScene.Instance.recv_raid_boss_reward_receive_r(param);
		return true;
	}
	
	public override bool recv_raid_boss_reward_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidBossRewardInfoR param)
	{
		RaidScene.Instance.recv_raid_boss_reward_info_r(param);
		return true;
	}
	
	public override bool recv_raid_join_get_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidJoinGetListR param)
	{
		RaidScene.Instance.recv_raid_join_get_list_r(param);
		return true;
	}
	
	public override bool recv_raid_join_list_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidJoinListR param)
	{
		RaidScene.Instance.recv_raid_join_list_r(param);
		return true;
	}
	
	public override bool recv_raid_boss_battle_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamRaidBossBattleInfoR param)
	{
		RaidManager.Instance.recv_raid_boss_battle_info_r(param);
		return true;
	}

	public override bool recv_raid_point_recovery_r(CJsonRecvParamRaidPointRecoveryR param)
	{
		RaidScene.Instance.recv_raid_point_recovery_r(param);
		return true;
	}

	public override bool recv_mpf_battle_end_r(CJsonRecvParamMpfBattleEndR param)
	{
		// Both MPF battle end and MPF battle result info are handled by BattleSceneManager. The
		// result info call goes to a method named mpf_battle_result_info_r.
		BattleSceneManager.Instance.recv_mpf_battle_end_r(param);
		return true;
	}

	public override bool recv_mpf_battle_result_info_r(CJsonRecvParamMpfBattleResultInfoR param)
	{
		BattleSceneManager.Instance.mpf_battle_result_info_r(param);
		return true;
	}

	public override bool recv_invite_get_invite_code_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamInviteGetInviteCodeInfoR param)
	{
		// The invite code is stored directly on PlayerData. The other invite replies go to
		// SubMenuScene.
		PlayerData.Instance.InviteCode = param.invite_code;
		return true;
	}
	
	public override bool recv_invite_get_invite_code_r(LordaNia.CGameClientProtocol.CJsonRecvParamInviteGetInviteCodeR param)
	{
		SubMenuScene.Instance.recv_invite_get_invite_code_r(param);
		return true;
	}
		
	public override bool recv_invite_get_invite_count_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamInviteGetInviteCountInfoR param)
	{
		SubMenuScene.Instance.recv_invite_get_invite_count_info_r(param);
		return true;
	}
	
	public override bool recv_invite_get_invite_count_r(LordaNia.CGameClientProtocol.CJsonRecvParamInviteGetInviteCountR param)
	{
		SubMenuScene.Instance.recv_invite_get_invite_count_r(param);
		return true;
	}
	
	public override bool recv_server_utc_r(LordaNia.CGameClientProtocol.CJsonRecvParamServerUtcR param)
	{
		// Server UTC goes to a static AppManager method, so no scene instance is involved.
		AppManager.recv_server_utc_r(param);
		return true;
	}

	public override bool recv_player_name_check_r(CJsonRecvParamPlayerNameCheckR param)
	{
		CreatePlayerScene.Instance.recv_player_name_check_r(param);
		return true;
	}

	public override bool recv_collection_shop_get_exchange_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamCollectionShopGetExchangeInfoR param)
	{
		// All collection shop replies go to QuestScene.
		QuestScene.Instance.recv_collection_shop_get_exchange_info_r(param);
		return true;
	}
	
	public override bool recv_collection_shop_exchange_info_r(LordaNia.CGameClientProtocol.CJsonRecvParamCollectionShopExchangeInfoR param)
	{
		QuestScene.Instance.recv_collection_shop_exchange_info_r(param);
		return true;
	}
	
	public override bool recv_collection_shop_exchange_item_r(LordaNia.CGameClientProtocol.CJsonRecvParamCollectionShopExchangeItemR param)
	{
		QuestScene.Instance.recv_collection_shop_exchange_item_r(param);
		return true;
	}

	public override bool recv_login_check_r(CJsonRecvParamLoginCheckR param)
	{
		TitleScene.Instance.recv_login_check_r(param);
		return true;
	}

	/// <summary>
	/// Handles a request the engine is waiting to retry and has three outcomes. If ErrorManager has
	/// this rpc recorded as rejected, an error window replaces the retry. Keep-alive and
	/// session-create are cancelled with no dialog. Any other request gets a Yes/No dialog that
	/// either resends it or abandons it and returns to TitleScene.
	/// </summary>
	public override void onRetryWait(int rpc)
	{
		// This branch cancels the send and removes the busy filter, except for keep-alive, which
		// never raised one in send. The early return skips the retry dialog.
		if(SingletonTemplate<ErrorManager>.Instance.CheckErrorRPC(rpc))
		{
			SingletonTemplate<ErrorManager>.Instance.CreateErrorWindow(ErrorManager.ERROR_TYPE.ERROR_NO_HANDLING_RPC, string.Empty, string.Empty);
			NetworkManager.Instance.NetworkEngine.cancelSend();
			if(rpc != (int)CGameClientProtocol.PROTOCOL_ID.PID_KEEP_ALIVE)
			{
				NetworkManager.Instance.DeleteFilter();
			}
			
			return;
		}

		// Keep-alive and session-create are cancelled without asking the user.
		if(rpc == (int)CGameClientProtocol.PROTOCOL_ID.PID_KEEP_ALIVE)
		{
			NetworkManager.Instance.NetworkEngine.cancelSend();
		}
		else if(rpc == (int)CGameClientProtocol.PROTOCOL_ID.PID_SESSION_CREATE)
		{
			NetworkManager.Instance.NetworkEngine.cancelSend();
		}
		else
		{
            // The current tutorial button state is saved in tutorial before the dialog opens.
            // During the tutorial, all tutorial buttons are then switched on, and the Yes handler
            // later puts the saved state back.
            bool tutorial = UIButtonOnClick.GetTutorialAllActive();
            if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
            {
                UIButtonOnClick.SetTutorialAllActive(true);
            }

			SystemWindow window = new SystemWindow();
			window.Open(string.Empty,SingletonTemplate<StringManager>.Instance.GetString("LOCAL_NETWORK_RETRYWAIT"),SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_YES"),()=>
			{
				// Yes resends the same request and leaves the busy filter in place for
				// onConnectSuccess to remove. It then restores the saved tutorial state, or
				// re-enables all buttons outside the tutorial.
				NetworkManager.Instance.NetworkEngine.retrySend();
				if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				{
					UIButtonOnClick.SetTutorialAllActive(tutorial);
				}
				else
				{
					UIButtonOnClick.SetAllActive(true);
				}
				return true;
			},
			SingletonTemplate<StringManager>.Instance.GetString("LOCAL_STARTUP_DIALOG_NO"),()=>
	        {
				// No abandons the request. It cancels the send, removes the filter raised in send,
				// runs ErrorManager.GameInit and loads TitleScene. Only then does it tear down the
				// tutorial objects, or re-enable all buttons outside the tutorial. The IsTutorial
				// check is read after LoadLevel returns.
				NetworkManager.Instance.NetworkEngine.cancelSend();
				NetworkManager.Instance.DeleteFilter();

				SingletonTemplate<ErrorManager>.Instance.GameInit();

				AppManager.LoadLevel( "TitleScene" ,null, true);

				if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				{
					SingletonTemplate<TutorialManager>.Instance.DestroyTutorialObject();
				}
				else
				{
					UIButtonOnClick.SetAllActive(true);
				}
				return true;
	        });
		}
	}

	/// <summary>
	/// Applies only to the session-create request, once the reported timeout reaches
	/// AppManager.DeviceInfoTimeout; the test is &gt;=, so equality counts. The engine's retry
	/// count is then set to its maximum and its state forced to RECV_REQUEST_COMPLETE before the
	/// base class processes the progress. Example: with a threshold of 10, a timeout of 9.5 changes
	/// nothing, while a timeout of 10 runs both calls.
	/// </summary>
	public override void onConnectProgress(float progress, float timeout, int rpc)
	{
		if(rpc == (int)CGameClientProtocol.PROTOCOL_ID.PID_SESSION_CREATE
		   && timeout >= AppManager.DeviceInfoTimeout)
		{
			NetworkManager.Instance.NetworkEngine.setRetryCountMax();
			NetworkManager.Instance.NetworkEngine.setState(CWWWNetworkGameEngine.WWW_STATE.RECV_REQUEST_COMPLETE);
		}

		base.onConnectProgress(progress, timeout, rpc);
	}

	/// <summary>
	/// Lowers the busy filter for every successful request except keep-alive, matching the filter
	/// raised in send. The base class finishes the success handling afterwards.
	/// </summary>
	public override void onConnectSuccess(int rpc)
	{
		if(rpc != (int)CGameClientProtocol.PROTOCOL_ID.PID_KEEP_ALIVE)
		{
			NetworkManager.Instance.DeleteFilter();
		}

		base.onConnectSuccess(rpc);
	}

	/// <summary>
	/// Every request except keep-alive puts up the network busy filter before sending, so
	/// background keep-alives do not block input. The filter is removed again in onConnectSuccess,
	/// by the retry dialog's No handler, or by the unlisted-error branch of onRetryWait.
	/// </summary>
	protected override bool send(CWWWNetworkParameter param)
	{
		if(param.rpc != (int)CGameClientProtocol.PROTOCOL_ID.PID_KEEP_ALIVE)
		{
			NetworkManager.Instance.CreateFilter();
		}

		return base.send(param);
	}
	
	public override bool recv_ping_r(CJsonRecvParamPingR param)
	{
		return true;
	}

	/// <summary>
	/// Only EAUTH_5 is shown as a session error. Every other result code in an error notify opens
	/// the maintenance window, and the method returns true in both cases.
	/// </summary>
	public override bool recv_error_notify(LordaNia.CGameClientProtocol.CJsonRecvParamErrorNotify param)
	{
		if((int)ERROR_CODE.EAUTH_5 == param.result)
		{
			SingletonTemplate<ErrorManager>.Instance.CreateErrorWindow(ErrorManager.ERROR_TYPE.ERROR_SESSION, string.Empty, string.Empty);
		}
		else
		{
			SingletonTemplate<ErrorManager>.Instance.CreateErrorWindow(ErrorManager.ERROR_TYPE.ERROR_MAINTENANCE, string.Empty, string.Empty);
		}
		return true;
	}

	public override bool recv_session_create_r(LordaNia.CGameClientProtocol.CJsonRecvParamSessionCreateR param)
	{
		TitleScene.Instance.recv_session_create_r(param);
		return true;
	}
	
	/// <summary>
	/// Event ranking, achievement and event point replies are split only on whether RaidScene is
	/// loaded. RaidScene sends them to the Raid* classes and any other scene to the Quest* classes,
	/// all as static calls. The handlers below follow the same split.
	/// </summary>
	public override bool recv_event_ranking_list_r(CGameClientProtocol.CJsonRecvParamEventRankingListR param)
	{
		if(Application.loadedLevelName == "RaidScene")
		{
			RaidRankingList.recv_event_ranking_list_r(param);
		}
		else
		{
			QuestRankingList.recv_event_ranking_list_r(param);
		}
		return true;
	}
	public override bool recv_event_ranking_get_list_r(CGameClientProtocol.CJsonRecvParamEventRankingGetListR param)
	{
		if(Application.loadedLevelName == "RaidScene")
		{
			RaidRankingList.recv_event_ranking_get_list_r(param);
		}
		else
		{
			QuestRankingList.recv_event_ranking_get_list_r(param);
		}
		return true;
	}

	public override bool recv_event_achievement_reward_receive_info_r(CGameClientProtocol.CJsonRecvParamEventAchievementRewardReceiveInfoR param)
	{
		if(Application.loadedLevelName == "RaidScene")
		{
			RaidRankingReward.recv_event_achievement_reward_receive_info_r(param);
		}
		else
		{
			QuestRankingReward.recv_event_achievement_reward_receive_info_r(param);
		}
		return true;
	}
	
	public override bool recv_event_achievement_get_reward_receive_info_r(CGameClientProtocol.CJsonRecvParamEventAchievementGetRewardReceiveInfoR param)
	{
		if(Application.loadedLevelName == "RaidScene")
		{
			RaidRankingReward.recv_event_achievement_get_reward_receive_info_r(param);
		}
		else
		{
			QuestRankingReward.recv_event_achievement_get_reward_receive_info_r(param);
		}
		return true;
	}
	
	public override bool recv_event_achievement_reward_receive_r(CGameClientProtocol.CJsonRecvParamEventAchievementRewardReceiveR param)
	{
		if(Application.loadedLevelName == "RaidScene")
		{
			RaidRankingReward.recv_event_achievement_reward_receive_r(param);
		}
		else
		{
			QuestRankingReward.recv_event_achievement_reward_receive_r(param);
		}
		return true;
	}
	
	public override bool recv_event_point_r(CGameClientProtocol.CJsonRecvParamEventPointR param)
	{
		if(Application.loadedLevelName == "RaidScene")
		{
			RaidRankingReward.recv_event_point_r(param);
		}
		else
		{
			QuestRankingReward.recv_event_point_r(param);
		}
		return true;
	}
	
	public override bool recv_event_point_get_r(CGameClientProtocol.CJsonRecvParamEventPointGetR param)
	{
		if(Application.loadedLevelName == "RaidScene")
		{
			RaidRankingReward.recv_event_point_get_r(param);
		}
		else
		{
			QuestRankingReward.recv_event_point_get_r(param);
		}
		return true;
	}
	
	public override bool recv_commission_list_r(CGameClientProtocol.CJsonRecvParamCommissionListR param)
	{
		// Commission lists go to QuestScene, while the commission reward receive reply goes to
		// AchievementScene.
		QuestScene.Instance.recv_commission_list_r(param);
		return true;
	}
	
	public override bool recv_commission_get_list_r(CGameClientProtocol.CJsonRecvParamCommissionGetListR param)
	{
		QuestScene.Instance.recv_commission_get_list_r(param);
		return true;
	}
	
	public override bool recv_commission_reward_receive_r(CGameClientProtocol.CJsonRecvParamCommissionRewardReceiveR param)
	{
		AchievementScene.Instance.recv_commission_reward_receive_r(param);
		return true;
	}

	public override bool recv_login_check_once_r(CJsonRecvParamLoginCheckOnceR param)
	{
		QuestScene.Instance.recv_login_check_once_r(param);
		return true;
	}

	public override bool recv_item_shop_lineup_get_list_r(CJsonRecvParamItemShopLineupGetListR param)
	{
		// All item shop lineup and purchase replies go to ItemShopManager, separate from the
		// ShopScene purchase path above.
		ItemShopManager.Instance.recv_item_shop_lineup_get_list_r(param);
		return true;
	}

	public override bool recv_item_shop_lineup_list_r(CJsonRecvParamItemShopLineupListR param)
	{
		ItemShopManager.Instance.recv_item_shop_lineup_list_r(param);
		return true;
	}

	public override bool recv_item_shop_buy_r(CJsonRecvParamItemShopBuyR param)
	{
		ItemShopManager.Instance.recv_item_shop_buy_r(param);
		return true;
	}

	public override bool recv_mpf_check_r(CJsonRecvParamMpfCheckR param)
	{
		// The MPF check goes to QuestScene. The remaining MPF replies are split by handler: info,
		// week info requests, battle info, ranking and reward list requests and magic point values
		// go to MPFManager. Week info, battle begin, ranking list, reward list and magic point
		// recovery go to MPFScene.
		QuestScene.Instance.recv_mpf_check_r(param);
		return true;
	}

	public override bool recv_mpf_info_r(CJsonRecvParamMpfInfoR param)
	{
		MPFManager.Instance.recv_mpf_info_r(param);
		return true;
	}

	public override bool recv_mpf_get_week_info_r(CJsonRecvParamMpfGetWeekInfoR param)
	{
		MPFManager.Instance.recv_mpf_get_week_info_r(param);
		return true;
	}

	public override bool recv_mpf_week_info_r(CJsonRecvParamMpfWeekInfoR param)
	{
		MPFScene.Instance.recv_mpf_week_info_r(param);
		return true;
	}

	public override bool recv_mpf_battle_begin_r(CJsonRecvParamMpfBattleBeginR param)
	{
		MPFScene.Instance.recv_mpf_battle_begin_r(param);
		return true;
	}

	public override bool recv_mpf_battle_info_r(CJsonRecvParamMpfBattleInfoR param)
	{
		MPFManager.Instance.recv_mpf_battle_info_r(param);
		
		return true;
	}

	public override bool recv_mpf_ranking_get_list_r(CJsonRecvParamMpfRankingGetListR param)
	{
		MPFManager.Instance.recv_mpf_ranking_get_list_r(param);
		return true;
	}

	public override bool recv_mpf_ranking_list_r(CJsonRecvParamMpfRankingListR param)
	{
		MPFScene.Instance.recv_mpf_ranking_list_r(param);
		return true;
	}

	public override bool recv_mpf_reward_info_get_list_r(CJsonRecvParamMpfRewardInfoGetListR param)
	{
		MPFManager.Instance.recv_mpf_reward_info_get_list_r(param);
		return true;
	}

	public override bool recv_mpf_reward_info_list_r(CJsonRecvParamMpfRewardInfoListR param)
	{
		MPFScene.Instance.recv_mpf_reward_info_list_r(param);
		return true;
	}

	public override bool recv_magic_point_recovery_r(CJsonRecvParamMagicPointRecoveryR param)
	{
		MPFScene.Instance.recv_magic_point_recovery_r(param);
		return true;
	}

	public override bool recv_player_magic_point_update_r(CJsonRecvParamPlayerMagicPointUpdateR param)
	{
		MPFManager.Instance.recv_player_magic_point_update_r(param);
		return true;
	}

	public override bool recv_player_magic_point_update_time_update_r(CJsonRecvParamPlayerMagicPointUpdateTimeUpdateR param)
	{
		MPFManager.Instance.recv_player_magic_point_update_time_update_r(param);
		return true;
	}
	
	/// <summary>
	/// Minimal shape used by recvPrepare to read only the result field of a reply. result starts at
	/// EUNKNOWN, and recvPrepare accepts EUNKNOWN, so a reply whose parsed result stays at that
	/// default passes the check.
	/// </summary>
	public class RecvParamGetResultCode
	{
		public int result = (int)ERROR_CODE.EUNKNOWN;
	}
}
