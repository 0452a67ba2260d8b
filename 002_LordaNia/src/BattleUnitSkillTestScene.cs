/*
 * Unity test scene whose immediate-mode GUI loads one unit, adds skills to it by effect id, and
 * lets a tester set HP percent, heat, turn, chain, combo, leader and an action timer. Pressing
 * Check runs CheckTrigger, which sets or clears each skill's trigger flags against those values,
 * then CheckSkill, which attaches a skill's effects to the unit when it starts and detaches them
 * when it stops. Changing the turn or running the timer expires effects through
 * DecUnitSkillEffectTurn and DecUnitSkillEffectTime. UnitSkillEffectFix rebuilds HP and attack
 * from the unit's default values plus the active effects on every GUI pass. All state lives in the
 * fields shared by OnGUI and the helpers, and mUid issues the ids that tie a started skill to the
 * effects it attached.
 */
using System;
using System.Collections.Generic;
using SydeRel;
using UnityEngine;
using System.Globalization;

public class BattleUnitSkillTestScene : MonoBehaviour
{
    /// <summary>
    /// Starting text of the unit id field. Load Unit parses it with uint.Parse, so it must hold an
    /// unsigned integer; letters or a minus sign make the parse throw.
    /// </summary>
    private String mUnitId = "50000";

    /// <summary>
    /// Next id handed to a skill when it starts. SetAttachSkillEffect raises it once per effect,
    /// and Reset does not touch it, so ids keep rising across loads and resets.
    /// </summary>
    private int mUid;
    /// <summary>
    /// The only unit under test. It is null until Load Unit succeeds and again after any Reset, and
    /// OnGUI draws the test panels only while it is set.
    /// </summary>
    private BattleUnitData mUnitData;
    /// <summary>
    /// Current turn, starting at 1. TURN and TURN_ELAPSED triggers compare against it, and it is
    /// added to an effect's turn count to give the turn at which that effect expires.
    /// </summary>
    private int mTurnCount;
    /// <summary>
    /// Chain and combo counts are changed only by their GUI buttons, never go below 0, and are read
    /// by the CHAIN_* and COMBO_* triggers.
    /// </summary>
    private int mChainCount;
    private int mComboCount;
    /// <summary>
    /// Elapsed seconds of the action timer, kept within 0 to ACTION_TIME, advanced in OnGUI while
    /// mIsTimeStart is true.
    /// </summary>
    private float mTimeCount;
    private bool mIsTimeStart;

    private List<BattleSkillData> mTriggerSkillData;

    /// <summary>
    /// HP as a percentage from the slider. HP_DOWN_RATE and HP_UP_RATE compare it with the trigger
    /// value.
    /// </summary>
    [Range(0.0f, 100.0f)]
    private float mHpPar;
    /// <summary>
    /// Heat as a percentage from the slider, read by HEAT_DOWN_RATE and HEAT_UP_RATE.
    /// </summary>
    [Range(0.0f, 100.0f)]
    private float mHeatPar;

    /// <summary>
    /// Read only by the HEAT_MAX trigger and set by its own toggle, apart from mHeatPar.
    /// </summary>
    private bool mIsHeatMax;

    /// <summary>
    /// Effect id typed beside the Add button. A skill is built from it only when it is non-empty.
    /// </summary>
    private String mAddSkillEffectId;
    /// <summary>
    /// Attack after skill effects, written by UnitSkillEffectFix and shown scaled by the unit's
    /// three attack multipliers.
    /// </summary>
    private float mAtkValue;

	/// <summary>
	/// Scroll offsets for the unit-data column and the active-skill column.
	/// GUILayout.BeginScrollView returns the updated offset, so each pass stores it back here.
	/// </summary>
	Vector2 mScrollPosition = Vector2.zero;
	Vector2 mScrollPosition2 = Vector2.zero;

    /// <summary>
    /// Reset sets the starting counters, then the unit table and the battle settings are loaded
    /// once. OnGUI later reads ACTION_TIME from BattleSetting, and Load Unit calls
    /// UnitDataManager.CreateUnitData.
    /// </summary>
    private void Start()
    {
        Reset();
        SingletonTemplate<UnitDataManager>.Instance.Load();
        SingletonTemplate<BattleSetting>.Instance.SetData();
    }

