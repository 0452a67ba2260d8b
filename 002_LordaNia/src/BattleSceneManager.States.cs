/*
 * Runs the battle scene as a state machine. Each nested class implements IState with begin, update
 * and end, and moves on by calling SetState with a BATTLE_STATE value. Most logic lives in
 * BattleSceneManager methods. The states share flags on the manager: isAction, mIsMotionEnd,
 * mIsPause, the load flags, mIsUseSp and mIsBurst. They also share queues such as mSpUseIndexList,
 * mSpLacrymaAction and mSpLacrymaEffect. A normal round goes from loading to the stage start or a
 * resumed turn, then through the chara, lacryma and action parts to CHECK_BATTLE. From there it
 * goes to the enemy part and enemy turn, and back to the player turn start. Win, lose and quest
 * states stop the cycle.
 */
using UnityEngine;
using System.Xml.Serialization;
using SydeRel;
using System;
using System.Collections.Generic;

public partial class BattleSceneManager : MonoBehaviour
{
	private partial class CDataLoad : IState<BattleSceneManager>
	{
		/// <summary>
		/// The loading animation opens first so it shows while DataLoadStart runs. The result of
		/// DataLoadStart is stored in success_load, which update reads.
		/// </summary>
		public void begin(BattleSceneManager that)
		{
			SingletonTemplate<LoadingAnimation>.Instance.Open();
			success_load = that.DataLoadStart();
		}

