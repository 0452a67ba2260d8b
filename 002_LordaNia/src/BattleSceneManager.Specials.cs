/*
 * Runs the battle's special-attack (SP) flow and the numbers behind specials. CharaSpStart checks
 * the battle state, the character's gauge and the board before it queues a character index in
 * mSpUseIndexList. StartSpProc then plays one stacked cut-in per queued SP, and the last CutinEnd
 * call moves the battle to the SP action state. SetSpecialValue and SetEnemySpecialValue add up a
 * special's attack and heal amounts and queue board (lacryma) effects. Those effects are shown
 * with SetLacrymaBoardSkillEffect and applied with SetLacrymaBoardSkill. mSpUseIndexList,
 * mCutinCount, mIsUnison and mIsUseSp are shared by the SP methods, so their order of calls
 * matters.
 */
using UnityEngine;
using System.Linq;
using SydeRel;

public partial class BattleSceneManager : MonoBehaviour
{
    /// <summary>
    /// An IState whose begin, update and end are all empty, so while it is current nothing runs per
    /// frame.
    /// </summary>
    private class CNone : IState<BattleSceneManager>
    {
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

    private partial class CDataLoad : IState<BattleSceneManager>
    {
        /// <summary>
        /// Starts false on each new CDataLoad instance.
        /// </summary>
        private bool success_load = false;
    }

    /// <summary>
    /// Reflects part of a hit back onto the character at index, if that character has an
    /// ATTACK_REFLECTION_RATE effect. Find returns only the first such effect. The damage is atk
    /// times the effect value over 100, passed through CUtility.toRoundUp with 0 digits. For
    /// example, atk 250 at rate 10 gives 25. The damage is applied to both the character state and
    /// the shared player data.
    /// </summary>
    private void CharaAttackReflection(int index, float atk)
    {
        BattleSkillEffectData skill_efc_data = mCharaStates[index].GetSkillEffectList().Find(n => n.SkillEffectType == SKILL_EFFECT_TYPE.ATTACK_REFLECTION_RATE);

        if (skill_efc_data != null)
        {
            float value = (atk * skill_efc_data.Value) / 100.0f;
            value = CUtility.toRoundUp(value, 0);

            // Caps the reflection so the shared party HP is left at 1 at least. With party HP 20
            // and a reflection of 25, the value becomes 19.
            if (mBattlePlayerData.Hp <= value)
            {
                value = mBattlePlayerData.Hp - 1.0f;
            }

            mCharaStates[index].Damage(value);
            mBattlePlayerData.Damage(value);

        }
    }

    /// <summary>
    /// Enemy counterpart of CharaAttackReflection for enemy index in the current stage's array. It
    /// uses the same percent-and-round rule, but only the enemy itself takes the damage.
    /// </summary>
    private void EnemyAttackReflection(int index, float atk)
    {
        BattleSkillEffectData skill_efc_data = mEnemyCahraStates[mStageNo][index].GetSkillEffectList().Find(n => n.SkillEffectType == SKILL_EFFECT_TYPE.ATTACK_REFLECTION_RATE);

        if (skill_efc_data != null)
        {
            float value = (atk * skill_efc_data.Value) / 100.0f;
            value = CUtility.toRoundUp(value, 0);

            // The cap here uses this enemy's own HP, so a reflection never brings it below 1.
            if (mEnemyCahraStates[mStageNo][index].Hp <= value)
            {
                value = mEnemyCahraStates[mStageNo][index].Hp - 1.0f;
            }

            mEnemyCahraStates[mStageNo][index].Damage(value);

        }
    }

    /// <summary>
    /// Becomes true in StartSpProc and goes back to false only in ResetSpUseIndexList.
    /// </summary>
    public bool IsUseSp
    {
        get
        {
            return mIsUseSp;
        }
    }

    /// <summary>
    /// Entry point for an SP request on character index. Each guard below returns without any side
    /// effect, so a rejected tap changes nothing. The index is queued before StartSpProc runs
    /// because StartSpProc returns on an empty list, reads the count to choose unison, and
    /// CutinStart takes its slot from the count.
    /// </summary>
    public void CharaSpStart(int index)
    {

        if (GetState() != BATTLE_STATE.CHARA_PART && GetState() != BATTLE_STATE.LACRYMA_PART)
        {
            return;
        }

        if (!mCharaStates[index].GetIsSpGaugeMax())
        {
            return;
        }

        if (!mLacrymaManager.GetLacrymaBoardActive())
        {
            return;
        }

        // The board must either be active in the manager or still moving. If both are false, the
        // request is dropped.
        if (!mLacrymaManager.GetActive() && !mLacrymaManager.GetIsLacrymaBoardMove())
        {
            return;
        }

        // Stops the same character from being queued twice, which would take a second cut-in slot
        // and count toward unison.
        if (mSpUseIndexList.Contains(index))
        {
            return;
        }

        // During the lacryma part, an SP is only accepted while the time is running. During the
        // character part (next check), it is only accepted while the time is not running.
        if (GetState() == BATTLE_STATE.LACRYMA_PART && mLacrymaManager.GetIsTimeActive() == false)
        {
            return;
        } 

        if (GetState() == BATTLE_STATE.CHARA_PART && mLacrymaManager.GetIsTimeActive() == true)
        {
            return;
        }

        AddSpUseIndexList(index);

        StartSpProc(index);

        // Sets the tutorial flag to the SP step so the tutorial can tell that an SP was used.
        if (TutorialManager.Instance.IsTutorial)
        {
            TutorialManager.Instance.tutorial_flag = TutorialManager.TUTORIAL_FLAG.BATTLE_SP;
        }

    }