    /// <summary>
    /// Drops the loaded unit, which hides the test panels. It puts the turn back to 1, chain, combo
    /// and timer to 0, HP to 100% and heat to 0%, and clears the heat-max flag and the add field.
    /// </summary>
    void Reset()
    {
        mTriggerSkillData = null;
        mUnitData = null;

        mTurnCount = 1;
        mComboCount = 0;
        mTimeCount = 0;
        mChainCount = 0;
        mHpPar = 100;
        mHeatPar = 0;
        mIsTimeStart = false;
        mIsHeatMax = false;
        mAddSkillEffectId = String.Empty;

        mAtkValue = 0;
    }

    /// <summary>
    /// Unity calls this for every GUI event, so everything here repeats several times per frame.
    /// That includes the UnitSkillEffectFix call near the end. Any state change must either give
    /// the same result on each call or be gated, as the timer is by the repaint check.
    /// </summary>
    void OnGUI()
    {
        if(GUILayout.Button("Load Unit"))
        {
            // Reset runs only after CreateUnitData returns a unit. A failed load therefore logs a
            // warning and keeps the current unit and counters.
            if (!String.IsNullOrEmpty(mUnitId))
            {
                UnitData unitData = UnitDataManager.CreateUnitData(uint.Parse(mUnitId), 1, 1, 0.0f, null);

                if (unitData == null)
                {
                    Debug.LogWarning("No Unit ID " + mUnitId);
                    return;
                }

                Reset();

                mUnitData = new BattleUnitData();
                mUnitData.SetData(unitData, 0, false, PLAYER_RELATION_TYPE.NONE);
                
                Debug.Log("Load Unit ID " + mUnitId);
            }
        }

        // The field is drawn below the button, so an id typed here is used on the next press of
        // Load Unit.
        mUnitId = GUILayout.TextField(mUnitId);

        if (mUnitData != null)
        {
            GUILayout.BeginHorizontal();
            mAddSkillEffectId = GUILayout.TextField(mAddSkillEffectId);

            if (GUILayout.Button("Add"))
            {
                if (!String.IsNullOrEmpty(mAddSkillEffectId))
                {
                    // Builds a skill from the typed id and adds it to the unit. It takes part in
                    // triggers only after the next Check.
                    SkillData tmpSkillData = new SkillData();
                    tmpSkillData.SetData(mAddSkillEffectId);

                    BattleSkillData tmpBattleSkillData = new BattleSkillData();
                    tmpBattleSkillData.SetData(tmpSkillData);

                    mUnitData.AddSkillData(tmpBattleSkillData);
                }
            }
            GUILayout.EndHorizontal();

            // Set by the Check button but acted on later, inside the unit-data scroll view.
            // CheckTrigger therefore runs after this pass has drawn the skill list.
            bool isTrigger = false;

            GUILayout.BeginHorizontal();

			GUILayout.BeginVertical();

            GUILayout.BeginHorizontal();

            if (GUILayout.Button("Check"))
            {
                isTrigger = true;
            }

            // Reset clears mUnitData, so the method returns at once instead of drawing panels for
            // a unit that is gone.
            if(GUILayout.Button("Reset"))
            {
                Reset();
                return;
            }

            GUILayout.EndHorizontal();

            // Each control works on a copy and writes back only on change. Moving a slider or
            // toggle does not re-check triggers until Check is pressed.
            float tmpHpPar = mHpPar;

            GUILayout.Label("Hp " + tmpHpPar + " %");
            tmpHpPar = GUILayout.HorizontalSlider(tmpHpPar, 0.0f, 100.0f);

            if(tmpHpPar != mHpPar)
            {
                mHpPar = tmpHpPar;
            }

            bool tmpIsHeatMax = mIsHeatMax;

            tmpIsHeatMax = GUILayout.Toggle(tmpIsHeatMax, "HeatMax");

            if (tmpIsHeatMax != mIsHeatMax)
            {
                mIsHeatMax = tmpIsHeatMax;
            }

            float tmpHeatPar = mHeatPar;

            GUILayout.Label("Heat " + tmpHeatPar + " %");
            tmpHeatPar = GUILayout.HorizontalSlider(tmpHeatPar, 0.0f, 100.0f);

            if (tmpHeatPar != mHeatPar)
            {
                mHeatPar = tmpHeatPar;
            }

            GUILayout.Label("Turn");
            GUILayout.BeginHorizontal();
            // The arrow buttons give a new turn clamped at 0. From 3, << gives 2 and >> gives 4;
            // from 0, << stays at 0 and nothing changes.
            int tmpTurn = mTurnCount;

            if (GUILayout.Button("<<"))
            {
                tmpTurn = Mathf.Clamp(mTurnCount - 1, 0, int.MaxValue);
            }
            GUILayout.Label("Turn : " + tmpTurn);
            if (GUILayout.Button(">>"))
            {
                tmpTurn = Mathf.Clamp(mTurnCount + 1, 0, int.MaxValue);
            }

            // DecUnitSkillEffectTurn runs before mTurnCount changes, so expiry is judged against
            // the turn being left. An effect with Turn 3 is removed when leaving turn 3 by either
            // arrow, but it stays when moving from 2 to 3.
            if (tmpTurn != mTurnCount)
            {
                DecUnitSkillEffectTurn();

                mTurnCount = tmpTurn;
            }

            // This Reset only sets the turn back to 1. It neither expires nor restores any effect.
            if(GUILayout.Button("Reset"))
            {
                mTurnCount = 1;
            }

            GUILayout.EndHorizontal();

            GUILayout.Label("Chain");
            GUILayout.BeginHorizontal();
            int tmpChain = mChainCount;

            if (GUILayout.Button("<<"))
            {
                tmpChain = Mathf.Clamp(mChainCount - 1, 0, int.MaxValue);
            }
            GUILayout.Label("Chain : " + tmpChain);
            if (GUILayout.Button(">>"))
            {
                tmpChain = Mathf.Clamp(mChainCount + 1, 0, int.MaxValue);
            }

            if (tmpChain != mChainCount)
            {
                mChainCount = tmpChain;
            }

            if(GUILayout.Button("Reset"))
            {
                mChainCount = 0;
            }

            GUILayout.EndHorizontal();

            GUILayout.Label("Combo");
            GUILayout.BeginHorizontal();
            int tmpCombo = mComboCount;

            if (GUILayout.Button("<<"))
            {
                tmpCombo = Mathf.Clamp(mComboCount - 1, 0, int.MaxValue);
            }
            GUILayout.Label("Combo : " + tmpCombo);
            if (GUILayout.Button(">>"))
            {
                tmpCombo = Mathf.Clamp(mComboCount + 1, 0, int.MaxValue);
            }

            if (tmpCombo != mComboCount)
            {
                mComboCount = tmpCombo;
            }

            if(GUILayout.Button("Reset"))
            {
                mComboCount = 0;
            }

            GUILayout.EndHorizontal();

            GUILayout.Label("Time");
            GUILayout.BeginHorizontal();
            // The count is cast to int for display, so 4.7 seconds shows as 4 against ACTION_TIME.
            GUILayout.Label("Time : " + (int)mTimeCount + " / " + SingletonTemplate<BattleSetting>.Instance.ACTION_TIME);
            // Start restarts the count from 0, while Reset stops it at 0. Neither button expires
            // effects itself.
            if (GUILayout.Button("Start"))
            {
                mTimeCount = 0;
                mIsTimeStart = true;
            }

            if (GUILayout.Button("Reset"))
            {
                mTimeCount = 0;
                mIsTimeStart = false;
            }

            GUILayout.EndHorizontal();

            // The timer advances by TimeManager.deltaTime only on the repaint event, so it moves
            // once per frame although OnGUI can run several times per frame.
            if (mIsTimeStart && Event.current.type == EventType.Repaint)
            {
                // Each repaint adds the frame time, and DecUnitSkillEffectTime then removes
                // effects whose duration the elapsed time has reached. Once the clamp lands
                // exactly on ACTION_TIME, the timer stops.
                mTimeCount = Mathf.Clamp(mTimeCount + TimeManager.deltaTime, 0, SingletonTemplate<BattleSetting>.Instance.ACTION_TIME);

                DecUnitSkillEffectTime(mTimeCount);

                if(mTimeCount == SingletonTemplate<BattleSetting>.Instance.ACTION_TIME)
                {
                    mIsTimeStart = false;
                }
            }

            GUILayout.EndVertical();

			mScrollPosition = GUILayout.BeginScrollView(mScrollPosition);
			
            GUILayout.BeginVertical();
			
            GUILayout.Label("ユニットデータ");
			
            // The leader flag lives on the unit itself and is read by the LEADER trigger.
            bool tmpIsLeader = mUnitData.IsLeader;

            tmpIsLeader = GUILayout.Toggle(tmpIsLeader, "Leader");

            if(tmpIsLeader != mUnitData.IsLeader)
            {
                mUnitData.SetLeader(tmpIsLeader);
            }

            GUILayout.Label("ID : " + mUnitData.Id);
            GUILayout.Label("Name : " + mUnitData.Name);
            GUILayout.Label("Type : " + mUnitData.ElementType);
            GUILayout.Label("ModelID : " + mUnitData.ModelId);
            GUILayout.Label("Hp : " + mUnitData.DefaultMaxHp);
            GUILayout.Label("Atk : " + mUnitData.DefaultAtk);

            // Sp and Skill may be null, so each list is drawn only when it is present.
            if (mUnitData.Sp != null)
            {
                GUILayout.Label("SP======");
                for(int index = 0; index < mUnitData.Sp.Length; index++)
                {
                    GUILayout.Label("SP ID : " + mUnitData.Sp[index].Id);
                    GUILayout.Label("SP Name : " + mUnitData.Sp[index].FarstName + mUnitData.Sp[index].LastName);
                    GUILayout.Label("SP Name2 : " + mUnitData.Sp[index].FarstName2 + mUnitData.Sp[index].LastName2);
                    GUILayout.Label("SP Info : " + mUnitData.Sp[index].Info);
                }
            }

            if(mUnitData.Skill != null)
            {
                GUILayout.Label("Skill======");
                for(int index = 0; index < mUnitData.Skill.Count; index++)
                {
                    GUILayout.Label("Skill ID : " + mUnitData.Skill[index].Id);
                    GUILayout.Label("Skill Name : " + mUnitData.Skill[index].Name);
                    GUILayout.Label("Skill Info : " + mUnitData.Skill[index].Info);
                }
            }

            // The trigger check runs here, after the skill list above and before the active-skill
            // column, so that column already shows the new results on this pass.
            if(isTrigger)
            {
                CheckTrigger();
            }
            
            GUILayout.EndVertical();
			GUILayout.EndScrollView();
			
			mScrollPosition2 = GUILayout.BeginScrollView(mScrollPosition2);
			
			GUILayout.BeginVertical();
            GUILayout.Label("DefaultHp : " + mUnitData.DefaultMaxHp);
            GUILayout.Label("Hp : " + mUnitData.MaxHp);
            GUILayout.Label("Default ATK : " + mUnitData.DefaultAtk);

            // The three multipliers scale mAtkValue so that 10000 leaves it unchanged. With
            // mAtkValue 1350 and AtkMag1 15000, the first line shows 2025. mAtkValue reads 0 until
            // UnitSkillEffectFix has run once.
            float[] tmpAtks = new float[] { (mAtkValue * mUnitData.AtkMag1) / 10000.0f, 
                                            (mAtkValue * mUnitData.AtkMag2) / 10000.0f,
                                            (mAtkValue * mUnitData.AtkMag3) / 10000.0f
            };

            for (int i = 0; i < tmpAtks.Length; i++)
            {
                GUILayout.Label("Atk " + i + " : " + tmpAtks[i]);
            }

			// This list reads mUnitData.Skill with the same null check used above.
			if (mUnitData.Skill != null)
			mUnitData.Skill.ForEach((n) =>
			{
				// Lists only skills whose trigger state is set. For each, it shows every trigger
				// type and, when TriggerValue exists, the value at the same row and column.
				if (n.GetIsTrigger())
				{
					GUILayout.Label("============================");
				
					GUILayout.Label("有効Skill======");
					GUILayout.Label("Skill ID : " + n.Id);
					GUILayout.Label("Skill Name : " + n.Name);
					GUILayout.Label("Skill Info : " + n.Info);
					GUILayout.Label("Skill Target : " + n.Target);
					for(int triggerIndexY = 0; triggerIndexY < n.TriggerType.Length; triggerIndexY ++)
					{
						for(int triggerIndexX = 0; triggerIndexX < n.TriggerType[triggerIndexY].Length; triggerIndexX++)
						{
							GUILayout.Label("Trigger " + triggerIndexY + " : " + n.TriggerType[triggerIndexY][triggerIndexX]);
							
							if(n.TriggerValue != null)
							{
								GUILayout.Label("Trigger Value " + triggerIndexY + " : " + n.TriggerValue[triggerIndexY][triggerIndexX]);
							}
						}
					}
				
					GUILayout.Label("Skill効果======");
					n.SkillEffectData.ForEach((s) =>
					{
						GUILayout.Label("Skill Effect ID : " + s.Id);
						GUILayout.Label("Skill Effect UID : " + s.Uid);
						GUILayout.Label("Skill Effect Type : " + s.SkillEffectType);
						GUILayout.Label("Skill Effect Value : " + s.Value);
						GUILayout.Label("Skill Effect Time : " + s.Time);
						GUILayout.Label("Skill Effect Turn : " + s.Turn);
					});
				
					GUILayout.Label("============================");
				}
			});
			
			GUILayout.Label("============================");
			GUILayout.Label("自分にかかっているスキル効果");
			GUILayout.Label("============================");
			
			// Effects currently attached to the unit, as added through SetAttachSkillEffect and
			// not yet removed by CheckSkill or the expiry methods.
			mUnitData.GetSkillEffectList().ForEach((n) =>
			{
				GUILayout.Label("Skill Effect ID : " + n.Id);
				GUILayout.Label("Skill Effect UID : " + n.Uid);
				GUILayout.Label("Skill Effect Type : " + n.SkillEffectType);
				GUILayout.Label("Skill Effect Value : " + n.Value);
				GUILayout.Label("Skill Effect Time : " + n.Time);
				GUILayout.Label("Skill Effect Turn : " + n.Turn);
				GUILayout.Label("============================");
			});
				
			// Recomputes HP and attack from the defaults on every GUI event. Values drawn on the
			// next pass therefore reflect effects added or removed during this one.
			UnitSkillEffectFix();
			
			GUILayout.EndVertical();
			
			GUILayout.EndScrollView();
			
            GUILayout.EndHorizontal();


        }
    }

