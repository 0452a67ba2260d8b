/*
 * Runs the player's side of a battle: moving to the next stage, pausing through the battle menu,
 * working out attack and heal values from the lacryma history, and playing normal and special
 * attacks. Attack power comes from CharaAtkValue, which picks a multiplier tier from history
 * points and adds chain and skill bonuses. The motion callbacks in _PlayerAttack and
 * _PlayerSPAttack01 then apply the element bonus, the skill and enemy modifiers, the damage, the
 * score, the logs and the death check. mStageNo, mTargetEnemyNo, mCharaStates and
 * mEnemyCahraStates are shared by every step. mIsMotionEnd is cleared when an attack starts and
 * set again only after its end callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

/// <summary>
/// バトルシーン総合管理クラス
/// </summary>
public partial class BattleSceneManager : MonoBehaviour
{
	/// <summary>
	/// バトル復活開始（リザルトを経由して再開するところ用）
	/// </summary>
	void BattleRevivalEnd()
	{
		// バトルスタートへ移行
		SetState(BATTLE_STATE.BATTLE_START);
	}
	
	/// <summary>
	/// バトル　次へクリック後の処理
	/// </summary>
	public void BattleNextStage()
	{
		// While paused the click is ignored and the handler stays subscribed, so a later release
		// can still advance the stage.
		if (mIsPause) {
			return;
		}
		
		Resources.UnloadUnusedAssets();
		
		// Unsubscribing here means one touch release advances only one stage.
		CTouch.OnTouchReleaseEvent -= BattleNextStage;
		
		
		// The stage is incremented before the branch below. For example, with mStageNum 3,
		// finishing index 2 makes mStageNo 3, so 2 < 3 takes the quest-clear path.
		this.mStageNo++;
		
		// リアクションを０に戻す
		mLacrymaManager.CancelHeatStart();
		mLacrymaManager.CancelActionTimeStart();
		mLacrymaManager.CancelComboStart();
		
		if (TutorialManager.Instance.IsTutorial) {
			TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_NEXT_STAGE;
		}
		
		// MPF mode takes precedence over the stage count; it goes to MPF_CLEAR without clamping or
		// saving here.
		if (MPFManager.Instance.IsMPF) {
			SetState(BATTLE_STATE.MPF_CLEAR);
		} else if (mStageNum - 1 < mStageNo) {
			// Pulls the index back into 0..mStageNum-1 (3 becomes 2 in the example above) so it
			// still addresses a valid stage when the data is saved.
			this.mStageNo = Mathf.Clamp(this.mStageNo, 0, mStageNum - 1);
			SaveBattleData(false);
			// Raid boss battles end in RAID_SEND rather than QUEST_CLEAR.
			if (RaidManager.Instance.IsRaidBoss) {
				SetState(BATTLE_STATE.RAID_SEND);
			} else {
				SetState(BATTLE_STATE.QUEST_CLEAR);
			}
		} else {
			if (TutorialManager.Instance.IsTutorial) {
                // Each listed tutorial step moves to the next one. 3_1 to 3_2 starts no event
                // script. Any other state is left unchanged, but the preset board below is still
                // loaded.
                if(TutorialManager.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_1_1) {
					TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_1_2);
					TutorialEventManager.Instance.SetEventScript("3", null);
				} else if(TutorialManager.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_1_2) {
					TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_1_3);
					TutorialEventManager.Instance.SetEventScript("4", null);
				} else if(TutorialManager.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_2_1) {
				    TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_2_2);
					TutorialEventManager.Instance.SetEventScript("7", null);
				} else if(TutorialManager.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_2_2) {
					TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_2_3);
					TutorialEventManager.Instance.SetEventScript("8", null);
				} else if(TutorialManager.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_3_1) {
					TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_3_2);
				} else if(TutorialManager.Instance.GetState() == TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_3_2) {
				    TutorialManager.Instance.SetState(TutorialManager.TUTORIAL_STATE.TUTORIAL_BATTLE_3_3);
					TutorialEventManager.Instance.SetEventScript("14", null);
				}
				// Replaces the board with the tutorial's preset lacryma; on null the current board
				// is kept.
				List<BattleSaveData.SaveBattleLacrymaData> lacrymaData = TutorialManager.Instance.TutorialBattleLacrymaDataLoad();
				if (lacrymaData != null) {
					mLacrymaManager.CreateLoadLacryma_Reset(lacrymaData);
				}
			}
			
			// The next stage starts targeting the first enemy slot.
			mTargetEnemyNo = 0;
			// The cleanup runs in the fade-out completion callback, so enemies are destroyed and
			// ENEMY_RELOAD is entered only once the screen is covered.
			CSingletonMonoBehaviour<FadeManager>.Instance.StartFadeOut(AppManager.SystemUIRoot, Color.black, 1.0f, UIDepthManager.PANEL_DEPTH.LETTER_BOX, -1, ()=>{
				BattleWinEnd();
				SetVisibleOnAll();
				ResetAtkValueUI();
				ResetHealValueUI();
				mLacrymaManager.ResetLacrymaHistory();
				// Clears enemy slots 0 to 2 and nulls each reference, so the reload state finds
				// them empty.
				for (int i = 0; i < 3; i++) {
					Destroy(mEnemyObj[i]);
					mEnemyObj[i] = null;
				}
				SetState(BATTLE_STATE.ENEMY_RELOAD);
				// モーションリセット.
				foreach(var chara in this.mChara) {
					if (chara != null) {
						chara.motionReset();
					}
				}
			});				
		}
	}
	
	/// <summary>
	/// On app suspend the battle menu is opened, except during the tutorial; MenuStart adds its own
	/// state checks.
	/// </summary>
	public void onSuspend()
	{
		if (TutorialManager.Instance.IsTutorial) {
			return;
		}
		MenuStart();
	}
	
	public void onResume()
	{
	}
	
	public void MenuStart()
	{
		// The menu opens only when the battle is not already paused and the state is CHARA_PART or
		// LACRYMA_PART; in every other case the method returns.
		if ((!mIsPause) &&
		    (GetState() == BATTLE_STATE.CHARA_PART || GetState() == BATTLE_STATE.LACRYMA_PART)) {
		} else {
			return;
		}
		
		// The battle pause and the three lacryma timers (action, combo, heat gauge) are all
		// stopped while the menu is open.
		this.MenuPause(true);
		mLacrymaManager.SetActionTimePause(true);
		mLacrymaManager.SetComboTimePause(true);
		mLacrymaManager.SetHeatGaugeTimePause(true);
		
		mBattleMenu.SetActive(true);
		mBattleMenu.OpenBaseMenu();
	}
	
	public void MenuEnd()
	{
		mBattleMenu.SetActive(false);
		// While a special attack is in use, or outside the two input parts, the timers stay
		// paused; MenuPause(false) still runs in every case.
		if (!mIsUseSp) {
			if (GetState() == BATTLE_STATE.CHARA_PART || GetState() == BATTLE_STATE.LACRYMA_PART) {
				mLacrymaManager.SetActionTimePause(false);
				mLacrymaManager.SetComboTimePause(false);
				mLacrymaManager.SetHeatGaugeTimePause(false);
			}
		}
		
		MenuPause(false);
	}
	
	public void MenuActive(bool flg)
	{
		mMenuBtn.SetActive(flg);
	}
	
	public void MenuOnClickActive(bool flg)
	{
		mMenuBtn.SetOnClickActive(flg);
	}
	
	/// <summary>
	/// バトルジャマー作動とメニュー作動を同時に行う用。
	/// </summary>
	private void MenuPause(bool flg)
	{
		SetPause(flg);
	}
	
	public void CharaPartStart()
	{
		// Touch input on the lacryma board is re-enabled first.
		mLacrymaManager.IsTouchLacryma = true;
		// After a special attack, the camera is returned to the first camera in the list, hidden
		// models are shown again, characters go back to their positions and the board is restored.
		// Otherwise the lacryma manager is simply reactivated.
		if (mIsUseSp) {
			CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel();
			CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.MoveCameraFromFBX(m3DCamera, mCameraList[0], null, true);
			SetVisibleOnAll();
			foreach (Chara chara in mChara) {
				if (chara != null) {
					chara.resetPosition();
				}
			}
			mLacrymaManager.SetLacrymaBoard(true);
		} else {
			mLacrymaManager.SetActive(true);
		}
		// Runs on both paths, so each character part begins with an empty special-use list.
		ResetSpUseIndexList();
	}
	
	public LACRYMA_TYPE GetCharaTypeToLacrymaType(ELEMENT_TYPE type)
	{
		// A plain cast, so the two enums are matched by underlying integer value, not by name.
		return (LACRYMA_TYPE)type;
	}
	
	public ELEMENT_TYPE GetLacrymaTypeToCharaType(LACRYMA_TYPE type)
	{
		return (ELEMENT_TYPE)type;
	}
	
	// キャラタイプボーナス 
	public BattleDefine.CHARA_TYPE_BOUNUS GetCharaTypeBounus(ELEMENT_TYPE atkType, ELEMENT_TYPE defType)
	{
		// Element wheel: SUN beats EARTH, EARTH beats STAR, STAR beats MOON and MOON beats SUN;
		// the reverse pairs give DISADVANTAGE. Same-element pairs and any other element return
		// NONE.
		BattleDefine.CHARA_TYPE_BOUNUS result = BattleDefine.CHARA_TYPE_BOUNUS.NONE;
		switch(atkType) {
			case ELEMENT_TYPE.SUN:
			{
				if (defType == ELEMENT_TYPE.MOON){
					result = BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE;
				} else if (defType == ELEMENT_TYPE.EARTH) {
					result = BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE;
				}
				break;
			}
			case ELEMENT_TYPE.MOON:
			{
				if (defType == ELEMENT_TYPE.STAR){
					result = BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE;
				} else if (defType == ELEMENT_TYPE.SUN) {
					result = BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE;
				}
				break;    
			}
			case ELEMENT_TYPE.EARTH:
			{
				if (defType == ELEMENT_TYPE.SUN){
					result = BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE;
				} else if (defType == ELEMENT_TYPE.STAR) {
					result = BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE;
				}
				break;	    
			}
			case ELEMENT_TYPE.STAR:
			{
				if (defType == ELEMENT_TYPE.EARTH){
					result = BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE;
				} else if (defType == ELEMENT_TYPE.MOON) {
					result = BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE;
				}
				break;
		    }
		}
		return result;
	}
	
	public BattleDefine.CHARA_TYPE_BOUNUS GetCharaTypeBounusArray(ELEMENT_TYPE[] atkType, ELEMENT_TYPE defType)
	{
		// Several attacker elements are combined by taking the best outcome: any ADVANTAGE wins,
		// otherwise any NONE, otherwise DISADVANTAGE. For example, [SUN, MOON] against EARTH gives
		// ADVANTAGE through SUN. An empty array adds nothing and falls through to DISADVANTAGE.
		List<BattleDefine.CHARA_TYPE_BOUNUS> bounusList = new List<BattleDefine.CHARA_TYPE_BOUNUS>();
		atkType.ForEach((n) => {
			bounusList.Add(GetCharaTypeBounus(n, defType));
		});
		if (bounusList.Contains(BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE)) {
			return BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE;
		}
		if (bounusList.Contains(BattleDefine.CHARA_TYPE_BOUNUS.NONE)) {
			return BattleDefine.CHARA_TYPE_BOUNUS.NONE;
		}
		return BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE;
	}
	
	// 攻撃力の算出。例外格納前
	public float CharaAtkValue(int index, ELEMENT_TYPE enemy_elementType = ELEMENT_TYPE.NONE, UNIT_GROUP_TYPE[] enemy_groupType = null, bool last = false)
	{
		// Result = DefaultAtk × tier multiplier × skill rate × chain multiplier + flat skill
		// value, then rounded and clamped. AtkMag values are stored in ten-thousandths, so 15000
		// means 1.5.
		LACRYMA_TYPE lacrymaType = GetCharaTypeToLacrymaType(mCharaStates[index].ElementType);
		int historyPoint = mLacrymaManager.GetHistoryPointMax(lacrymaType);
		float plusneed = mCharaStates[index].DefaultAtk;
		float origin = mCharaStates[index].AtkMag1 / 10000.0f;
		// Tier rules: 0 history points keeps tier 1; Atk2Point 0 means the unit has only tier 1;
		// Atk3Point 0 caps it at tier 2. Example: Atk2Point 5, Atk3Point 10 and 7 points select
		// AtkMag2.
		if (historyPoint != 0) {
			if (mCharaStates[index].Atk2Point != 0) {
				if (mCharaStates[index].Atk3Point != 0) {
					if (historyPoint >= mCharaStates[index].Atk3Point) {
						origin = mCharaStates[index].AtkMag3 / 10000.0f;
					} else if (historyPoint >= mCharaStates[index].Atk2Point) {
						origin = mCharaStates[index].AtkMag2 / 10000.0f;
					} else {
						origin = mCharaStates[index].AtkMag1 / 10000.0f;
					}						
				} else {
					if (historyPoint >= mCharaStates[index].Atk2Point) {
						origin = mCharaStates[index].AtkMag2 / 10000.0f;
					} else {
						origin = mCharaStates[index].AtkMag1 / 10000.0f;
					}		
				}
			} else {
				origin = mCharaStates[index].AtkMag1 / 10000.0f;
			}
		}
		int comboChainTotal = mLacrymaManager.GetHistoryChainTotal(lacrymaType, true);
		int heatChainTotal = mLacrymaManager.GetHistoryHeatChainTotal(lacrymaType);
			
		// スキルの効果による補正
		float skillRate = CharaAtkRateSkillEffect(index);
		// With last set, the enemy-aware skill variants replace the plain ones; the plain values
		// computed just above are discarded.
		if (last == true) {
			skillRate = CharaAtkLastRateSkillEffect(index, enemy_elementType, enemy_groupType);
		}
		float skillValue = CharaAtkValueSkillEffect(index);
		if (last == true) {
			skillValue = CharaAtkLastValueSkillEffect(index, enemy_elementType, enemy_groupType);
		}
		
		// Example: ATK_CHAIN_MAG 0.1 with 3 combo chains and HEAT_ATK_CHAIN_MAG 0.2 with 1 heat
		// chain gives 1 + 0.3 + 0.2 = 1.5.
		float chainMag = 1.0f + (BattleSetting.Instance.ATK_CHAIN_MAG * comboChainTotal) + (BattleSetting.Instance.HEAT_ATK_CHAIN_MAG * heatChainTotal);
		// Example: DefaultAtk 1000, tier 1.5, skill rate 1 and chain 1.5 give 2250, and the flat
		// skill value is then added.
		float total = (plusneed * origin) * skillRate * chainMag;
		total += skillValue;
	
		total = CUtility.toRoundUp(total, 0);
		// Keeps the value non-negative and within int range, which the int and uint casts in the
		// damage code depend on.
		total = total.Clamp(0f, (float)Int32.MaxValue);
		return total;
	}
	
	// 回復量の算出。例外格納前.
	public float CharaHealValue()
	{
		// With no heal chains the heal is 0, and _PlayerHeal then skips healing altogether.
		int healChainTotal = mLacrymaManager.GetHistoryChainTotal(LACRYMA_TYPE.HEAL, false);
		if (healChainTotal == 0) {
			return 0f;
		}
		float maxHP = mBattlePlayerData.MaxHp;
		float total = 0f;
		// Fraction of max HP = HEAL_NUM × n × HEAL_MAG^n. Example: 0.05 × 2 × 1.1² = 0.121, so
		// 10000 max HP heals 1210.
		float subTotal = BattleSetting.Instance.HEAL_NUM * healChainTotal * (float)Math.Pow(BattleSetting.Instance.HEAL_MAG, healChainTotal);
		float resultValue = maxHP * subTotal;
		total += CUtility.toRoundUp(resultValue, 0);
		return total;
	}
	
	public void _PlayerAttack(int index)
	{
		// Stays false until packend finds the target alive, or the death-camera path finishes.
		mIsMotionEnd = false;
		int targetNo = mTargetEnemyNo;
		LACRYMA_TYPE lacrymaType = GetCharaTypeToLacrymaType(mCharaStates[index].ElementType);
		// The target index and enemy data are captured now, so the callbacks below hit this enemy
		// even if mTargetEnemyNo changes before the motion's hit event.
		BattleEnemyData target = mEnemyCahraStates[mStageNo][targetNo];
		mEnemy[targetNo].playMotion("wait");
		int historyPoint = mLacrymaManager.GetHistoryPointMax(lacrymaType);
		ELEMENT_TYPE type = mCharaStates[index].ElementType;
		
		// 攻撃力算出
		float atk = CharaAtkValue(index, target.ElementType, target.UnitGroupType, true);
		// Uses the same tier ladder as CharaAtkValue, so the motion level always matches the
		// multiplier tier used.
		BattleDefine.ACTION_MOTION_TYPE atkType = BattleDefine.ACTION_MOTION_TYPE.ATK_1;
		if (historyPoint != 0) {
			if (mCharaStates[index].Atk2Point != 0) {
				if (mCharaStates[index].Atk3Point != 0) {
					if (historyPoint >= mCharaStates[index].Atk3Point) {
						atkType = BattleDefine.ACTION_MOTION_TYPE.ATK_3;
					} else if (historyPoint >= mCharaStates[index].Atk2Point) {
						atkType = BattleDefine.ACTION_MOTION_TYPE.ATK_2;
					} else {
						atkType = BattleDefine.ACTION_MOTION_TYPE.ATK_1;
					}						
				} else {
					if (historyPoint >= mCharaStates[index].Atk2Point) {
						atkType = BattleDefine.ACTION_MOTION_TYPE.ATK_2;
					} else {
						atkType = BattleDefine.ACTION_MOTION_TYPE.ATK_1;
					}		
				}
			} else {
				atkType = BattleDefine.ACTION_MOTION_TYPE.ATK_1;
			}
		}
		
		// モーション間で同期する処理、ダメージ処理.
		CharaBase.MotionEventDelegate packon = () => {
			// Runs at the attack motion's hit event. The order is: element bonus, advantage
			// effect, attacker skills, enemy skills, EnemyDamageFixBody, rounding, clamping.
			atk = CUtility.toRoundUp(atk, 0);
			float damageTotal = atk;
			// キャラタイプの優位性
			BattleDefine.CHARA_TYPE_BOUNUS bounus = GetCharaTypeBounus(type, target.ElementType);
			if (bounus == BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE) {
				// Example: atk 2000 with an ADVANTAGE_VALUE of 1.5 gives 3000 before skills.
				damageTotal *= BattleSetting.Instance.ADVANTAGE_VALUE;
			} else if (bounus == BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE) {
				damageTotal *= BattleSetting.Instance.DISADVANTAGE_VALUE;
			}
			// 属性の優位性だけは、スキルよりも先にメモリに格納する
			SetAdvantageEffLwf(index, bounus);
			// スキルの効果
			damageTotal = CharaDamageSkillEffect(index, true, target.ElementType, target.UnitGroupType, damageTotal);
			// スキルの効果
			damageTotal = EnemyDamageSkillEffect(targetNo, false, mCharaStates[index].ElementType, mCharaStates[index].UnitGroupType, damageTotal);
			damageTotal = EnemyDamageFixBody(targetNo, damageTotal);
			damageTotal = CUtility.toRoundUp(damageTotal, 0);
			
			// Both values are held inside int range because they are cast to int and uint below.
			atk = atk.Clamp(int.MinValue, (float)Int32.MaxValue);
			damageTotal = damageTotal.Clamp(int.MinValue, (float)Int32.MaxValue);
			
			// Absorb and reflection effects use the final damage figure before the enemy's HP is
			// reduced.
			CharaAbsorbAtk(index, damageTotal);
			EnemyDamageReflection(targetNo, index, damageTotal);
			CharaAttackReflection(index, damageTotal);
			
			target.Damage(damageTotal);
			// Updates both the running damage total and the largest single hit.
			BattleInfoManager.Instance.Score.total_atk_damage += (uint)damageTotal;
			if (BattleInfoManager.Instance.Score.turn_atk_damage_max < (uint)damageTotal) {
				BattleInfoManager.Instance.Score.turn_atk_damage_max = (uint)damageTotal;
			}
			string uniqId = string.Empty;
			// Index 4 is the helper unit, whose id comes from HelperUnitInfo; indices 0 to 3 use
			// UnitInfo.
			if (index == 4) {
				uniqId = BattleInfoManager.Instance.HelperUnitInfo.unit_uniqid.ToString();
			} else {
				uniqId = BattleInfoManager.Instance.UnitInfo[index].unit_uniqid.ToString();
			}
			BattleInfoManager.Instance.AddDoDamageLog(uniqId, targetNo, (uint)damageTotal);
			
			mEnemy[targetNo].damage((int)atk, (int)damageTotal, atkType, type, bounus);
			mCharaStates[index].ResetAtkValue();
			// The death check comes last, so it sees the HP after this hit.
			EnemyDead(targetNo);
		};

		// モーション間で同期する処理、攻撃終了.
		CharaBase.MotionEventDelegate packend = () => {
			// Runs when the attack motion ends, after the hit callback.
			float deadEffectTime = 2.0f;

			// 敵のHPが０になったときのカメラ演出.
			bool bossbattle = CheckEnemyDeadNum(mStageNo);
		
			// A defeated enemy gets the death camera, and EnemyDeadCameraEnd runs when that ends.
			// No drop happens against a raid boss or an enemy with 0 Jewel. A surviving enemy ends
			// the motion at once.
			if (target.GetIsStatesType(BattleDefine.CHARA_STATES_TYPE.DEAD)) {
				bool drop = true;
				if (RaidManager.Instance.IsRaidBoss || mEnemyCahraStates[mStageNo][targetNo].Jewel == 0) {
					drop = false;
				}
				EnemyDeadCamera(targetNo, deadEffectTime, () => {
					EnemyDeadCameraEnd(drop);
				});
			} else {
				mIsMotionEnd = true;
 			}
		};
	
		// キャラのモーションをセット
		string path;
		string motxName = string.Empty;
		int motxNo = 0;
		string modelId = mCharaStates[index].ModelId;
		string range = string.Empty;
		int type2 = 0;
		// Each tier picks its own camera range and type, the motion asset suffix, and the motion
		// number passed to attack.
		switch (atkType) {
		case BattleDefine.ACTION_MOTION_TYPE.ATK_1:
			range = mCharaStates[index].CameraRangeAttack1;
			type2 = mCharaStates[index].CameraTypeAttack1;
			motxName = modelId + "_attack01_00";
			motxNo = 1;
			break;
		case BattleDefine.ACTION_MOTION_TYPE.ATK_2:
			range = mCharaStates[index].CameraRangeAttack2;
			type2 = mCharaStates[index].CameraTypeAttack2;
			motxName = modelId + "_attack02_00";
			motxNo = 2;
			break;
		case BattleDefine.ACTION_MOTION_TYPE.ATK_3:
			range = mCharaStates[index].CameraRangeAttack3;
			type2 = mCharaStates[index].CameraTypeAttack3;
			motxName = modelId + "_attack03_00";
			motxNo = 3;
			break;
		default:
			break;
		}
		// アセットバンドル読み込みパス.
        path = string.Format(UNIT_NORMAL_ATTACK_CAMERA_PATH, type2.ToString(), range, RandomUtils.Range(1, 4).ToString());

		CharaBase.MotionEventDelegate moveend = null;
		CharaBase.MotionEventDelegate motionend = null;
		motionend = packend;
		
		// Both models are reset to the origin, then the attacker is shifted by the target model's
		// offset when a setting exists, so the pair lines up with the camera file.
		mChara[index].SetPosition(new Vector3(0f, 0f, 0f));
		mEnemy[targetNo].SetPosition(new Vector3(0f, 0f, 0f));
		ModelSettingData mdata = ModelSettingDataManager.GetData(mEnemyCahraStates[mStageNo][targetNo].ModelId);
		if (mdata != null) {
			mChara[index].AddPosition(mdata.mOffset);
		}
		// packon is given as the hit event and packend as the end callback.
		mChara[index].attack(0, 0, motxNo, packon, null, motionend);
		
		// アセットバンドルからゲームオブジェクト読み込む.
		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel();
		// Any running camera move is cancelled before the new file starts.
		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.MoveCameraFromFBX(m3DCamera, path);		
	}
	
	public void _PlayerSPAttack(int index)
	{
		mIsMotionEnd = false;
		// mIsMotionEnd is cleared here for the same reason as in a normal attack.
		_PlayerSPAttack01(index);
	}
	
	private void _PlayerSPAttack01(int index)
	{
		BattleUnitData attacker = mCharaStates[index];
		// Only the unit's first special is used.
		BattleSpecialData sp = mCharaStates[index].Sp[0];
		SetSpNameLwf(sp.SpTexId, SP_NAME_POS);
		int targetNo = mTargetEnemyNo;
		mEnemy[targetNo].playMotion("wait");
		ELEMENT_TYPE type = mCharaStates[index].ElementType;
		
		// 効果範囲全体攻撃.
		BattleEnemyData target = mEnemyCahraStates[mStageNo][targetNo];
		List<int> allTarget = new List<int>();
		// An all-enemy special records every enemy with HP above 0 now, so enemies already down
		// are not hit and the list is fixed before the motion plays.
		if (sp.Target == TARGET_TYPE.ENEMY_ALL) {
			for (int i = 0; i < mEnemyCahraStates[mStageNo].Length; i++) {
				if (mEnemyCahraStates[mStageNo][i].Hp <= 0) {
					continue;
				}
				allTarget.Add(i);
			}
		}
		
		float atk;
		float heal;
		// atk and heal are computed once here; every target starts from the same atk.
		SetSpecialValue(attacker, target, sp, out atk, out heal);
		
		string uniqId = string.Empty;
		if (index == 4) {
			uniqId = BattleInfoManager.Instance.HelperUnitInfo.unit_uniqid.ToString();
		} else {
			uniqId = BattleInfoManager.Instance.UnitInfo[index].unit_uniqid.ToString();
		}
		// Special usage is counted per unit id; index 4 is the helper, as in a normal attack.
		BattleInfoManager.Instance.AddSpLogCount(uniqId);
		
		// モーションイベント.
		CharaBase.MotionEventDelegate soundSpeak = () => {
			// sp名 スキル詠唱音
		};
		
		// Runs at spAttack's damage event. drop collects a drop from any enemy defeated in this
		// special.
		CharaBase.MotionEventDelegate damageStart = () => {
			float damageTotal;
			bool drop = false;
			
			// SEタイミングはエフェクトのタイミング次第で.
			if (sp.Target == TARGET_TYPE.TEAM_ALL) {
				// 気をつけろ！ここで`damageValue`を使うな！誰に当てたのかわからなくなるぞ！
				// 味方全体回復: the party shares one HP, so it is healed once.
				mBattlePlayerData.Heal(heal, false);
			} else if (sp.Target == TARGET_TYPE.SELF) {
				// 味方単体回復.
				// 気をつけろ！ここで`damageValue`を使うな！誰に当てたのかわからなくなるぞ！
				mBattlePlayerData.Heal(heal, false);
			} else if (sp.Target == TARGET_TYPE.ENEMY_ALL) {
				// 敵全体攻撃.
				for (int i = 0; i < allTarget.Count; i++) {
					// Each enemy starts from the shared atk and gets its own element bonus.
					float tmpAtk = atk;
					// Reassigns the captured target variable on each iteration of the loop.
					target = mEnemyCahraStates[mStageNo][allTarget[i]];
					// キャラタイプの優位性.
					BattleDefine.CHARA_TYPE_BOUNUS charaBounus = GetCharaTypeBounus(type, target.ElementType);
					if (charaBounus == BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE) {
						tmpAtk *= BattleSetting.Instance.ADVANTAGE_VALUE;
					} else if (charaBounus == BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE) {
						tmpAtk *= BattleSetting.Instance.DISADVANTAGE_VALUE;
					}
					// 属性アドバンテージだけ、スキルよりも先にメモリに格納する.
					SetAdvantageEffLwf(index, charaBounus);
					// スキルの効果
					damageTotal = CharaDamageSkillEffect(index, false, target.ElementType, target.UnitGroupType, tmpAtk);
					damageTotal = EnemyDamageSkillEffect(allTarget[i], false, attacker.ElementType, attacker.UnitGroupType, damageTotal);
					damageTotal = EnemyDamageFixBody(allTarget[i], damageTotal);
					damageTotal = CUtility.toRoundUp(damageTotal, 0);
					
					tmpAtk = tmpAtk.Clamp(int.MinValue, (float)Int32.MaxValue);
					damageTotal = damageTotal.Clamp(int.MinValue, (float)Int32.MaxValue);
					
					CharaAttackReflection(index, damageTotal);
					
					mCharaStates[index].UpdateSpGaugeValue(0);
					target.Damage(damageTotal);
					BattleInfoManager.Instance.Score.total_atk_damage += (uint)damageTotal;
					if (BattleInfoManager.Instance.Score.turn_atk_damage_max < (uint)damageTotal) {
						BattleInfoManager.Instance.Score.turn_atk_damage_max = (uint)damageTotal;
					}
					BattleInfoManager.Instance.AddDoDamageLog(uniqId, allTarget[i], (uint)damageTotal);
					mEnemy[allTarget[i]].damage((int)tmpAtk, (int)damageTotal, BattleDefine.ACTION_MOTION_TYPE.SP_1, type, charaBounus);
					// EnemyDead is the left operand, so it runs for every target. drop becomes
					// true if any defeated enemy is outside a raid and has nonzero Jewel.
					drop |= EnemyDead(allTarget[i]) && !RaidManager.Instance.IsRaidBoss && mEnemyCahraStates[mStageNo][allTarget[i]].Jewel != 0;
				}
			} else {
				// 敵単体攻撃.
				float tmpAtk = atk;
				// キャラタイプの優位性.
				BattleDefine.CHARA_TYPE_BOUNUS charaBounus = GetCharaTypeBounus(type, target.ElementType);
				if (charaBounus == BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE) {
					tmpAtk *= BattleSetting.Instance.ADVANTAGE_VALUE;
				} else if (charaBounus == BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE) {
					tmpAtk *= BattleSetting.Instance.DISADVANTAGE_VALUE;
				}
				// 属性アドバンテージだけ、スキルよりも先にメモリに格納する.
				SetAdvantageEffLwf(index, charaBounus);
				// スキルの効果
				damageTotal = CharaDamageSkillEffect(index, false, target.ElementType, target.UnitGroupType, tmpAtk);
				damageTotal = EnemyDamageSkillEffect(targetNo, false, attacker.ElementType, attacker.UnitGroupType, damageTotal);
				damageTotal = EnemyDamageFixBody(targetNo, damageTotal);
				damageTotal = CUtility.toRoundUp(damageTotal, 0);
				
				tmpAtk = tmpAtk.Clamp(int.MinValue, (float)Int32.MaxValue);
				damageTotal = damageTotal.Clamp(int.MinValue, (float)Int32.MaxValue);
				
				CharaAttackReflection(index, damageTotal);
				
				mCharaStates[index].UpdateSpGaugeValue(0);
				target.Damage(damageTotal);
				BattleInfoManager.Instance.Score.total_atk_damage += (uint)damageTotal;
				if (BattleInfoManager.Instance.Score.turn_atk_damage_max < (uint)damageTotal) {
					BattleInfoManager.Instance.Score.turn_atk_damage_max = (uint)damageTotal;
				}
				BattleInfoManager.Instance.AddDoDamageLog(uniqId, targetNo, (uint)damageTotal);
				mEnemy[targetNo].damage((int)tmpAtk, (int)damageTotal, BattleDefine.ACTION_MOTION_TYPE.SP_1, type, charaBounus);
				// Same drop rule as the all-enemy loop, applied to the one target.
				drop |= EnemyDead(targetNo) && !RaidManager.Instance.IsRaidBoss && mEnemyCahraStates[mStageNo][targetNo].Jewel != 0;
			}
			// As after a normal attack: a defeated enemy's drop ends the motion when it lands,
			// otherwise it ends here.
			EnemyDeadCameraEnd(drop);
		};
		
		// キャラのモーションをセット
		mChara[index].spAttack(0, 0, soundSpeak, damageStart);
		
		// 演出開始.
		SetVisibleOffAll();
		// During the special only the attacker and the enemies it targets are visible;
		// CharaPartStart shows everything again.
		SetVisibleChara(index, true);
		if (sp.Target == TARGET_TYPE.ENEMY_ALL) {
			SetVisibleOnEnemyAll();
		} else {
			SetVisibleEnemy(targetNo, true);
		}
		
		string path;
		string range = mCharaStates[index].CameraRangeSp;
		int type2 = mCharaStates[index].CameraTypeSp;
		string modelId = mCharaStates[index].ModelId;
		// The four shared range names use the common camera path with a random variant. Any other
		// value names a model-specific camera file under the unit's own folder.
		if ((range == "near") || 
			(range == "middle") ||
			(range == "far") ||
			(range == "front")) {
			path = string.Format(UNIT_SPECIAL_ATTACK_CAMERA_PATH, range, RandomUtils.Range(1, 4).ToString());
		} else {
			path = string.Format("AssetBundleData/Scene/Battle/3D/camera/camera_{0}/{1}.fbx", modelId, range);
		}
		
		// Same positioning as a normal attack, relative to the selected target.
		mChara[index].SetPosition(new Vector3(0f, 0f, 0f));
		mEnemy[targetNo].SetPosition(new Vector3(0f, 0f, 0f));
		ModelSettingData mdata = ModelSettingDataManager.GetData(mEnemyCahraStates[mStageNo][targetNo].ModelId);
		if (mdata != null) {
			mChara[index].AddPosition(mdata.mOffset);
		}
		
	    // アセットバンドルからゲームオブジェクト読み込む.
		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel();
		CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.MoveCameraFromFBX(m3DCamera, path);	
	}
	
	public void _PlayerHeal()
	{	
		// With no heal chain, nothing is healed and Heal is not called.
		float healValue = CharaHealValue();
		if (healValue == 0f) {
			return;
		}
		mBattlePlayerData.Heal(healValue, false);
	}
	
	public void LacrymaPartStart()
	{
	}
	
	public void EnemyTurnDec(bool flg = false)
	{
		// Only living enemies are updated. With flg false, each one's action countdown drops by
		// one; its skill effect turns are decremented in both cases.
		for (int i = 0; i < mEnemyCahraStates[mStageNo].Length; i++) {
			if (mEnemyCahraStates[mStageNo][i].Hp > 0f) {
				if (flg == false) {
					// Floored at 0: Turn 1 becomes 0, and Turn 0 stays 0.
					int restTurn = Mathf.Clamp(mEnemyCahraStates[mStageNo][i].Turn - 1, 0, int.MaxValue);
					mEnemyCahraStates[mStageNo][i].SetRestTurn(restTurn);
				}
				DecEnemySkillEffectTurn(i, flg);
			}
		}
	}
	
	public void SetAtkValueUI(ELEMENT_TYPE type)
	{
		// For each unit of this element, the preview is recomputed without an enemy (last false)
		// and updated only when the value changes.
		LACRYMA_TYPE lacrymaType = GetCharaTypeToLacrymaType(type);
		int historyPoint = mLacrymaManager.GetHistoryPointMax(lacrymaType);
		bool isUpVoice = false;
		for (int i = 0; i < mCharaStates.Length; i++) {
			if (mCharaStates[i] == null) {
				continue;
			}
			
			if (mCharaStates[i].ElementType == type) {
				// 攻撃力を算出
				float atk = CharaAtkValue(i, ELEMENT_TYPE.NONE, null, false);
				
				// 剣の演出処理.
				if (mCharaStates[i].GetAtkValue() != atk) {
					mCharaStates[i].SetAtkValue(atk);
					// isUp is set whenever the tier changes, whether up or down, using the same
					// ladder as CharaAtkValue.
					if (historyPoint != 0) {
						bool isUp = false;
						if (mCharaStates[i].Atk2Point != 0) {
							if (mCharaStates[i].Atk3Point != 0) {
								if (historyPoint >= mCharaStates[i].Atk3Point) {
									if (mCharaStates[i].GetNormalAtkType() != NMLATK_TYPE.TYPE3) {
										mCharaStates[i].SetNormalAtkType(NMLATK_TYPE.TYPE3);
										isUp = true;
									}
								} else if (historyPoint >= mCharaStates[i].Atk2Point) {
									if (mCharaStates[i].GetNormalAtkType() != NMLATK_TYPE.TYPE2) {
										mCharaStates[i].SetNormalAtkType(NMLATK_TYPE.TYPE2);
										isUp = true;
									}
								} else {
									if (mCharaStates[i].GetNormalAtkType() != NMLATK_TYPE.TYPE1) {
										mCharaStates[i].SetNormalAtkType(NMLATK_TYPE.TYPE1);
										isUp = true;
									}
								}						
							} else {
								if (historyPoint >= mCharaStates[i].Atk2Point) {
									if (mCharaStates[i].GetNormalAtkType() != NMLATK_TYPE.TYPE2) {
										mCharaStates[i].SetNormalAtkType(NMLATK_TYPE.TYPE2);
										isUp = true;
									}
								} else {
									if (mCharaStates[i].GetNormalAtkType() != NMLATK_TYPE.TYPE1) {
										mCharaStates[i].SetNormalAtkType(NMLATK_TYPE.TYPE1);
										isUp = true;
									}
								}		
							}
						} else {
							if (mCharaStates[i].GetNormalAtkType() != NMLATK_TYPE.TYPE1) {
								mCharaStates[i].SetNormalAtkType(NMLATK_TYPE.TYPE1);
								isUp = true;
							}
						}
						// At most one rank-up voice plays per call: the first unit whose tier
						// changed.
						if (isUpVoice == false && isUp) {
							// 攻撃力ランクアップボイスを優先する
							Instance.CharaStates[i].SetVoiceAtkRankUp();
							isUpVoice = true;
						}
					}
				}
			}
		}
	}
	
	// index: 砲台のindex、atk：砲台の攻撃力
	public void SetLastAtkValueUI(int index, ELEMENT_TYPE type, int atk)
	{
		// Stores the given value directly, with no recomputation.
		mCharaStates[index].SetAtkValue(atk);
	}
	
	public void ResetAtkValueUI()
	{
		// Empty party slots are skipped.
		for (int i = 0; i < mCharaStates.Length; i++) {
			if (mCharaStates[i] == null) {
				continue;
			}
			mCharaStates[i].ResetAtkValue();
			// Clears the stored value and the normal attack tier, so the next SetAtkValueUI call
			// counts any tier as a change.
			mCharaStates[i].ResetNormalAtkType();
		}
	}
	
	public void SetHealValueUI()
	{
		float healValue = CharaHealValue();
		// Shows the heal preview; it is 0 when there is no heal chain.
		mBattlePlayerData.HealUI(healValue, null, false);
	}
	
	private void ResetHealValueUI()
	{
		// Clears the heal preview shown by SetHealValueUI.
		mBattlePlayerData.ResetHealUI();
	}
	
	public void AddSpGauge(int index, float num)
	{
		// Adds num to the unit's special gauge through the unit's own update.
		mCharaStates[index].UpdateSpGaugeValue(num);
	}
	
	public void AddJewel(uint num)
	{
		// The counter and its label are updated together, so the label always shows the running
		// total.
		mTotalJewl += num;
		mTotalJewelLabel.text = mTotalJewl.ToString();
	}
	
	public void AddItem(int num = 1)
	{
		// Same pattern as AddJewel, for the item count; defaults to adding one.
		mTotalItem += num;
		mTotalItemLabel.text = mTotalItem.ToString();
	}
	
	public void AddUnit(int num = 1)
	{
		// Same pattern as AddJewel, for the unit count; defaults to adding one.
		mTotalUnit += num;
		mTotalUnitLabel.text = mTotalUnit.ToString();
	}
}