    public void MagicInfoDisp(int index)
    {
    }

    /// <summary>
    /// Shows the cut-in for the SP just queued, in the slot equal to the queue count minus 1. Both
    /// slot arrays are created once with 5 entries, matching the five y offsets in posArray. Each
    /// slot's objects are built on first use and reused after that. Every call also starts a
    /// 2-second timer that calls CutinEnd. That timer, not the animation end, drives the change of
    /// state.
    /// </summary>
    public void CutinStart(Texture2D cutin_tex)
    {
        if (mCutInLwf == null)
        {
            mCutInLwf = new UILWFObject[5];
        }

        if (mCutInEffLwf == null)
        {
            mCutInEffLwf = new UILWFObject[5];
        }

        // Places the effect layer one above the highest widget depth now under the UI root's
        // panel.
        int depth = UIDepthManager.GetWidgetDepthMax(UiRootObject.GetComponent<UIPanel>());
        ++depth;
        // The slot's y position is half the screen height minus posArray[slot]. For example, with
        // a 1136-high screen, slot 0 sits at 568 - 658 = -90 and slot 1 at 568 - 537 = 31, so
        // slots alternate below and above the first.
        var posArray = new[] { 658f, 537f, 779f, 416f, 900f };

        //1から順番にセットされていくので、さかのぼれば現在表示中のインデックスがわかる
        var index = mSpUseIndexList.Count - 1;
        if (mCutInEffLwf[index] == null)
        {
            //カットインで画面を切り替える演出
            var cutInEffObject = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
            mCutInEffLwf[index] = cutInEffObject.GetComponent<UILWFObject>();
            mCutInEffLwf[index].SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_eff.lwfdata/battle_sp_cutin_eff",
                new Vector3(-(AppManager.ScreenWidth * 0.5f), (AppManager.ScreenHeight * 0.5f) - posArray[index], 0.0f), depth);
            cutInEffObject.AddComponent<LwfControlBattle>();
            mCutInEffLwf[index].setLwfEventHandle("End", () => { mCutInEffLwf[index].SetActive(false); });
        }
        // A new or reused effect starts hidden. It is only shown by the End_in handler of a later
        // slot, or by a direct play elsewhere.
        this.mCutInEffLwf[index].SetActive(false);

        if (mCutInLwf[index] == null)
        {
            //必殺技カットイン画像 アニメは文字の移動と、再生が終わったらフェードアウトする
            var cutInObject = NGUITools.AddChild(this.mUiRootObject, this.mLwfWidgetPrefab);
            mCutInLwf[index] = cutInObject.GetComponent<UILWFObject>();

            // Each slot loads its own cut-in animation, named with the slot number
            // (battle_sp_cutin_0, battle_sp_cutin_1, ...). The cut-in layer uses the fixed depth
            // 20 rather than the computed depth.
            string resName = string.Format("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_cutin_{0}", index);
            mCutInLwf[index].SetLwfResouce(resName,
                new Vector3(-(AppManager.ScreenWidth * 0.5f), (AppManager.ScreenHeight * 0.5f) - posArray[index], 0.0f), 20);
            cutInObject.AddComponent<LwfControlBattle>();
            mCutInLwf[index].setLwfEventHandle("End_out", () =>
            {
                mCutInLwf[index].SetActive(false);
            });

            // When a cut-in finishes sliding in, any slot other than 0 replays the screen-change
            // effect on every queued slot via Times. The count is read when the event fires, not
            // when the handler is registered. The handler is registered only when the slot is
            // first created, so it keeps that first call's index.
            mCutInLwf[index].setLwfEventHandle("End_in", () =>
            {
                depth++;

                if (index != 0)
                {
                    mSpUseIndexList.Count.Times(i =>
                    {
                        mCutInEffLwf[i].SetActive(true);
                        mCutInEffLwf[i].play();
                    });
                }
            });
        }
        mCutInLwf[index].SetActive(true);
        mCutInLwf[index].changeTexture(cutin_tex);

        mCutInLwf[index].play("Label_in");
        // Each cut-in calls CutinEnd once, 2 seconds after it starts.
        mCutInLwf[index].Invoke(2.0f, () =>
        {
            CutinEnd();
        });
        CSoundManager.PlaySe(Instance.GetSeName(BattleDefine.BATTLE_SE.SE_SP_CUTIN));
    }

