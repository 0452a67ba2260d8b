/*
 * Turns the skill effects held by each party character (mCharaStates) and each enemy of the
 * current stage (mEnemyCahraStates[mStageNo]) into battle numbers and HP changes. The phase
 * methods sum matching effect values and apply them at once. Party damage and heals go to the
 * shared mBattlePlayerData HP, while SP gauge gains stay with each character. Query methods return
 * sums, or multipliers of the form (100 + sum) / 100, for the calling battle code to apply, and
 * the damage helpers fold every effect into an attack value. Reactive helpers handle fixed damage,
 * absorb, reflection, first strike and the withstand trigger, whose counts
 * ResetCharaWithstandCount clears.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SydeRel;

public partial class BattleSceneManager : MonoBehaviour {

	//========================================================================
	#region スキルエフェクト計算

	/// <summary>
	/// プレイヤーのバトル開始時のスキル効果
	/// </summary>
	public void PlayerBattleStartSkillEffect(){
		// These four totals are summed across every party character and applied once to the shared
		// player HP below, so two characters with a 10% heal give one 20% heal.
		float damage_rate = 0.0f;
		float damage_value = 0.0f;
		float heal_rate = 0.0f;
		float heal_value = 0.0f;
		
		for (int i=0; i<mCharaStates.Length; i++){
			
			if (mCharaStates[i] == null) continue;
			
			// Reset for each character, because the SP gauge gain goes back to the character that
			// owns the effect and is not shared.
			float sp_gauge_value = 0.0f;
			
			mCharaStates[i].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.BATTLE_START_DAMAGE_RATE) {
					damage_rate += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.BATTLE_START_DAMAGE_VALUE) {
					damage_value += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.BATTLE_START_HEAL_RATE) {
					heal_rate += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.BATTLE_START_HEAL_VALUE) {
					heal_value += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.BATTLE_START_SP_GAUGE_VALUE) {
					sp_gauge_value += n.Value;
				}
			});
			
			// A zero sum skips the SetSpGauge call entirely, so characters without this effect
			// keep their gauge untouched.
			if (sp_gauge_value != 0.0f) {
				mCharaStates[i].SetSpGauge(mCharaStates[i].GetSpGaugeValue() + sp_gauge_value);
			}
		}
		
		// Flat damage is applied before percentage damage, so the rate below is taken from the HP
		// left after it.
		if (damage_value != 0.0f) {
			float damage = damage_value;
			if (damage != 0.0f) {
				if (mBattlePlayerData.Hp - damage <= 0.0f) {
					// Turns a lethal hit into one that leaves exactly 1 HP: with Hp 30 and damage
					// 50, damage becomes 50 + (30 - 50) - 1 = 29.
					damage += (mBattlePlayerData.Hp - damage) - 1.0f;
				}
				mBattlePlayerData.Damage(damage);
			}
		}
		
		if (damage_rate != 0.0f) {
			// The rate is a percentage of current HP, not max HP: Hp 200 with a rate of 25 gives
			// 50. Only a rate of 100 or more reaches the zeroing branch below.
			float damage = mBattlePlayerData.Hp * (damage_rate / 100.0f);
			if (damage != 0.0f) {
				if (mBattlePlayerData.Hp - damage <= 0.0f) {
					damage = 0.0f;
				}
				mBattlePlayerData.Damage(damage);
			}
		}
		
		if (heal_value != 0.0f) {
			float heal = heal_value;
			if (heal != 0.0f) {
				// HealUI gets the amount for display and a callback; the HP change itself happens
				// in the callback through Heal, which captures this local heal value.
				mBattlePlayerData.HealUI(heal, delegate() {
					BattlePlayerData player_data = mBattlePlayerData;
					player_data.Heal(heal);
				});
			}
		}
		
		if (heal_rate != 0.0f) {
			// Takes current Hp at this point, after both damage steps, so the heal shrinks when
			// the damage steps have already lowered HP.
			float heal = mBattlePlayerData.Hp * (heal_rate / 100.0f);
			if (heal != 0.0f) {
				mBattlePlayerData.HealUI(heal, delegate() {
					BattlePlayerData player_data = mBattlePlayerData;
					player_data.Heal(heal);
				});
			}
		}
	}
	
	/// <summary>
	/// プレイヤーのターン開始時のスキル効果
	/// </summary>
	public void PlayerTurnStartSkillEffect(){
		// Same flow as PlayerBattleStartSkillEffect, but it matches the TURN_START effect types:
		// damage and heal totals are shared by the party, the SP gauge gain is per character.
		float damage_rate = 0.0f;
		float damage_value = 0.0f;
		float heal_rate = 0.0f;
		float heal_value = 0.0f;
		
		for (int i=0; i<mCharaStates.Length; i++){
			
			if (mCharaStates[i] == null) continue;
			
			float sp_gauge_value = 0.0f;
			
			mCharaStates[i].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_DAMAGE_RATE) {
					damage_rate += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_DAMAGE_VALUE) {
					damage_value += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_HEAL_RATE) {
					heal_rate += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_HEAL_VALUE) {
					heal_value += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_SP_GAUGE_VALUE) {
					sp_gauge_value += n.Value;
				}
			});
			
			if (sp_gauge_value != 0.0f) {
				mCharaStates[i].SetSpGauge(mCharaStates[i].GetSpGaugeValue() + sp_gauge_value);
			}
		}
		
		if (damage_value != 0.0f) {
			float damage = damage_value;
			if (damage != 0.0f) {
				if (mBattlePlayerData.Hp - damage <= 0.0f) {
					// Caps the flat turn-start damage so the shared HP stays at 1 rather than
					// reaching 0.
					damage += (mBattlePlayerData.Hp - damage) - 1.0f;
				}
				mBattlePlayerData.Damage(damage);
			}
		}
		
		if (damage_rate != 0.0f) {
			// Percentage of the HP remaining after the flat damage above; a total rate that would
			// empty HP becomes a zero hit.
			float damage = mBattlePlayerData.Hp * (damage_rate / 100.0f);
			if (damage != 0.0f) {
				if (mBattlePlayerData.Hp - damage <= 0.0f) {
					damage = 0.0f;
				}
				mBattlePlayerData.Damage(damage);
			}
		}
		
		if (heal_value != 0.0f) {
			float heal = heal_value;
			if (heal != 0.0f) {
				mBattlePlayerData.HealUI(heal, delegate() {
					BattlePlayerData player_data = mBattlePlayerData;
					player_data.Heal(heal);
				});
			}
		}
		
		if (heal_rate != 0.0f) {
			float heal = mBattlePlayerData.Hp * (heal_rate / 100.0f);
			if (heal != 0.0f) {
				mBattlePlayerData.HealUI(heal, delegate() {
					BattlePlayerData player_data = mBattlePlayerData;
					player_data.Heal(heal);
				});
			}
		}
	}
	
	/// <summary>
	/// プレイヤーのターン終了時のスキル効果
	/// </summary>
	public void PlayerTurnEndSkillEffect(){
		// Same flow as the turn-start version, with the TURN_END effect types.
		float damage_rate = 0.0f;
		float damage_value = 0.0f;
		float heal_rate = 0.0f;
		float heal_value = 0.0f;
		
		for (int i=0; i<mCharaStates.Length; i++){
			
			if (mCharaStates[i] == null) continue;
			
			float sp_gauge_value = 0.0f;
			
			mCharaStates[i].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_DAMAGE_RATE) {
					damage_rate += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_DAMAGE_VALUE) {
					damage_value += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_HEAL_RATE) {
					heal_rate += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_HEAL_VALUE) {
					heal_value += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_SP_GAUGE_VALUE) {
					sp_gauge_value += n.Value;
				}
			});
			
			if (sp_gauge_value != 0.0f) {
				mCharaStates[i].SetSpGauge(mCharaStates[i].GetSpGaugeValue() + sp_gauge_value);
			}
		}
		
		if (damage_value != 0.0f) {
			float damage = damage_value;
			if (damage != 0.0f) {
				if (mBattlePlayerData.Hp - damage <= 0.0f) {
					// As in the other phases, lethal flat damage is cut to Hp - 1.
					damage += (mBattlePlayerData.Hp - damage) - 1.0f;
				}
				mBattlePlayerData.Damage(damage);
			}
		}
		
		if (damage_rate != 0.0f) {
			float damage = mBattlePlayerData.Hp * (damage_rate / 100.0f);
			if (damage != 0.0f) {
				if (mBattlePlayerData.Hp - damage <= 0.0f) {
					damage = 0.0f;
				}
				mBattlePlayerData.Damage(damage);
			}
		}
		
		if (heal_value != 0.0f) {
			float heal = heal_value;
			if (heal != 0.0f) {
				mBattlePlayerData.HealUI(heal, delegate() {
					BattlePlayerData player_data = mBattlePlayerData;
					player_data.Heal(heal);
				});
			}
		}
		
		if (heal_rate != 0.0f) {
			float heal = mBattlePlayerData.Hp * (heal_rate / 100.0f);
			if (heal != 0.0f) {
				mBattlePlayerData.HealUI(heal, delegate() {
					BattlePlayerData player_data = mBattlePlayerData;
					player_data.Heal(heal);
				});
			}
		}
	}

	/// <summary>
	/// 敵のターン開始時のスキル効果
	/// </summary>
	public void EnemyTurnStartSkillEffect(){
		// Unlike the party phases, each enemy keeps its own totals and its own HP, and enemies
		// that are null or already at 0 HP are skipped.
		for (int i = 0; i < mEnemyCahraStates[mStageNo].Length; i++) {
			
			if (mEnemyCahraStates[mStageNo][i] == null || mEnemyCahraStates[mStageNo][i].Hp <= 0.0f) continue;
			
			float damage_rate = 0.0f;
			float damage_value = 0.0f;
			float heal_rate = 0.0f;
			float heal_value = 0.0f;
			
			mEnemyCahraStates[mStageNo][i].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_DAMAGE_RATE) {
					damage_rate += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_DAMAGE_VALUE) {
					damage_value += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_HEAL_RATE) {
					heal_rate += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_START_HEAL_VALUE) {
					heal_value += n.Value;
				}
			});
			
			// Flat damage is capped to leave the enemy at 1 HP, as for the player; the rate below
			// then uses the reduced HP.
			if (damage_value != 0.0f) {
				float damage = damage_value;
				if (damage != 0.0f) {
					if (mEnemyCahraStates[mStageNo][i].Hp - damage <= 0.0f) {
						damage += (mEnemyCahraStates[mStageNo][i].Hp - damage) - 1.0f;
					}
					mEnemyCahraStates[mStageNo][i].Damage(damage);
				}
			}
			
			if (damage_rate != 0.0f) {
				float damage = mEnemyCahraStates[mStageNo][i].Hp * (damage_rate / 100.0f);
				if (damage != 0.0f) {
					if (mEnemyCahraStates[mStageNo][i].Hp - damage <= 0.0f) {
						damage = 0.0f;
					}
					mEnemyCahraStates[mStageNo][i].Damage(damage);
				}
			}
			
			if (heal_value != 0.0f) {
				float heal = heal_value;
				if (heal != 0.0f) {
					// Enemies heal directly without a UI callback, so the heal rate below already
					// sees the HP raised by this flat heal.
					mEnemyCahraStates[mStageNo][i].Heal(heal);
				}
			}
			
			if (heal_rate != 0.0f) {
				float heal = mEnemyCahraStates[mStageNo][i].Hp * (heal_rate / 100.0f);
				if (heal != 0.0f) {
					mEnemyCahraStates[mStageNo][i].Heal(heal);
				}
			}
		}
	}

	/// <summary>
	/// 敵のターン終了時のスキル効果
	/// </summary>
	public void EnemyTurnEndSkillEffect(){
		// Turn-end counterpart of EnemyTurnStartSkillEffect, matching the TURN_END effect types
		// with the same per-enemy order of damage, rate damage, heal and rate heal.
		for (int i = 0; i < mEnemyCahraStates[mStageNo].Length; i++) {
			
			if (mEnemyCahraStates[mStageNo][i] == null || mEnemyCahraStates[mStageNo][i].Hp <= 0.0f) continue;
			
			float damage_rate = 0.0f;
			float damage_value = 0.0f;
			float heal_rate = 0.0f;
			float heal_value = 0.0f;
			
			mEnemyCahraStates[mStageNo][i].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_DAMAGE_RATE) {
					damage_rate += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_DAMAGE_VALUE) {
					damage_value += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_HEAL_RATE) {
					heal_rate += n.Value;
				} else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_END_HEAL_VALUE) {
					heal_value += n.Value;
				}
			});
			
			if (damage_value != 0.0f) {
				float damage = damage_value;
				if (damage != 0.0f) {
					if (mEnemyCahraStates[mStageNo][i].Hp - damage <= 0.0f) {
						damage += (mEnemyCahraStates[mStageNo][i].Hp - damage) - 1.0f;
					}
					mEnemyCahraStates[mStageNo][i].Damage(damage);
				}
			}
			
			if (damage_rate != 0.0f) {
				float damage = mEnemyCahraStates[mStageNo][i].Hp * (damage_rate / 100.0f);
				if (damage != 0.0f) {
					if (mEnemyCahraStates[mStageNo][i].Hp - damage <= 0.0f) {
						damage = 0.0f;
					}
					mEnemyCahraStates[mStageNo][i].Damage(damage);
				}
			}
			
			if (heal_value != 0.0f) {
				float heal = heal_value;
				if (heal != 0.0f) {
					mEnemyCahraStates[mStageNo][i].Heal(heal);
				}
			}
			
			if (heal_rate != 0.0f) {
				float heal = mEnemyCahraStates[mStageNo][i].Hp * (heal_rate / 100.0f);
				if (heal != 0.0f) {
					mEnemyCahraStates[mStageNo][i].Heal(heal);
				}
			}
		}
	}

	/// <summary>
	/// プレイヤーのオーバーヒートゲージスキル効果
	/// </summary>
	public float PlayerHeatGaugeSkillEffect() {
		// Sums every party HEAT_GAUGE effect and consumes it, so a second call returns 0 unless
		// new effects were added in between.
		float value = 0.0f;
		// Uids are collected first and removed after ForEach has finished, rather than changing
		// each character's list while it is being iterated; the list is cleared for each
		// character.
		List<int> delUid = new List<int>();
		for (int i = 0; i < mCharaStates.Length; i++) {

			if (mCharaStates[i] == null) continue;
			delUid.Clear();
			mCharaStates[i].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.HEAT_GAUGE) {
					value += n.Value;
					delUid.Add(n.Uid);
				}
			});

			delUid.ForEach(n => {
				mCharaStates[i].RemoveSkillEffectIndex(n);
			});
		}

		// The summed value is a percentage of the gauge maximum: a max of 200 and a sum of 30 give
		// 60.
		value = BattleSetting.Instance.HEAT_GAGE_MAX * value / 100.0f;
		return value;
	}

	/// <summary>
	/// プレイヤーのオーバーヒートゲージ涙増加量スキル効果
	/// </summary>
	public float PlayerHeatGaugeLacrymaSkillEffect() {
		// Returns a multiplier over the whole party: a sum of 20 gives 1.2, no effects give 1.0
		// and a sum of -100 gives 0.
		float value = 0.0f;
		for (int i = 0; i < mCharaStates.Length; i++) {

			if (mCharaStates[i] == null) continue;

			mCharaStates[i].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.HEAT_GAUGE_LACRYMA) {
					value += n.Value;
				}
			});
		}
		
		value = (100.0f + value) / 100.0f;
		return value;
	}

	/// <summary>
	/// プレイヤーのオーバーヒートゲージ固定増加量スキル効果
	/// </summary>
	public float PlayerHeatGaugeLacrymaValueSkillEffect() {
		// Returns the raw flat total, with no percentage conversion, across all party characters.
		float value = 0.0f;
		for (int i = 0; i < mCharaStates.Length; i++) {
			if (mCharaStates[i] == null) continue;
			mCharaStates[i].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.HEAT_GAUGE_LACRYMA_VALUE) {
					value += n.Value;
				}
			});
		}

		return value;
	}

	/// <summary>
	/// プレイヤーのSPゲージ涙増加量スキル効果
	/// </summary>
	public float PlayerSpGaugeLacrymaSkillEffect(int index) {
		// Reads only the character at index, with no bounds check; a null slot yields the neutral
		// multiplier 1.0.
		float value = 0.0f;
		if (mCharaStates[index] != null) {
			mCharaStates[index].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.SP_GAUGE_LACRYMA) {
					value += n.Value;
				}
			});
		}

		value = (100.0f + value) / 100.0f;
		return value;
	}

	/// <summary>
	/// プレイヤーのSPゲージ固定増加量スキル効果
	/// </summary>
	public float PlayerSpGaugeLacrymaValueSkillEffect(int index) {
		// Flat SP gain for one character; a null slot yields 0.
		float value = 0.0f;
		if (mCharaStates[index] != null) {
			mCharaStates[index].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.SP_GAUGE_LACRYMA_VALUE) {
					value += n.Value;
				}
			});
		}

		return value;
	}

	/// <summary>
	/// プレイヤーの行動時間スキル効果
	/// </summary>
	public float PlayerActionTimeSkillEffect() {
		// The base time comes from BattleSetting, unless MPFManager reports IsMPF, in which case
		// it is the battle_time of its battle info; every TIME_VALUE effect in the party is then
		// added, and a negative value shortens the time.
		float action_time = BattleSetting.Instance.ACTION_TIME;

		if (MPFManager.Instance.IsMPF) {
			action_time = (float)MPFManager.Instance.mpf_battle_info.battle_time;
		}

		for (int i=0; i<mCharaStates.Length; i++){
			
			if (mCharaStates[i] == null) continue;
			
			mCharaStates[i].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.TIME_VALUE) {
					action_time += n.Value;
				}
			});
		}

		return action_time;
	}

	/// <summary>
	/// キャラのSPゲージ増加量スキル効果
	/// </summary>
	public float CharaSpSkillEffect(int index) {
		// Reads mCharaStates[index] without a null check, so callers pass an occupied slot; the
		// result is a multiplier such as 1.5 for a sum of 50.
		float value = 0.0f;

		mCharaStates[index].GetSkillEffectList().ForEach(n => {
			if (n.SkillEffectType == SKILL_EFFECT_TYPE.SP_EFFECT_RATE) {
				value += n.Value;
			}
		});

		value = (100.0f + value) / 100.0f;
		return value;
	}

	/// <summary>
	/// キャラのユニゾンSP効果
	/// </summary>
	public float CharaUnisonSkillEffect(int index) {
		// When mIsUnison is false the list is not read and the result is the neutral 1.0.
		float value = 0.0f;

		if (mIsUnison) {
			mCharaStates[index].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.UNISON_EFFECT_RATE) {
					value += n.Value;
				}
			});
		}
		
		value = (100.0f + value) / 100.0f;
		return value;
	}

	/// <summary>
	/// キャラのダメージ計算スキル効果
	/// </summary>
	public float CharaDamageSkillEffect(int index, bool up, ELEMENT_TYPE elementType, UNIT_GROUP_TYPE[] groupType, float atk) {
		// Folds every effect of the character, in list order, through DamageSkillEffect. Order
		// matters when rate and flat effects mix: 100 with +20% then +10 gives 130, while +10 then
		// +20% gives 132.
		float rate = atk;

		mCharaStates[index].GetSkillEffectList().ForEach(n => {
			rate = DamageSkillEffect(rate, n, up, elementType, groupType);
		});

		return rate;
	}

	/// <summary>
	/// ダメージ計算スキル効果
	/// </summary>
	private float DamageSkillEffect(float atk, BattleSkillEffectData data, bool up, ELEMENT_TYPE elementType, UNIT_GROUP_TYPE[] groupType) {
		
		// up picks the sign that applies: true applies only positive values and false only
		// negative ones, so a zero value never changes atk. Effects of other types return atk
		// unchanged.
		if (data.SkillEffectType == SKILL_EFFECT_TYPE.DAMAGE_RATE) {
			if (data.Value > 0.0f && up) {
				atk *= (100.0f + data.Value) / 100.0f;
			} else if (data.Value < 0.0f && !up) {
				atk *= (100.0f + data.Value) / 100.0f;
			}
		} else if (data.SkillEffectType == SKILL_EFFECT_TYPE.DAMAGE_ELEMENT_RATE) {
			// An element effect applies only when its value list contains the enum name of
			// elementType; ELEMENT_TYPE.NONE never matches.
			if (data.GetValues().Exists(o => o.Equals(elementType.ToString()) && elementType != ELEMENT_TYPE.NONE)) {
				if (data.Value > 0.0f && up) {
					atk *= (100.0f + data.Value) / 100.0f;
				} else if (data.Value < 0.0f && !up) {
					atk *= (100.0f + data.Value) / 100.0f;
				}
			}
		} else if (groupType != null && data.SkillEffectType == SKILL_EFFECT_TYPE.DAMAGE_TYPE_RATE) {
			// A type effect applies when any non-NONE entry of groupType has its name in the value
			// list; a null groupType skips both type-based branches.
			if (data.GetValues().Exists(o => groupType.Exists(g => g != UNIT_GROUP_TYPE.NONE && o.Equals(g.ToString())))) {
				if (data.Value > 0.0f && up) {
					atk *= (100.0f + data.Value) / 100.0f;
				} else if (data.Value < 0.0f && !up) {
					atk *= (100.0f + data.Value) / 100.0f;
				}
			}
		} else if (data.SkillEffectType == SKILL_EFFECT_TYPE.DAMAGE_VALUE) {
			if (data.Value > 0.0f && up) {
				// Flat bonus added as is: atk 100 with Value 15 and up true gives 115.
				atk += data.Value;
			} else if (data.Value < 0.0f && !up) {
				atk += data.Value;
			}
		} else if (data.SkillEffectType == SKILL_EFFECT_TYPE.DAMAGE_ELEMENT_VALUE) {
			if (data.GetValues().Exists(o => o.Equals(elementType.ToString()) && elementType != ELEMENT_TYPE.NONE)) {
				if (data.Value > 0.0f && up) {
					atk += data.Value;
				} else if (data.Value < 0.0f && !up) {
					atk += data.Value;
				}
			}
		} else if (groupType != null && data.SkillEffectType == SKILL_EFFECT_TYPE.DAMAGE_TYPE_VALUE) {
			if (data.GetValues().Exists(o => groupType.Exists(g => g != UNIT_GROUP_TYPE.NONE && o.Equals(g.ToString())))) {
				if (data.Value > 0.0f && up) {
					atk += data.Value;
				} else if (data.Value < 0.0f && !up) {
					atk += data.Value;
				}
			}
		}
		
		return atk;
	}

	/// <summary>
	/// 敵のダメージ計算スキル効果
	/// </summary>
	public float EnemyDamageSkillEffect(int index, bool up, ELEMENT_TYPE elementType, UNIT_GROUP_TYPE[] groupType, float atk) {
		// Enemy counterpart of CharaDamageSkillEffect, reading the enemy at index on the current
		// stage with the same fold and the same order rules.
		float rate = atk;

		mEnemyCahraStates[mStageNo][index].GetSkillEffectList().ForEach(n => {
			rate = DamageSkillEffect(rate, n, up, elementType, groupType);
		});

		return rate;
	}

	/// <summary>
	/// 涙の出現タイプ効果
	/// </summary>
	public float[] LacrymaTypeRateSkillEffect(){

		// Slots 0 to 4 hold the MOON, SUN, STAR, EARTH and HEAL totals; a single effect whose
		// value list names several types adds its Value to each of those slots.
		float[] rate = new float[5];

		for (int i=0; i<mCharaStates.Length; i++){

			if (mCharaStates[i] == null) continue;

			mCharaStates[i].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.LACRYMA_ADVENT) {
					if (n.GetValues().Exists(o => o.Equals(LACRYMA_TYPE.MOON.ToString()))) {
						rate[0] += n.Value;
					}
					if (n.GetValues().Exists(o => o.Equals(LACRYMA_TYPE.SUN.ToString()))) {
						rate[1] += n.Value;
					}
					if (n.GetValues().Exists(o => o.Equals(LACRYMA_TYPE.STAR.ToString()))) {
						rate[2] += n.Value;
					}
					if (n.GetValues().Exists(o => o.Equals(LACRYMA_TYPE.EARTH.ToString()))) {
						rate[3] += n.Value;
					}
					if (n.GetValues().Exists(o => o.Equals(LACRYMA_TYPE.HEAL.ToString()))) {
						rate[4] += n.Value;
					}
				}
			});
		}

		return rate;
	}

	/// <summary>
	/// 涙のランク効果
	/// </summary>
	public float[] LacrymaRankRateSkillEffect(LACRYMA_TYPE type){
		
		// Slots 0 to 2 hold SMALL, MIDDLE and LARGE; only LACRYMA_RANK_ADVENT effects whose values
		// also name the given type count toward them.
		float[] rate = new float[3];
		
		for (int i=0; i<mCharaStates.Length; i++){
			
			if (mCharaStates[i] == null) continue;
			
			mCharaStates[i].GetSkillEffectList().ForEach(n => {
				if (n.SkillEffectType == SKILL_EFFECT_TYPE.LACRYMA_RANK_ADVENT) {
					if (n.GetValues().Exists(o => o.Equals(type.ToString()))) {
						if (n.GetValues().Exists(o => o.Equals(LACRYMA_SIZE.SMALL.ToString()))) {
							rate[0] += n.Value;
						}
						if (n.GetValues().Exists(o => o.Equals(LACRYMA_SIZE.MIDDLE.ToString()))) {
							rate[1] += n.Value;
						}
						if (n.GetValues().Exists(o => o.Equals(LACRYMA_SIZE.LARGE.ToString()))) {
							rate[2] += n.Value;
						}
					}
				}
			});
		}
		
		return rate;
	}

	/// <summary>
	/// キャラのダメージ固定スキル効果
	/// </summary>
	private float CharaDamageFixBody(int index, float atk, bool fix_damage = false) {
		// With fix_damage set, atk passes through unchanged and the fixed-body effect is ignored.
		if (fix_damage) {
			return atk;
		}

		// Find returns only the first DAMAGE_FIX_BODY effect, so its Value replaces atk outright
		// and any later one is ignored.
		BattleSkillEffectData data = mCharaStates[index].GetSkillEffectList().Find(n => n.SkillEffectType == SKILL_EFFECT_TYPE.DAMAGE_FIX_BODY);
		
		if (data != null) {
			atk = data.Value;
		}
		
		return atk;
	}

	/// <summary>
	/// 敵のダメージ固定スキル効果
	/// </summary>
	private float EnemyDamageFixBody(int index, float atk, bool fix_damage = false) {
		// Enemy counterpart: the first DAMAGE_FIX_BODY Value of the enemy replaces atk unless
		// fix_damage is set.
		if (fix_damage) {
			return atk;
		}
		
		BattleSkillEffectData data = mEnemyCahraStates[mStageNo][index].GetSkillEffectList().Find(n => n.SkillEffectType == SKILL_EFFECT_TYPE.DAMAGE_FIX_BODY);
		
		if (data != null) {
			atk = data.Value;
		}
		
		return atk;
	}

	/// <summary>
	/// キャラの攻撃吸収スキル効果
	/// </summary>
	private void CharaAbsorbAtk(int index, float atk) {
		
		BattleSkillEffectData data = mCharaStates[index].GetSkillEffectList().Find(n => n.SkillEffectType == SKILL_EFFECT_TYPE.ABSORB_ATK_RATE);
		
		if (data != null) {
			// Heal is a percentage of atk: atk 155 with Value 10 gives 15.5 before
			// CUtility.toRoundUp with 0 digits; a zero result skips the heal.
			var heal = atk * data.Value / 100.0f;
			if (heal != 0.0f) {
				heal = CUtility.toRoundUp(heal, 0);
				// The extra true arguments go to HealUI and to Heal in the callback, unlike the
				// phase heals, which pass none.
				mBattlePlayerData.HealUI(heal, delegate() {
					BattlePlayerData player_data = mBattlePlayerData;
					player_data.Heal(heal, true);
				}, true);
			}
		}
	}

	/// <summary>
	/// 敵の攻撃吸収スキル効果
	/// </summary>
	private void EnemyAbsorbAtk(int index, float atk) {
		
		BattleSkillEffectData data = mEnemyCahraStates[mStageNo][index].GetSkillEffectList().Find(n => n.SkillEffectType == SKILL_EFFECT_TYPE.ABSORB_ATK_RATE);
		
		if (data != null) {
			// The enemy heals itself immediately, with no UI callback, from the first
			// ABSORB_ATK_RATE effect only.
			var heal = atk * data.Value / 100.0f;
			if (heal != 0.0f) {
				heal = CUtility.toRoundUp(heal, 0);
				mEnemyCahraStates[mStageNo][index].Heal(heal);
			}
		}
	}
	
	/// <summary>
	/// 敵の先制攻撃
	/// </summary>
	private bool EnemyFarstAttack() {
		
		bool is_attack = false ;
		
		//先制攻撃確認
		for (int i = 0; i < mEnemyCahraStates[mStageNo].Length; i++) {
			if (mEnemyCahraStates[mStageNo][i] == null || mEnemyCahraStates[mStageNo][i].Hp <= 0) continue;
			
			var data = mEnemyCahraStates[mStageNo][i].GetSkillEffectList().Find(n => n.SkillEffectType == SKILL_EFFECT_TYPE.FARST_ATTACK);
			
			if (data != null) {
				is_attack = true ;
				mEnemyCahraStates[mStageNo][i].SetRestTurn(0);
			}
		}
		
		return is_attack;
	}
	
	/// <summary>
	/// 敵の先制攻撃無効化
	/// </summary>
	private void InvalidEnemyFarstAttack() {
		
		for (int i = 0; i < mEnemyCahraStates[mStageNo].Length; i++) {
			
			if (mEnemyCahraStates[mStageNo][i] == null || mEnemyCahraStates[mStageNo][i].Hp <= 0) continue;
			
			// Only the first FARST_ATTACK entry of each enemy is changed to NONE, and it is
			// written back at the same index; CheckEnemyAiTrigger runs once for each enemy that
			// changed.
			int index = mEnemyCahraStates[mStageNo][i].GetSkillEffectList().FindIndex(n => n.SkillEffectType == SKILL_EFFECT_TYPE.FARST_ATTACK);
			
			if (index >= 0) {
				BattleSkillEffectData data = mEnemyCahraStates[mStageNo][i].GetSkillEffectList()[index];
				data.SkillEffectType = SKILL_EFFECT_TYPE.NONE;
				mEnemyCahraStates[mStageNo][i].GetSkillEffectList()[index] = data;
				CheckEnemyAiTrigger();
			}
		}
	}

	/// <summary>
	/// キャラの攻撃反射スキル効果
	/// </summary>
	private void CharaDamageReflection(int index, int target, float damage) {
		
		BattleSkillEffectData data = mCharaStates[index].GetSkillEffectList().Find(n => n.SkillEffectType == SKILL_EFFECT_TYPE.DAMAGE_REFLECTION_RATE);
		
		if (data != null) {
			// Reflected damage is a percentage of the damage received: 200 with Value 50 gives 100
			// before rounding.
			var rate = damage * data.Value / 100.0f;
			rate = CUtility.toRoundUp(rate, 0);
			
			// Caps the reflected hit at target Hp - 1: an enemy with 80 HP facing 100 takes 79 and
			// survives.
			if (mEnemyCahraStates[mStageNo][target].Hp <= rate) {
				rate = mEnemyCahraStates[mStageNo][target].Hp - 1.0f;
			}
			
			mEnemyCahraStates[mStageNo][target].Damage(rate);
		}
	}

	/// <summary>
	/// 敵の攻撃反射スキル効果
	/// </summary>
	private void EnemyDamageReflection(int index, int target, float damage) {
		
		BattleSkillEffectData data = mEnemyCahraStates[mStageNo][index].GetSkillEffectList().Find(n => n.SkillEffectType == SKILL_EFFECT_TYPE.DAMAGE_REFLECTION_RATE);
		
		if (data != null) {
			var rate = damage * data.Value / 100.0f;
			rate = CUtility.toRoundUp(rate, 0);
			
			// The cap is taken from the shared player HP, and the same amount is applied both to
			// the target character and to mBattlePlayerData.
			if (mBattlePlayerData.Hp <= rate) {
				rate = mBattlePlayerData.Hp - 1.0f;
			}
			
			mCharaStates[target].Damage(rate);
			mBattlePlayerData.Damage(rate);
		}
	}

	/// <summary>
	/// キャラの根性スキル効果
	/// </summary>
	private void CharaWithstand(float atk) {
		
		// The heals from every triggering skill are summed here and applied once at the end.
		float heal = 0.0f;
		float rate = 0.0f;

		for (int i = 0; i < mCharaStates.Length; i++) {

			if (mCharaStates[i] == null || mCharaStates[i].Hp <= 0.0f) continue;

			int index = 0;

			if (mCharaStates[i].Skill == null) continue;

			mCharaStates[i].Skill.ForEach(n => {
				// Only the first WITHSTAND effect of each skill is used; index is shared by the
				// lambda calls but is set anew for each skill.
				index = n.SkillEffectData.FindIndex(o => o.SkillEffectType == SKILL_EFFECT_TYPE.WITHSTAND);

				if (index >= 0) {
					int trigger_count = n.GetTriggerCount();
					BattleSkillEffectData data = n.SkillEffectData[index];

					// Triggers when the incoming atk would bring the shared HP to 0 or below, and
					// only for skills whose trigger count is still 0 or less; the HP checked is
					// the value before any of these heals, so every ready skill fires together.
					if (mBattlePlayerData.Hp <= atk && trigger_count <= 0) {
						// Heal is a percentage of max HP: MaxHp 1000 with Value 30 gives 300
						// before rounding.
						rate = mBattlePlayerData.MaxHp * data.Value / 100.0f;
						rate = CUtility.toRoundUp(rate, 0);
						heal += rate;

						// Raising the count blocks this skill from triggering again until
						// ResetCharaWithstandCount sets it back to 0.
						trigger_count++;
						n.SetTriggerCount(trigger_count);
					}
				}
			});
		}
		
		if (heal > 0.0f) {
			mBattlePlayerData.Heal(heal, true);
		}
	}
	
	/// <summary>
	/// キャラの根性スキル効果カウントクリア
	/// </summary>
	private void ResetCharaWithstandCount() {

		int index = 0;

		for (int i = 0; i < mCharaStates.Length; i++) {
			
			// Characters at 0 HP are skipped, so the trigger counts on their skills stay as they
			// were.
			if (mCharaStates[i] == null || mCharaStates[i].Hp <= 0.0f) continue;

			if (mCharaStates[i].Skill == null) continue;

			mCharaStates[i].Skill.ForEach(n => {
				index = n.SkillEffectData.FindIndex(o => o.SkillEffectType == SKILL_EFFECT_TYPE.WITHSTAND);
				
				if (index >= 0) {
					n.SetTriggerCount(0);
				}
			});
		}
	}
	
	#endregion
	//========================================================================
}
