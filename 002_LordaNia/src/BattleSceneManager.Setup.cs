/*
 * Sets up a battle scene, then drives model visibility and positions around each action. SetData
 * picks the map and builds player and enemy battle data, taking stage, turn, score and totals from
 * the saved battle when mBattleResume is set. SetDataEnd then restores lacryma, player, unit and
 * enemy state from that save, or clears the save and creates fresh lacryma, and writes the save
 * again. Map, model and texture loads finish in asset-bundle callbacks, which raise isMapLoaded,
 * isCharaLoaded and isEnemyLoaded. SetCharaStates must run before CreateChara, and SetEnemyStates
 * before CreateEnemy, because each create step reads the arrays the matching state step fills.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;
using static LordaNia.CGameClientProtocol;

public partial class BattleSceneManager : MonoBehaviour
{
	/// <summary>
	/// First setup pass. It fills mCharaStates and mEnemyCahraStates and starts the async loads.
	/// SetDataEnd later depends on mLacrymaManager and on those arrays.
	/// </summary>
	public void SetData()
	{
		//チュートリアル
		if (TutorialManager.Instance.IsTutorial) {
			TutorialManager.Instance.tutorial_flag =
				TutorialManager.TUTORIAL_FLAG.BATTLE_START;
		}

		mBattleUiObj.SetActive (true);

		// SetDataEnd builds lacryma through this component, so it has to be added here first.
		mLacrymaManager = mBattleUiObj.AddComponent<LacrymaManager> ();

		// Targeting starts on enemy slot 0, with no player index chosen (-1) until an enemy picks
		// one in EnemyBeginAction.
		mTargetEnemyNo = 0;
		mTargetPlayerNo = -1;

		// Only starts the map load. The map is ready once the callback sets isMapLoaded.
		createMap();

		bool isBattleResume = mBattleResume;
		BattleSaveData saveData = GameSaveData.GetBattleSaveData ();

		if (isBattleResume) {

			// mStageNo has to come from the save before CreateEnemy, which indexes the enemy
			// arrays by the current stage.
			mStageNo = saveData.mStageNo;
			mTurnNum = saveData.mTurnNum;
			mStartTurnNum = saveData.mStartTurnNum;

			mSkillEffectUid = saveData.mSkillEffectUid;

			mLacrymaManager.SetHeatValue( saveData.mHeatValue );
			// Totals from the save are added through the same methods used during battle, so the
			// running jewel, item and unit counts carry on from the saved values.
			AddJewel( saveData.mTotalJewl );
			AddItem( saveData.mTotalItem );
			AddUnit( saveData.mTotalUnit );

			// セーブファイル読み込みでのスキップボーナス計算
			mLoadSkipBounusTime = saveData.mBattleActionTime;
			mIsLoadSkipBonus = true;

			string strScore = saveData.mScore;
			BattleInfoManager.Instance.Score = BattleScore.ParseJsonData(strScore);
		} else {
			// 中断復帰用データ クリア
			saveData.mBattleResume = false;	//	戦闘データシリアライズ有無 false
		}

		SetCharaStates ();	// ユニット戦闘データ生成
		CreateChara ();

		// mStageNum has to be set before SetEnemyStates, because it sets how many stage rows the
		// enemy array gets.
		mStageNum = BattleInfoManager.Instance.StageNum;
		SetEnemyStates ();	// エネミー戦闘データ生成
		CreateEnemy ();

		effectInit();

		CameraManagerFromLegacy.Create();

		m3DCamera = GameObject.Find("MainCamera");
		// The camera's base position and look point start at the first waiting position.
		m3DCameraBasePosition = WaitCameraPos[0];
		m3DCamaraBaseLookPosition = WaitLookPos;

		FTBSUtility.getResource("AssetBundleData/Scene/Battle/3D/camera/CameraController.controller", typeof(RuntimeAnimatorController));
		// Removes the camera's animator controller, so the Animator does not drive the camera.
		m3DCamera.GetComponent<Animator> ().runtimeAnimatorController = null;

		GameObject progressUiObj = FTBSUtility.createUIGameObject (mUiRootObject, "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleProgressUI.prefab");
		mStageStart = progressUiObj.AddComponent<StageStart> ();

		GameObject uiObj = FTBSUtility.createUIGameObject (mUiRootObject, "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattlePlayerTurnStartUI.prefab");
		mPlayerTurnStart = uiObj.AddComponent<PlayerTurnStart>();

		// Empty unit slots get no cut-in texture. For each filled slot, the texture is stored on
		// the unit when its load callback runs.
		for (int i = 0; i < mCharaStates.Length; i++) {
			if (mCharaStates [i] == null) {
				continue;
			}
			string assetbuldleName = "AssetBundleData/Common/Async/Home/Textures/CutIn/" + mCharaStates[i].SpCutInId + ".png";
			// Copies the loop index because C# for-loop variables are shared across iterations.
			// Without the copy, every callback would see the final value of i.
			int idx = i;
			AssetLoadManager.Instance.GetResourceFromAssetbundle (assetbuldleName, typeof(Texture2D), (Object obj) => {
				mCharaStates[idx].SpCutInTex = (Texture2D)obj;
			});
		}
	}
	/// <summary>
	/// Second setup pass, run after the data from SetData exists. It restores or resets runtime
	/// state and ends by writing the save and hiding the battle UI.
	/// </summary>
	public void SetDataEnd()
	{
		//チュートリアル
		if (TutorialManager.Instance.IsTutorial) {
			// Each tutorial quest-select state moves to the first state of its tutorial battle.
			// The first two also start event scripts "2" and "6". Any other state is left as it
			// is.
			if (TutorialManager.Instance.GetState () ==
			    TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT1) {
				TutorialManager.Instance.SetState (
					TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_1_1);
				TutorialEventManager.Instance.SetEventScript ("2");
			} else if (TutorialManager.Instance.GetState () ==
			           TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT2) {
				TutorialManager.Instance.SetState (
					TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_2_1);
				TutorialEventManager.Instance.SetEventScript ("6");
			} else if (TutorialManager.Instance.GetState () ==
			           TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT3) {
				TutorialManager.Instance.SetState (
					TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_3_1);
			}
		}

		bool isBattleResume = mBattleResume;
		BattleSaveData saveData = GameSaveData.GetBattleSaveData ();

		if (isBattleResume) {

			mLacrymaManager.CreateLoadLacryma ( saveData.mLacrymaData );
			saveData.mPlayerData.SetLoadData (mBattlePlayerData);

			// Save entries are matched to units by player number, so entry 2 restores slot 2's
			// unit data and UI.
			for (int playerNo = 0; playerNo < mPlayerNum; playerNo++) {

				saveData.mUnitData [playerNo].SetLoadData (mCharaStates[playerNo], mCharaUI[playerNo], CharaSpStart, MagicInfoDisp);
			}

			// If CheckPlayerDeadNum reports true, all player models are hidden right after
			// loading.
			if( CheckPlayerDeadNum() ) {
				SetVisibleOffCharaAll();
			}
			// Saved enemies are matched by index to the current stage's enemies, so the saved
			// array must be in the same order as that stage. Null entries are skipped.
			for (int i = 0; i < saveData.mEnemyData.Length; i++) {
				if( saveData.mEnemyData[i] == null ) {
					continue;
				}
				if( !MPFManager.Instance.IsMPF ){
					saveData.mEnemyData [i].SetLoadData (mEnemyCahraStates [mStageNo][i], mEnemyUI [i], SetSelTarget);
					// An enemy restored with no HP left has its UI and model turned off and the
					// DEAD state added, so it stays gone after the resume.
					if ( mEnemyCahraStates [mStageNo][i].Hp <= 0.0f ) {
						mEnemyCahraStates [mStageNo][i].SetUIActive( false );
						mEnemyCahraStates [mStageNo][i].AddStatesType( BattleDefine.CHARA_STATES_TYPE.DEAD );
						mEnemy [i].SetActive( false );
					}
				}
				// In MPF mode only slot 0 keeps a visible UI, which is the boss UI.
				if( MPFManager.Instance.IsMPF && i > 0 && mEnemyUI[i] != null){
					mEnemyUI[i].SetActive(false);
				}
			}
			if( MPFManager.Instance.IsMPF ){
				// In MPF mode the enemy-turn flag is cleared, so the save written below is
				// recorded as not being on the enemy turn.
				saveData.mEnemyTurn = false;
			}
		} else {
			saveData.Clear ();
			// チュートリアルなら特別に処理する
			if (TutorialManager.Instance.IsTutorial) {
				// A tutorial can supply a preset lacryma layout. When it returns null, the normal
				// full set is created.
				List<BattleSaveData.SaveBattleLacrymaData>
				lacrymaData = TutorialManager.Instance.TutorialBattleLacrymaDataLoad ();

				if (lacrymaData != null) {
					mLacrymaManager.CreateLoadLacryma (lacrymaData);
				} else {
					mLacrymaManager.CreateLacryma (BattleSetting.Instance.LACRYMA_NUM_MAX);
				}
			} else {
				mLacrymaManager.CreateLacryma (BattleSetting.Instance.LACRYMA_NUM_MAX);
			}
		}
		// The save is written on both paths. On a fresh battle it uses whatever enemy-turn value
		// Clear left.
		SaveBattleData (saveData.mEnemyTurn);
		mBattleUiObj.SetActive (false);
		// ここまで
	}

	/// <summary>
	/// Picks the map prefab name and loads it asynchronously. Raid bosses use the map from their
	/// master data, MPF uses one fixed stage, and anything else uses the map model of the received
	/// quest.
	/// </summary>
	public void createMap()
	{
		string mapName = string.Empty;
		if (RaidManager.Instance.IsRaidBoss) {
			MasterRaidBossInfoData MasterRaidBossInfoData
			= RaidManager.Instance.GetRaidBossInfoMasterData (RaidManager.Instance.raid_boss_battle_info.raid_boss_id);
			mapName = MasterRaidBossInfoData.mMapName;
		} else if( MPFManager.Instance.IsMPF ) {
			mapName = "butai/w06_bg_butai";
		} else {
			mapName = QuestManager.Instance.GetMasterInfo(
			QuestManager.Instance.RcvQuestID).map_model_name;
		}
		string assetbuldleName = "AssetBundleData/Common/Async/Battle/3D/map/" + mapName + ".prefab";
		// The loaded map is placed under MapRoot and takes that node's layer on every child. Only
		// then is isMapLoaded set.
		AssetLoadManager.Instance.GetResourceFromAssetbundle (assetbuldleName, typeof(GameObject), (Object obj) => {
			GameObject mapPrefab = (GameObject)obj;
			mMapObj = GameObject.Instantiate(mapPrefab) as GameObject;
			Transform root = GameObject.Find("MapRoot").transform;
			mMapObj.transform.parent = root;
			mMapObj.ChangeLayerAllChild(root.gameObject.layer);
			isMapLoaded = true;
		});
	
	}

	/// <summary>
	/// Fills mCharaStates with five fixed slots. The last slot (index 4) holds the helper unit, and
	/// only that unit gets a relation type. The party HP gauge is set once all slots are filled.
	/// </summary>
	public void SetCharaStates()
	{
		mCahraStatesParent = GameObject.Find( "Character" );

		// A CharaUI is attached to each of the five status panels, even when a slot will stay
		// empty. CreateChara hides the unused ones.
		for (int i = 0; i < 5; i++) {
            GameObject maskpan = GameObject.Find(
				BattleTopUIObjName.Get_Characterstates_X(i));
			mCharaUI[i] = maskpan.AddComponent<CharaUI> ();
		}

		mPlayerNum = 5; // プレイヤユニッ数取得

		mCharaStates = new BattleUnitData[mPlayerNum];

		for (int playerNo = 0; playerNo < mCharaStates.Length; playerNo++) {

			PLAYER_RELATION_TYPE relationType = PLAYER_RELATION_TYPE.NONE;
			// This placeholder is always replaced by the helper or party unit info below.
			UnitInfo unitInfo = new UnitInfo ();

			// ヘルパーユニット?
			if ( playerNo == mPlayerNum - 1) {
				// The helper info can be null. In that case the relation stays NONE and the slot
				// ends up empty when no UnitData is created.
				unitInfo = BattleInfoManager.Instance.HelperUnitInfo;

				// ヘルパーユニットのみ 関係性あり
				if ( unitInfo != null ) {
					relationType = (PLAYER_RELATION_TYPE)BattleInfoManager.Instance.HelperInfo.player_relation_type; 
				}
			} else {
				unitInfo = BattleInfoManager.Instance.UnitInfo [playerNo];
			}

			//	UnitData 生成
			UnitData unitData = UnitDataManager.CreateUnitData( unitInfo );

			// A unit that cannot be created leaves a null slot. Later loops skip null slots
			// instead of treating them as errors.
			if( unitData == null ) {
				mCharaStates[playerNo] = null;
				continue;
			} else {	//	戦闘用ユニット情報生成

				mCharaStates [playerNo] = new BattleUnitData ();

				// The fourth argument is true only for slot 0 and the last slot: playerNo 0 and 4
				// pass true, and 1 to 3 pass false.
				mCharaStates [playerNo].SetData (unitData, playerNo, playerNo == 0 || playerNo == mCharaStates.Length - 1, relationType );
			}
		} // ForEnd

		// スキル効果をチェックして、それぐらいいごの処理をきめる
		CheckSkillTrigger (false);
		// Skill triggers are checked first so that the HP rate effect includes them.
		float prHp = PlayerHpRateSkillEffect();

		// ゲームサーバーと計算方式同じくしなため、先に小数点以下切り上げ
		prHp = CUtility.toRoundUp( prHp, 0 );
		// Current and maximum gauge get the same value, so the party starts at full HP.
		mBattlePlayerData.SetHpGauge(prHp, prHp);
	}
	/// <summary>
	/// Counts the non-null slots as the number of loads to expect. Each model callback bumps a
	/// shared counter, and isCharaLoaded is set when the counter reaches that number.
	/// </summary>
	public void CreateChara()
	{
		int loadedCount = 0;
		int loadCount = 0;
		for (int count = 0; count < mCharaStates.Length; count++) {
			if( mCharaStates[count] != null ) {
				loadCount++;
			}
		}
		System.Action CheckCharaLoaded = () => {
			loadedCount++;
			if( loadedCount == loadCount ) {
				isCharaLoaded = true;
			}
		};

		for (int i = 0; i < 5; i++) {
			// Slots past mPlayerNum or without a unit have their UI hidden and no model load.
			if( i >= mPlayerNum || mCharaStates [i] == null ) {
				mCharaUI [i].SetActive( false );
				continue;
			}
			//キャラクターUI設定とセットアップ
			mCharaStates [i].SetUI ( mCharaUI[i], CharaSpStart, MagicInfoDisp);

			GameObject obj = mCharaObj[i];

			//キャラクター生成
			if( obj == null ) {
				int idx = i;
				// A failed load (null model) still counts as done, so the loaded flag can still be
				// reached.
				FTBSUtility.SettingModel( mCharaStates[i].ModelId, mCharaStates[i].MotionId, FTBSUtility.TYPE_CHARA, ( GameObject retObj ) => {
					if( retObj == null ) {
						CheckCharaLoaded();
						return;
					}
					mChara[idx] = retObj.GetComponent<Chara>();
					if( mChara[idx] != null ) {
						mChara[idx].SetIndex(idx);
					}
					Transform root = GameObject.Find("PlayerRoot").transform;
					// Each slot uses its own placement node, for example slot 3 uses
					// "PlayerPos03". The model takes that node's position and rotation, then goes
					// under PlayerRoot on its layer.
					Transform reserveNode = GameObject.Find( "PlayerPos0" + idx ).transform;
					if( reserveNode != null ) {
						mCharaObj[idx] = mChara[idx].RootObject;
						mCharaObj[idx].transform.position = reserveNode.position;
						mCharaObj[idx].transform.rotation = reserveNode.rotation;
						mCharaObj[idx].transform.parent = root;
						mCharaObj[idx].layer = root.gameObject.layer;
					}
					CheckCharaLoaded();
				});
			}
		}
	}

	/// <summary>
	/// Adds EnemyUI to the three regular enemy panels and the boss panel. Then it builds a jagged
	/// array with one row per stage, sized from each stage's enemy data.
	/// </summary>
	public void SetEnemyStates()
	{
		for (int i = 0; i < 3; i++) {
			mEnemyUIObj[i] = GameObject.Find(
				BattleTopUIObjName.Get_Enemystates_X(i));
			mEnemyUIObj[i].AddComponent<EnemyUI>();

		}

		mBossEnemyUIObj = GameObject.Find("BossEnemystates");
		mBossEnemyUIObj.AddComponent<EnemyUI>();

		mEnemyCahraStates = new BattleEnemyData[mStageNum][];

		for (int stage = 0; stage < mEnemyCahraStates.Length; stage++) {

			int enemyMax = BattleInfoManager.Instance.EnemyData [stage].Length;
			mEnemyCahraStates [stage] = new BattleEnemyData[enemyMax];

			for (int enemyNo = 0; enemyNo < mEnemyCahraStates [stage].Length; enemyNo++) {

				EnemyData enemyData = BattleInfoManager.Instance.EnemyData [stage] [enemyNo];
				mEnemyCahraStates [stage] [enemyNo] = new BattleEnemyData ();
				mEnemyCahraStates [stage] [enemyNo].SetData (enemyData, enemyNo);
			}
		}
	}
	/// <summary>
	/// Sets up the current stage's enemies. For each of the three slots it picks a UI panel,
	/// applies HP, and starts model loading. isEnemyLoaded is set after mEnemyNum callbacks.
	/// </summary>
	public void CreateEnemy() 
	{
		// スキル効果をチェックして、それぐらいいごの処理をきめる
		CheckEnemySkillTrigger();
		CheckEnemyAiTrigger();

		// mEnemyNum is the number of enemies in the current stage. The load counter below waits
		// for that many callbacks.
		mEnemyNum = mEnemyCahraStates[mStageNo].Length;

		// All panels start hidden, so only the panels picked below become visible.
		mBossEnemyUIObj.SetActive(false);

		for (int i = 0; i < 3; i++) {
			mEnemyUIObj[i].SetActive(false);
		}

		BattleData battleData = BattleInfoManager.Instance.BattleData [mStageNo];

		// The BGM restarts only when the stage's track differs from the one playing, so stages
		// that share a track keep playing without a break.
		if (mBgmName.IsNullOrEmpty () || !mBgmName.Equals (battleData.Bgm)) {
			CSoundManager.StopBgm ();
			mBgmName = battleData.Bgm;
			CSoundManager.PlayBgm (mBgmName);
		}

		int loadedCount = 0;
		System.Action CheckEnemyLoaded = () => {
			loadedCount++;
			if( loadedCount == mEnemyNum ) {
				isEnemyLoaded = true;
			}
		};

		Vector3[] posdata = battleData.PosData;

		for (int i = 0; i < 3; i++) {
			GameObject enObj;
			int idx;
			// 	エネミオブジェクトのUI設定とセットアップ UIは通常時、ボス時、3名制限解除時の３タイプあり それぞれの処理分により別れる
			if ( MPFManager.Instance.IsMPF && i == 0){
				mEnemyUI[i] = mBossEnemyUIObj.GetComponent<EnemyUI>();
				mEnemyCahraStates[mStageNo][i].SetBoss();
				mEnemyUI[i].DispRestLabel(false);
			}else if (i == 0 && battleData.BattleType == BATTLE_TYPE.BOSS && mEnemyCahraStates[mStageNo].Length == 1 ) 
			{
				mEnemyUI[i] = mBossEnemyUIObj.GetComponent<EnemyUI>();
				mEnemyCahraStates[mStageNo][i].SetBoss();
			}else if( mEnemyNum == 3 ) {
				//エネミーの並び替え
				//左端から
				if (i == 0) {
					// With three enemies, each one gets a panel by its x rank: lowest x goes to
					// panel 0, middle to 1, highest to 2. For example, with x = 2, -1, 5, enemy 0
					// gets panel 1, enemy 1 gets panel 0, and enemy 2 gets panel 2.
					if (posdata [0].x <= posdata [1].x && posdata [0].x <= posdata [2].x) {
						mEnemyUI[i] = mEnemyUIObj [0].GetComponent<EnemyUI>();
					} else if (posdata [0].x <= posdata [1].x || posdata [0].x <= posdata [2].x) {
						mEnemyUI[i] = mEnemyUIObj [1].GetComponent<EnemyUI>();
					} else {
						mEnemyUI[i] = mEnemyUIObj [2].GetComponent<EnemyUI>();
					}
				} else if (i == 1) {
					if (posdata [1].x <= posdata [0].x && posdata [1].x <= posdata [2].x) {
						mEnemyUI[i] = mEnemyUIObj [0].GetComponent<EnemyUI>();
					} else if (posdata [1].x <= posdata [0].x || posdata [1].x <= posdata [2].x) {
						mEnemyUI[i] = mEnemyUIObj [1].GetComponent<EnemyUI>();
					} else {
						mEnemyUI[i] = mEnemyUIObj [2].GetComponent<EnemyUI>();
					}
				} else if (i == 2) {
					if (posdata [2].x <= posdata [0].x && posdata [2].x <= posdata [1].x) {
						mEnemyUI[i] = mEnemyUIObj [0].GetComponent<EnemyUI>();
					} else if (posdata [2].x <= posdata [0].x || posdata [2].x <= posdata [1].x) {
						mEnemyUI[i] = mEnemyUIObj [1].GetComponent<EnemyUI>();
					} else {
						mEnemyUI[i] = mEnemyUIObj [2].GetComponent<EnemyUI>();
					}
				}

			} else if (mEnemyNum == 2) {
				//エネミーの並び替え
				//左端から
				if (i == 0) {
					// With two enemies, the left one takes panel 0 and the right one takes panel
					// 2. Slot 2 is given panel 1, which is hidden again below because there is no
					// third enemy.
					if (posdata [0].x <= posdata [1].x) {
						mEnemyUI[i] = mEnemyUIObj [0].GetComponent<EnemyUI>();
					} else {
						mEnemyUI[i] = mEnemyUIObj [2].GetComponent<EnemyUI>();
					}
				} else if (i == 1) {
					if (posdata [1].x <= posdata [0].x) {
						mEnemyUI[i] = mEnemyUIObj [0].GetComponent<EnemyUI>();
					} else {
						mEnemyUI[i] = mEnemyUIObj [2].GetComponent<EnemyUI>();
					}
				} else if (i == 2) {
					mEnemyUI[i] = mEnemyUIObj [1].GetComponent<EnemyUI>();
				}
			} else {
				// For any other count, slot 0 takes the centre panel 1, and the unused slots take
				// panels 0 and 2, which are then hidden.
				if (i == 0) {
					mEnemyUI[i] = mEnemyUIObj [1].GetComponent<EnemyUI>();
				}else if (i == 1) {
					mEnemyUI[i] = mEnemyUIObj [0].GetComponent<EnemyUI>();
				}else if (i == 2) {
					mEnemyUI[i] = mEnemyUIObj [2].GetComponent<EnemyUI>();
				}
			}
			mEnemyUI[i].SetActive(true);

			// Slots beyond this stage's enemy count are hidden and skipped, so no HP or model work
			// runs for them.
			if ( i >= mEnemyCahraStates[mStageNo] .Length ) {
				mEnemyUI [i].SetActive (false);
				continue;
			}

			mEnemyCahraStates[mStageNo][i].SetUI( mEnemyUI[i], SetSelTarget );

			// エネミーの状態にスキル発動効果チェック
			float maxHp = mEnemyCahraStates [mStageNo] [i].MaxHp * EnemyHpRateSkillEffect ( i );
			maxHp += EnemyHpValueSkillEffect ( i );
			float curHp = mEnemyCahraStates [mStageNo] [i].MaxHp * EnemyHpRateSkillEffect ( i );
			curHp += EnemyHpValueSkillEffect ( i );

			if (MPFManager.Instance.IsMPF) {
				if( MPFManager.Instance.MPFWeekInfo != null ){
					// In MPF mode HP comes from the week's high score, falls back to 100 when it
					// is zero or negative, and starts full.
					maxHp = (float)MPFManager.Instance.MPFWeekInfo.high_score;
				}
				if( maxHp <= 0 ){
					maxHp = 100.0f;
				}
				curHp = maxHp;
			}

			// レイドボスなら
			if ( RaidManager.Instance.IsRaidBoss ) {
				// A raid boss keeps the skill-adjusted maximum but takes its current HP from the
				// shared server value.
				curHp = RaidManager.Instance.raid_boss_battle_info.current_hp;
			}

			// ゲームサーバーと計算方式同じくしなため、先に小数点以下切り上げ
			maxHp = CUtility.toRoundUp( maxHp, 0 );
			curHp = CUtility.toRoundUp( curHp, 0 );

			// エネミーステータス 戦闘キャラHP設定
			mEnemyCahraStates[mStageNo][i].SetHp ( curHp, maxHp );

			enObj = mEnemyObj[i];
			// The slot index is copied so the load callback writes to the right slot.
			idx = i;

			//モブキャラ生成
			if (enObj == null)
			{
				string modelid = mEnemyCahraStates[mStageNo][i].ModelId;
				string motionid = mEnemyCahraStates[mStageNo][i].MotionId;
				FTBSUtility.SettingModel( modelid, motionid, FTBSUtility.TYPE_ENEMY, ( GameObject retObj ) => {
					if( retObj == null ) {
						CheckEnemyLoaded();
						return;
					}
					enObj = retObj;
					mEnemy[idx] = enObj.GetComponent<EnemyChara>();
					if( mEnemy[idx] != null ) {
						mEnemy[idx].SetIndex(idx);
					}
					Transform root = GameObject.Find("EnemyRoot").transform;
					mEnemyObj[idx] = mEnemy[idx].RootObject;

					// The enemy is placed at its stage position and turned 180° about Y. It then
					// goes under EnemyRoot with that node's layer on all children.
					mEnemyObj[idx].transform.position = posdata[idx];
					mEnemyObj[idx].transform.AddEulerAngleY(180f);
					mEnemyObj[idx].transform.parent = root;
					mEnemyObj[idx].ChangeLayerAllChild(root.gameObject.layer);
					CheckEnemyLoaded();
				});
			}

			if( MPFManager.Instance.IsMPF && i > 0 && mEnemyUI[i] != null){
				mEnemyUI[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Turns settingObj into a copy of the settingData template. It copies the Animator flags,
	/// optionally swaps the controller, copies the EnemyChara settings, and clones every child of
	/// the template under settingObj.
	/// </summary>
	private void enemySetting(GameObject settingObj, GameObject settingData, RuntimeAnimatorController animator)
	{
		Animator sAnimator = settingData.GetComponent<Animator>();
		Animator sSettingObj = settingObj.GetComponent<Animator>();
		// An Animator is added when missing, so the copies below always have a target.
		if (sSettingObj == null)
		{
			settingObj.AddComponent<Animator>();
			sSettingObj = settingObj.GetComponent<Animator>();
		}
		sSettingObj.applyRootMotion = sAnimator.applyRootMotion;
		sSettingObj.animatePhysics = sAnimator.animatePhysics;
		sSettingObj.cullingMode = sAnimator.cullingMode;
		if (animator != null)
		{
			sSettingObj.runtimeAnimatorController = animator;
		}

		EnemyChara sData = settingData.GetComponent<EnemyChara>();
		settingObj.AddComponent<EnemyChara>();
		EnemyChara sNewData = settingObj.GetComponent<EnemyChara>();
		sNewData.settingCopy(sData);

		int datanum = settingData.transform.childCount;

		for (int inum = 0; inum < datanum; inum++)
		{
			GameObject sChildObj = settingData.transform.GetChild(inum).gameObject;
		
			GameObject data_view = GameObject.Instantiate(sChildObj) as GameObject;
			// Instantiate adds "(Clone)" to names, so each clone gets its original child name
			// back.
			data_view.name = sChildObj.name;

			data_view.transform.parent = settingObj.transform;
		}
	}

	/// <summary>
	/// Creates and initialises the effect manager, then registers the nine named effects with their
	/// data types.
	/// </summary>
	void effectInit()
	{
		EffectManager.Create();
		CSingletonMonoBehaviour<EffectManager>.Instance.Init();

		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_attack00", EffectData.TYPE.FBX);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_hissatu00", EffectData.TYPE.FBX);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_magic00", EffectData.TYPE.FBX);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_hit_00", EffectData.TYPE.FBX);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("heal_00", EffectData.TYPE.SHURIKEN_MAGIC);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("magic_00", EffectData.TYPE.SHURIKEN_MAGIC);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("magic_01", EffectData.TYPE.SHURIKEN_MAGIC);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_natsu_attack03", EffectData.TYPE.FBX);
		CSingletonMonoBehaviour<EffectManager>.Instance.AddData("ef_natsu_sp_attack01", EffectData.TYPE.FBX);
	}

	void SetVisible(CharaBase obj, bool visible)
	{
		obj.SetVisible(visible);
	}
	void SetVisibleChara(int number, bool visible)
	{
		// An index past the end of the array, or an empty slot left by a failed load, is silently
		// ignored.
		if (number >= mChara.Length) {
			return;
		}
		if (mChara [number] == null) {
			return;
		}
		SetVisible(mChara [number], visible);
	}
	void SetVisibleEnemy(int number, bool visible)
	{
		if (number >= mEnemy.Length) {
			return;
		}
		if (mEnemy [number] == null) {
			return;
		}
		SetVisible(mEnemy [number], visible);
	}
	void SetVisibleOnAll()
	{
		// Each of these loops skips empty slots, so models that failed to load are left alone.
		for (int i = mChara.Length, i2 = 0; i2 < i; i2++) {
			if (mChara [i2] == null) {
				continue;
			}
			SetVisible (mChara [i2], true);
		}
		for (int i = mEnemy.Length, i2 = 0; i2 < i; i2++) {
			if (mEnemy [i2] == null) {
				continue;
			}
			SetVisible (mEnemy [i2], true);
		}
	}
	void SetVisibleOffAll()
	{
		for (int i = mChara.Length, i2 = 0; i2 < i; i2++) {
			if (mChara [i2] == null) {
				continue;
			}
			SetVisible (mChara [i2], false);
		}
		for (int i = mEnemy.Length, i2 = 0; i2 < i; i2++) {
			if (mEnemy [i2] == null) {
				continue;
			}
			SetVisible (mEnemy [i2], false);
		}
	}
	void SetVisibleOnCharaAll(){
		for (int i = mChara.Length, i2 = 0; i2 < i; i2++) {
			if (mChara [i2] == null) {
				continue;
			}
			SetVisible (mChara [i2], true);
		}
	}

	void SetVisibleOffCharaAll(){
		for (int i = mChara.Length, i2 = 0; i2 < i; i2++) {
			if (mChara [i2] == null) {
				continue;
			}
			SetVisible (mChara [i2], false);
		}
	}
	void SetVisibleOnEnemyAll(){
		for (int i = mEnemy.Length, i2 = 0; i2 < i; i2++) {
			if (mEnemy [i2] == null) {
				continue;
			}
			SetVisible (mEnemy [i2], true);
		}
	}
	
	void SetVisibleOffEnemyAll(){
		for (int i = mEnemy.Length, i2 = 0; i2 < i; i2++) {
			if (mEnemy [i2] == null) {
				continue;
			}
			SetVisible (mEnemy [i2], false);
		}
	}

	/// <summary>
	/// If the current target is dead or mIsTaregetEnemy is false, it re-targets through
	/// SerchAtkEnemy using the acting unit's element. Then everything is hidden except the actor
	/// and its target.
	/// </summary>
	public void PlayerBeginAction(int index)
	{
		isAction = true;

		if( mEnemyCahraStates[mStageNo][mTargetEnemyNo].Hp <= 0 || !mIsTaregetEnemy) {
			mTargetEnemyNo = SerchAtkEnemy(mCharaStates[ index ].ElementType);
		}

		// 全員非表示に
		SetVisibleOffAll();

		// 行動選択したユニットを表示
		SetVisibleChara(index, true);
		// 攻撃相手を表示
		SetVisibleEnemy(mTargetEnemyNo, true);
	}

	/// <summary>
	/// Every loaded player model goes back to its wait state, not only the one that acted.
	/// </summary>
	public void PlayerEndAction()
	{
		foreach( Chara obj in mChara ) {
			if( obj == null ) {
				continue;
			}
			obj.setWait();
		}
		isAction = false;
	}

	/// <summary>
	/// Turns off the special-attack button, picks the player target through GetEnemyAtkTarget, and
	/// moves both models to the origin. The attacking enemy is then offset by the settings found
	/// for the target's model ID.
	/// </summary>
	public void EnemyBeginAction()
	{
		// 必殺ボタンをOFFに
		CharaSpOkUIActive(false);
		isAction = true;
		mTargetPlayerNo = GetEnemyAtkTarget();

		int temptarget = mTargetPlayerNo;
		int tempenemy = mEnemyActionIndex;
		mChara[temptarget].SetPosition( new Vector3(0, 0, 0) );
		mEnemy[tempenemy].SetPosition( new Vector3(0, 0, 0) );

		// 毎回ユニット取得しなおして、モデルIDキーに一致オフセットデータを適用する それ以外の場合はセットしない
		ModelSettingData data = ModelSettingDataManager.GetData(mCharaStates[temptarget].ModelId);
		// The offset applies only when settings exist for that model ID. Otherwise the enemy stays
		// at the origin.
		if (data != null) {
			mEnemy[tempenemy].AddPosition(data.mOffset);
		}

		SetVisibleOffAll();
		// 行動順番のとエネミーと
		SetVisibleChara(temptarget, true);
		SetVisibleEnemy(tempenemy, true);
	}

	/// <summary>
	/// Returns the enemy that acted, tracked by mEnemyActionIndex, to its wait state.
	/// </summary>
	public void EnemyEndAction()
	{
		int tempenemy = mEnemyActionIndex;
		mEnemy[tempenemy].setWait();
		isAction = false;
	}

	/// <summary>
	/// Like EnemyEndAction, but resets the player's current target enemy (mTargetEnemyNo) instead
	/// of the enemy that acted.
	/// </summary>
	public void TargetEnemyEndAction()
	{
		int tempenemy = mTargetEnemyNo;
		mEnemy[tempenemy].setWait();
		isAction = false;
	}

}