    /// <summary>
    /// Counts finished cut-ins. Work happens only when the count exactly equals the number of
    /// queued SPs. With two SPs queued, the first call returns, and the second plays the out
    /// animation on slots 0 and 1, hides the board, resets the camera and enters
    /// CHARACTER_SP_ACTION. mCutinCount is not cleared here, so GetUnisonBounusValue can still read
    /// it.
    /// </summary>
    public void CutinEnd()
    {
        mCutinCount++;

        if (mCutinCount != mSpUseIndexList.Count)
        {
            return;
        }

        for (int i = 0; i < mSpUseIndexList.Count; i++)
        {
            mCutInLwf[i].play("Label_out");
        }

        mLacrymaManager.SetLacrymaBoard(false);
        ResetPlayerTurnCamera();
        SetState(BATTLE_STATE.CHARACTER_SP_ACTION);
    }

    /// <summary>
    /// Shows the name banner for special id at pos. The texture is requested from the asset bundle,
    /// and the callback then fetches it again by the same path with FTBSUtility.getResource. If
    /// that fetch returns null, nothing is shown. The banner and its effect are each created once.
    /// The pos given at creation only applies the first time, so later calls move them with
    /// SetLocalPosition.
    /// </summary>
    private void SetSpNameLwf(string id, Vector3 pos)
    {

        CSingletonMonoBehaviour<AssetLoadManager>.Instance.GetResourceFromAssetbundle("AssetBundleData/Common/Async/Battle/LWF/battle_sp_str_tex/" + id + ".png", typeof(Texture2D), (obj) =>
        {
            var tex = FTBSUtility.getResource("AssetBundleData/Common/Async/Battle/LWF/battle_sp_str_tex/" + id + ".png", typeof(Texture2D)) as Texture2D;

            if (tex == null)
            {
                return;
            }

            if (mSpNameLwf == null)
            {
                var spNameObject = NGUITools.AddChild(this.mUiRootObject, this.mLwfWidgetPrefab);
                mSpNameLwf = spNameObject.GetComponent<UILWFObject>();

                mSpNameLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_str.lwfdata/battle_sp_str", pos, 20);
                spNameObject.AddComponent<LwfControlBattle>();
                mSpNameLwf.setLwfEventHandle("End", () =>
                {
                    mSpNameLwf.SetActive(false);
                });
            }
            mSpNameLwf.lwfObject.SetLocalPosition(pos);
            mSpNameLwf.SetActive(true);
            mSpNameLwf.changeTexture(tex);
            mSpNameLwf.play();

            if (mSpNameEffLwf == null)
            {
                var spNameObject = NGUITools.AddChild(this.mUiRootObject, this.mLwfWidgetPrefab);
                mSpNameEffLwf = spNameObject.GetComponent<UILWFObject>();

                mSpNameEffLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_str_eff.lwfdata/battle_sp_str_eff", pos, 20);
                spNameObject.AddComponent<LwfControlBattle>();
                mSpNameEffLwf.setLwfEventHandle("End", () =>
                {
                    mSpNameEffLwf.SetActive(false);
                });
            }
            mSpNameEffLwf.lwfObject.SetLocalPosition(pos);
            mSpNameEffLwf.SetActive(true);

            mSpNameEffLwf.play();
        });
    }

    /// <summary>
    /// Starts the SP for character index, which must already be in mSpUseIndexList; an empty or
    /// null list makes this a no-op. The action, combo and heat-gauge timers are paused and board
    /// touch is turned off before the cut-in starts. The cut-in texture is read from the character
    /// before its gauge is reset.
    /// </summary>
    public void StartSpProc(int index)
    {
        if (mSpUseIndexList == null || mSpUseIndexList.Count == 0)
        {
            return;
        }

        mIsUseSp = true;

        // A second or later queued SP makes the turn a unison. That character plays the unison
        // voice, while a single SP plays the normal SP voice.
        if (mSpUseIndexList.Count > 1)
        {
            mIsUnison = true;
            mCharaStates[index].SetVoiceUnizonRaidAtk();
        }
        else
        {
            mCharaStates[index].SetVoiceSpAtk();
        }

        // In the tutorial, the lacryma manager is marked as started if it was not already, before
        // its timers are paused.
        if (TutorialManager.Instance.IsTutorial && mLacrymaManager.GetStart() == false)
        {
            mLacrymaManager.SetStart(true);

        }

        mLacrymaManager.IsTouchLacryma = false;
        mLacrymaManager.SetActionTimePause(true);
        mLacrymaManager.SetComboTimePause(true);
        mLacrymaManager.SetHeatGaugeTimePause(true);
       
        CutinStart(mCharaStates[index].SpCutInTex);

        mCharaStates[index].ResetSpGauge();
        mCharaStates[index].AddSpCount();
        mCharaStates[index].SetMaxSpGauge();
        mCharaStates[index].SetSpGauge(mCharaStates[index].GetSpGaugeValue());
        this.CharaSpOkUIActive(true);

    }