		/// <summary>
		/// Moves to DATA_SET only once success_load is true. While it stays false, this state does
		/// nothing and never leaves by itself.
		/// </summary>
		public void update(BattleSceneManager that)
		{
			if (success_load)
			{
				that.SetState(BATTLE_STATE.DATA_SET);
			}
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	/// <summary>
	/// Waits until the map, chara and enemy data are all loaded, then picks the first playable
	/// state, either a fresh stage start or a point inside a resumed battle.
	/// </summary>
	private class CDataSet : IState<BattleSceneManager>
	{
		/// <summary>
		/// Limits SetDataEnd to one call per entry, even if update runs again while all three load
		/// flags are still true.
		/// </summary>
		private bool load_end;

		public CDataSet()
		{
		}

		public void begin(BattleSceneManager that)
		{
			// The three flags are cleared before SetData so that values left from an earlier load
			// cannot make update finish early.
			that.isMapLoaded = false;
			that.isCharaLoaded = false;
			that.isEnemyLoaded = false;
			load_end = false;

			// エネミー設定
			that.SetData();
		}

		public void update(BattleSceneManager that)
		{
			// Nothing below runs until every one of the three flags is true. Until then, only the
			// else branch runs.
			if (that.isMapLoaded && that.isCharaLoaded && that.isEnemyLoaded)
			{
				if (!load_end)
				{
					load_end = true;

					that.SetDataEnd();
				}
			
				// Stays true except when a resumed battle finds the players already dead. It
				// decides whether recording may start below.
				bool send_data = true;

				// 再開
				if (that.mBattleResume)
				{
					// A resumed battle gets BattleStartInit and is marked as not being the first
					// turn before the saved outcome is checked.
					that.BattleStartInit();
					that.mIsFarstTurn = false;

					// プレイヤー死亡チェック
					if (that.CheckPlayerDeadNum())
					{
						send_data = false;
						that.PlayerDead(-1);
						that.SetState(BATTLE_STATE.BATTLE_LOSE);
					}
					else
					{
						// The saved battle data is used here only for its mEnemyTurn flag.
						BattleSaveData data = GameSaveData.GetBattleSaveData();
						if (SingletonTemplate<MPFManager>.Instance.IsMPF)
						{
							// Hides the Top_states UI object in MPF mode. The null check lets the
							// scene go on when that object is not found.
							GameObject obj = that.mBattleUiObj.FindObject("Top_states");
							if (obj != null)
								obj.SetActive(false);
							that.SetState(BATTLE_STATE.STAGE_START);
						}
						else if (that.mStageNo >= that.mStageNum && that.CheckEnemyDeadNum(that.mStageNo) == true)
						{
							that.SetState(BATTLE_STATE.QUEST_CLEAR);
						}
						else if (that.CheckEnemyDeadNum(that.mStageNo) == true)
						{
							that.SetVisibleOffEnemyAll();
							that.SetState(BATTLE_STATE.BATTLE_WIN);
						}
						else
						{
							// エネミーの先行攻撃
							if (data.mEnemyTurn)
							{
								that.EnemyTurnDec(false);
								that.SetState(BATTLE_STATE.ENEMY_PART);
							}
							else if (that.EnemyFarstAttack())
							{
								that.SetState(BATTLE_STATE.ENEMY_PART);
							}
							else
							{
								that.SetState(BATTLE_STATE.PLAYER_TURN_START);
							}
						}
					}
				}
				else
				{
					if (SingletonTemplate<MPFManager>.Instance.IsMPF)
					{
						GameObject obj = that.mBattleUiObj.FindObject("Top_states");
						if (obj != null)
							obj.SetActive(false);
						that.SetState(BATTLE_STATE.STAGE_START);
					}

					that.SetState(BATTLE_STATE.STAGE_START);
				}

				// Lobi録画
				OptionData option_data = GameSaveData.GetOptionData();
				bool lobirec_enable = option_data.mLobiRec;
				that.mLobiRecSpr.SetActive(false);
				if (lobirec_enable && LobiManager.IsRecSupported() && send_data)
				{
					// Lobiプラグイン
					if (LobiManager.Instance){
						LobiManager.StartRecoding();
					}

					that.mLobiRecSpr.SetActive(true);
				}

				// The loading animation closes and the fade-in starts only after the next state
				// has been chosen.
				SingletonTemplate<LoadingAnimation>.Instance.Close();
				AppManager.FadeIn(null);
			}
			else
			{
				SingletonTemplate<LoadingAnimation>.Instance.Close();
			}
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	/// <summary>
	/// Rebuilds the enemies, waits for isEnemyLoaded, saves battle data with false, then shows the
	/// enemies through ENEMY_DISP_START.
	/// </summary>
	private class CEnemyReload : IState<BattleSceneManager>
	{
		public CEnemyReload()
		{
		}

		public void begin(BattleSceneManager that)
		{
			// The flag is cleared before CreateEnemy so that a true value left from before cannot
			// skip the wait.
			that.isEnemyLoaded = false;
			that.CreateEnemy();
		}

		public void update(BattleSceneManager that)
		{
			if (that.isEnemyLoaded)
			{
				that.SaveBattleData(false);
				that.SetState(BATTLE_STATE.ENEMY_DISP_START);
			}
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CCharaPart : IState<BattleSceneManager>
	{
		public CCharaPart()
		{
		}

		/// <summary>
		/// Puts every player unit into its wait pose, and every enemy into its wait pose at its
		/// start position, before the menu and the chara part open. Null slots are skipped.
		/// </summary>
		public void begin(BattleSceneManager that)
		{
			foreach (var chara in that.mChara)
			{
				if (chara != null)
				{
					chara.setWait();
				}
			}
			foreach (var chara in that.mEnemy)
			{
				if (chara != null)
				{
					chara.setWait();
					chara.setInitPos();
				}
			}
			that.MenuActive(true);

			that.CharaSpOkUIActive(true);

			that.CharaPartStart();

			if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_CHARA_PART;

			// Clearing mIsBurst here lets the lacryma part run BattleBurstCheck again until it
			// succeeds in this round.
			that.mIsBurst = false;
            // 特技チェック
            that.CheckSkillTrigger(false);
		}

		public void update(BattleSceneManager that)
		{
			// Nothing happens while a unit action is still playing.
			if (that.isAction)
			{
				return;
			}

			// Acts only when the board is active and not moving. Once the board has started, the
			// combo timer is unpaused and touch is enabled, unless mIsUseSp is set. Then
			// LACRYMA_PART is entered.
			if (that.mLacrymaManager.GetLacrymaBoardActive() && !that.mLacrymaManager.GetIsLacrymaBoardMove())
			{
				that.SetPlayerTurnCamera();

				if (that.mLacrymaManager.GetStart())
				{
					if (!that.mIsUseSp)
					{
						that.mLacrymaManager.SetComboTimePause(false);
						that.mLacrymaManager.IsTouchLacryma = true;
					}
					that.SetState(BATTLE_STATE.LACRYMA_PART);
				}
			}


		}

		public void end(BattleSceneManager that)
		{
		}
	}

	/// <summary>
	/// Times the lacryma board phase. It runs timed skill ticks while the board timer is active and
	/// hands off to CHARACTER_ACTION once the timer has stopped and the pieces have settled.
	/// </summary>
	private class CLacrymaPart : IState<BattleSceneManager>
	{
		/// <summary>
		/// A latch so the timed skill tick fires once per odd whole second and not on every update
		/// within that second.
		/// </summary>
		private bool skill_check;
		/// <summary>
		/// Adds up the seconds while the board timer runs. Because end does not always reset it,
		/// the count can carry over into the next lacryma part.
		/// </summary>
		private float mTime;

		public CLacrymaPart()
		{
		}

		public void begin(BattleSceneManager that)
		{
			skill_check = false;
			that.MenuActive(true);
			that.LacrymaPartStart();

			//チュートリアル
			if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_LACRYMA_PART;

			that.SetPlayerTurnCamera();
		}

		public void update(BattleSceneManager that)
		{
			if (that.mIsPause)
			{
				return;
			}

			if (that.mLacrymaManager.GetIsTimeActive())
			{
				if (!that.mLacrymaManager.GetIsTimePause())
				{
					float delta = TimeManager.deltaTime;
					mTime += delta;
					// The tick fires on odd whole seconds. Example: when mTime is 0.4, the whole
					// part is 0 and the latch clears. At 1.2 it is 1, so the tick fires once. At
					// 1.7 the latch blocks it. At 2.1 the latch clears again, and at 3.0 the tick
					// fires again. That gives one tick every two seconds of unpaused time.
					if (((int)mTime) % 2 == 1 && !skill_check)
					{
						skill_check = true;
						//持続中の効果を減らす
						that.DecUnitSkillEffectTime(mTime, false);
                        // 特技チェック
                        that.CheckSkillTrigger(true);
                        // BattleBurstCheck keeps being called on each tick until it returns true
                        // once. After that, it is not called again until CCharaPart resets
                        // mIsBurst.
                        if (!that.mIsBurst)
                        {
                            that.mIsBurst = that.BattleBurstCheck();
                        }
					}
					else if (((int)mTime) % 2 == 0)
					{
						skill_check = false;
					}
				}
			}
			else
			{
				// After the timer ends, touch is disabled right away, but the move to the action
				// phase waits until the pieces have finished moving.
				that.mLacrymaManager.IsTouchLacryma = false;

				if (!that.mLacrymaManager.GetIsPieceMoveEnd())
				{
					return;
				}

				//持続中の効果を減らす
				that.DecUnitSkillEffectTime(0f, true);
				that.ResetPlayerTurnCamera();
				that.SetState(BATTLE_STATE.CHARACTER_ACTION);
				// バトルデータ保存
				that.SaveBattleData(true);
			}
		}

		public void end(BattleSceneManager that)
		{
			// mTime is kept when IsDecUnitSkillEffectTime accepts the current value. Otherwise it
			// restarts at 0 for the next lacryma part.
			if (!that.IsDecUnitSkillEffectTime(mTime))
				mTime = 0f;
		}
	}

	/// <summary>
	/// Turns the lacryma history into player actions: an optional heal, then one attack per
	/// matching unit, with one attack started each time the previous motion has ended.
	/// </summary>
	private class CCharaAction : IState<BattleSceneManager>
	{
		/// <summary>
		/// Holds indexes into mCharaStates in ascending order. Each index is queued at most once
		/// per entry, whatever number of matching pieces the history holds.
		/// </summary>
		private Queue<int> mActionIndexQueue;

		private bool isHeal;

		public CCharaAction()
		{
		}


		public void begin(BattleSceneManager that)
		{
			// The menu, SP button UI and board are switched off and the board start flag is
			// cleared before any action plays.
			that.MenuActive(false);
			that.CharaSpOkUIActive(false);
			that.mLacrymaManager.SetActive(false);
			that.mLacrymaManager.SetStart(false);

			that.ResetPlayerTurnCamera();

			// アタックするユニットのインデックスをセット
			if (mActionIndexQueue != null)
				mActionIndexQueue.Clear();
			else
				mActionIndexQueue = new Queue<int>();

			isHeal = false;

			// A unit is queued when its element maps to a lacryma type found in the history.
			// Example: the history holds type A and HEAL, and only unit 2 maps to A. The queue
			// becomes [2] and isHeal becomes true.
			for (int charaIndex = 0; charaIndex < that.mCharaStates.Length; ++charaIndex)
			{
				if (that.mCharaStates[charaIndex] == null)
				{
					continue;
				}

				LACRYMA_TYPE chara_lac_type = that.GetCharaTypeToLacrymaType(that.mCharaStates[charaIndex].ElementType);
				if (that.mLacrymaManager.GetLacrymaHistory().Exists(n => n.mType == chara_lac_type))
				{
					mActionIndexQueue.Enqueue(charaIndex);
				}
			}

			isHeal = that.mLacrymaManager.GetLacrymaHistory().Exists(n => n.mType == LACRYMA_TYPE.HEAL);

			// update only acts while mIsMotionEnd is true. Setting it here lets the first heal or
			// attack start without waiting.
			that.mIsMotionEnd = true;
			if (mActionIndexQueue.Count != 0 || isHeal)
			{
				//チュートリアル
				if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
					SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_CHARA_ACTION_PART;
			}
		}

		public void update(BattleSceneManager that)
		{
			if (that.mIsPause)
			{
				return;
			}

			// Acting waits until the board has stopped, the time effect has ended and the pieces
			// have settled, in addition to pause.
			if (that.mLacrymaManager.GetIsLacrymaBoardMove())
			{
				return;
			}

			if (!that.mLacrymaManager.GetIsTimeEffectEnd())
			{
				return;
			}

			if (!that.mLacrymaManager.GetIsPieceMoveEnd())
			{
				return;
			}

			if (that.mIsMotionEnd)
			{
				// 回復
				if (isHeal)
				{
					isHeal = false;
					that._PlayerHeal();
				}

				// プレイヤーを順番通りアクションさせる
				if (mActionIndexQueue.Count != 0)
				{
					int actedPlayerIndex = mActionIndexQueue.Dequeue();

					// 再生中のダメージモーションを無効にする
					that.lastActionPlayerIndex = actedPlayerIndex;

					that.PlayerBeginAction(actedPlayerIndex);
					that._PlayerAttack(actedPlayerIndex);
				}
				else
				{
					that.SetState(BATTLE_STATE.CHECK_BATTLE);
				}
			}
		}

		/// <summary>
		/// Runs on every exit. It clears the queue and the lacryma history, then applies the enemy
		/// turn decrease, the player turn-end skill effects and the enemy turn-start skill effects
		/// in that order.
		/// </summary>
		public void end(BattleSceneManager that)
		{
			that.mEnemyTurnInitFlg = false;
			mActionIndexQueue.Clear();

			that.mLacrymaManager.ResetLacrymaHistory();

			//敵のターン経過数を減算
			that.EnemyTurnDec(false);
			//プレイヤーのターン終了時の特技効果
			that.PlayerTurnEndSkillEffect();
			//エネミーのターン開始時の特技効果
			that.EnemyTurnStartSkillEffect();

			if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_CHARA_ACTION_PART_END;
		}
	}

	/// <summary>
	/// Plays special attacks for the units in mSpUseIndexList one at a time, removing each one from
	/// the list, then goes to CHECK_BATTLE.
	/// </summary>
	private class CCharaSpAction : IState<BattleSceneManager>
	{

		public CCharaSpAction()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.MenuActive(false);
			that.CharaSpOkUIActive(false);

			// With three or more SP users, their unique ids are logged together. Index 4 takes the
			// helper unit's id and any other index takes UnitInfo[n]. Example: the list [0, 4, 1]
			// gives three ids, and the second one comes from the helper.
			if (that.mSpUseIndexList.Count > 2)
			{
				string[] uniqId = new string[that.mSpUseIndexList.Count];
				int count = 0;
				that.mSpUseIndexList.ForEach(delegate(int n)
				                             {
					if (n == 4)
					{
						uniqId[count] = SingletonTemplate<BattleInfoManager>.Instance.HelperUnitInfo.unit_uniqid.ToString();
					}
					else
					{
						uniqId[count] = SingletonTemplate<BattleInfoManager>.Instance.UnitInfo[n].unit_uniqid.ToString();
					}
					++count;
				});
				SingletonTemplate<BattleInfoManager>.Instance.AddUnisonLogCount(uniqId);	
			}
			
			that.mIsMotionEnd = true;
		}

		public void update(BattleSceneManager that)
		{
			if (that.mIsPause)
			{
				return;
			}

			//歯車が動いていたら終了
			if (that.mLacrymaManager.GetIsLacrymaBoardMove())
			{
				return;
			}

			// The list is used up from its front, one unit per ready update. When it is empty,
			// mCutinCount returns to 0 before CHECK_BATTLE.
			if (that.mIsMotionEnd)
			{
				if (that.mSpUseIndexList.Count != 0)
				{
					int actedPlayerIndex = that.mSpUseIndexList[0];
					that.mSpUseIndexList.RemoveAt(0);

					// 再生中のダメージモーションを無効にする
					that.lastActionPlayerIndex = actedPlayerIndex;

					that.PlayerBeginAction(actedPlayerIndex);
					that._PlayerSPAttack(actedPlayerIndex);

					// isAction is cleared right after the special attack starts.
					that.isAction = false;
				}
				else
				{
					that.mCutinCount = 0;
					that.SetState(BATTLE_STATE.CHECK_BATTLE);
				}
			}
		}

		public void end(BattleSceneManager that)
		{
			// Board touch is enabled again when this state ends.
			that.mLacrymaManager.IsTouchLacryma = true;
		}
	}

	/// <summary>
	/// Decides what follows an action phase: lose, win, the queued lacryma effects, or the next
	/// side's part.
	/// </summary>
	private class CCheckBattle : IState<BattleSceneManager>
	{
		private bool enemyDead;

		private bool playerDead;

		public CCheckBattle()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.MenuActive(false);
			that.CharaSpOkUIActive(false);
			CSingletonMonoBehaviour<EffectManager>.Instance.AllDestroy();

			enemyDead = false;
			playerDead = false;
            // 敵死亡チェック
            if (that.mPrevBattleState == BATTLE_STATE.CHARACTER_ACTION
				|| that.mPrevBattleState == BATTLE_STATE.CHARACTER_SP_ACTION)
            {
                enemyDead = that.CheckEnemyDeadNum(that.mStageNo);
            }
            // プレイヤー死亡チェック
            else if (that.mPrevBattleState == BATTLE_STATE.ENEMY_ACTION
					 || that.mPrevBattleState == BATTLE_STATE.ENEMY_SP_ACTION)
            {
                playerDead = that.CheckPlayerDeadNum();
            }

            if (enemyDead || playerDead)
            {
                that.MenuActive(false);
            }
        }

		public void update(BattleSceneManager that)
		{
			if (that.mIsPause)
			{
				return;
			}

			// MPFの場合はイベント処理を先に終わらせる
			if (SingletonTemplate<MPFManager>.Instance.IsMPF)
			{
				if (that.mIsLacrymaAction == true)
				{
					// mIsLacrymaAction is cleared before the switch so that the effect chain runs
					// once. LACRYMA_ACTION later comes back here with the flag already false.
					that.mIsLacrymaAction = false;
					that.SetState(BATTLE_STATE.LACRYMA_EFFECT);
				}
				else
				{
					// メーターの減少
					that.mLacrymaManager.SetActionTimePause(false);
					that.mLacrymaManager.SetComboTimePause (true);
					that.mLacrymaManager.SetHeatGaugeTimePause (false);

					// 特技を使った時のチェックを終了したら次はCHARA_PART
					if (that.mIsUseSp == true || that.mPrevBattleState == BATTLE_STATE.CHARACTER_SP_ACTION)
					{
						that.SetState(BATTLE_STATE.CHARA_PART);
					}
					else
					{
						that.SetVisibleOffEnemyAll();
						that.SetState(BATTLE_STATE.BATTLE_WIN);
					}
				}

				return;
			}

			// プレイヤー死亡チェック
			if (playerDead)
			{
				that.SetState(BATTLE_STATE.BATTLE_LOSE);
			}
			// 敵死亡チェック
			else if (enemyDead)
			{
				that.SetState(BATTLE_STATE.BATTLE_WIN);
			}
			else if (that.mIsLacrymaAction == true)
			{
				that.mIsLacrymaAction = false;
				that.SetState(BATTLE_STATE.LACRYMA_EFFECT);
			}
			// 両者生存
			else
			{
				// メーターの減少
				that.mLacrymaManager.SetActionTimePause(false);
				that.mLacrymaManager.SetComboTimePause (true);
				that.mLacrymaManager.SetHeatGaugeTimePause (false);

				// 特技を使った時のチェックを終了したら次はCHARA_PART
				if (that.mIsUseSp == true || that.mPrevBattleState == BATTLE_STATE.CHARACTER_SP_ACTION)
				{
					that.SetState(BATTLE_STATE.CHARA_PART);
				}
				// それ以外は敵のターン
				else{
					that.SetState(BATTLE_STATE.ENEMY_PART);
				}
			}
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	/// <summary>
	/// Chooses which enemy acts next and either starts its turn or, if none is ready, ends the
	/// enemy side and starts the player turn.
	/// </summary>
	private class CEnemyPart : IState<BattleSceneManager>
	{
		/// <summary>
		/// When true, the next update resets every unit's pose and position once.
		/// </summary>
		private bool mIsFirstReset = true;

		public CEnemyPart()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.MenuActive(false);
			mIsFirstReset = true;
			that.mLacrymaManager.IsTouchLacryma = false;

			that.EnemyPartStart ();

			// Picks the first enemy in the current stage with Hp above 0 and Turn equal to 0, and
			// adds one to its action turn count. Example: with enemy 0 at Hp 0, enemy 1 at Hp 50
			// and Turn 2, and enemy 2 at Hp 30 and Turn 0, index 2 is chosen. If no enemy
			// qualifies, the index stays -1.
			that.mEnemyActionIndex = -1;
			for (int enemyIndex = 0; enemyIndex < that.mEnemy.Length; ++enemyIndex)
			{
				if (that.mEnemy[enemyIndex] == null)
				{
					continue;
				}

				if (that.mEnemyCahraStates[that.mStageNo][enemyIndex].Hp > 0f
					&& that.mEnemyCahraStates[that.mStageNo][enemyIndex].Turn == 0)
				{
					that.mEnemyActionIndex = enemyIndex;

					// エネミーのアクション・ターンを進める
					int cur_action_turn = that.mEnemyCahraStates[that.mStageNo][enemyIndex].ActionTurnNum;
					that.mEnemyCahraStates[that.mStageNo][enemyIndex].SetActionTurn((cur_action_turn + 1));
					break;
				}
			}

			//チュートリアル
			if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_ENEMY_PART;

			//ゴミ回収
			CUtility.execGC();
		}

		public void update(BattleSceneManager that)
		{
			// The reset runs before the pause check, so it happens even when the game is paused.
			if (mIsFirstReset)
			{
				mIsFirstReset = false;
				foreach (var chara in that.mChara)
				{
					if (chara != null)
					{
						chara.setWait();
						chara.setInitPos();
					}
				}
				foreach (var chara in that.mEnemy)
				{
					if (chara != null)
					{
						chara.setWait();
						chara.setInitPos ();
					}
				}
			}
			

			if (that.mIsPause)
			{
				return;
			}

			// A chosen enemy gets its skill and AI triggers checked before ENEMY_TURN_START. With
			// -1, the enemy turn-end effects and InvalidEnemyFarstAttack run, then the player turn
			// starts.
			if (that.mEnemyActionIndex != -1)
			{
				that.CheckEnemySkillTrigger();
				// AI条件に一致するAIを検索
				that.CheckEnemyAiTrigger();
				that.SetState(BATTLE_STATE.ENEMY_TURN_START);
			}
			else
			{
				//エネミーのターン終了時の特技効果
				that.EnemyTurnEndSkillEffect();
				that.InvalidEnemyFarstAttack();
				that.SetState(BATTLE_STATE.PLAYER_TURN_START);
			}
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CEnemyAction : IState<BattleSceneManager>
	{
		public CEnemyAction()
		{
		}

		/// <summary>
		/// Starts the chosen enemy's normal attack right away, then waits in update until
		/// mIsMotionEnd reports that the motion is done.
		/// </summary>
		public void begin(BattleSceneManager that)
		{
			that.MenuActive(false);
			that.EnemyBeginAction();
			that.EnemyAtack();

			//チュートリアル
			if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_ENEMY_ACTION_PART;
		}

		public void update(BattleSceneManager that)
		{
			if (that.mIsPause)
			{
				return;
			}

			if (that.mIsMotionEnd)
			{
				that.SetState(BATTLE_STATE.CHECK_BATTLE);
			}
		}

		public void end(BattleSceneManager that)
		{
			if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_ENEMY_ACTION_PART_END;
		}
	}

	private class CEnemySpAction : IState<BattleSceneManager>
	{
		public CEnemySpAction()
		{
		}

		/// <summary>
		/// Works like the normal enemy action but starts a special attack. It also goes to
		/// CHECK_BATTLE, which then checks the players.
		/// </summary>
		public void begin(BattleSceneManager that)
		{
			that.MenuActive(false);
			that.EnemyBeginAction();
			that.EnemySPAttack();
		}

		public void update(BattleSceneManager that)
		{
			if (that.mIsPause)
			{
				return;
			}

			if (that.mIsMotionEnd)
			{
				that.SetState(BATTLE_STATE.CHECK_BATTLE);
			}
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	/// <summary>
	/// Applies each queued mSpLacrymaEffect entry to the board one at a time, then goes to
	/// LACRYMA_ACTION. Example: with two entries, entry 0 is applied, then entry 1, and on the next
	/// ready update the state changes.
	/// </summary>
	private class CLacrymaEffect : IState<BattleSceneManager>
	{
		private int mIndex;

		public CLacrymaEffect()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.MenuActive(false);
			that.CharaSpOkUIActive(false);
			mIndex = 0;

			that.mLacrymaManager.SetLacrymaBoard(true);
			that.mLacrymaManager.IsTouchLacryma = false;
			// isAction is cleared so that the first entry can be applied without waiting.
			that.isAction = false;
		}

		public void update(BattleSceneManager that)
		{
			if (that.mIsPause)
			{
				return;
			}

			// Each entry waits until the board has stopped moving and no unit action is playing.
			if (!that.mLacrymaManager.GetIsLacrymaBoardMove() && !that.isAction)
			{
				if (mIndex == that.mSpLacrymaEffect.Count)
				{
					that.SetState(BATTLE_STATE.LACRYMA_ACTION);
				}
				else
				{
					that.SetLacrymaBoardSkillEffect(that.mSpLacrymaEffect[mIndex]);
					mIndex++;
				}
			}
		}

		public void end(BattleSceneManager that)
		{
			// The effect list is emptied on exit, so it is not applied again on the next pass.
			that.mSpLacrymaEffect.Clear();
		}
	}
	
	/// <summary>
	/// Applies each queued mSpLacrymaAction entry with SetLacrymaBoardSkill(..., true), waiting
	/// only for the board to stop between entries, then returns to CHECK_BATTLE and empties the
	/// list on exit.
	/// </summary>
	private class CLacrymaAction : IState<BattleSceneManager>
	{
		private int mIndex;

		public CLacrymaAction()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.MenuActive(false);
			that.CharaSpOkUIActive(false);
			mIndex = 0;

			that.mLacrymaManager.SetLacrymaBoard(true);
			that.mLacrymaManager.IsTouchLacryma = false;
		}

		public void update(BattleSceneManager that)
		{
			if (that.mIsPause)
			{
				return;
			}

			if (!that.mLacrymaManager.GetIsLacrymaBoardMove())
			{
				if (mIndex == that.mSpLacrymaAction.Count)
				{
					that.SetState(BATTLE_STATE.CHECK_BATTLE);
				}
				else
				{
					that.SetLacrymaBoardSkill(that.mSpLacrymaAction[mIndex], true);
					mIndex++;
				}
			}
		}

		public void end(BattleSceneManager that)
		{
			that.mSpLacrymaAction.Clear();
		}
	}



	private class CBattleWin : IState<BattleSceneManager>
	{
		public CBattleWin()
		{
		}

		/// <summary>
		/// Before BattleWin, each SP user still in the list gets SetSpecialValue with its first Sp
		/// entry, and each queued lacryma action is applied with false. The out values from
		/// SetSpecialValue are not used.
		/// </summary>
		public void begin(BattleSceneManager that)
		{
			that.mSpUseIndexList.ForEach(delegate(int n){
				int charaIndex = n;
				BattleSpecialData specialData = that.mCharaStates[charaIndex].Sp[0];
				float add_pow, add_heal;
				that.SetSpecialValue(that.mCharaStates[charaIndex], null, specialData, out add_pow, out add_heal);
			});
			
			that.mSpLacrymaAction.ForEach(delegate(SpecialEffectData n){
				that.SetLacrymaBoardSkill(n, false);
			});

			that.BattleWin();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CBattleLose : IState<BattleSceneManager>
	{
		public CBattleLose()
		{
		}

		/// <summary>
		/// Like the other one-call states below, it does its work in begin and has an empty update,
		/// so leaving it depends on a SetState call made elsewhere.
		/// </summary>
		public void begin(BattleSceneManager that)
		{
			that.BattleLose();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CBattleRevival : IState<BattleSceneManager>
	{
		public CBattleRevival()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.BattleRevivalStart();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CBattleResult : IState<BattleSceneManager>
	{
		public CBattleResult()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.BattleResult();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CQuestContinue : IState<BattleSceneManager>
	{
		public CQuestContinue()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.Init_QuestContinue();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CQuestRetire : IState<BattleSceneManager>
	{
		public CQuestRetire()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.Init_QuestRetire();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CQuestClear : IState<BattleSceneManager>
	{
		public CQuestClear()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.Init_QuestClear();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CQuestResumeError : IState<BattleSceneManager>
	{
		public CQuestResumeError()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.Init_QuestResumeError();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CRaidSend : IState<BattleSceneManager>
	{
		public CRaidSend()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.Init_RaidSend();
		}

		public void update(BattleSceneManager that)
		{

		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CBattleStart : IState<BattleSceneManager>
	{
		public CBattleStart()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.BattleStart();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	/// <summary>
	/// Has no behaviour of its own, so the machine stays here until something else calls SetState.
	/// </summary>
	private class CBattleStartWait : IState<BattleSceneManager>
	{
		public CBattleStartWait()
		{
		}

		public void begin(BattleSceneManager that)
		{
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CBattleStartEnd : IState<BattleSceneManager>
	{
		public CBattleStartEnd()
		{
		}

		/// <summary>
		/// Looks up the unit data of enemy 0 in the current stage. Its battle-start voice plays
		/// only when the data exists and the voice string is not empty.
		/// </summary>
		public void begin(BattleSceneManager that)
		{
			// エネミーの戦闘開始ボイスを再生
			MasterUnitData UnitData = SingletonTemplate<UnitDataManager>.Instance.GetUnitData(that.mEnemyCahraStates[that.mStageNo][0].UnitId.ToUInt());
			if (UnitData != null)
			{
				string vString = UnitData.mVoiceBattleStart;
				if (vString != string.Empty)
				{
					CSoundManager.PlayVoice(vString);
				}
			}

			// BattleStartEnd runs after the voice has been started.
			that.BattleStartEnd();

			//ゴミ回収
			CUtility.execGC();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CEnemyDispStart : IState<BattleSceneManager>
	{
		public CEnemyDispStart()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.EnemyDispStart();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	/// <summary>
	/// Has no behaviour of its own, so the state only changes through a SetState call made outside
	/// it.
	/// </summary>
	private class CEnemyDispStartWait : IState<BattleSceneManager>
	{
		public CEnemyDispStartWait()
		{
		}

		public void begin(BattleSceneManager that)
		{
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CEnemyDispStartEnd : IState<BattleSceneManager>
	{
		public CEnemyDispStartEnd()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.EnemyDispStartEnd();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CEnemyTurnStart : IState<BattleSceneManager>
	{
		public CEnemyTurnStart()
		{
		}

		/// <summary>
		/// Starts the enemy turn and asks Unity to unload unused assets, which can take time at
		/// this point in the turn.
		/// </summary>
		public void begin(BattleSceneManager that)
		{
			that.MenuActive(false);

			if (SingletonTemplate<TutorialManager>.Instance.IsTutorial)
				SingletonTemplate<TutorialManager>.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_ENEMY_TURN;

			that.EnemyTurnStart();

			//ゴミ回収
			Resources.UnloadUnusedAssets();

		}

		/// <summary>
		/// Waits for pause, board movement and unit actions to clear. It then runs EnemyProc while
		/// an enemy index is set, and at -1 applies the enemy turn-end effects and goes to
		/// PLAYER_TURN_START.
		/// </summary>
		public void update(BattleSceneManager that)
		{
			if (that.mIsPause)
			{
				return;
			}

			if (that.mLacrymaManager.GetIsLacrymaBoardMove())
			{
				return;
			}

			if (that.isAction)
			{
				return;
			}

			if (that.mEnemyActionIndex != -1)
			{
				that.EnemyProc();
			}
			else
			{
				//エネミーのターン終了時の特技効果
				that.EnemyTurnEndSkillEffect();
				that.SetState(BATTLE_STATE.PLAYER_TURN_START);
			}
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CMPFClear : IState<BattleSceneManager>
	{
		public CMPFClear()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.Init_MPFClear();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CPlayerTurnStart : IState<BattleSceneManager>
	{
		public CPlayerTurnStart()
		{
		}

		/// <summary>
		/// The SP button UI is hidden before PlayerTurnStart runs.
		/// </summary>
		public void begin(BattleSceneManager that)
		{
			that.CharaSpOkUIActive(false);
			that.PlayerTurnStart();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	/// <summary>
	/// Resets poses and positions on its first update, then waits until no action is playing and
	/// the board has stopped before going to PLAYER_TURN_START_END.
	/// </summary>
	private class CPlayerTurnStartWait : IState<BattleSceneManager>
	{
		private bool resetCharaPosition;

		public CPlayerTurnStartWait()
		{
		}

		public void begin(BattleSceneManager that)
		{
			resetCharaPosition = true;
		}

		public void update(BattleSceneManager that)
		{
			if (resetCharaPosition)
			{
				// Makes every unit visible again, which undoes SetVisibleOffEnemyAll, before the
				// poses are reset.
				that.SetVisibleOnAll();
				foreach (var chara in that.mChara)
				{
					if (chara != null)
					{
						chara.setWait();
						chara.setInitPos();
					}
				}
				foreach (var chara in that.mEnemy)
				{
					if (chara != null)
					{
						chara.setWait();
						chara.setInitPos();
					}
				}
				resetCharaPosition = false;
			}

			if (!that.isAction && !that.mLacrymaManager.GetIsLacrymaBoardMove())
			{
				that.SetState(BATTLE_STATE.PLAYER_TURN_START_END);
			}
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CPlayerTurnStartEnd : IState<BattleSceneManager>
	{
		public CPlayerTurnStartEnd()
		{
		}

		public void begin(BattleSceneManager that)
		{
			that.PlayerTurnStartEnd();
		}

		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private class CStageStart : IState<BattleSceneManager>
	{
		public CStageStart()
		{
		}

		/// <summary>
		/// StageStart does all the work. The empty update leaves the next step to code outside this
		/// state.
		/// </summary>
		public void begin(BattleSceneManager that)
		{
			that.StageStart();
		}

		public void update(BattleSceneManager that)
		{

		}

		public void end(BattleSceneManager that)
		{
		}
	}

	private partial class CStageStartWait : IState<BattleSceneManager>
	{
		private const int VOICE_PLAY_FRAME = 20;
		private int mCount;
		public CStageStartWait()
		{
		}

		public void begin(BattleSceneManager that)
		{
			// The counter starts again at 0 each time this state is entered.
			mCount = 0;
			
		}


	}


}
