/*
 * Evaluates data-driven skill trigger conditions for party units and the current stage's enemies,
 * switches their skill effects on and off, and folds active effects into HP and attack modifiers.
 * CheckSkillTrigger and CheckEnemySkillTrigger walk each skill's TriggerType/TriggerValue grid and
 * set or clear each cell from live battle state: HP, turn counters, chain and combo counts, action
 * time, heat, party make-up and random rolls. Each of them then calls CheckSkill or
 * CheckEnemySkill. Those act on changes only: a newly triggered skill is stamped with
 * mSkillEffectUid and attached, while a skill that stops triggering has its trigger count raised
 * and its effect removed by that UID. The count feeds back into TRIGGER_COUNT conditions on later
 * checks, and the remaining methods read each unit's current effect list into either a multiplier
 * of the form (100 + sum) / 100 or a plain additive sum.
 */
using SydeRel;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Globalization;

public partial class BattleSceneManager : MonoBehaviour
{
    /// <summary>
    /// スキルエフェクトトリガーチェック
    /// </summary>
    public void CheckSkillTrigger(bool frame_update = false)
    {
        /*味方キャラ*/
        for (int i = 0; i < this.mCharaStates.Length; i++)
        {
            // Empty party slots are null and are skipped; the other loops over mCharaStates in
            // this file skip null slots the same way.
            if (mCharaStates[i] == null)
            {
                continue;
            }

            //スキルエフェクトを持っている場合
            BattleUnitData myCharaData = this.mCharaStates[i];
            // Units without a skill list are left alone: no trigger cell is touched here, and
            // CheckSkill skips them as well.
            if (myCharaData.Skill != null)
            {
                List<BattleSkillData> skillDatas = myCharaData.Skill;

                for (int n = 0; n < skillDatas.Count; n++)
                {
                    // The trigger definition is a jagged grid. TriggerType[row][col] is a
                    // condition kind and TriggerValue[row][col] is its parameter as text, for
                    // example HP_DOWN_RATE with "30". The values grid must have the same shape as
                    // the types grid, or indexing it throws IndexOutOfRangeException.
                    SKILL_TRIGGER_TYPE[][] types = skillDatas[n].TriggerType;
                    string[][] values = skillDatas[n].TriggerValue;

                    //1行ずつ処理
                    for (int row = 0; row < types.Length; row++)
                    {
                        // On a full check (frame_update false), all trigger cells are cleared at
                        // the start of each row, so whatever earlier rows left behind is wiped
                        // before this row is evaluated. On a per-frame update the clear is
                        // skipped, so cells that are not re-evaluated below (NONE, and RANDOM
                        // during frame updates) keep their previous state.
                        if (frame_update == false)
                            skillDatas[n].RemoveAllTrigger();

                        //1列ずつ処理
                        for (int col = 0; col < types[row].Length; col++)
                        {
                            //トリガータイプ
                            switch (types[row][col])
                            {
                                // NONE leaves its cell as it is, neither setting nor clearing it.
                                case SKILL_TRIGGER_TYPE.NONE:
                                    break;

                                // PASSIVE sets its cell on every pass, whatever the battle state.
                                case SKILL_TRIGGER_TYPE.PASSIVE:
                                    skillDatas[n].SetTrigger(row, col);
                                    break;

                                // The value is a percentage of max HP parsed with the invariant
                                // culture, so "30" or "12.5" read the same on any device locale;
                                // text that is not a number throws FormatException. HP comes from
                                // the shared mBattlePlayerData, not from this unit. Example: MaxHp
                                // 1000 and "30" give a threshold of 300, so Hp 300 sets the cell
                                // and Hp 301 clears it.
                                case SKILL_TRIGGER_TYPE.HP_DOWN_RATE:
                                    if (this.mBattlePlayerData.Hp <= this.mBattlePlayerData.MaxHp * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Mirror of HP_DOWN_RATE using >=. With MaxHp 1000 and "80", the
                                // cell is set while Hp is 800 or more.
                                case SKILL_TRIGGER_TYPE.HP_UP_RATE:
                                    if (this.mBattlePlayerData.Hp >= this.mBattlePlayerData.MaxHp * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Turns are counted relative to mStartTurnNum and the bound is
                                // inclusive. With mStartTurnNum 0 and value "3", turns up to 3 set
                                // the cell and turn 4 onward clears it. This int.Parse uses the
                                // current culture, unlike the float cases.
                                case SKILL_TRIGGER_TYPE.TURN:
                                    if (this.mTurnNum <= int.Parse(values[row][col]) + this.mStartTurnNum)
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Inverse of TURN, also inclusive. With mStartTurnNum 0 and value
                                // "3", the cell is set from turn 3 on, so on turn 3 both TURN and
                                // TURN_ELAPSED with the same value hold.
                                case SKILL_TRIGGER_TYPE.TURN_ELAPSED:
                                    if (this.mTurnNum >= int.Parse(values[row][col]) + this.mStartTurnNum)
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Compares the highest chain count that mLacrymaManager has
                                // recorded with the value, inclusive. "5" holds while that maximum
                                // is 5 or less; CHAIN_UP_VALUE below holds at 5 or more.
                                case SKILL_TRIGGER_TYPE.CHAIN_DOWN_VALUE:
                                    if (this.mLacrymaManager.GetHistoryChainMax() <= int.Parse(values[row][col]))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.CHAIN_UP_VALUE:
                                    if (this.mLacrymaManager.GetHistoryChainMax() >= int.Parse(values[row][col]))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // The party side reads GetComboNum here, while the enemy check
                                // reads GetMaxComboNum for the same trigger types, so one grid can
                                // give different results on the two sides.
                                case SKILL_TRIGGER_TYPE.COMBO_DOWN_VALUE:
                                    int combo_count_d = this.mLacrymaManager.GetComboNum();
                                    if (combo_count_d <= int.Parse(values[row][col]))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.COMBO_UP_VALUE:
                                    int combo_count_u = this.mLacrymaManager.GetComboNum();
                                    if (combo_count_u >= int.Parse(values[row][col]))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Searches every party slot, including the owner, for a unit whose
                                // master data has mUnitSameId equal to the value converted with
                                // ToUIntOrDefault. Null slots are rejected inside the predicate.
                                // The cell depends only on whether Find returned a unit.
                                case SKILL_TRIGGER_TYPE.UNIT_SAME_ID:
                                    MasterUnitData value = null;
                                    BattleUnitData data = this.mCharaStates.Find(unit_state => { if (unit_state == null) return false; value = UnitDataManager.Instance.GetUnitData(unit_state.Id); if (value.mUnitSameId == values[row][col].ToUIntOrDefault()) return true; return false; });
                                    if (data != null)
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Same search as UNIT_SAME_ID but matched on mUnitCharaId. One
                                // matching party member is enough to set the cell.
                                case SKILL_TRIGGER_TYPE.UNIT_CHARA_ID:
                                    MasterUnitData unit = null;
                                    BattleUnitData chara = this.mCharaStates.Find(unit_state => { if (unit_state == null) return false; unit = UnitDataManager.Instance.GetUnitData(unit_state.Id); if (unit.mUnitCharaId == values[row][col].ToUIntOrDefault()) return true; return false; });
                                    if (chara != null)
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Compares the remaining action time with a percentage of the full
                                // action time. With an action time of 10 and "50", the cell is set
                                // while 5 or less remains; TIME_UP_RATE below holds while 5 or
                                // more remains.
                                case SKILL_TRIGGER_TYPE.TIME_DOWN_RATE:
                                    if (this.mLacrymaManager.GetRestActionTime() <= this.mLacrymaManager.GetActionTime() * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.TIME_UP_RATE:
                                    if (this.mLacrymaManager.GetRestActionTime() >= this.mLacrymaManager.GetActionTime() * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Heat is measured against BattleSetting.Instance.HEAT_GAGE_MAX.
                                // With a maximum of 100 and "40", the cell is set at a heat of 40
                                // or below; HEAT_UP_RATE below is the >= form.
                                case SKILL_TRIGGER_TYPE.HEAT_DOWN_RATE:
                                    if (this.mLacrymaManager.GetHeatValue() <= BattleSetting.Instance.HEAT_GAGE_MAX * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.HEAT_UP_RATE:
                                    if (this.mLacrymaManager.GetHeatValue() >= BattleSetting.Instance.HEAT_GAGE_MAX * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Uses mLacrymaManager's own max-heat flag instead of comparing
                                // the heat value, so the TriggerValue cell is not read.
                                case SKILL_TRIGGER_TYPE.HEAT_MAX:
                                    if (this.mLacrymaManager.GetIsHeatMax())
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Uses this unit's IsLeader flag, so the same skill triggers on
                                // the leader and not on the other members.
                                case SKILL_TRIGGER_TYPE.LEADER:
                                    if (myCharaData.IsLeader)
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Limits how often a skill can activate. The cell stays set while
                                // the value is greater than the skill's trigger count, which
                                // CheckSkill raises each time the skill switches off. With "2",
                                // the cell holds at counts 0 and 1 and clears once the skill has
                                // ended twice.
                                case SKILL_TRIGGER_TYPE.TRIGGER_COUNT:
                                    int trigger_count = skillDatas[n].GetTriggerCount();
                                    if (int.Parse(values[row][col]) > trigger_count)
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // During a per-frame update the roll is skipped and the cell keeps
                                // its last result, so a chance trigger is rolled again only on
                                // full checks. The value is read with ToInt rather than int.Parse.
                                // With "30", a roll of 25 sets the cell and a roll of 31 clears
                                // it.
                                case SKILL_TRIGGER_TYPE.RANDOM:
                                    if (frame_update) break;
                                    int random = RandomUtils.Range(0, 100);
                                    if (values[row][col].ToInt() >= random)
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                            }

                        }
                        // Once the skill reports as triggered after a row, the remaining rows are
                        // not evaluated. The first row that leaves it triggered therefore decides
                        // this pass.
                        if (skillDatas[n].GetIsTrigger())
                        {
                            break;
                        }
                    }
                }
            }
            
        }
        // Cells are only evaluated above. Attaching and removing effects happens in CheckSkill,
        // which runs here after every party unit has been updated.
        CheckSkill();
    }
    /// <summary>
    /// Turns trigger state into effect state by acting only on changes: GetIsTrigger is the wanted
    /// state and GetIsSkill is the applied state. A skill that is triggered and already applied, or
    /// neither, is left untouched, so calling this repeatedly does not attach an effect twice.
    /// </summary>
    public void CheckSkill()
    {
        /*味方キャラ*/
        for (int i = 0; i < this.mCharaStates.Length; i++)
        {
            if (mCharaStates[i] == null)
            {
                continue;
            }

            //スキルエフェクトを持っている場合
            BattleUnitData myCharaData = this.mCharaStates[i];
            if (myCharaData.Skill != null)
            {
                List<BattleSkillData> skillDatas = myCharaData.Skill;

                for (int n = 0; n < skillDatas.Count; n++)
                {
                    if ((skillDatas[n].GetIsTrigger() && !skillDatas[n].GetIsSkill()))
                    {
                        // The skill is newly triggered. It is marked as applied and stamped with
                        // the current mSkillEffectUid so the attached effect can later be removed
                        // by that UID. It is then handed with its owner to SetAttachSkillEffect.
                        // This method reads mSkillEffectUid but does not change it.
                        skillDatas[n].SetIsSkill(true);
                        int skillEffectUIDCount_s = mSkillEffectUid;
                        skillDatas[n].SetUID(skillEffectUIDCount_s);
                        SetAttachSkillEffect(myCharaData, skillDatas[n]);
                    }
                    else if(!skillDatas[n].GetIsTrigger() && skillDatas[n].GetIsSkill())
                    {
                        // The skill has stopped triggering. The applied flag is cleared and one
                        // finished activation is counted for TRIGGER_COUNT conditions. Removal by
                        // UID then runs over the whole party, not only the owner.
                        skillDatas[n].SetIsSkill(false);

                        int tmp = skillDatas[n].GetTriggerCount(); tmp++;
                        skillDatas[n].SetTriggerCount(tmp);

                        AllCharaRemoveSkillEffectIndex(skillDatas[n].Uid);
                    }
                }
            }
            
        }
    }

    /// <summary>
    /// 全キャラクターのエフェクトをUIDで削除
    /// </summary>
    public void AllCharaRemoveSkillEffectIndex(int uid)
    {
        /*味方キャラ*/
        for (int i = 0; i < this.mCharaStates.Length; i++)
        {
            if (mCharaStates[i] == null)
            {
                continue;
            }
            BattleUnitData myCharaData = this.mCharaStates[i];
            // Called for each non-null party unit, whether or not it holds an effect under this
            // UID.
            myCharaData.RemoveSkillEffectIndex(uid);
        }
    }

    /// <summary>
    /// エネミースキルエフェクトトリガーチェック
    /// </summary>
    public void CheckEnemySkillTrigger()
    {
        /*敵キャラ*/
        for (int i = 0; i < this.mEnemyCahraStates[mStageNo].Length; i++)
        {
            // Only enemies of the current stage, mEnemyCahraStates[mStageNo], are checked. Unlike
            // the party check, there is no frame_update mode here.
            BattleEnemyData enemyData = this.mEnemyCahraStates[mStageNo][i];

            if (enemyData.Skill != null)
            {
                BattleSkillData[] skillDatas = enemyData.Skill;

                for (int n = 0; n < skillDatas.Length; n++)
                {
                    SKILL_TRIGGER_TYPE[][] types = skillDatas[n].TriggerType;
                    string[][] values = skillDatas[n].TriggerValue;

                    //1行ずつ処理
                    for (int row = 0; row < types.Length; row++)
                    {
                            // Trigger cells are cleared at the start of each row with no
                            // condition, and RANDOM cells are rolled again on every call.
                            skillDatas[n].RemoveAllTrigger();

                    //1列ずつ処理
                    for (int col = 0; col < types[row].Length; col++)
                        {
                            //トリガータイプ
                            switch (types[row][col])
                            {
                                case SKILL_TRIGGER_TYPE.NONE:
                                    break;

                                case SKILL_TRIGGER_TYPE.PASSIVE:
                                    skillDatas[n].SetTrigger(row, col);
                                    break;

                                case SKILL_TRIGGER_TYPE.HP_DOWN_RATE:
                                    // Enemy HP conditions use the enemy's own Hp and MaxHp.
                                    // Example: MaxHp 5000 and "50" set the cell at Hp 2500 or
                                    // below.
                                    if (enemyData.Hp <= enemyData.MaxHp * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.HP_UP_RATE:
                                    if (enemyData.Hp >= enemyData.MaxHp * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // Turn, chain, time and heat conditions read the same shared
                                // battle counters as the party check, with the same inclusive
                                // bounds.
                                case SKILL_TRIGGER_TYPE.TURN:
                                    if (this.mTurnNum <= int.Parse(values[row][col]) + this.mStartTurnNum)
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.TURN_ELAPSED:
                                    if (this.mTurnNum >= int.Parse(values[row][col]) + this.mStartTurnNum)
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.CHAIN_DOWN_VALUE:
                                    if (this.mLacrymaManager.GetHistoryChainMax() <= int.Parse(values[row][col]))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.CHAIN_UP_VALUE:
                                    if (this.mLacrymaManager.GetHistoryChainMax() >= int.Parse(values[row][col]))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.COMBO_DOWN_VALUE:
                                    // Enemy combo conditions read GetMaxComboNum, where the party
                                    // check reads GetComboNum.
                                    int combo_count_d = this.mLacrymaManager.GetMaxComboNum();
                                    if (combo_count_d <= int.Parse(values[row][col]))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.COMBO_UP_VALUE:
                                    int combo_count_u = this.mLacrymaManager.GetMaxComboNum();
                                    if (combo_count_u >= int.Parse(values[row][col]))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.TIME_DOWN_RATE:
                                    if (this.mLacrymaManager.GetRestActionTime() <= this.mLacrymaManager.GetActionTime() * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.TIME_UP_RATE:
                                    if (this.mLacrymaManager.GetRestActionTime() >= this.mLacrymaManager.GetActionTime() * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.HEAT_DOWN_RATE:
                                    if (this.mLacrymaManager.GetHeatValue() <= BattleSetting.Instance.HEAT_GAGE_MAX * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.HEAT_UP_RATE:
                                    if (this.mLacrymaManager.GetHeatValue() >= BattleSetting.Instance.HEAT_GAGE_MAX * (float.Parse(values[row][col], CultureInfo.InvariantCulture) / 100f))
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.HEAT_MAX:
                                    if (this.mLacrymaManager.GetIsHeatMax())
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                // LEADER has no meaning for enemies, so its cell is neither set
                                // nor cleared. UNIT_SAME_ID and UNIT_CHARA_ID have no case here,
                                // so those cells are also left unchanged.
                                case SKILL_TRIGGER_TYPE.LEADER:
                                    break;
                                case SKILL_TRIGGER_TYPE.TRIGGER_COUNT:
                                    // Counts activations the same way as the party side:
                                    // CheckEnemySkill raises the count each time the skill
                                    // switches off.
                                    int trigger_count = skillDatas[n].GetTriggerCount();
                                    if (int.Parse(values[row][col]) > trigger_count)
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                                case SKILL_TRIGGER_TYPE.RANDOM:
                                    // Rolled on every enemy check because there is no frame-update
                                    // guard. With "30", a roll of 25 sets the cell.
                                    int random = RandomUtils.Range(0, 100);
                                    if (values[row][col].ToInt() >= random)
                                    {
                                        skillDatas[n].SetTrigger(row, col);
                                    }
                                    else
                                    {
                                        skillDatas[n].RemoveTrigger(row, col);
                                    }
                                    break;
                            }

                        }
                        // As on the party side, the first row that leaves the skill triggered ends
                        // the row loop.
                        if (skillDatas[n].GetIsTrigger())
                        {
                            break;
                        }
                    }

                }
            }
        }
        // Applies the enemy trigger results after all enemies of the stage have been evaluated.
        CheckEnemySkill();
    }
    /// <summary>
    /// Same change-driven logic as CheckSkill, except that a skill that switches off removes its
    /// effect only from the enemy that owns it.
    /// </summary>
    public void CheckEnemySkill()
    {
        /*敵キャラ*/
        for (int i = 0; i < this.mEnemyCahraStates[mStageNo].Length; i++)
        {
            BattleEnemyData enemyData = this.mEnemyCahraStates[mStageNo][i];

            if (enemyData.Skill != null)
            {
                BattleSkillData[] skillDatas = enemyData.Skill;

                for (int n = 0; n < skillDatas.Length; n++)
                {
                    TARGET_TYPE target = TARGET_TYPE.NONE;
                    target = skillDatas[n].Target;

                    //トリガー発動している場合
                    if ((skillDatas[n].GetIsTrigger() && !skillDatas[n].GetIsSkill()))
                    {
                        // Newly triggered enemy skill: it is marked as applied, stamped with the
                        // current mSkillEffectUid and attached through SetAttachEnemySkillEffect.
                        skillDatas[n].SetIsSkill(true);
                        int skillEffectUIDCount_s = mSkillEffectUid;
                        skillDatas[n].SetUID(skillEffectUIDCount_s);
                        SetAttachEnemySkillEffect(enemyData, skillDatas[n]);
                    }
                    else if (!skillDatas[n].GetIsTrigger() && skillDatas[n].GetIsSkill())
                    {
                        skillDatas[n].SetIsSkill(false);

                        // Counting the finished activation keeps enemy TRIGGER_COUNT limits
                        // working.
                        int tmp = skillDatas[n].GetTriggerCount(); tmp++;
                        skillDatas[n].SetTriggerCount(tmp);

                        enemyData.RemoveSkillEffectIndex(skillDatas[n].Uid);
                    }
                }
            }
        }
    }

    /// <summary>
    /// プレイヤーHPスキルエフェクト処理
    /// </summary>
    public float PlayerHpRateSkillEffect()
    {
        // Accumulates the whole party's max HP after skill effects, summed over all non-null
        // units.
        float value = 0;

        /*味方キャラ*/
        for (int i = 0; i < this.mCharaStates.Length; i++)
        {
            if (mCharaStates[i] == null)
            {
                continue;
            }

            //スキルエフェクトを持っている場合
            BattleUnitData myCharaData = this.mCharaStates[i];
            // HP_RATE percentages and HP_VALUE flat amounts are summed separately for each unit.
            // Other effect types are ignored: the return inside the lambda only ends that one
            // ForEach step.
            float rate = 0, value_val = 0;
            myCharaData.GetSkillEffectList().ForEach(n =>
            {
                if (n.SkillEffectType == SKILL_EFFECT_TYPE.HP_RATE)
                {
                    rate += n.Value;
                }
                else if (n.SkillEffectType == SKILL_EFFECT_TYPE.HP_VALUE)
                {
                    value_val += n.Value;
                }
                else
                {
                    return;
                }
            });
            // Example: MaxHp 1000 with two HP_RATE effects of 10 gives a rate of 1.2 and 1200. An
            // HP_VALUE of 50 then brings the running total to 1250. Each unit's flat bonus is
            // added after its own scaled HP, and rounding is applied to the running total.
            rate = (100f + rate) / 100f;
            value += CUtility.toRoundUp(myCharaData.MaxHp * rate, 0);
            value = CUtility.toRoundUp(value + value_val, 0);
        }
        return value;
    }

    /// <summary>
    /// キャラ攻撃力スキルエフェクト処理
    /// </summary>
    public float CharaAtkRateSkillEffect(int index)
    {
        // Maps this unit's element to a LACRYMA_TYPE. That enum's name is what LACRYMA_DAMAGE_RATE
        // effects must list among their values. index must refer to a non-null slot, or this line
        // throws NullReferenceException.
        LACRYMA_TYPE ctype = GetCharaTypeToLacrymaType(mCharaStates[index].ElementType);
        int multi3 = mLacrymaManager.GetHistoryPointMax(ctype);
        int multi4 = mLacrymaManager.GetHistoryChainTotal(ctype, false);

        float value = 0;

        //スキルエフェクトを持っている場合
        BattleUnitData myCharaData = this.mCharaStates[index];
            // Sums three kinds of percentage bonus. The branches test distinct effect types, so
            // each effect adds at most once.
            float value_local = 0;
            myCharaData.GetSkillEffectList().ForEach(n =>
            {
                if (n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_RATE)
                {
                    value_local += n.Value;
                }
                else if (n.GetValues().Exists(m => m.Equals(ctype.ToString())) && n.SkillEffectType == SKILL_EFFECT_TYPE.LACRYMA_DAMAGE_RATE)
                {
                    // Counted only when one of the effect's values equals this unit's lacryma type
                    // name exactly; string Equals is case-sensitive.
                    value_local += n.Value;
                }
                else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_ATK_RATE)
                {
                    // Scales with turns: the effect's value times (turns since the start turn
                    // minus one). With mStartTurnNum 0, mTurnNum 3 and value 5, this adds 10; on
                    // turn 1 it adds 0.
                    value_local += n.Value * (mTurnNum - mStartTurnNum - 1);
                }
                else
                {
                    return;
                }
            });

        value += value_local;
        // Turns the percentage sum into a multiplier: 30 gives 1.3, no matching effect gives 1.0,
        // and -50 gives 0.5.
        value = (100f + value) / 100f;
        return value;
    }
    /// <summary>
    /// Returns the flat attack bonus, the sum of ATK_VALUE effects, which is 0 when there are none.
    /// </summary>
    public float CharaAtkValueSkillEffect(int index)
    {
        float value = 0;

        //スキルエフェクトを持っている場合
        BattleUnitData myCharaData = this.mCharaStates[index];
            myCharaData.GetSkillEffectList().ForEach(n =>
            {
                if (n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_VALUE)
                {
                    value += n.Value;
                }
                else
                {
                    return;
                }
            });

        return value;
    }

    /// <summary>
    /// キャラチェインスキルエフェクト処理
    /// </summary>
    public float CharaChainDamageRateSkillEffect(int index)
    {
        float value = 0;

        //スキルエフェクトを持っている場合
        BattleUnitData myCharaData = this.mCharaStates[index];
            myCharaData.GetSkillEffectList().ForEach(n =>
            {
                if (n.SkillEffectType == SKILL_EFFECT_TYPE.CHAIN_DAMAGE_RATE)
                {
                    value += n.Value;
                }
                else
                {
                    return;
                }
            });

        // Example: CHAIN_DAMAGE_RATE effects of 20 and 15 give 1.35; with none the multiplier is
        // 1.0.
        value = (100f + value) / 100f;
        return value;
    }

    /// <summary>
    /// キャラコンボスキルエフェクト処理
    /// </summary>
    public float CharaComboDamageRateSkillEffect(int index)
    {
        float value = 0;

        //スキルエフェクトを持っている場合
        BattleUnitData myCharaData = this.mCharaStates[index];
            myCharaData.GetSkillEffectList().ForEach(n =>
            {
                if (n.SkillEffectType == SKILL_EFFECT_TYPE.COMBO_DAMAGE_RATE)
                {
                    value += n.Value;
                }
                else
                {
                    return;
                }
            });

        // Example: a single COMBO_DAMAGE_RATE of 25 gives 1.25; with none the multiplier is 1.0.
        value = (100f + value) / 100f;
        return value;
    }

    /// <summary>
    /// キャラ攻撃力ラストスキルエフェクト処理
    /// </summary>
    public float CharaAtkLastRateSkillEffect(int index, ELEMENT_TYPE elementType, UNIT_GROUP_TYPE[] groupType)
    {
        // Extends the CharaAtkRateSkillEffect bonuses with ones that depend on the attack's
        // elementType and groupType and on the party's element spread.
        LACRYMA_TYPE ctype = GetCharaTypeToLacrymaType(mCharaStates[index].ElementType);
        int multi3 = mLacrymaManager.GetHistoryPointMax(ctype);
        int multi4 = mLacrymaManager.GetHistoryChainTotal(ctype, false);

        float value = 0;

        //スキルエフェクトを持っている場合
        BattleUnitData myCharaData = this.mCharaStates[index];
        float value_local = 0;
        myCharaData.GetSkillEffectList().ForEach(n =>
        {
            if (n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_RATE)
            {
                value_local += n.Value;
            }
            else if (n.GetValues().Exists(m => m.Equals(ctype.ToString())) && n.SkillEffectType == SKILL_EFFECT_TYPE.LACRYMA_DAMAGE_RATE)
            {
                value_local += n.Value;
            }
            else if (n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_ELEMENT_RATE && n.GetValues().Exists(m => m.Equals(elementType.ToString()) && elementType != ELEMENT_TYPE.NONE))
            {
                // Counted when a value names elementType exactly. An elementType of NONE never
                // matches, even if NONE is listed.
                value_local += n.Value;
            }
            else if (groupType != null && n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_TYPE_RATE && n.GetValues().Exists(m => groupType.Exists(g => g != UNIT_GROUP_TYPE.NONE && m.Equals(g.ToString()))))
            {
                // A null groupType means ATK_TYPE_RATE never matches. Otherwise, any value equal
                // to the name of any non-NONE group in the array is enough.
                value_local += n.Value;
            }
            else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_ATK_RATE)
            {
                value_local += n.Value * (mTurnNum - mStartTurnNum - 1);
            }
            else if (n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_ELEMENT_COUNT && n.GetValues().Count() > 0)
            {
                // With a single value, that value is a required number of distinct types. With
                // several values, it is a list of types that must all be present.
                if (n.GetValues().Count() == 1)
                {
                    // Collects distinct lacryma types, taken from party members' elements, whose
                    // GetHistoryPointMax is non-zero. HEAL is then checked separately under the
                    // same rule.
                    List<LACRYMA_TYPE> element_count = new List<LACRYMA_TYPE>();
                    mCharaStates.ForEach(m =>
                    {
                        if (m != null)
                        {
                            LACRYMA_TYPE lacrya_type = GetCharaTypeToLacrymaType(m.ElementType);
                            int multi2 = this.mLacrymaManager.GetHistoryPointMax(lacrya_type);
                            if (multi2 != 0 && !element_count.Contains(lacrya_type))
                            {
                                element_count.Add(lacrya_type);
                            }
                        }
                    });
                    LACRYMA_TYPE heal_type = LACRYMA_TYPE.HEAL;
                    int heal_multi = this.mLacrymaManager.GetHistoryPointMax(heal_type);
                    if (heal_multi != 0 && !element_count.Contains(heal_type))
                    {
                        element_count.Add(heal_type);
                    }
                    // Example: party elements map to two distinct types with a non-zero point max,
                    // and HEAL is also non-zero, so the count is 3. A Value1 of "3" adds the bonus
                    // and "4" does not; Value1 is read with ToIntOrDefault.
                    if (element_count.Count() >= n.Value1.ToIntOrDefault())
                    {
                        value_local += n.Value;
                    }
                }
                else
                {
                    // Each value is parsed as a LACRYMA_TYPE name, and each listed type must have
                    // a non-zero point max. Duplicates are stored once, so a list that repeats a
                    // type can never reach its own length.
                    List<LACRYMA_TYPE> element_count = new List<LACRYMA_TYPE>();
                    n.GetValues().ForEach(m =>
                    {
                        LACRYMA_TYPE lacrya_type = EnumUtils.Parse<LACRYMA_TYPE>(m);

                        int multi2 = this.mLacrymaManager.GetHistoryPointMax(lacrya_type);
                        if (multi2 != 0 && !element_count.Contains(lacrya_type))
                        {
                            element_count.Add(lacrya_type);
                        }
                    });
                    // Example: three listed types with a non-zero maximum on only two of them give
                    // 2 < 3, so no bonus is added.
                    if (element_count.Count() >= n.GetValues().Count())
                    {
                        value_local += n.Value;
                    }
                }
            }
            else
            {
                return;
            }
        });

        value += value_local;
        // Same conversion as above, for example a total of 40 gives 1.4.
        value = (100f + value) / 100f;
        return value;
    }
    /// <summary>
    /// Sums only ATK_VALUE effects, so the elementType and groupType arguments do not change the
    /// result.
    /// </summary>
    public float CharaAtkLastValueSkillEffect(int index, ELEMENT_TYPE elementType, UNIT_GROUP_TYPE[] groupType)
    {
        LACRYMA_TYPE ctype = GetCharaTypeToLacrymaType(mCharaStates[index].ElementType);
        int multi3 = mLacrymaManager.GetHistoryPointMax(ctype);
        int multi4 = mLacrymaManager.GetHistoryChainTotal(ctype, false);

        float value = 0;

        //スキルエフェクトを持っている場合
        BattleUnitData myCharaData = this.mCharaStates[index];
            myCharaData.GetSkillEffectList().ForEach(n =>
            {
                if (n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_VALUE)
                {
                    value += n.Value;
                }
                else
                {
                    return;
                }
            });

        return value;
    }

    /// <summary>
    /// エネミーHPスキルエフェクト処理
    /// </summary>
    public float EnemyHpRateSkillEffect(int index)
    {
        float value = 0;

        //スキルエフェクトを持っている場合
        BattleEnemyData myCharaData = this.mEnemyCahraStates[mStageNo][index];
            // Reads the effect list of the current stage's enemy at index.
            myCharaData.GetSkillEffectList().ForEach(n =>
            {
                if (n.SkillEffectType == SKILL_EFFECT_TYPE.HP_RATE)
                {
                    value += n.Value;
                }
                else
                {
                    return;
                }
            });

        // Example: HP_RATE effects of 50 give 1.5; with none the multiplier is 1.0.
        value = (100f + value) / 100f;
        return value;
    }
    /// <summary>
    /// Flat HP bonus for the current stage's enemy at index: the sum of HP_VALUE effects, 0 when
    /// there are none.
    /// </summary>
    public float EnemyHpValueSkillEffect(int index)
    {
        float value = 0;

        //スキルエフェクトを持っている場合
        BattleEnemyData myCharaData = this.mEnemyCahraStates[mStageNo][index];
            myCharaData.GetSkillEffectList().ForEach(n =>
            {
                if (n.SkillEffectType == SKILL_EFFECT_TYPE.HP_VALUE)
                {
                    value += n.Value;
                }
                else
                {
                    return;
                }
            });

        return value;
    }

    /// <summary>
    /// エネミーキャラ攻撃力スキルエフェクト処理
    /// </summary>
    public float EnemyAtkRateSkillEffect(BattleEnemyData charaData, ELEMENT_TYPE elementType, UNIT_GROUP_TYPE[] groupType)
    {
        // Works on a given enemy rather than a slot index. The percentage rules match
        // CharaAtkLastRateSkillEffect except that there is no ATK_ELEMENT_COUNT branch.
        LACRYMA_TYPE ctype = GetCharaTypeToLacrymaType(charaData.ElementType);

        float value = 0;

        //スキルエフェクトを持っている場合
        float value_local = 0;
        charaData.GetSkillEffectList().ForEach(n =>
        {
            if (n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_RATE)
            {
                value_local += n.Value;
            }
            else if (n.GetValues().Exists(m => m.Equals(ctype.ToString())) && n.SkillEffectType == SKILL_EFFECT_TYPE.LACRYMA_DAMAGE_RATE)
            {
                value_local += n.Value;
            }
            else if (n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_ELEMENT_RATE && n.GetValues().Exists(m => m.Equals(elementType.ToString()) && elementType != ELEMENT_TYPE.NONE))
            {
                value_local += n.Value;
            }
            else if (groupType != null && n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_TYPE_RATE && n.GetValues().Exists(m => groupType.Exists(g => g != UNIT_GROUP_TYPE.NONE && m.Equals(g.ToString()))))
            {
                value_local += n.Value;
            }
            else if (n.SkillEffectType == SKILL_EFFECT_TYPE.TURN_ATK_RATE)
            {
                // Same turn scaling as for party units: value 5 on turn 3 with mStartTurnNum 0
                // adds 10.
                value_local += n.Value * (mTurnNum - mStartTurnNum - 1);
            }
            else
            {
                return;
            }
        });

        value += value_local;
        // Example: ATK_RATE 20 plus a matching ATK_ELEMENT_RATE 10 give 1.3.
        value = (100f + value) / 100f;
        return value;
    }
    public float EnemyAtkValueSkillEffect(BattleEnemyData charaData, ELEMENT_TYPE elementType, UNIT_GROUP_TYPE[] groupType)
    {
        LACRYMA_TYPE ctype = GetCharaTypeToLacrymaType(charaData.ElementType);

        float value = 0;

        //スキルエフェクトを持っている場合
        charaData.GetSkillEffectList().ForEach(n =>
        {
            // Flat attack bonus for an enemy. ATK_VALUE always counts; ATK_ELEMENT_VALUE and
            // ATK_TYPE_VALUE count under the same element and group matching rules as the rate
            // version.
            if (n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_VALUE)
            {
                value += n.Value;
            }
            else if (n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_ELEMENT_VALUE && n.GetValues().Exists(m => m.Equals(elementType.ToString()) && elementType != ELEMENT_TYPE.NONE))
            {
                value += n.Value;
            }
            else if (groupType != null && n.SkillEffectType == SKILL_EFFECT_TYPE.ATK_TYPE_VALUE && n.GetValues().Exists(m => groupType.Exists(g => g != UNIT_GROUP_TYPE.NONE && m.Equals(g.ToString()))))
            {
                value += n.Value;
            }
            else
            {
                return;
            }
        });

        return value;
    }
}