    /// <summary>
    /// Clears the SP queue together with the unison and in-use flags. mCutinCount is left as it is,
    /// yet CutinEnd compares it against this list's count.
    /// </summary>
    public void ResetSpUseIndexList()
    {
        mSpUseIndexList.Clear();
        mIsUnison = false;
        mIsUseSp = false;
    }

    public void AddSpUseIndexList(int index)
    {
        mSpUseIndexList.Add(index);

    }

    /// <summary>
    /// Damage multiplier for unison attacks: 1 plus a tenth of the finished cut-in count. Three
    /// cut-ins give 1.3. Without a unison the multiplier stays 1.0 whatever the count.
    /// </summary>
    public float GetUnisonBounusValue()
    {
        float ans = 1.0f;

        if (mIsUnison)
        {
            ans += mCutinCount / 10.0f;
        }

        return ans;
    }

    /// <summary>
    /// Plays the description animation for a board effect, then the board animation itself. act
    /// holds the per-type board animation and runs only from the description's End event. isAction
    /// is set true here and again in act. Each board animation's End handler sets it back to false.
    /// </summary>
    public void SetLacrymaBoardSkillEffect(SpecialEffectData data)
    {
        var act = new System.Action(() =>
        {
            switch (data.mSpEffectType)
            {
                case SPECIAL_EFFECT_TYPE.LACRYMA_CHANGE:
                    if (mChangeLwf == null)
                    {
                        var change_board_obj = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
                        mChangeLwf = change_board_obj.GetComponent<UILWFObject>(); mChangeLwf.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_change_all.lwfdata/battle_sp_eff_change_all");
                        mChangeLwf.setLwfEventHandle("End", () =>
                        {
                            mChangeLwf.gameObject.SetActive(false);
                            isAction = false;

                        });

                        change_board_obj.AddComponent<LwfControlBattle>();

                    }

                    mChangeLwf.gameObject.SetActive(true);
                    LACRYMA_TYPE change_type = EnumUtils.Parse<LACRYMA_TYPE>(data.mValue);
                    // The texture suffix is the lacryma type's numeric value minus 1, so a type
                    // whose value is 3 loads the _2.png texture.
                    string change_tex_path = string.Format("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_change_all.lwfdata/battle_sp_eff_change_all_{0}.png", (int)change_type - 1);

                    Texture2D change_tex = FTBSUtility.getResource(change_tex_path, typeof(Texture2D)) as Texture2D;
                    mChangeLwf.changeTexture(change_tex);
                    mChangeLwf.play();

                    isAction = true;

                    break;
                case SPECIAL_EFFECT_TYPE.LACRYMA_RANK_CHANGE:
                    if (mBreakLwf == null)
                    {
                        var break_board_obj = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
                        mBreakLwf = break_board_obj.GetComponent<UILWFObject>();
                        mBreakLwf.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_small_all.lwfdata/battle_sp_eff_small_all");
                        mBreakLwf.setLwfEventHandle("End", () =>
                        {
                            mBreakLwf.gameObject.SetActive(false);
                            isAction = false;

                        });

                        break_board_obj.AddComponent<LwfControlBattle>();

                    }

                    mBreakLwf.gameObject.SetActive(true);
                    mBreakLwf.play();
                    isAction = true;

                    break;
                case SPECIAL_EFFECT_TYPE.LACRYMA_FREEZE:

                    if (mFreezeLwf == null)
                    {
                        var freeze_board_obj = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
                        mFreezeLwf = freeze_board_obj.GetComponent<UILWFObject>();
                        mFreezeLwf.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_sp_eff_freeze_all.lwfdata/battle_sp_eff_freeze_all");
                        mFreezeLwf.setLwfEventHandle("End", () =>
                        {
                            mFreezeLwf.gameObject.SetActive(false);
                            isAction = false;

                        });

                        freeze_board_obj.AddComponent<LwfControlBattle>();

                    }
                    string se_name = GetSeName(BattleDefine.BATTLE_SE.SE_LACRYMA_AB_STATE_4);
                    CSoundManager.PlaySe(se_name);
                    mFreezeLwf.gameObject.SetActive(true);
                    mFreezeLwf.play();
                    isAction = true;

                    break;
            }



        });

        // Picks the description label that is played: 2 for change, 1 for a rank change whose
        // mValue2 is negative, 0 for a rank change otherwise, and 3 for freeze. Any other type
        // stays 0.
        int effect_id = 0;

        if (data.mSpEffectType == SPECIAL_EFFECT_TYPE.LACRYMA_CHANGE)
        {
            effect_id = 2;
        }
        else if (data.mSpEffectType == SPECIAL_EFFECT_TYPE.LACRYMA_RANK_CHANGE)
        {
            if (data.mValue2.ToInt() < 0)
            {
                effect_id = 1;
            }
            else
            {
                effect_id = 0;
            }
        }
        else if (data.mSpEffectType == SPECIAL_EFFECT_TYPE.LACRYMA_FREEZE)
        {
            effect_id = 3;
        }

        if (mSpEffectDescLwf == null)
        {
            var sp_effectdesc_obj = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
            mSpEffectDescLwf = sp_effectdesc_obj.GetComponent<UILWFObject>();

            string path = "AssetBundleData/Scene/Battle/LWF/Battle/battle_lacryma_eff_desc.lwfdata/battle_lacryma_eff_desc";
            mSpEffectDescLwf.SetLwfResouceScreen(path);
            mSpEffectDescLwf.setLwfEventHandle("End", () =>
            {
                mSpEffectDescLwf.gameObject.SetActive(false);
                act.Call();

            });

            sp_effectdesc_obj.AddComponent<LwfControlBattle>();
        }
        else
        {
            // On an existing object the End handler is set again, so it runs the act built by this
            // call.
            mSpEffectDescLwf.setLwfEventHandle("End", () =>
            {
                mSpEffectDescLwf.gameObject.SetActive(false);
                act.Call();

            });
        }
        mSpEffectDescLwf.gameObject.SetActive(true);

        string str = effect_id.ToString();

        mSpEffectDescLwf.play(str);

        // mDispValue chooses the frame shown in both mc1 and mc2. Values of 32 or more have 32
        // taken off once, so 35 shows frame 3.
        int index = (int)data.mDispValue;

        if (index >= 32)
        {
            index -= 32;
        }

        mSpEffectDescLwf.gotoAndStopFrame("_root.mc1", index);
        mSpEffectDescLwf.gotoAndStopFrame("_root.mc2", index);
        isAction = true;
    }

