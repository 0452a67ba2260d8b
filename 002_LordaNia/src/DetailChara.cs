/*
 * A CharaBase variant whose battle hooks (movement, attacks, damage, death, win) all do nothing,
 * so only its helper methods have any effect. SpawnVoice plays a voice through CSoundManager
 * unless IsVoiceDisable is set, and MotionStop freezes animation by zeroing mMotion's speed. The
 * private motionEndCb builds a completion callback that returns the character to its wait motion.
 */
using UnityEngine;
using SydeRel;
using System;

public class DetailChara : CharaBase
{
    /// <summary>
    /// When true, SpawnVoice returns without playing anything; the other helpers ignore this flag.
    /// </summary>
    public bool IsVoiceDisable;
    public override void beginMove(Transform targetTrans)
    {
    }

    public override void setWait()
    {
    }

    public override void setInitPos()
    {
    }

    /// <summary>
    /// Wraps endDelegate in a callback that first plays the "wait" motion and then runs
    /// endDelegate. The captured endDelegate is set to null after its first run, so invoking the
    /// returned callback again only replays "wait" and never repeats the caller's callback.
    /// </summary>
    private MotionEventDelegate motionEndCb(MotionEventDelegate endDelegate)
    {
        MotionEventDelegate onMotionEnd = delegate()
        {
            playMotion("wait");

            if (endDelegate != null)
            {
                endDelegate();
                endDelegate = null;
            }
        };

        return onMotionEnd;
    }

    public override void attack(int from, int to, int attackNumber, MotionEventDelegate motionDalegate, MotionEventDelegate motionCutDelegate, MotionEventDelegate endDelegate)
    {
    }

    public override void magicAttack(int from, int to, int attackNumber, MotionEventDelegate motionDalegate, MotionEventDelegate motionCutDelegate, MotionEventDelegate endDelegate)
    {
    }

    public override void heal(int num)
    {
    }

    public override void defence(int num)
    {
    }

    public override void buffer(int num)
    {
    }

    public override void spAttack(int from, int to, MotionEventDelegate motionDalegate, MotionEventDelegate endDelegate)
    {
    }

    public override void charge(int num, CharaBase.MotionEventDelegate endDelegate)
    {
    }

    public override void damage(int from, int to, BattleDefine.ACTION_MOTION_TYPE type, ELEMENT_TYPE atkCharaType, BattleDefine.CHARA_TYPE_BOUNUS bounus)
    {
    }

    public override void dead(Action endAct = null)
    {
    }

    public override void win()
    {
    }

    #region オーバーライド以外のダメージ等

    public void SpawnEffect(string effectName)
    {
    }

    public void AttackHit()
    {
    }

    public void SpawnSe(string seName)
    {
    }

    public void SpawnVoice(string voiceName)
    {
        if (IsVoiceDisable)
        {
            return;
        }
        
        CSoundManager.PlayVoice(voiceName);
    }

    public void MotionStop()
    {
        // A speed of zero holds the current pose rather than resetting it; playback resumes when
        // the speed is set back above zero.
        mMotion.speed = 0.0f;
    }
    #endregion
}