    /// <summary>
    /// Clears the scene state when the object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        Reset();
    }

    /// <summary>
    /// Re-evaluates every trigger condition of every skill against the current test values, then
    /// calls CheckSkill so that skills whose trigger state changed attach or detach their effects.
    /// </summary>
    void CheckTrigger()
    {
        BattleUnitData tmpBattleUnitData = mUnitData;

        if (tmpBattleUnitData.Skill != null)
        {
			List<BattleSkillData> tmpSkill = tmpBattleUnitData.Skill;
            for (int index = 0; index < tmpSkill.Count; ++index)
            {
                SKILL_TRIGGER_TYPE[][] tmpTriggerType = tmpSkill[index].TriggerType;
                string[][] tmpTriggerValue = tmpSkill[index].TriggerValue;

                // Rows are tried in order, with RemoveAllTrigger called at the start of each. The
                // state left on the skill comes from the first row that makes it trigger, or from
                // the last row if none does.
                for (int triggerIndexY = 0; triggerIndexY < tmpTriggerType.Length; ++triggerIndexY)
                {
                    tmpSkill[index].RemoveAllTrigger();

                    for (int triggerIndexX = 0; triggerIndexX < tmpTriggerType[triggerIndexY].Length; ++triggerIndexX)
                    {
                        // NONE leaves the flag as RemoveAllTrigger left it. Every other listed
                        // type sets the flag when its condition holds and clears it otherwise,
                        // while types with no case are left untouched.
                        switch (tmpTriggerType[triggerIndexY][triggerIndexX])
                        {
                            case SKILL_TRIGGER_TYPE.NONE:
                                break;
                            case SKILL_TRIGGER_TYPE.PASSIVE:
                                tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                break;
                            case SKILL_TRIGGER_TYPE.HP_DOWN_RATE:
                                // HP, heat and time values are parsed as floats with the invariant
                                // culture; turn, chain, combo and count values use int.Parse with
                                // the current culture. A value that does not parse throws and ends
                                // the whole check. HP_DOWN_RATE holds at or below the value: with
                                // "30", HP of 30% fires and 30.5% does not.
                                if (mHpPar <= float.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX], CultureInfo.InvariantCulture))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.HP_UP_RATE:
                                if (mHpPar >= float.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX], CultureInfo.InvariantCulture))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.TURN:
                                // TURN holds up to and including the given turn, and TURN_ELAPSED
                                // from it onward. With "3", turn 3 satisfies both.
                                if(mTurnCount <= int.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX]))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.TURN_ELAPSED:
                                if (mTurnCount >= int.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX]))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.CHAIN_DOWN_VALUE:
                                if (mChainCount <= int.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX]))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.CHAIN_UP_VALUE:
                                if (mChainCount >= int.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX]))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.COMBO_DOWN_VALUE:
                                int tmpComboCountD = mComboCount;
                                if (tmpComboCountD <= int.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX]))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.COMBO_UP_VALUE:
                                int tmpComboCountU = mComboCount;
                                if (tmpComboCountU >= int.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX]))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.TIME_DOWN_RATE:
                                // Compares the time remaining, not the time elapsed, with a
                                // percentage of ACTION_TIME. If ACTION_TIME were 10 with value
                                // "30", an elapsed 8 leaves 2, and 2 <= 3 fires; an elapsed 6
                                // leaves 4 and does not. TIME_UP_RATE below is the mirror test.
                                if (SingletonTemplate<BattleSetting>.Instance.ACTION_TIME - mTimeCount <= SingletonTemplate<BattleSetting>.Instance.ACTION_TIME * (float.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX], CultureInfo.InvariantCulture) / 100.0f))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.TIME_UP_RATE:
                                if (SingletonTemplate<BattleSetting>.Instance.ACTION_TIME - mTimeCount >= SingletonTemplate<BattleSetting>.Instance.ACTION_TIME * (float.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX], CultureInfo.InvariantCulture) / 100.0f))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.HEAT_DOWN_RATE:
                                if (mHeatPar <= float.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX], CultureInfo.InvariantCulture))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.HEAT_UP_RATE:
                                if (mHeatPar >= float.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX], CultureInfo.InvariantCulture))
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.HEAT_MAX:
                                if(mIsHeatMax)
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.LEADER:
                                if(tmpBattleUnitData.IsLeader)
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                            case SKILL_TRIGGER_TYPE.TRIGGER_COUNT:
                                int tmpTriggerCount = tmpSkill[index].GetTriggerCount();
                                // Fires while the skill has switched off fewer times than the
                                // value. With "2", counts 0 and 1 fire and count 2 does not.
                                // CheckSkill raises the count each time the skill goes from active
                                // to inactive.
                                if (int.Parse(tmpTriggerValue[triggerIndexY][triggerIndexX]) > tmpTriggerCount)
                                {
                                    tmpSkill[index].SetTrigger(triggerIndexY, triggerIndexX);
                                }
                                else
                                {
                                    tmpSkill[index].RemoveTrigger(triggerIndexY, triggerIndexX);
                                }
                                break;
                        }
                    }

                    // Once a row leaves the skill triggered, the remaining rows are not evaluated.
                    if (tmpSkill[index].GetIsTrigger())
                    {
                        break;
                    }
                }
            }
        }

        CheckSkill();
    }

    /// <summary>
    /// Moves each skill between two states from its trigger flag. A newly triggered skill is
    /// marked, given an id and has its effects attached. A skill that is no longer triggered is
    /// unmarked, has its trigger count raised and has its effects removed by that id. Skills whose
    /// flag matches their state are left alone, so pressing Check again with unchanged values adds
    /// nothing twice.
    /// </summary>
    public void CheckSkill()
    {
        BattleUnitData tmpCharaData = mUnitData;

        if (tmpCharaData.Skill != null)
        {
            List<BattleSkillData>  tmpSkillData = tmpCharaData.Skill;
            for (int index = 0; index < tmpSkillData.Count; ++index)
            {
                if (tmpSkillData[index].GetIsTrigger() && !tmpSkillData[index].GetIsSkill())
                {
                    tmpSkillData[index].SetIsSkill(true);
                    // The skill takes the current mUid, and SetAttachSkillEffect gives that same
                    // id to each of its effects. RemoveSkillEffectIndex in the branch below uses
                    // it to find them again.
                    int tmpUID = mUid;
                    tmpSkillData[index].SetUID(tmpUID);
                    SetAttachSkillEffect(tmpCharaData, tmpSkillData[index]);
                }
                else if (!tmpSkillData[index].GetIsTrigger() && tmpSkillData[index].GetIsSkill())
                {
                    tmpSkillData[index].SetIsSkill(false);
                    // This count of switches from active to inactive is what the TRIGGER_COUNT
                    // condition compares against.
                    int tmpTriggerCount = tmpSkillData[index].GetTriggerCount();
                    tmpTriggerCount++;
                    tmpSkillData[index].SetTriggerCount(tmpTriggerCount);
                    tmpCharaData.RemoveSkillEffectIndex(tmpSkillData[index].Uid);
                }
            }
        }
    }

    /// <summary>
    /// For each effect of the skill, it stamps the skill's id, turns the effect's turn and time
    /// counts into expiry values, and hands it to the action chosen by the skill's target. mUid
    /// then rises once per effect.
    /// </summary>
    public void SetAttachSkillEffect(BattleUnitData charaData, BattleSkillData skillData)
    {
        for (int num = 0; num < skillData.SkillEffectData.Length; ++num)
        {
            BattleSkillEffectData tmpBattleSkillEffectData = skillData.SkillEffectData[num];
            tmpBattleSkillEffectData.SetUID(skillData.Uid);
            // Turn stores the turn at which the effect expires: lasting 2 turns and attached on
            // turn 1, it gets 3. A Turn of 0 means no turn limit, and DecUnitSkillEffectTurn skips
            // it.
            if (tmpBattleSkillEffectData.SkillEffectData.mTurn != 0)
            {
                tmpBattleSkillEffectData.SetTurn(mTurnCount + tmpBattleSkillEffectData.SkillEffectData.mTurn);
            }
            else
            {
                tmpBattleSkillEffectData.SetTurn(0);
            }

            // Time is a duration in seconds, checked against the timer's elapsed count. A Time of
            // 0 means no time limit.
            if (tmpBattleSkillEffectData.SkillEffectData.mTime != 0)
            {
                tmpBattleSkillEffectData.SetTime(tmpBattleSkillEffectData.SkillEffectData.mTime);
            }
            else
            {
                tmpBattleSkillEffectData.SetTime(0);
            }

            // Only the self and team actions add anything; the none and enemy actions are empty.
            // Every self or team case lands on the one loaded unit, because CheckSkill passes
            // mUnitData as charaData.
            Action noneAct = () =>
            {

            };

            // Each lambda captures the variable declared in this iteration, so it adds this pass's
            // effect and not a later one.
            Action selfAct = () =>
            {
                charaData.AddSkillEffect(tmpBattleSkillEffectData);
            };

            Action oneAct = () =>
            {

            };

            Action randomAct = () =>
            {

            };

            Action allAct = () =>
            {

            };

            Action teamAllAct = () =>
            {
                mUnitData.AddSkillEffect(tmpBattleSkillEffectData);
            };

            Action teamElementAct = () =>
            {
                // Adds the effect only when the skill's element list contains the unit's element
                // type.
                if (skillData.ElementType.Exists((n) =>
                {
                    return n == mUnitData.ElementType;
                }))
                {
                    mUnitData.AddSkillEffect(tmpBattleSkillEffectData);
                }
            };

            Action teamGroupAct = () =>
            {
                // Adds the effect only when GetIsUnitGropu accepts the skill's unit group type for
                // this unit.
                if (mUnitData.GetIsUnitGropu(skillData.UnitGroupType))
                {
                    mUnitData.AddSkillEffect(tmpBattleSkillEffectData);
                }
            };

            SetTargetAct(skillData.Target,
                noneAct,
                selfAct,
                oneAct,
                randomAct,
                allAct,
                teamAllAct,
                teamElementAct,
                teamGroupAct);

            // A skill with two effects started at mUid 4 takes id 4 for both, and the next skill
            // to start takes 6.
            mUid++;
        }
    }

    /// <summary>
    /// Calls the one action that matches the target. A null action, or a target value with no case
    /// here, does nothing.
    /// </summary>
    private void SetTargetAct(TARGET_TYPE target,
        Action noneAct,
        Action selfAct,
        Action enemyOneAct,
        Action enemyRandomAct,
        Action enemyAllAct,
        Action teamAllAct,
        Action teamElementAct,
        Action teamGroupAct)
    {
        switch (target)
        {
            case TARGET_TYPE.NONE:
                if (noneAct != null)
                {
                    noneAct();
                }
                break;
            case TARGET_TYPE.SELF:
                if (selfAct != null)
                {
                    selfAct();
                }
                break;
            case TARGET_TYPE.ENEMY_ONE:
                if (enemyOneAct != null)
                {
                    enemyOneAct();
                }
                break;
            case TARGET_TYPE.ENEMY_RANDOM:
                if (enemyRandomAct != null)
                {
                    enemyRandomAct();
                }
                break;
            case TARGET_TYPE.ENEMY_ALL:
                if (enemyAllAct != null)
                {
                    enemyAllAct();
                }
                break;
            case TARGET_TYPE.TEAM_ALL:
                if (teamAllAct != null)
                {
                    teamAllAct();
                }
                break;
            case TARGET_TYPE.TEAM_ELEMENT:
                if (teamElementAct != null)
                {
                    teamElementAct();
                }
                break;
            case TARGET_TYPE.TEAM_GROUP:
                if (teamGroupAct != null)
                {
                    teamGroupAct();
                }
                break;
        }
    }

    /// <summary>
    /// Gathers the ids of effects whose expiry turn is at or before mTurnCount, then removes them,
    /// so the effect list is not changed while it is being walked. Effects with Turn 0 are never
    /// removed here. The stats are rebuilt by the UnitSkillEffectFix call that OnGUI makes on each
    /// pass.
    /// </summary>
    public void DecUnitSkillEffectTurn()
    {
        bool isDel = false;

        List<int> delUid = new List<int>();

        mUnitData.GetSkillEffectList().ForEach((n) =>
        {
            if (n.Turn != 0)
            {
                if (n.Turn <= mTurnCount)
                {
                    delUid.Add(n.Uid);
                }
            }
        });

        delUid.ForEach((n) =>
        {
            mUnitData.RemoveSkillEffectIndex(n);
        });

        if (isDel)
        {
            UnitSkillEffectFix();
        }
    }

    /// <summary>
    /// Removes every effect with a non-zero Time that the elapsed seconds have reached: with Time
    /// 5, the pass where time reaches 5.0 removes it. Stats are recomputed at once only when
    /// something was removed.
    /// </summary>
    public void DecUnitSkillEffectTime(float time)
    {
        bool change = false;

        List<int> delUid = new List<int>();

        mUnitData.GetSkillEffectList().ForEach((n) =>
        {
            if (n.Time != 0)
            {
                if (n.Time - time <= 0)
                {
                    delUid.Add(n.Uid);
                }
            }
        });

        delUid.ForEach((n) =>
        {
            mUnitData.RemoveSkillEffectIndex(n);
            change = true;
        });

        if (change)
        {
            UnitSkillEffectFix();
        }
    }

    /// <summary>
    /// Totals the active effects by type and rebuilds attack and HP from the unit's defaults, never
    /// from earlier results, so repeated calls give the same values for the same effect list.
    /// Effect types without a case add nothing. Each call also logs every effect type, once per GUI
    /// event.
    /// </summary>
    public void UnitSkillEffectFix()
    {
        float hpRate = 0.0f;
        float hpValue = 0.0f;
        float atkRate = 0.0f;
        float atkValue = 0.0f;

        Debug.Log("スキル効果リスト");
        mUnitData.GetSkillEffectList().ForEach((n) =>
        {
            Debug.Log(n.SkillEffectType);

            switch (n.SkillEffectType)
            {
                case SKILL_EFFECT_TYPE.NONE:
                    break;
                case SKILL_EFFECT_TYPE.HP_RATE:
                    hpRate += n.Value;
                    break;
                case SKILL_EFFECT_TYPE.HP_VALUE:
                    hpValue += n.Value;
                    break;
                case SKILL_EFFECT_TYPE.ATK_RATE:
                    atkRate += n.Value;
                    break;
                case SKILL_EFFECT_TYPE.ATK_VALUE:
                    atkValue += n.Value;
                    break;
            }
        });

        Debug.Log("================================");

		// Rates are percentages applied before flat values. With DefaultAtk 1000, ATK_RATE effects
		// of 20 and 10 and an ATK_VALUE of 50, the result is 1000 × 1.3 + 50 = 1350.
		float tmpAtk = mUnitData.DefaultAtk * ((100.0f + atkRate) / 100.0f);

		tmpAtk += atkValue;

        mAtkValue = tmpAtk;
		
		float tmpHp = mUnitData.DefaultMaxHp * ((100.0f + hpRate) / 100.0f);
		
		tmpHp += hpValue;
		
		// The same computed HP is passed as both arguments of SetHp.
		mUnitData.SetHp(tmpHp, tmpHp);
    }
}