    /// <summary>
    /// Applies a board effect to the lacryma board. disp_effect is passed on to the manager and
    /// also controls the rank-change sound. For a change, mValue is the type to replace and mValue2
    /// the new type. For a freeze, every entry in mValues is parsed and frozen.
    /// </summary>
    public void SetLacrymaBoardSkill(SpecialEffectData data, bool disp_effect = true)
    {
        switch (data.mSpEffectType)
        {
            case SPECIAL_EFFECT_TYPE.LACRYMA_CHANGE:
                LACRYMA_TYPE target_lacryma = EnumUtils.Parse<LACRYMA_TYPE>(data.mValue);
                LACRYMA_TYPE after_type = EnumUtils.Parse<LACRYMA_TYPE>(data.mValue2);

                mLacrymaManager.LacrymaChangeType(target_lacryma, after_type, disp_effect);
                break;
            case SPECIAL_EFFECT_TYPE.LACRYMA_RANK_CHANGE:
                LACRYMA_TYPE type = EnumUtils.Parse<LACRYMA_TYPE>(data.mValue);
                // For a rank change, mValue2 is a size step. A bad or missing number gives 0,
                // which takes the shrink branch. Target sizes are clamped to 1..3 before the cast.
                // With step 1, middle goes to 3 and small to 2. With step -1, middle goes to 1 and
                // large to 2. Middle is changed first. If LacrymaChangeSize moves every piece of
                // the given size, this order keeps pieces just moved into middle from being moved
                // again.
                int rank_value = data.mValue2.ToIntOrDefault(0);
                if (rank_value > 0)
                {
                    int middle_rank = FTBSUtility.Clamp<int>(2 + data.mValue2.ToIntOrDefault(0), 1, 3);
                    mLacrymaManager.LacrymaChangeSize(type, LACRYMA_SIZE.MIDDLE, (LACRYMA_SIZE)middle_rank, disp_effect);
                    int small_rank = FTBSUtility.Clamp<int>(1 + data.mValue2.ToIntOrDefault(0), 1, 3);
                    mLacrymaManager.LacrymaChangeSize(type, LACRYMA_SIZE.SMALL, (LACRYMA_SIZE)small_rank, disp_effect);

                }
                else
                {
                    int middle_rank = FTBSUtility.Clamp<int>(2 + data.mValue2.ToIntOrDefault(0), 1, 3);
                    mLacrymaManager.LacrymaChangeSize(type, LACRYMA_SIZE.MIDDLE, (LACRYMA_SIZE)middle_rank, disp_effect);
                    int large_rank = FTBSUtility.Clamp<int>(3 + data.mValue2.ToIntOrDefault(0), 1, 3);
                    mLacrymaManager.LacrymaChangeSize(type, LACRYMA_SIZE.LARGE, (LACRYMA_SIZE)large_rank, disp_effect);

                }

                if (disp_effect)
                {
                    string se_name = GetSeName(BattleDefine.BATTLE_SE.SE_LACRYMA_AB_STATE_2);
                    CSoundManager.PlaySe(se_name);
                }

                break;
            case SPECIAL_EFFECT_TYPE.LACRYMA_FREEZE:
                data.mValues.ForEach(n =>
                    {
                        LACRYMA_TYPE freeze_type = EnumUtils.Parse<LACRYMA_TYPE>(n);
                        mLacrymaManager.LacrymaFreeze(freeze_type);
                    });

                break;
        }

    }

