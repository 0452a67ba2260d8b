/*
 * Runs the battle turn flow for both sides: the enemy intro and enemy turn, how an enemy picks its
 * action and its target, the player turn start, and the end of an MPF battle on the network. The
 * methods push the scene forward through SetState, and callbacks from the camera, LWF and
 * turn-start UI carry the steps that must wait for animation. The isAction flag is raised while
 * such a step runs and lowered when it ends. Skill effects are attached to units with an absolute
 * expiry turn or a duration, and are dropped later by the turn and time methods, which compare
 * against mTurnNum or the elapsed time passed in.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;
using LordaNia;

/// <summary>
/// [BattleScene] バトルシーン管理クラス.
/// </summary>
public partial class BattleSceneManager : MonoBehaviour {
	//=============================================================================
	// メソッド.
	//=============================================================================
	/// <summary>
	/// 敵の攻撃するプレイヤキャラを取得.
	/// </summary>
	/// <returns>The enemy atk target.</returns>
	private int GetEnemyAtkTarget()
	{
		// Reads the enemy whose action is being resolved; mEnemyActionIndex and mStageNo must
		// already point at it.
		BattleEnemyData enemyData = mEnemyCahraStates[mStageNo][mEnemyActionIndex];
		int index = enemyData.GetAiIndex();

		BattleEnemyAiData aiData = enemyData.AiData[index];

		// ターゲット抽選する.
		int targetProbAll = 0;
		// Sums the weights so the draw below can map a random number onto one target rule; with no
		// weights or all zero, the draw falls through and rule 0 is used.
		for(int i = 0; i < aiData.TargetProb.Length; i++) {
			targetProbAll += aiData.TargetProb[i];
		}

		// Random.Range with int bounds excludes the maximum, so rand lies in 0..total-1. Example:
		// weights {50,30,20} and rand 65 give running sums 50 and 80, so index 1 is picked.
		int rand = UnityEngine.Random.Range(0, targetProbAll);
		int probSum = 0;
		int targetIndex = 0;
		for(int i = 0; i < aiData.TargetProb.Length; i++) {
			probSum += aiData.TargetProb[i];
			if(rand < probSum) {
				targetIndex = i;
				break;
			}
		}


		List<int>				targetIndexList = new List<int>();

		// The drawn rule decides which element match makes a player character eligible.
		AI_TARGET_TYPE			targetType = aiData.Target[targetIndex];

		// Collects every living character whose element bonus against this enemy fits the rule:
		// NORMAL wants NONE, RESIST wants DISADVANTAGE, WEAK wants ADVANTAGE.
		for(int i = 0; i < mCharaStates.Length; i++) {
			// 叩けないキャラはスルー
			if(mCharaStates[i] == null) { continue; }
			if(mCharaStates[i].Hp == 0.0f) { continue; }

			BattleDefine.CHARA_TYPE_BOUNUS bounus = GetCharaTypeBounus(enemyData.ElementType, mCharaStates[i].ElementType);
			switch(targetType) {
			case AI_TARGET_TYPE.NORMAL:
				if(bounus == BattleDefine.CHARA_TYPE_BOUNUS.NONE) {
					targetIndexList.Add(i);
				}
				break;
			case AI_TARGET_TYPE.RESIST:
				if(bounus == BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE) {
					targetIndexList.Add(i);
				}
				break;
			case AI_TARGET_TYPE.WEAK:
				if(bounus == BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE) {
					targetIndexList.Add(i);
				}
				break;
			}

		}

		// No character fits the rule, so the enemy falls back to the living character with the
		// lowest HP.
		if (targetIndexList.Count == 0) {
			targetIndexList.Clear();
			targetIndexList = null;
			float							minHp = float.MaxValue;
			int								minHpCharaIndex = 0;

			for(int i = 0; i < mCharaStates.Length; i++) {
				// 叩けないキャラはスルー
				if(mCharaStates[i] == null) { continue; }
				if(mCharaStates[i].Hp == 0.0f) { continue; }

				// The strict less-than keeps the first index on equal HP. If no character is
				// alive, the result stays 0.
				if(mCharaStates[i].Hp < minHp) {
					minHp = mCharaStates[i].Hp;
					minHpCharaIndex = i;
				}
			}

			// HPが最小のキャラ
			return minHpCharaIndex;
		}

		// ターゲットかずから一人選択
		int pick = targetIndexList[UnityEngine.Random.Range(0, targetIndexList.Count)];
		// Otherwise one eligible character is chosen with equal odds.
		targetIndexList.Clear();
		targetIndexList = null;
		return pick;

	}

	/// <summary>
	/// ステート.
	/// </summary>
	public void EnemyDispStart()
	{
		// Stays true while the intro animation plays. The camera callback below moves the state
		// on.
		isAction = true;
		// The last argument is true only on the final stage, where mStageNo equals mStageNum - 1.
		mStageStart.StartIn(mStageNo + 1, mStageNum, 20, (mStageNo == mStageNum - 1));

		// スキップ表示イベント&消す.
		CTouch.TouchEventHandler skipEvent00 = new CTouch.TouchEventHandler(EnemyDispStartSkip00);
		CTouch.OnTouchReleaseEvent += skipEvent00;

		// Hides everything, then shows only the enemies that exist on this stage.
		SetVisibleOffAll();

		for(int i = 0; i < mEnemyObj.Length; i++) {
			if(mEnemyObj[i] == null) { continue; }
			SetVisibleEnemy(i, true);
		}

		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel();
		string cameraName = string.Empty;
		// 敵の症状でカメラを分岐.
		if(mStageNo != mStageNum - 1) {
			if(mEnemyNum == 1) {
				cameraName = mCameraList[7];
			}
			else if(mEnemyNum == 2) {
				cameraName = mCameraList[8];

			}
			else if(mEnemyNum == 3) {
				cameraName = mCameraList[9];
			}
		}
		else {
			cameraName = mCameraList[5];
		}
		// When the camera clip finishes, the stage banner ends, the skip handler is removed and
		// the state moves to ENEMY_DISP_START_END.
		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.MoveCameraFromFBX(m3DCamera, cameraName,
			() => {
				mStageStart.End();
				CTouch.OnTouchReleaseEvent -= skipEvent00;
				SetState(BattleSceneManager.BATTLE_STATE.ENEMY_DISP_START_END);
			}, false);

		// Only after ENEMY_RELOAD does the screen fade in from black, and the fade manager is
		// reset once it completes.
		if(mPrevBattleState == BattleSceneManager.BATTLE_STATE.ENEMY_RELOAD) {
			CSingletonMonoBehaviour<FadeManager>.Instance.StartFadeIn(
				AppManager.SystemUIRoot, Color.black, 1.0f,
				UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1,
				() => {
					CSingletonMonoBehaviour<FadeManager>.Instance.Reset();
				});
		}
		// Set right away so the scene waits until the camera callback changes the state.
		SetState(BattleSceneManager.BATTLE_STATE.ENEMY_DISP_START_WAIT);
	}

	/// <summary>
	/// スキップ.
	/// </summary>
	private void EnemyDispStartSkip00()
	{
		// A touch release cancels the running camera move and any fade, cutting the intro short.
		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel();
		CSingletonMonoBehaviour<FadeManager>.Instance.Reset();
	}

	/// <summary>
	/// ステート終了後にステートを設定.
	/// </summary>
	public void EnemyDispStartEnd()
	{
		// 個人バトルだった場合.
		if (SingletonTemplate<MPFManager>.Instance.IsMPF)
		{
			// An MPF battle goes through BATTLE_REVIVAL; any other battle starts directly.
			SetState(BattleSceneManager.BATTLE_STATE.BATTLE_REVIVAL);
		}
		else
		{
			SetState(BattleSceneManager.BATTLE_STATE.BATTLE_START);
		}
	}

	/// <summary>
	/// 敵のいくつかのパラメータの初期設定.
	/// </summary>
	private void EnemyTurnStart()
	{
		// Every existing enemy is put back in its wait pose and start position before its turn.
		foreach(EnemyChara enemyChara in mEnemy) {
			if(enemyChara == null) { continue; }
			enemyChara.setWait();
			enemyChara.setInitPos();
		}

		mLacrymaManager.SetLacrymaBoard(false);

		// 敵のターンになる前に、カメラを元に戻す
		ResetPlayerTurnCamera();

		isAction = true;
		// After the first call, later calls stop here and clear isAction, so the banner, sound and
		// camera below run once per setting of mEnemyTurnInitFlg.
		if(mEnemyTurnInitFlg) {
			isAction = false;

			return;
		}
		mEnemyTurnInitFlg = true;

		// The enemy-turn LWF widget is created on first use and cached. Its load callback hides it
		// and clears isAction when it fires.
		if(mEnemyTurnLwf == null) {
			GameObject  enemyHudObj = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
			mEnemyTurnLwf = enemyHudObj.GetComponent<UILWFObject>();
			mEnemyTurnLwf.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_turn.lwfdata/battle_enemy_turn", 20, false, () => {
				// キャッシュ
				mEnemyTurnLwf.gameObject.SetActive(false);
				isAction = false;
			});
			enemyHudObj.AddComponent<LwfControlBattle>(); // Lwfコントロールも動的に付ける.
		}
		// Shows and replays the cached banner each time this point is reached.
		mEnemyTurnLwf.gameObject.SetActive(true);
		mEnemyTurnLwf.play();

		string seName = Instance.GetSeName(BattleDefine.BATTLE_SE.SE_ENEMY_TURN);
		CSoundManager.PlaySe(seName);

		EnemyTurnStartCamera();
	}

	/// <summary>
	/// カメラ処理をここへ集結させる.
	/// </summary>
	public void EnemyTurnStartCamera()
	{
		int index = mEnemyActionIndex;
		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel();

		// The camera position and look point are fixed offsets from the acting enemy's position,
		// so the view follows whichever enemy acts.
		Vector3	pos = mEnemyObj[index].transform.position;

		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.MoveCameraLookAt(m3DCamera,
			EnemyTurnCameraPos + pos, EnemyTurnCameraPos + pos, EnemyTurnLookPos + pos, 0.01f);

		// Only the acting enemy stays visible during its turn camera.
		SetVisibleOffAll();
		SetVisibleEnemy(index, true);
	}

	/// <summary>
	/// 敵の行動.
	/// </summary>
	public void EnemyProc()
	{
		// Cleared so the action states can tell when the enemy's motion has finished.
		mIsMotionEnd = false;
		BattleEnemyData enemyData = mEnemyCahraStates[mStageNo][mEnemyActionIndex];
		int index = enemyData.GetAiIndex();
		// SpIndex is treated as 1-based, with 0 meaning no SP skill. A normal action is chosen
		// when there is no Sp array, SpIndex is 0, or SpIndex-1 lies past the end. Example:
		// Sp.Length 2 and SpIndex 3 give 2 <= 2, so the enemy uses a normal action.
		if(enemyData.Sp == null || enemyData.AiData[index].SpIndex == 0 || enemyData.Sp.Length <= enemyData.AiData[index].SpIndex - 1) {
			SetState(BattleSceneManager.BATTLE_STATE.ENEMY_ACTION);
		}
		else {
			SetState(BattleSceneManager.BATTLE_STATE.ENEMY_SP_ACTION);
		}
	}

	/// <summary>
	/// 消去レスポンス対応.
	/// </summary>
	public void Init_MPFClear()
	{
		// パーティクル消す.
		CSingletonMonoBehaviour<EffectManager>.Instance.AllDestroy();
		
		// Offline there is no server reply, so the reply handler runs at once with null, which
		// takes the fallback scene path.
		if (AppManager.IsNetOffline)
		{
			recv_mpf_battle_end_r(null);
			return;
		}

		// 調査のためuint型からintへ格上げ. ゲーム可用性への対応
		uint atk_damage = SingletonTemplate<BattleInfoManager>.Instance.Score.total_atk_damage;
		// The unsigned damage goes through float and is clamped to 0..int.MaxValue, so oversized
		// totals are capped. The float step can round large values.
		uint total_atk_damage = (uint)FTBSUtility.Clamp<float>((float)atk_damage, 0.0f, int.MaxValue);

		string logData = CJSONDataManager.toJSONData<BattleLogData>(SingletonTemplate<BattleInfoManager>.Instance.BattleLog);
		
		// Marks this as a normal finish; mpf_battle_result_info_r reads this flag to choose the
		// next scene.
		BattleSceneManager.Instance.mIsMPFRetire = false;

		CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_mpf_battle_end
			(SingletonTemplate<MPFManager>.Instance.mpf_battle_info.event_id, total_atk_damage, logData);
	}

	/// <summary>
	/// 撤退時レスポンス対応.
	/// </summary>
	public void Init_MPFRetire()
	{
		// パーティクル消す.
		CSingletonMonoBehaviour<EffectManager>.Instance.AllDestroy();

		if (AppManager.IsNetOffline)
		{
			recv_mpf_battle_end_r(null);
			return;
		}

		// On retire, zero damage and an empty log are sent for the event.
		uint total_atk_damage = 0;
		string logData = string.Empty;

		// Tells the result handler to return to the quest scene instead of the result scene.
		BattleSceneManager.Instance.mIsMPFRetire = true;

		CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_mpf_battle_end
			(SingletonTemplate<MPFManager>.Instance.mpf_battle_info.event_id, total_atk_damage, logData);
	}

	/// <summary>
	/// 個人戦バトル終了情報応答.
	/// </summary>
	/// <param name="param"></param>
	/// <returns></returns>
	public bool recv_mpf_battle_end_r(CGameClientProtocol.CJsonRecvParamMpfBattleEndR param)
	{
		// セーブデータの削除
		SaveBattleData_Del();

		// Local cleanup runs before the result is checked, so saved battle data and the battle
		// flag are cleared even on failure.
		CSoundManager.Stop();

		// バトル中フラグを解除する
		SingletonTemplate<PlayerData>.Instance.IsBattleFlg = false;

		//　結果が0でなければ.
		if (param == null || param.result != 0)
		{
			if (LobiManager.Instance)
			{
				LobiManager.StopRecoding();
			}

			LoadingScene.mNextSceneName = "QuestScene";
			AppManager.LoadLevel("LoadingScene");
			return true;
		}
		return true;
	}
	/// <summary>
	/// 個人戦バトル結果情報応答.
	/// </summary>
	/// <param name="param"></param>
	/// <returns></returns>
	public bool mpf_battle_result_info_r(CGameClientProtocol.CJsonRecvParamMpfBattleResultInfoR param)
	{
		// The server result is stored before any scene load, so the next scene can read it.
		SingletonTemplate<BattleInfoManager>.Instance.MpfBattleResultInfo = param.mpf_battle_result_info;

		// A retire returns to the quest scene; a normal finish opens MPFResultScene.
		if (Instance.mIsMPFRetire)
		{
			if (LobiManager.Instance)
			{
				LobiManager.StopRecoding();
			}

			LoadingScene.mNextSceneName = "QuestScene";
			AppManager.LoadLevel("LoadingScene");
		}
		else
		{
			AppManager.LoadLevel("MPFResultScene");
		}
		return true;
	}

	/// <summary>
	/// プレイヤーのターンスタート.
	/// </summary>
	private void PlayerTurnStart()
	{
		// The battle UI may have been hidden during the enemy phase, so it is shown again.
		if(!mBattleUiObj.activeSelf) {
			mBattleUiObj.SetActive(true);
		}

		ResetAtkValueUI();
		ResetHealValueUI();

		isAction = true;

		// A restored skip bonus is used once and then cleared, so later turns compute their own.
		if (mIsLoadSkipBonus)
		{
			// 復元したスキップボーナスを初期設定.
			mSkipBounusTime = mLoadSkipBounusTime;
			mLoadSkipBounusTime = 0.0f;
			mIsLoadSkipBonus = false;
		}
		else if (mTurnNum != 0)
		{
			// From the second turn on, the bonus is half of the action time left, passed through
			// toRoundDown with 0. Example: 7.0 seconds left gives 3.5 before rounding. On turn 0
			// with nothing restored, the previous mSkipBounusTime is kept.
			mSkipBounusTime = CUtility.toRoundDown(mLacrymaManager.GetRestActionTime() * 0.5f, 0);
		}
		mLacrymaManager.ResetActionTime(mSkipBounusTime);

		// The banner shows the new action time as an int. When its intro ends, PlayerTurnStartProc
		// carries on the turn.
		mPlayerTurnStart.Start_In_Start((int)mLacrymaManager.GetActionTime(), 20, () => {
			PlayerTurnStartProc();
		});

		string seName = Instance.GetSeName(BattleDefine.BATTLE_SE.SE_PLAYER_TURN);
		CSoundManager.PlaySe(seName);

		// Resets the SP usage counter before any SP can be spent this turn.
		ResetSpUseIndexList();	// SPどれだけつかってるのかのカウンタをはじめに初期化するため.

		SetState(BattleSceneManager.BATTLE_STATE.PLAYER_TURN_START_WAIT);


		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel();
		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.MoveCameraFromFBX(m3DCamera, mCameraList[0], null, true);
	}

	/// <summary>
	/// プレイヤーのターンスタート後処理.
	/// </summary>
	public void PlayerTurnStartProc()
	{	
		// On the first turn the starting turn number is recorded. The flag is cleared between the
		// two calls, so the second call sees mIsFarstTurn as false.
		if(mIsFarstTurn) {
			mStartTurnNum = mTurnNum;
			PlayerBattleStartSkillEffect();
			mIsFarstTurn = false;
			PlayerBattleStartSkillEffect(); // 2回実行してしまっているが...リーダースキルと(あれば)ギミックの両方を対象とする.
		}

		// The log and save run before mTurnNum is incremented, so they record the turn number as
		// it was before this increment.
		SetTurnLog();

		SaveBattleData(false);


		PlayerTurnStartSkillEffect();
		// The increment comes before DecUnitSkillEffectTurn, so effects whose expiry turn equals
		// the new number are removed now.
		mTurnNum++;

		DecUnitSkillEffectTurn();

		isAction = true;
		mLacrymaManager.SetActive(true);

		// The callback is set before Start_Move_Start so it is in place when the move ends; it
		// plays the sound, shows the gauge label and frees input.
		mPlayerTurnStart.SetMoveEndAct(() => {
			string seName = Instance.GetSeName(BattleDefine.BATTLE_SE.SE_GET_JEWEL);
			CSoundManager.PlaySe(seName);

			mLacrymaManager.SetActiveTimeGaugeLabel(true);

			isAction = false;

			// チュートリアル.
			if(SingletonTemplate<TutorialManager>.Instance.IsTutorial) {
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_PLAYER_TURN;
			}

		});
		mPlayerTurnStart.Start_Move_Start();
	}

	/// <summary>
	/// ステート終了後にステートを設定.
	/// </summary>
	public void PlayerTurnStartEnd()
	{
		// Player input starts in CHARA_PART once the turn-start sequence has ended.
		SetState(BattleSceneManager.BATTLE_STATE.CHARA_PART);
	}

	/// <summary>
	/// player　のターンカメラ設定
	/// </summary>
	public void SetPlayerTurnCamera()
	{
		// The bPlayerTurnCamera flag makes this and ResetPlayerTurnCamera run only on a real
		// change, so repeated calls do nothing.
		if (bPlayerTurnCamera) return;

		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel();

		m3DCamera.transform.localPosition	= new Vector3( 0.0f, 0.5f, -0.8f );
		m3DCamera.transform.localRotation	= Quaternion.Euler( 5.5f, 0.0f, 0.0f );

		Camera c				= m3DCamera.GetComponent<Camera>();
		c.nearClipPlane			= 1.0f;
		// The viewport takes the top 40% of the screen (y from 0.6, height 0.4), and all
		// characters are hidden while it is in use.
		c.rect					= new Rect( 0.0f, 0.6f, 1.0f, 0.4f );
		c.fieldOfView			= 55.0f;

		SetVisibleOffCharaAll();
		bPlayerTurnCamera		= true;
	}

	/// <summary>
	/// player　のターンカメラ戻し設定
	/// </summary>
	public void ResetPlayerTurnCamera()
	{
		if ( !bPlayerTurnCamera ) return;

		// Restores the full-screen viewport and the values overwritten in SetPlayerTurnCamera,
		// then shows the characters again.
		m3DCamera.transform.localPosition	= new Vector3( 0.0f, 1.0f, -2.0f );
		m3DCamera.transform.localRotation	= Quaternion.Euler( 0.0f, 0.0f, 0.0f );

		Camera c				= m3DCamera.GetComponent<Camera>();
		c.nearClipPlane			= 0.03f;
		c.rect					= new Rect( 0.0f, 0.0f, 1.0f, 1.0f );
		c.fieldOfView			= 60.0f;

		SetVisibleOnCharaAll();
		bPlayerTurnCamera		= false;
	}

	/// <summary>
	/// スキルエフェクトを付与.
	/// </summary>
	/// <param name="charaData">Chara.</param>
	/// <param name="skillData">Skill data.</param>
	public void SetAttachSkillEffect(BattleUnitData charaData, BattleSkillData skillData)
	{
		for(int effectIndex = 0; effectIndex < skillData.SkillEffectData.Length; effectIndex++) {
			BattleSkillEffectData skillEffectData = skillData.SkillEffectData[effectIndex];

			// Each effect takes the skill's Uid. The removal methods pass this uid to
			// RemoveSkillEffectIndex.
			skillEffectData.SetUID(skillData.Uid);

			// ターン経過してなくなるスキルはターンを設定.
			if(skillEffectData.SkillEffectData.mTurn != 0) {
				// The expiry is stored as an absolute turn. Example: applied on turn 3 with mTurn
				// 2, it expires at turn 5. A value of 0 means no turn limit.
				int setTurn = mTurnNum + skillEffectData.SkillEffectData.mTurn;
				skillEffectData.SetTurn(setTurn);
			}
			else {
				skillEffectData.SetTurn(0);
			}
			// 時間経過してなくなるスキルはターンを設定.
			if(skillEffectData.SkillEffectData.mTime != 0.0f) {
				// A non-zero mTime becomes a duration checked against elapsed time by the time
				// methods; 0 means no time limit.
				skillEffectData.SetTime(skillEffectData.SkillEffectData.mTime);
			}
			else {
				skillEffectData.SetTime(0.0f);
			}

			Action none = () => { };
			Action self = () => {
				charaData.AddSkillEffect(skillEffectData);
			};
			Action enemyOne = () => {
				// The current target is kept unless it is dead or no target was chosen, in which
				// case SerchAtkEnemy picks one using the caster's element.
				if(mEnemyCahraStates[mStageNo][mTargetEnemyNo].Hp <= 0.0f || !mIsTaregetEnemy) {
					mTargetEnemyNo = SerchAtkEnemy(charaData.ElementType);
				}
				mEnemyCahraStates[mStageNo][mTargetEnemyNo].AddSkillEffect(skillEffectData);

			};
			Action enemyRandom = () => {
				// Same retargeting and attachment as enemyOne.
				if(mEnemyCahraStates[mStageNo][mTargetEnemyNo].Hp <= 0.0f || !mIsTaregetEnemy) {
					mTargetEnemyNo = SerchAtkEnemy(charaData.ElementType);
				}
				mEnemyCahraStates[mStageNo][mTargetEnemyNo].AddSkillEffect(skillEffectData);

			};
			Action enemyAll = () => {
				// Every living enemy of the current stage gets the effect.
				for(int j = 0; j < mEnemyCahraStates[mStageNo].Length; j++) {
					if(mEnemyCahraStates[mStageNo][j].Hp > 0.0f) {
						mEnemyCahraStates[mStageNo][j].AddSkillEffect(skillEffectData);
					}
				}
			};
			Action teamAll = () => {
				// 回復スキルと回復スキルは重複付加しない.
				if(skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.BATTLE_START_HEAL_RATE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.BATTLE_START_HEAL_VALUE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_HEAL_RATE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_HEAL_VALUE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_HEAL_RATE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_HEAL_VALUE ) {

					// 攻撃したキャラへ回復効果かかる...
					charaData.AddSkillEffect(skillEffectData);

				}
				else {
					for(int i = 0; i < mCharaStates.Length; i++) {
						if(mCharaStates[i] == null) { continue; }
						// 属性・属性がなく、属性指定しかないような場合.
						if((skillData.ElementType.Exists((e) => e == mCharaStates[i].ElementType))
							|| mCharaStates[i].GetIsUnitGropu(skillData.UnitGroupType)) {		// 属性.
							mCharaStates[i].AddSkillEffect(skillEffectData);
						}
						else if(skillData.ElementType.Exists((e) => e == ELEMENT_TYPE.NONE)) {	// 属性なし.
							if(skillData.UnitGroupType.Exists((t) => t == UNIT_GROUP_TYPE.NONE)) {
								mCharaStates[i].AddSkillEffect(skillEffectData);
							}
						}
					}
				}
			};
			Action teamElement = () => {
				// 回復スキルと回復スキルは重複付加しない.
				if(skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.BATTLE_START_HEAL_RATE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.BATTLE_START_HEAL_VALUE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_HEAL_RATE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_HEAL_VALUE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_HEAL_RATE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_HEAL_VALUE ) 
				{
				
					// 攻撃したキャラへ回復効果かかる...
					charaData.AddSkillEffect(skillEffectData);
					
				}
				else 
				{
					// Only teammates whose element is in the skill's element list receive it.
					for(int i = 0; i < mCharaStates.Length; i++) {
						if(mCharaStates[i] == null) { continue; }
						if(skillData.ElementType.Exists((e) => e == mCharaStates[i].ElementType)) {
							mCharaStates[i].AddSkillEffect(skillEffectData);
						}
					}
				}
			};
			Action teamGroup = () => {
				// 回復スキルと回復スキルは重複付加しない.
				if(skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.BATTLE_START_HEAL_RATE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.BATTLE_START_HEAL_VALUE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_HEAL_RATE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_HEAL_VALUE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_HEAL_RATE
					|| skillEffectData.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_HEAL_VALUE ) 
				{
				
					// 攻撃したキャラへ回復効果かかる...
					charaData.AddSkillEffect(skillEffectData);
					
				}
				else 
				{
					for(int i = 0; i < mCharaStates.Length; i++) {
						if(mCharaStates[i] == null) { continue; }
						// Only teammates in one of the skill's unit groups receive it.
						if(mCharaStates[i].GetIsUnitGropu(skillData.UnitGroupType)) {
							mCharaStates[i].AddSkillEffect(skillEffectData);
						}

					}
				}


			};
			// The matching target delegate is run once per effect, so a multi-effect skill
			// attaches each effect separately.
			SetTargetAct(skillData.Target, none, self, enemyOne, enemyRandom, enemyAll, teamAll, teamElement, teamGroup);

			mSkillEffectUid++;
		}
	}

	/// <summary>
	/// 敵からのスキルエフェクトを設定.
	/// </summary>
	/// <param name="enemyData">Enemy data.</param>
	/// <param name="skillData">Skill data.</param>
	public void SetAttachEnemySkillEffect(BattleEnemyData enemyData, BattleSkillData skillData)
	{
		for(int i = 0; i < skillData.SkillEffectData.Length; i++) {
			BattleSkillEffectData skillEffectData = skillData.SkillEffectData[i];
			
			skillEffectData.SetUID(skillData.Uid);

			// ターン経過してなくなるスキルはターンを設定.
			if(skillEffectData.SkillEffectData.mTurn != 0) {
				// Expiry turns and durations follow the same rules as for player skills.
				int setTurn = mTurnNum + skillEffectData.SkillEffectData.mTurn;
				skillEffectData.SetTurn(setTurn);
			}
			else {
				skillEffectData.SetTurn(0);
			}
			// 時間経過してなくなるスキルはターンを設定.
			if(skillEffectData.SkillEffectData.mTime != 0.0f) {
				skillEffectData.SetTime(skillEffectData.SkillEffectData.mTime);
			}
			else {
				skillEffectData.SetTime(0.0f);
			}

			Action none = () => { };
			Action self = () => {
				enemyData.AddSkillEffect(skillEffectData);

			};
			// From the enemy's side, enemy targets mean the player party. A value of -1 in
			// mTargetPlayerNo means no target yet, so one is drawn with GetEnemyAtkTarget.
			Action enemyOne = () => {
				if(mTargetPlayerNo == -1) {
					mTargetPlayerNo = GetEnemyAtkTarget();
				}
				mCharaStates[mTargetPlayerNo].AddSkillEffect(skillEffectData);
			};
			Action enemyRandom = () => {
				if(mTargetPlayerNo == -1) {
					mTargetPlayerNo = GetEnemyAtkTarget();
				}
				mCharaStates[mTargetPlayerNo].AddSkillEffect(skillEffectData);

			};
			Action enemyAll = () => {
				// Every living player character gets the effect.
				for(int j = 0; j < mCharaStates.Length; j++) {
					if(mCharaStates[j] == null) { continue; }
					if(mCharaStates[j].Hp > 0.0f) {
						mCharaStates[j].AddSkillEffect(skillEffectData);
					}
				}

			};
			Action teamAll = () => {
				// Living enemies qualify by element or unit group, or all of them when both of the
				// skill's lists contain NONE.
				for(int j = 0; j < mEnemyCahraStates[mStageNo].Length; j++) {
					if(mEnemyCahraStates[mStageNo][j].Hp > 0.0f) {
						if(skillData.ElementType.Exists((e) => e == mEnemyCahraStates[mStageNo][j].ElementType)
							|| mEnemyCahraStates[mStageNo][j].GetIsUnitGropu(skillData.UnitGroupType)) {		// 属性.
							mEnemyCahraStates[mStageNo][j].AddSkillEffect(skillEffectData);
						}
						else if(skillData.ElementType.Exists((e) => e == ELEMENT_TYPE.NONE)) {	// 属性なし
							if(skillData.UnitGroupType.Exists((t) => t == UNIT_GROUP_TYPE.NONE)) {
								mEnemyCahraStates[mStageNo][j].AddSkillEffect(skillEffectData);
							}
						}
					}
				}
			};
			Action teamElement = () => {
				// Every living enemy of the stage receives it, with no element filter.
				for(int j = 0; j < mEnemyCahraStates[mStageNo].Length; j++) {
					if(mEnemyCahraStates[mStageNo][j].Hp > 0.0f) {
						mEnemyCahraStates[mStageNo][j].AddSkillEffect(skillEffectData);
					}
				}
			};
			Action teamGroup = () => {
				// Every living enemy of the stage receives it, with no group filter.
				for(int j = 0; j < mEnemyCahraStates[mStageNo].Length; j++) {
					if(mEnemyCahraStates[mStageNo][j].Hp > 0.0f) {
						mEnemyCahraStates[mStageNo][j].AddSkillEffect(skillEffectData);
					}
				}
			};
			SetTargetAct(skillData.Target, none, self, enemyOne, enemyRandom, enemyAll, teamAll, teamElement, teamGroup);

			mSkillEffectUid++;

		}
	}

	/// <summary>
	/// 対象タイプから動作を設定.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="noneAct">None act.</param>
	/// <param name="selfAct">Self act.</param>
	/// <param name="enemyOneAct">Enemy one act.</param>
	/// <param name="enemyRandomAct">Enemy random act.</param>
	/// <param name="enemyAllAct">Enemy all act.</param>
	/// <param name="teamAllAct">Team all act.</param>
	/// <param name="teamElementAct">Team element act.</param>
	/// <param name="teamGroupAct">Team group act.</param>
	private void SetTargetAct(TARGET_TYPE target, Action noneAct, Action selfAct, Action enemyOneAct, Action enemyRandomAct, Action enemyAllAct, Action teamAllAct, Action teamElementAct, Action teamGroupAct)
	{
		// A target type without a case, or a null delegate, does nothing.
		switch(target) {
		case TARGET_TYPE.NONE:
			if(noneAct != null) noneAct();
			break;
		case TARGET_TYPE.SELF:
			if(selfAct != null) selfAct();
			break;
		case TARGET_TYPE.ENEMY_ONE:
			if(enemyOneAct != null) enemyOneAct();
			break;
		case TARGET_TYPE.ENEMY_RANDOM:
			if(enemyRandomAct != null) enemyRandomAct();
			break;
		case TARGET_TYPE.ENEMY_ALL:
			if(enemyAllAct != null) enemyAllAct();
			break;
		case TARGET_TYPE.TEAM_ALL:
			if(teamAllAct != null) teamAllAct();
			break;
		case TARGET_TYPE.TEAM_ELEMENT:
			if(teamElementAct != null) teamElementAct();
			break;
		case TARGET_TYPE.TEAM_GROUP:
			if(teamGroupAct != null) teamGroupAct();
			break;
		}
	}

	/// <summary>
	/// スキルエフェクトのターン管理.
	/// </summary>
	public void DecUnitSkillEffectTurn(bool flg = false)
	{
		// Uids are collected first and removed afterwards, so removal stays out of the iteration
		// over each effect list.
		List<int> delUid = new List<int>();


		for(int i = 0; i < mCharaStates.Length; i++) {
			delUid.Clear();
			if(mCharaStates[i] == null) { continue; }
			mCharaStates[i].GetSkillEffectList().ForEach((n) => {
				// ターン設定されていないスキルは対象外.
				if(n.Turn != 0 ) {
					// An effect goes once the current turn reaches its expiry turn, or at once
					// when flg is true. Example: expiry 5 is removed when mTurnNum is 5 or more.
					if(n.Turn <= mTurnNum || flg) {
						delUid.Add(n.Uid);
					}
				}
			});
			delUid.ForEach((n) => {
				mCharaStates[i].RemoveSkillEffectIndex(n);
			});
		}
		delUid.Clear();
		delUid = null;

		// バフのターン表示や消去.
		mBuffIconBase.CheckBuffIcon(mTurnNum);
	}

	public void DecEnemySkillEffectTurn(int index, bool flg = false)
	{
		bool change = false;
		List<int> delUid = new List<int>();

		// Dead or missing enemies are skipped, so their effects stay as they are.
		if(mEnemyCahraStates[mStageNo][index]== null || mEnemyCahraStates[mStageNo][index].Hp == 0.0f) {
			return;
		}

		mEnemyCahraStates[mStageNo][index].GetSkillEffectList().ForEach((n) => {
			// ターン設定されていないスキルは対象外.
			if(n.Turn != 0 ) {
				// Uses the same expiry rule as the player version, comparing with the shared
				// mTurnNum.
				if(n.Turn <= mTurnNum || flg) {
					delUid.Add(n.Uid);
				}
			}
		});
		delUid.ForEach((n) => {
			mEnemyCahraStates[mStageNo][index].RemoveSkillEffectIndex(n);
			change = true;
		});
		delUid.Clear();
		delUid = null;
	}

	/// <summary>
	/// まだ時間で効果が消えるスキルがあるかどうか.
	/// </summary>
	/// <returns><c>true</c>, if unit skill effect time was deced, <c>false</c> otherwise.</returns>
	public bool IsDecUnitSkillEffectTime(float time)
	{
		// Becomes true if any character has a timed effect whose duration is longer than the given
		// time. Nothing is changed.
		bool ret = false;

		for(int i = 0; i < mCharaStates.Length; i++) {
			if(mCharaStates[i] == null) { continue; }
			mCharaStates[i].GetSkillEffectList().ForEach((n) => {
				// 時間で消えるスキルの場合.
				if(n.Time != 0.0f) {
					// Example: Time 5 with time 2 leaves 3, so a timed effect is still running.
					if(n.Time - time > 0.0f) {
						ret = true;
					}
				}
			});
		}

		return ret;
	}

	/// <summary>
	/// スキルエフェクトの時間管理.
	/// </summary>
	public void DecUnitSkillEffectTime(float time, bool flg = false)
	{
		bool change = false;
		List<int> delUid = new List<int>();

		for(int i = 0; i < mCharaStates.Length; i++) {
			delUid.Clear();
			if(mCharaStates[i] == null) { continue; }
			mCharaStates[i].GetSkillEffectList().ForEach((n) => {
				// 時間が設定されていないスキルは対象外.
				if(n.Time != 0.0f) {
					// The given time is compared, not subtracted, so an effect is removed when its
					// Time is no more than time. Example: Time 3 with time 3 is removed. With flg
					// true every timed effect is removed.
					if(n.Time - time <= 0.0f || flg) {
						delUid.Add(n.Uid);
					}
				}
			});
			delUid.ForEach((n) => {
				mCharaStates[i].RemoveSkillEffectIndex(n);
				change = true;
			});
		}

		// 時間消えのスキルがあったら、属性効果も切る
		if(change || flg) {
			mLacrymaManager.LacrymaFreeze(LACRYMA_TYPE.SUN);
			mLacrymaManager.LacrymaFreeze(LACRYMA_TYPE.MOON);
			mLacrymaManager.LacrymaFreeze(LACRYMA_TYPE.STAR);
			mLacrymaManager.LacrymaFreeze(LACRYMA_TYPE.EARTH);
			mLacrymaManager.LacrymaFreeze(LACRYMA_TYPE.HEAL);
			mLacrymaManager.LacrymaFreeze(LACRYMA_TYPE.DUST);
		}

		delUid.Clear();
		delUid = null;
	}

	/// <summary>
	/// スキルエフェクトがあるかどうか.
	/// </summary>
	/// <returns><c>true</c>, if unit skill effect was gotten, <c>false</c> otherwise.</returns>
	/// <param name="type">Type.</param>
	public bool GetIsCharaSkillEffect(SKILL_EFFECT_TYPE type)
	{
		bool ret = false;
		// A missing character array reports no effect.
		if(mCharaStates == null) { return ret; }

		for(int i = 0; i < mCharaStates.Length; i++) {
			if(mCharaStates[i] == null) { continue; }
			// Stops at the first character that holds an effect of the type. A character without
			// one resets ret to false before the next.
			ret =  mCharaStates[i].GetSkillEffectList().Exists((n) => n.SkillEffectType == type);
			if(ret) {
				return ret;
			}
		}

		return ret;

	}
}
