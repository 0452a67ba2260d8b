/*
 * Drives an enemy's battle animations and feedback. The attack methods store the damage and
 * combo-cut callbacks on the base class and start a motion. Damage and heal spawn a floating
 * number label, and damage also plays a hit effect and a damage motion. Dead fades every material
 * out and then hides the character. The isDead animator flag set by dead blocks any later return
 * to the wait motion or to the base position.
 */
using UnityEngine;
using SydeRel;


public class EnemyChara : CharaBase
{
	//----------------------------------------
	// キャラのモーションなどのコントロールを行うスクリプト
	// キャラの動作はこれ経由でコントロールされる
	//----------------------------------------

	public override void beginMove(Transform targetTrans)
	{
		RootObject.transform.position = targetTrans.transform.position;
	}
	//----------------------------------------
	
	public override void setWait()
	{
		// Skipped once dead has set isDead, so a downed enemy is not pulled back into its idle
		// motion.
		if (!mMotion.GetBool("isDead"))
		{
			playMotion("wait", null, false);
		}
	}
	//-----------------------------------------
	
	public override void setInitPos()
	{
		if (!mMotion.GetBool("isDead"))
		{
			//戦闘位置に戻す
			RootObject.transform.position = mBasePos;
		}
	}
	//-----------------------------------------
	
	MotionEventDelegate motionEndCb(MotionEventDelegate endDelegate)
	{
		// Wraps the caller's end callback so the enemy returns to wait first. Because endDelegate
		// is a captured variable, clearing it makes the callback run at most once even if the
		// motion end fires twice.
		MotionEventDelegate func = delegate () {
			playMotion("wait", null, false);
			if (endDelegate != null)
			{
				endDelegate();
				endDelegate = null;
			}
		};
		return func;
	}
	
	/// <summary>
	/// Stores the callbacks that the motion events will call and plays attack02. It passes
	/// endDelegate as it is, not through motionEndCb, so this method queues no wait motion.
	/// </summary>
	public override void attack (int from, int to, int attackNumber, MotionEventDelegate motionDalegate, MotionEventDelegate motionCutDelegate, MotionEventDelegate endDelegate = null)
	{
		// 攻撃
		this.attackDamageDelegate       = motionDalegate;
		this.comboMotionCutDelegate     = motionCutDelegate;
		
		// モーション開始 
		playMotion("attack02", endDelegate, false);
	}

	public override void magicAttack(int from, int to, int attackNumber, MotionEventDelegate motionDalegate, MotionEventDelegate motionCutDelegate, MotionEventDelegate endDelegate = null)
	{
		// 魔法攻撃
		this.attackDamageDelegate = motionDalegate;
		this.comboMotionCutDelegate = motionCutDelegate;
	}

	public override void heal(int num)
	{
		//数値出す

		GameObject obj = createLabel();

		BattleLabel label = obj.SafeGetComponent<BattleLabel>();
		label.SetLabel(BattleLabel.TYPE.HEAL, 0, num, ELEMENT_TYPE.STAR, BattleDefine.CHARA_TYPE_BOUNUS.NONE);
	}

	public override void defence(int num)
	{
	}

	public override void buffer(int num)
	{
	}

	public override void spAttack(int from, int to, MotionEventDelegate motionDalegate, MotionEventDelegate endDelegate)
	{
		// 集中攻撃
		// 攻撃
		this.attackDamageDelegate = motionDalegate;

		playMotion("sp_attack01", motionEndCb(endDelegate), false);
	}

	public override void charge(int num, MotionEventDelegate endDelegate)
	{
		
	}
	
	//----------------------------------------
	
	public override void damage(int from, int to, BattleDefine.ACTION_MOTION_TYPE type, ELEMENT_TYPE atkCharaType, BattleDefine.CHARA_TYPE_BOUNUS bounus)
	{
		//数値出す

		GameObject obj = createLabel();

		BattleLabel label = obj.SafeGetComponent<BattleLabel>();
		label.SetLabel(BattleLabel.TYPE.DAMAGE, from, to, atkCharaType, bounus);

		string effectName = null;
		// Stays at the origin when type matches no case below; the default branch also leaves
		// animName null.
		Vector3 effectPos = new Vector2(0,0);
		string animName = null;
		BattleDefine.BATTLE_SE seNum = BattleDefine.BATTLE_SE.SE_LACRYMA_DEL;

		switch (type)
		{
		case BattleDefine.ACTION_MOTION_TYPE.ATK_1:
		case BattleDefine.ACTION_MOTION_TYPE.ATK_2:
		case BattleDefine.ACTION_MOTION_TYPE.ATK_3:
			// 通常攻撃
			effectName = "ef_hit_00";
			// The hit effect sits on the CenterBasePoint child, nudged 0.1 along z for normal
			// attacks and -0.2 for SP_1.
			effectPos = transform.FindChild("CenterBasePoint").position + new Vector3(0, 0, 0.1f);
			animName = "damage";
			break;
		case BattleDefine.ACTION_MOTION_TYPE.SP_1:
			effectName = "ef_hissatu00";
			effectPos = transform.FindChild("CenterBasePoint").position + new Vector3(0, 0,-0.2f);
			animName = "damage";
			break;
		default:
			break;
		}

		// Whatever the switch chose, the effect played is ef_hit_00; the switch still decides its
		// position and the motion.
		effectName = "ef_hit_00";

		EffectManager.Instance.Play(effectName, effectPos, new Quaternion(0, 0, 0, 0), null, null);

		// ダメージモーション
		CrossFadeMotion(animName, 0.1f, null);
	}
	//----------------------------------------
	
	public override void dead(System.Action endAct = null)
	{
		// 死亡
		mMotion.SetBool("isDead", true);

		// Each material fades to alpha 0 over 0.5 seconds, and a shared counter fires SetVisible
		// and endAct on the last report. With three materials, the third callback triggers it.
		CrossFadeMotion("down", 0.1f, ()=>{
			int count = 0;
			mCharaMaterialsList.ForEach( (c) => {
				c.ChangeAlpha(0, 0.5f, ()=>{
					count++;
					if (count >= mCharaMaterialsList.Count)
					{
						SetVisible(false);

						endAct.Call();
					}
				}
				);
			}
			);
		}
		);
	}

	public override void win()
	{
		// 勝利ポーズ
	}
	
	//------------------------------------
	//通常攻撃などで、動いたキャラを元の位置に戻す
	public void resetPosition()
	{
		RootObject.transform.position = mBasePos;
	}
	
	//------------------------------------
	// エフェクト処理
	
	//攻撃対象のキャラクターにエフェクトスポーン
	public void SpawnEffect(string effectName)
	{
		EffectManager.Instance.AddData(effectName, EffectData.TYPE.FBX, false);
		EffectManager.Instance.Play(effectName, transform.position, new Quaternion(0, 180, 0, 0), null, mMotion);
	}

	public void SpawnEffectShuriken(string effectName)
	{
		EffectManager.Instance.AddData(effectName, EffectData.TYPE.SHURIKEN, false);
		EffectManager.Instance.Play(effectName, transform.position, new Quaternion(0, 180, 0, 0), null, mMotion);
	}

	public void SpawnEffectPrefab(string effectName)
	{
		EffectManager.Instance.AddData(effectName, EffectData.TYPE.PREFAB, false);
		EffectManager.Instance.Play(effectName, transform.position, new Quaternion(0, 180, 0, 0), null, mMotion);
	}
}