    /// <summary>
    /// Adds up the player special's attack and heal amounts from its effect list and applies its
    /// side effects right away: buffs, enemy turns and action time. Both outputs are set to 0
    /// before the null check, so a special with no effects yields 0 and 0. Values of the same kind
    /// add together across entries.
    /// </summary>
    public void SetSpecialValue(BattleUnitData charaData, BattleEnemyData enemyData, BattleSpecialData spData, out float atkValue, out float healValue)
    {
        atkValue = 0.0f; healValue = 0.0f;

        if (spData.SpecialEffectType == null)
        {
            return;
        }

        for (int i = 0; i < spData.SpecialEffectType.Length; ++i)
        {
            SpecialEffectData data = spData.SpecialEffectType[i];

            switch (data.mSpEffectType)
            {
                case SPECIAL_EFFECT_TYPE.NONE:
                    break;
                // Builds a skill from the id in mValue, stamps it with mSkillEffectUid, marks it
                // as a buff, attaches it to the character, and refreshes the buff icons for the
                // current turn.
                case SPECIAL_EFFECT_TYPE.USE_SKILL:
                    SkillData skill_data = new SkillData();
                    skill_data.SetData(data.mValue.ToString());

                    BattleSkillData battle_skill_data = new BattleSkillData();
                    battle_skill_data.SetData(skill_data);
                    int level = mSkillEffectUid;

                    battle_skill_data.SetUID(level);
                    battle_skill_data.SetIsBuffSkill(true);

                    SetAttachSkillEffect(charaData, battle_skill_data);

                    mBuffIconBase.CheckBuffIcon(mTurnNum);
                    break;
                case SPECIAL_EFFECT_TYPE.ATK_REF_RATE:
                    // The rate is multiplied in directly with no division by 100, unlike
                    // HP_REF_RATE below. Rate 1.5 on a default attack of 200 adds 300.
                    atkValue += charaData.DefaultAtk * data.mValue.ToFloatOrDefault(0.0f);
                    break;
                case SPECIAL_EFFECT_TYPE.ATK_VALUE:
                    atkValue += data.mValue.ToFloatOrDefault(0.0f);
                    break;
                case SPECIAL_EFFECT_TYPE.ATK_RANDOM:
                    atkValue += RandomUtils.Range(data.mValue.ToFloatOrDefault(0.0f), data.mValue2.ToFloatOrDefault(0.0f));
                    break;
                // Damage is a percent of the enemy's current HP, capped at SP_HP_REF_RATE_LIMIT
                // times the character's Rare. For example, HP 10000 at 5 gives 500; with a limit
                // of 100 and Rare 3, the cap brings it down to 300. This effect is skipped when
                // there is no enemy.
                case SPECIAL_EFFECT_TYPE.HP_REF_RATE:
                    if (enemyData == null)
                    {
                        break;
                    }
                    float buf = enemyData.Hp * data.mValue.ToFloatOrDefault(0.0f) / 100.0f;
                    float limit = SingletonTemplate<BattleSetting>.Instance.SP_HP_REF_RATE_LIMIT * charaData.Rare;

                    if (buf > limit)
                    {
                        buf = limit;
                    }

                    atkValue += buf;
                    break;
                case SPECIAL_EFFECT_TYPE.LACRYMA_CHANGE:
                case SPECIAL_EFFECT_TYPE.LACRYMA_RANK_CHANGE:
                case SPECIAL_EFFECT_TYPE.LACRYMA_FREEZE:
                    // Board effects are only queued here and applied later from mSpLacrymaAction.
                    mIsLacrymaAction = true;
                    mSpLacrymaAction.Add(data);
                    break;
                case SPECIAL_EFFECT_TYPE.TURN:
                    // Single-target specials change one enemy's rest turn. The target is re-chosen
                    // with SerchAtkEnemy by element if the current one has no HP left or no target
                    // is locked. Area specials add the turns to every enemy in the stage that
                    // still has HP.
                    switch (spData.Target)
                    {
                        case TARGET_TYPE.NONE:
                        case TARGET_TYPE.SELF:
                        case TARGET_TYPE.ENEMY_ONE:
                        case TARGET_TYPE.ENEMY_RANDOM:
                            if (mEnemyCahraStates[mStageNo][mTargetEnemyNo].Hp
                                <= 0.0f
                                || mIsTaregetEnemy == false)
                            {
                                mTargetEnemyNo = SerchAtkEnemy(charaData.ElementType);
                            }

                            int restTurn_All = mEnemyCahraStates[mStageNo][mTargetEnemyNo].Turn + data.mValue.ToIntOrDefault(0);
                            mEnemyCahraStates[mStageNo][mTargetEnemyNo].SetRestTurn(restTurn_All);
                            break;
                        case TARGET_TYPE.ENEMY_ALL:
                        case TARGET_TYPE.TEAM_ALL:
                        case TARGET_TYPE.TEAM_ELEMENT:
                        case TARGET_TYPE.TEAM_GROUP:
                            for (int j = 0; j < mEnemyCahraStates[mStageNo].Length; ++j)
                            {
                                if (mEnemyCahraStates[mStageNo][j].Hp <= 0.0f)
                                {
                                    continue;
                                }
                                int restTurn = mEnemyCahraStates[mStageNo][j].Turn + data.mValue.ToIntOrDefault(0);
                                mEnemyCahraStates[mStageNo][j].SetRestTurn(restTurn);

                            }
                            break;

                    }

                    break;
                case SPECIAL_EFFECT_TYPE.HEAL_RATE:
                    // Heals a percent of the party's missing HP. With MaxHp 1000, Hp 600 and value
                    // 50, the heal is 200.
                    healValue += (mBattlePlayerData.MaxHp - mBattlePlayerData.Hp) * (data.mValue.ToFloatOrDefault(0.0f) / 100.0f);
                    break;
                case SPECIAL_EFFECT_TYPE.HEAL_VALUE:
                    healValue += data.mValue.ToFloatOrDefault(0.0f);
                    break;
                case SPECIAL_EFFECT_TYPE.TIME:
                    mLacrymaManager.AddActionTime(data.mValue.ToFloatOrDefault(0.0f));
                    break;
            }
        }
    }

