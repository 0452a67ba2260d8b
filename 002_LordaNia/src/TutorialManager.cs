/*
 * Drives the game's first-play tutorial: it works out from the player's server-side flags which
 * tutorial step to resume, and spawns the tutorial UI with the matching event script. During
 * tutorial battles it pauses, resumes or unlocks battle systems on command, and it loads canned
 * lacryma data for the first three battle stages. It also handles the server replies for player
 * registration, load and tutorial clear. The reply chain runs register, then load, then server
 * time, and the last step decides IsTutorial. State, start script id and start action are shared
 * fields: IsTutorialClearFlag must set them before LoadTutolrialObject reads them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;    // Stream
using System.Xml;
using System.Xml.Serialization; // XML使うのに使用
using SydeRel;
using static LordaNia.CGameClientProtocol;
using Talvorix.Application.Cache;

/// <summary>
/// チュートリアル管理用クラス
/// </summary>
public class TutorialManager : SingletonTemplate<TutorialManager> {
	public enum TUTORIAL_FLAG {
		NONE,
		
		HOME, 
		
		AREA_SELECT,
		
		QUEST_SELECT,
		
		HELPER_SELECT,
		
		QUEST_START,
		
		QUEST_WAIT,
		
		RESULT_GET_ITEM,
		
		RESULT_FRIEND_REQUEST,
		
		UNIT,
		
		UNIT_COMBINE_SELECT_BASE,
		
		UNIT_COMBINE_SELECT_CONFIRM,
		
		UNIT_COMBINE_SELECT_SUB,
		
		UNIT_COMBINE_SELECT_OK,
		
		UNIT_COMBINE_RESULT,
		
		UNIT_COMBINE_RESULT_WAIT,
		
		UNIT_EQUIP_ITEM_UNIT_SELECT,
		
		UNIT_EQUIP_ITEM_SELECT,
		
		UNIT_EQUIP_ITEM_SELECT_CONF,
		
		UNIT_SELECT,
		
		GACHA,
		
		GACHA_CONF,
		
		GACHA_RESULT,
		
		BATTLE_START,
		
		BATTLE_PLAYER_TURN,
		
		BATTLE_CHARA_PART,
		
		BATTLE_LACRYMA_PART,
		
		BATTLE_CHARA_ACTION_PART,
		
		BATTLE_CHARA_ACTION_PART_END,
		
		BATTLE_ENEMY_PART,
		
		BATTLE_ENEMY_TURN,
		
		BATTLE_ENEMY_ACTION_PART,
		
		BATTLE_ENEMY_ACTION_PART_END,
		
		BATTLE_LACRYMA_DEL,
		
		BATTLE_LACRYMA_DEL_PIECE_WAIT,
		
		BATTLE_COMBO,
		
		BATTLE_HEAT_MAX,
		
		BATTLE_HEAT_MAX_EFF_END,
		
		BATTLE_NEXT_STAGE,
		
		BATTLE_SP,

	};

	public enum TUTORIAL_BATTLE_FLGA {
		NONE,
		
		BATTLE_LACRYMA_TOUCH,
		
		BATTLE_LACRYMA_NO_TOUCH,
		
		BATTLE_ACTION_TIME_PAUSE,
		
		BATTLE_ACTION_TIME_RESUME,
		
		BATTLE_HEAT_GAUGE_TIME_PAUSE,
		
		BATTLE_HEAT_GAUGE_TIME_RESUME,
		
		BATTLE_COMBO_TIME_PAUSE,
		
		BATTLE_COMBO_TIME_RESUME,
		
		BATTLE_PAUSE,
		
		BATTLE_RESUME,
		
		BATTLE_ACTION_TIME_SKIP,

		BATTLE_HEAT_MAX,

		BATTLE_SP_MAX,

		BATTLE_MENU_ACTIVE,

		BATTLE_MENU_NONACTIVE,

		BATTLE_LACRYMA_TOUCH_FLG_NONE,

		BATTLE_LACRYMA_TOUCH_FLG_SUN,

		BATTLE_LACRYMA_TOUCH_FLG_MOON,

		BATTLE_LACRYMA_TOUCH_FLG_STAR,

		BATTLE_LACRYMA_TOUCH_FLG_EARTH,

		BATTLE_LACRYMA_TOUCH_FLG_HEAL,
		
		BATTLE_LACRYMA_TOUCH_FLG_ALL,
	}
	public enum TUTORIAL_STATE {
		NONE,

		TUTORIAL_STORY,

		TUTORIAL_CHARA_SELECT,

		TUTORIAL_QUEST_SELECT1,

		TUTORIAL_BATTLE_1_1,

		TUTORIAL_BATTLE_1_2,

		TUTORIAL_BATTLE_1_3,

		TUTORIAL_BATTLE_RESULT1,

		TUTORIAL_QUEST_SELECT2,

		TUTORIAL_BATTLE_2_1,

		TUTORIAL_BATTLE_2_2,

		TUTORIAL_BATTLE_2_3,

		TUTORIAL_BATTLE_RESULT2,

		TUTORIAL_UNIT_COMBINE,

		TUTORIAL_UNIT_EQUIP,

		TUTORIAL_UNIT_TEAM,

		TUTORIAL_QUEST_SELECT3,

		TUTORIAL_BATTLE_3_1,

		TUTORIAL_BATTLE_3_2,

		TUTORIAL_BATTLE_3_3,

		TUTORIAL_BATTLE_RESULT3,

		TUTORIAL_GACHA,

		TUTORIAL_END,

	}

	/// <summary>
	/// Script id handed to TutorialEventManager when the tutorial UI is created; it defaults to "1"
	/// until IsTutorialClearFlag picks a resume point.
	/// </summary>
	private string mStartScriptId = SCRIPT_ID1;
	public const string SCRIPT_ID1 = "1";
	public const string SCRIPT_ID2 = "2";
	public const string SCRIPT_ID3 = "3";
	public const string SCRIPT_ID4 = "4";
	public const string SCRIPT_ID5 = "5";
	public const string SCRIPT_ID6 = "6";
	public const string SCRIPT_ID7 = "7";
	public const string SCRIPT_ID8 = "8";
	public const string SCRIPT_ID9 = "9";
	public const string SCRIPT_ID10 = "10";
	public const string SCRIPT_ID11 = "11";
	public const string SCRIPT_ID12 = "12";
	public const string SCRIPT_ID13 = "13";
	public const string SCRIPT_ID14 = "14";
	public const string SCRIPT_ID15 = "15";
	/// <summary>
	/// Callback passed with the start script; only the gacha resume point replaces this no-op, with
	/// TutorialEnd.
	/// </summary>
	Action mStartScriptAction = ()=>{};
	private const string LACRYMA_DATA1 = "1_1";
	private const string LACRYMA_DATA2 = "1_2";
	private const string LACRYMA_DATA3 = "1_3";

	TUTORIAL_FLAG mFlag;

	/// <summary>
	/// Pending callback for the tutorial-clear reply; it is reset to a no-op after each use, so a
	/// repeated reply runs nothing.
	/// </summary>
	Action mClearRecvAct = () => { };

	public const string TUTORIAL_STORY_ID = "2010101011";

	const string SAVEDATA_PATH = "LocalData/Text/";
	const string SAVEDATA_NAME = "tutorial_lacryma_{0}.xml";

	public TUTORIAL_FLAG tutorial_flag
	{
		get{ return mFlag; }
		set{ mFlag = value; }
	}

	/// <summary>
	/// Bit mask of lacryma types the player may touch: sun 4, moon 2, star 8, earth 16, heal 32.
	/// </summary>
	private int mTouchLacrymaTypeEnableFlg;

	public int TouchLacrymaTypeEnableFlg
	{
		get{ return mTouchLacrymaTypeEnableFlg; }
	}

	public string        player_name
	{
		get; set;
	}

	public bool IsNameNG
	{
		get; set;
	}

	private TUTORIAL_STATE mState;

	public TutorialManager()
	{
		Init();
	}

	/// <summary>
	/// これの状態
	/// </summary>
	/// <returns></returns>
	public TUTORIAL_STATE GetState()
	{
		return mState;
	}

	/// <summary>
	/// このマネージャのステート
	/// </summary>
	/// <param name="state"></param>
	public void SetState(TUTORIAL_STATE state)
	{
		if (mState != state)
		{
			mState = state;
		}
	}
	public bool IsTutorial
	{
		get;
		set;
	}

	#region

	/// <summary>
	/// 初期化
	/// </summary>
	private void Init()
	{
		Reset();
	}
	private bool mIsObjectLoad;
	
	/// <summary>
	/// リセット
	/// </summary>
	private void Reset()
	{
		IsTutorial = false;

		SetState(TUTORIAL_STATE.NONE);
	}

	/// <summary>
	/// 首切り
	/// </summary>
	public void Destroy()
	{

	}
	
	#endregion

	#region UpdateChara

	/// <summary>
	///チュートリアルバトルフラグの設定
	/// </summary>
	/// <param name="flg"></param>
	public void SetBattleFlag(TUTORIAL_BATTLE_FLGA flg)
	{
		switch(flg)
		{
		// Switching touch on or off also clears the type mask, so types must be re-enabled after
		// this command.
		case TUTORIAL_BATTLE_FLGA.BATTLE_LACRYMA_TOUCH://ラクリマタッチ可能
			LacrymaManager.Instance.IsTutorialTouchLacryma = true;
			mTouchLacrymaTypeEnableFlg = 0;
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_LACRYMA_NO_TOUCH://ラクリマタッチ不可
			LacrymaManager.Instance.IsTutorialTouchLacryma = false;
			mTouchLacrymaTypeEnableFlg = 0;
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_ACTION_TIME_PAUSE:
			LacrymaManager.Instance.SetActionTimePause(true);
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_ACTION_TIME_RESUME:
			LacrymaManager.Instance.SetActionTimePause(false);
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_HEAT_GAUGE_TIME_PAUSE:
			LacrymaManager.Instance.SetHeatGaugeTimePause(true);
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_HEAT_GAUGE_TIME_RESUME:
			LacrymaManager.Instance.SetHeatGaugeTimePause(false);
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_COMBO_TIME_PAUSE:
			LacrymaManager.Instance.SetComboTimePause(true);
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_COMBO_TIME_RESUME:
			LacrymaManager.Instance.SetComboTimePause(false);
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_PAUSE:
			// Full pause stops the battle scene, disables tutorial buttons and freezes all three
			// lacryma timers; BATTLE_RESUME undoes each of these.
			BattleSceneManager.Instance.IsPause = true;
			UIButtonOnClick.SetTutorialAllActive(false);
			LacrymaManager.Instance.SetActionTimePause(true);
			LacrymaManager.Instance.SetComboTimePause(true);
			LacrymaManager.Instance.SetHeatGaugeTimePause(true);
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_RESUME:
			BattleSceneManager.Instance.IsPause = false;
			UIButtonOnClick.SetTutorialAllActive(true);
			LacrymaManager.Instance.SetActionTimePause(false);
			LacrymaManager.Instance.SetComboTimePause(false);
			LacrymaManager.Instance.SetHeatGaugeTimePause(false);
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_ACTION_TIME_SKIP:
			LacrymaManager.Instance.SetActionTimeSkip();
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_HEAT_MAX:
			// Sets heat to 30 add-steps below the maximum rather than to the maximum itself, e.g.
			// max 100 and step 1 gives 70.
			LacrymaManager.Instance.SetHeatValue(SingletonTemplate<BattleSetting>.Instance.HEAT_GAGE_MAX - (SingletonTemplate<BattleSetting>.Instance.HEAT_GAUGE_ADD * 30.0f));
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_SP_MAX:
			// Only the first character's SP gauge is filled, and the menu is locked along with it.
			float max = BattleSceneManager.Instance.CharaStates[0].MaxSpGauge;
			BattleSceneManager.Instance.CharaStates[0].SetSpGauge(max);
			BattleSceneManager.Instance.CharaStates[0].SetSpMax(true);
			BattleSceneManager.Instance.MenuOnClickActive(false);
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_MENU_ACTIVE:
			BattleSceneManager.Instance.MenuOnClickActive(true);
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_MENU_NONACTIVE:
			BattleSceneManager.Instance.MenuOnClickActive(false);
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_LACRYMA_TOUCH_FLG_NONE:
			mTouchLacrymaTypeEnableFlg = 0;
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_LACRYMA_TOUCH_FLG_SUN:
			// Type flags OR into the mask, so they add up across calls until NONE or a touch
			// on/off command clears them.
			mTouchLacrymaTypeEnableFlg |= 4;
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_LACRYMA_TOUCH_FLG_MOON:
			mTouchLacrymaTypeEnableFlg |= 2;
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_LACRYMA_TOUCH_FLG_STAR:
			mTouchLacrymaTypeEnableFlg |= 8;
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_LACRYMA_TOUCH_FLG_EARTH:
			mTouchLacrymaTypeEnableFlg |= 16;
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_LACRYMA_TOUCH_FLG_HEAL:
			mTouchLacrymaTypeEnableFlg |= 32;
			break;
		case TUTORIAL_BATTLE_FLGA.BATTLE_LACRYMA_TOUCH_FLG_ALL:
			// Sets every type bit at once: 4|2|8|16|32 = 62.
			mTouchLacrymaTypeEnableFlg |= 4;
			mTouchLacrymaTypeEnableFlg |= 2;
			mTouchLacrymaTypeEnableFlg |= 8;
			mTouchLacrymaTypeEnableFlg |= 16;
			mTouchLacrymaTypeEnableFlg |= 32;
			break;
		}
	}

	/// <summary>
	/// Returns the canned lacryma layout for the current tutorial battle, or null when the state is
	/// not battle 1_1 to 1_3 or the resource is missing.
	/// </summary>
	public List<BattleSaveData.SaveBattleLacrymaData> TutorialBattleLacrymaDataLoad()
	{
		string str = string.Empty;
		
		if(GetState() == TUTORIAL_STATE.TUTORIAL_BATTLE_1_1){
			str = LACRYMA_DATA1;
		}
		else if(GetState() == TUTORIAL_STATE.TUTORIAL_BATTLE_1_2){
			str = LACRYMA_DATA2;
		}
		else if(GetState() == TUTORIAL_STATE.TUTORIAL_BATTLE_1_3)
		{
			str = LACRYMA_DATA3;
		}
		else
		{
			return null;
		}

		// E.g. state TUTORIAL_BATTLE_1_2 gives "LocalData/Text/tutorial_lacryma_1_2.xml".
		string path = string.Format(SAVEDATA_PATH + SAVEDATA_NAME , str);

		TextAsset t = (TextAsset)FTBSUtility.getResource(path , typeof(TextAsset));

		if(t == null)
			return null;

		string xml_string = t.text;

		TextReader reader = new StringReader(xml_string);

		XmlSerializer serializer = new XmlSerializer(typeof(TutorialLacrymaSaveData));
		
		TutorialLacrymaSaveData list = (TutorialLacrymaSaveData)serializer.Deserialize(reader);

		return list.mData;
	}

	#endregion

	/// <summary>
	/// プレイヤーフラグがあるか
	/// </summary>
	/// <param name="flg"></param>
	/// <returns></returns>
	public bool GetIsPlayerFlag(uint flg)
	{
		// True if the player's flag list holds this exact value anywhere.
		bool b = PlayerData.Instance.Flag.Exists( (uint n) => n == flg );

		return b;
	}

	/// <summary>
	/// チュートリアル終了しているか
	/// </summary>
	/// <returns></returns>
	public bool IsTutorialClearFlag()
	{
		// Only flag 4010 counts as finished. Otherwise the flags are tested from highest to
		// lowest, so the highest flag present picks the resume state and script.
		bool IsEnd = GetIsPlayerFlag(4010u);

		if(!IsEnd)
		{
			if(GetIsPlayerFlag(4006u))
			{
				// The tutorial is finished on the server first; this method still returns false,
				// and the scene change happens in the reply callback.
				send_tutorial_clear(()=>
				                    {
					TutorialEnd();
					AppManager.LoadLevel("QuestScene");
				});
			}
			else if(GetIsPlayerFlag(4005u))//ガチャ行われてないときのシーン遷移
			{
				SetState(TUTORIAL_STATE.TUTORIAL_GACHA);
				mStartScriptId = SCRIPT_ID15;
				// Only the gacha resume point ends the tutorial once its script finishes.
				mStartScriptAction = TutorialEnd;

			}
			else if(GetIsPlayerFlag(4004u))//クエスト３
			{
				
				SetState(TUTORIAL_STATE.TUTORIAL_QUEST_SELECT3);
					mStartScriptId = SCRIPT_ID13;
				
			}
			else if(GetIsPlayerFlag(4003u))
			{
				
				SetState(TUTORIAL_STATE.TUTORIAL_UNIT_EQUIP);
					mStartScriptId = SCRIPT_ID12;
				
			}
			else if(GetIsPlayerFlag(4002u))
			{
				
				SetState(TUTORIAL_STATE.TUTORIAL_UNIT_TEAM);
					mStartScriptId = SCRIPT_ID11;
				
			}
			else if(GetIsPlayerFlag(4001u))
			{
				
				SetState(TUTORIAL_STATE.TUTORIAL_UNIT_COMBINE);
					mStartScriptId = SCRIPT_ID10;
				
			}
			else if(GetIsPlayerFlag(4000u))//クエスト２
			{
				
				SetState(TUTORIAL_STATE.TUTORIAL_QUEST_SELECT2);
				mStartScriptId = SCRIPT_ID5;
			}
			else//チュートリアル開始
			{
				SetState(TUTORIAL_STATE.TUTORIAL_QUEST_SELECT1);
				mStartScriptId = SCRIPT_ID1;
			}
		}

		return IsEnd;
	}
	public void LoadTutolrialObject()
	{
		// Guard so repeated calls create the UI only once, until DestroyTutorialObject clears it.
		if(!mIsObjectLoad)
		{
			mIsObjectLoad = true;
			GameObject obj = FTBSUtility.createUIGameObject(AppManager.SystemUIRoot, "AssetBundleData/Scene/Home/Prefab/UI/TutorialUI/TutorialUI.prefab");
			
			obj.AddComponent<TutorialEventManager>();
			// Reads the script id and action left by IsTutorialClearFlag; if that has not run,
			// script "1" with a no-op is used.
			TutorialEventManager.Instance.SetEventScript(mStartScriptId , mStartScriptAction);
		}
	}
	public void DestroyTutorialObject()
	{
		if(mIsObjectLoad)
		{
			TutorialEventManager.Instance.DestroyScene();
			mIsObjectLoad = false;
		}
	}
	
	/// <summary>
	/// チュートリアル終了処理
	/// </summary>
	public void TutorialEnd()
	{
		IsTutorial = false;
		// Calls through the singleton instead of this; the effect is the same when this object is
		// the singleton instance.
		TutorialManager.Instance.SetState(TUTORIAL_STATE.TUTORIAL_END);
		DestroyTutorialObject();
		AppManager.LoadLevel("QuestScene");
	}


	/// <summary>
	/// プレイヤークリア報告
	/// </summary>
	public void send_tutorial_clear( Action recvAct )
	{
		// Stores the callback before sending, so the reply in recv_tutorial_clear_r can run it.
		mClearRecvAct = recvAct;

		NetworkManager.Instance.Protocol.send_tutorial_clear();
	}
	/// <summary>
	/// プレイヤークリア報告応答
	/// </summary>
	/// <param name="param"></param>
	public bool recv_tutorial_clear_r ( CJsonRecvParamTutorialClearR param )
	{
		mClearRecvAct.Call();
		mClearRecvAct = () => {};

		return true;
	}

	/// <summary>
	/// プレイヤー情報登録
	/// </summary>
	/// <param name="param"></param>
	public bool recv_player_insert_r( CJsonRecvParamPlayerInsertR param )
	{
		// Input is locked while the reply is handled; only the NG-name branch turns it back on
		// here.
		UIButtonOnClick.SetAllActive(false);

		// A result of 73 shows the NG-word message, and closing it returns to player creation with
		// IsNameNG set.
		if(param.result == 73)
		{
			UIButtonOnClick.SetAllActive(true);
			//NGなのでかえる
			SystemWindow sysWin = new SystemWindow();
			sysWin.Open(string.Empty ,
			            StringManager.Instance.GetString("STARTUP_USE_NG_WORD") , () => 
			            { 
				IsNameNG = true;
				AppManager.LoadLevel("CreatePlayerScene");
				return true; 
			});

			return true;
		}

		// On success: send device info, set the first quest-select state, cache the UUID, then
		// request load, whose reply continues in recv_load_r.
		SystemInfo info = new SystemInfo();
		
		string json = CJSONDataManager.toJSONData(info);
		
		NetworkManager.Instance.Protocol.send_device_info(json);

		IsNameNG = false;
		SetState(TUTORIAL_STATE.TUTORIAL_QUEST_SELECT1);

		ApplicationCache.Save("UUID" , GameSaveData.GetUUIDSaveData().mUUID);

		CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_load();

		return true;
	}

	/// <summary>
	/// ロード
	/// </summary>
	/// <param name="param"></param>	
	public bool recv_load_r ( CJsonRecvParamLoadR param )
	{				
		// Refreshes the current time, then continues in recv_server_utc_r.
		AppManager.UpdateNowTime(recv_server_utc_r);
		return true;
	}

	public void recv_server_utc_r()
	{
		UIButtonOnClick.SetAllActive(false);
		LoadingScene.mNextSceneName = "QuestScene";
		AppManager.LoadLevel("LoadingScene");
		
		// Also sets the resume state and start script as a side effect, before the tutorial UI is
		// created.
		IsTutorial = !IsTutorialClearFlag();
	}
};