    /// <summary>
    /// Enemy counterpart of SetSpecialValue. atk is the enemy's attack after its rate and flat
    /// skill effects against the target's element and group. Only ATK_REF_RATE uses it. HP_REF_RATE
    /// takes a percent of the party's current HP with no cap. HEAL_RATE takes a percent of the
    /// enemy's own max HP, not of missing HP.
    /// </summary>
    public void SetEnemySpecialValue(BattleEnemyData charaData, BattleUnitData target, BattleSpecialData spData, out float atkValue, out float healValue)
    {
        var atk = charaData.Atk;

        // Computed before the outputs are reset, so even a special with no effects still runs
        // these two skill-effect lookups.
        var rate = this.EnemyAtkRateSkillEffect(charaData, target.ElementType, target.UnitGroupType);
        atk *= rate;
        atk += this.EnemyAtkValueSkillEffect(charaData, target.ElementType, target.UnitGroupType);
        atkValue = 0.0f; healValue = 0.0f;

        if (spData.SpecialEffectType == null)
        {
            return;
        }

        for (int i = 0; i < spData.SpecialEffectType.Length; ++i)
        {
            SpecialEffectData data = spData.SpecialEffectType[i];

            switch (data.mSpEffectType)
            {
                case SPECIAL_EFFECT_TYPE.NONE:
                    {
                        break;
                    }

                case SPECIAL_EFFECT_TYPE.USE_SKILL:
                    {
                        SkillData skill_data = new SkillData();
                        skill_data.SetData(data.mValue.ToString());

                        BattleSkillData battle_skill_data = new BattleSkillData();
                        battle_skill_data.SetData(skill_data);
                        int level = mSkillEffectUid;

                        battle_skill_data.SetUID(level);
                        battle_skill_data.SetIsBuffSkill(true);

                        SetAttachEnemySkillEffect(charaData, battle_skill_data);
                        break;
                    }

                case SPECIAL_EFFECT_TYPE.ATK_REF_RATE:
                    {
                        atkValue += atk * data.mValue.ToFloatOrDefault(0.0f);
                        break;
                    }
                case SPECIAL_EFFECT_TYPE.ATK_VALUE:
                    {
                        atkValue += data.mValue.ToFloatOrDefault(0.0f);
                        break;
                    }
                case SPECIAL_EFFECT_TYPE.ATK_RANDOM:
                    {
                        atkValue += RandomUtils.Range(data.mValue.ToFloatOrDefault(0.0f), data.mValue2.ToFloatOrDefault(0.0f));
                        break;
                    }
                case SPECIAL_EFFECT_TYPE.HP_REF_RATE:
                    {
                        atkValue += this.mBattlePlayerData.Hp * data.mValue.ToFloatOrDefault(0.0f) / 100.0f;
                        break;
                    }

                case SPECIAL_EFFECT_TYPE.LACRYMA_CHANGE:
                case SPECIAL_EFFECT_TYPE.LACRYMA_RANK_CHANGE:
                case SPECIAL_EFFECT_TYPE.LACRYMA_FREEZE:
                    {
                        mIsLacrymaAction = true;
                        mSpLacrymaAction.Add(data);

                        // Board effects are also merged by effect type into mSpLacrymaEffect for
                        // the description animation. The first entry of a type stores its lacryma
                        // type value in mDispValue. Each later entry of the same type adds 2 to
                        // the power of (its type value minus 1) to that stored entry and is not
                        // added itself. For example, a first entry with value 3 stores 3, and a
                        // second with value 2 makes it 5.
                        bool add = true;
                        mSpLacrymaEffect.ForEach(n =>
                        {
                            if (n.mSpEffectType == data.mSpEffectType)
                            {
                                LACRYMA_TYPE type = EnumUtils.Parse<LACRYMA_TYPE>(data.mValue);
                                n.mDispValue += Mathf.Pow(2.0f, (int)type - 1);
                                add = false;
                            }

                        });

                        if (add)
                        {
                            data.mDispValue = (int)EnumUtils.Parse<LACRYMA_TYPE>(data.mValue); ;
                            mSpLacrymaEffect.Add(data);
                        }
                        break;
                    }
                case SPECIAL_EFFECT_TYPE.TURN:
                    {
                        switch (spData.Target)
                        {
                            // 一体攻撃技でターン増やす時点でバグだと思うが仕方無し
                            case TARGET_TYPE.NONE:
                            case TARGET_TYPE.SELF:
                                {
                                    var restTurn_All = charaData.Turn + data.mValue.ToIntOrDefault(0);
                                    charaData.SetRestTurn(restTurn_All);
                                    break;
                                }
                            // Whether to re-choose the target depends on the acting enemy's own HP
                            // and the lock flag. The turn change then goes to the enemy at
                            // mTargetEnemyNo.
                            case TARGET_TYPE.ENEMY_ONE:
                            case TARGET_TYPE.ENEMY_RANDOM:
                                {
                                    if (charaData.Hp <= 0.0f || this.mIsTaregetEnemy == false)
                                    {
                                        this.mTargetEnemyNo = this.SerchAtkEnemy(charaData.ElementType);
                                    }

                                    int restTurn_All = this.mEnemyCahraStates[mStageNo][mTargetEnemyNo].Turn + data.mValue.ToIntOrDefault(0);
                                    this.mEnemyCahraStates[mStageNo][mTargetEnemyNo].SetRestTurn(restTurn_All);
                                    break;
                                }
                            case TARGET_TYPE.ENEMY_ALL:
                            case TARGET_TYPE.TEAM_ALL:
                            case TARGET_TYPE.TEAM_ELEMENT:
                            case TARGET_TYPE.TEAM_GROUP:
                                {
                                    for (int j = 0; j < this.mEnemyCahraStates[mStageNo].Length; ++j)
                                    {
                                        if (this.mEnemyCahraStates[mStageNo][j].Hp <= 0.0f)
                                        {
                                            continue;
                                        }
                                        int restTurn = this.mEnemyCahraStates[mStageNo][j].Turn + data.mValue.ToIntOrDefault(0);
                                        this.mEnemyCahraStates[mStageNo][j].SetRestTurn(restTurn);
                                    }

                                    break;
                                }

                        }

                        break;
                    }
                case SPECIAL_EFFECT_TYPE.HEAL_RATE:
                    {
                        healValue += charaData.MaxHp * (data.mValue.ToFloatOrDefault(0.0f) / 100.0f);
                        break;
                    }
                case SPECIAL_EFFECT_TYPE.HEAL_VALUE:
                    {
                        healValue += data.mValue.ToFloatOrDefault(0.0f);
                        break;
                    }
                case SPECIAL_EFFECT_TYPE.TIME:
                    {
                        mLacrymaManager.AddActionTime(data.mValue.ToFloatOrDefault(0.0f));
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Hides every enemy object that exists, then moves the 3D camera to preset 6 and waits in
    /// STAGE_START_WAIT. The move's callback sets STAGE_START_END. While the move runs, a touch
    /// release calls CurrentMoveCancel.
    /// </summary>
    private void StageStart()
    {
        for (int i = 0; i < mEnemyObj.Length; ++i)
        {
            if (mEnemyObj[i] == null)
            {
                continue;
            }
            SetVisibleEnemy(i, false);
        }

        CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.MoveCameraFromFBX(m3DCamera, mCameraList[6], () =>
            {
                SetState(BATTLE_STATE.STAGE_START_END);
            });

        CTouch.OnTouchReleaseEvent += CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel;
        SetState(BATTLE_STATE.STAGE_START_WAIT);
    }

    /// <summary>
    /// Removes the same touch-release handler that StageStart added, so the handlers do not pile up
    /// across stages, and then moves on to showing the enemies.
    /// </summary>
    private void StageStartEnd()
    {
        CTouch.OnTouchReleaseEvent -= CSingletonMonoBehaviour<CameraManagerFromLegacy>.Instance.CurrentMoveCancel;

        SetState(BATTLE_STATE.ENEMY_DISP_START);
    }
}
