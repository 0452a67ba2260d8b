/*
 * Drives one character's animator and battle effects. The attack methods store the damage and
 * combo-cut callbacks in base-class fields, then play a motion whose end callback returns to
 * "wait" and fires the caller's end delegate. The animator bools isDead and isWin control whether
 * the wait and reset methods act, and dead and revival toggle isDead. The effect methods spawn
 * effects through EffectManager at the character's position or at named child points.
 */
using UnityEngine;
using SydeRel;

public class Chara : CharaBase
{
	public Chara() {
	}
	
	public override void beginMove(Transform targetTrans) {
		RootObject.transform.position = targetTrans.position;
	}
	
	// 待機状態
	public override void setWait() {
		if (!mMotion.GetBool("isDead")) {
			playMotion("wait");
		}
	}
	
	// 初期位置にワープ
	public override void setInitPos() {
		if (!mMotion.GetBool("isDead")) {
			RootObject.transform.position = mBasePos;
		}
	}

	/// <summary>
	/// The captured endDelegate is cleared after its first call, so if the motion ends again only
	/// "wait" replays.
	/// </summary>
	private MotionEventDelegate motionEndCb(MotionEventDelegate endDelegate) {
		MotionEventDelegate delegate1 = delegate() {
			playMotion("wait");
			if (endDelegate != null) {
				endDelegate();
				endDelegate = null;
			}
		};
		return delegate1;
	}

	// 敵を通常攻撃
	public override void attack(int from, int to, int attackNumber, MotionEventDelegate motionDalegate, MotionEventDelegate motionCutDelegate, MotionEventDelegate endDelegate) {
		this.attackDamageDelegate = motionDalegate;
		this.comboMotionCutDelegate = motionCutDelegate;
		// The motion name is built from the number, so attackNumber 2 plays "attack02"; from and
		// to are not used here.
		this.playMotion("attack0" + attackNumber, this.motionEndCb(endDelegate));
	}
	
	// 敵を魔法攻撃
	public override void magicAttack(int from, int to, int attackNumber, MotionEventDelegate motionDalegate, MotionEventDelegate motionCutDelegate, MotionEventDelegate endDelegate) {
		this.attackDamageDelegate = motionDalegate;
		this.comboMotionCutDelegate = motionCutDelegate;
		this.playMotion("magic0" + attackNumber, this.motionEndCb(endDelegate));
	}

	// 自分に回復
	public override void heal(int num) {
		// ラベル
		GameObject labelObj		= createLabel();
		BattleLabel label		= labelObj.SafeGetComponent<BattleLabel>();
		label.SetLabel(BattleLabel.TYPE.HEAL, 0, num, ELEMENT_TYPE.STAR, BattleDefine.CHARA_TYPE_BOUNUS.NONE);
	}
	
	// 自分に防御力アップ
	public override void defence(int num) {
	
	}
	
	// 自分に攻撃力アップ
	public override void buffer(int num) {
		
	}
	
	// 敵を特殊攻撃
	public override void spAttack(int from, int to, MotionEventDelegate motionDalegate, MotionEventDelegate endDelegate) {
		this.attackDamageDelegate = motionDalegate;
		// The special attack always plays "sp_attack01" and, unlike attack, sets no combo-cut
		// callback.
		this.playMotion("sp_attack01", this.motionEndCb(endDelegate));
	}
	
	// 自分がチャージ
	public override void charge(int num, MotionEventDelegate endDelegate) {

		CrossFadeMotion("kiai",0.2f,this.motionEndCb(endDelegate));
	}
	
	// 自分がダメージ
	public override void damage(int from, int to, BattleDefine.ACTION_MOTION_TYPE type,ELEMENT_TYPE atkCharaType, BattleDefine.CHARA_TYPE_BOUNUS bounus) {
		// The damage label shows from and to whatever the motion type is.
		GameObject labelObj		= createLabel();
		BattleLabel label		= labelObj.SafeGetComponent<BattleLabel>();
		label.SetLabel(BattleLabel.TYPE.DAMAGE, from, to, atkCharaType, bounus);
		
		string motionName		= null;
		Vector3 effectPos		= Vector3.zero;
		string effectName		= null;
		BattleDefine.BATTLE_SE se	= BattleDefine.BATTLE_SE.SE_LACRYMA_DEL;
		
		// Only the three normal-attack types pick a motion and a hit effect; other types leave the
		// name null and the position zero, and those values still go to Play and CrossFadeMotion.
		switch(type)
		{
		case BattleDefine.ACTION_MOTION_TYPE.ATK_1:
		case BattleDefine.ACTION_MOTION_TYPE.ATK_2:
		case BattleDefine.ACTION_MOTION_TYPE.ATK_3:
			motionName		= "damage";
			effectName		= "ef_hit_00";
			// The hit effect sits at the CenterBasePoint child, shifted -0.1 on z.
			effectPos		= transform.FindChild("CenterBasePoint").position +new Vector3(0, 0, -0.1f);
			break;
		default:
			break;
		}

		EffectManager.Instance.Play(effectName, effectPos, new Quaternion(0, 0, 0, 0));

		// モーション
		this.CrossFadeMotion(motionName, 0.1f);
	}

	public void revival(bool ignoreVoice = false)
	{
		// isDead is cleared before the motion plays so that setWait, setInitPos and motionReset
		// act again; animator speed is restored to 1.
		mMotion.SetBool("isDead", false);
		
		this.playMotion("kiai", null, ignoreVoice);
		mMotion.speed = 1f;
	}

	public override void dead(System.Action endAct = null)
	{
		mMotion.SetBool("isDead", true);
		// isDead is set first so that later setWait or motionReset calls leave the down pose
		// alone.
		playMotion("down", ()=>{ endAct.Call(); });
	}

	public override void win()
	{
		mMotion.SetBool("isWin", true);
		CrossFadeMotion("win");
	}
	
	public void resetPosition()
	{
		RootObject.transform.position = mBasePos;
	}
	
	public void motionReset()
	{
		// A dead character keeps its down pose; otherwise the win flag is cleared and idle
		// resumes.
		if (mMotion.GetBool("isDead")) { return; }
		
		mMotion.SetBool("isWin", false);
		playMotion("wait");
	}

	// エフェクトの発生イベント
	public void MagicEffectEvent01() {
		//--------------------------------
		// 魔法陣の位置
		//--------------------------------
		Transform basePoint = transform.FindChild("EffectPoint01");
		
		if (basePoint != null) {
			Vector3 position = basePoint.transform.position;
			
			EffectManager.Instance.Play("magic_00", position, new Quaternion(0, 0, 0, 0));
		}
	}
	
	// エフェクトの発生イベント
	public void MagicEffectEvent02() {
		//--------------------------------
		// 魔法陣の位置
		//--------------------------------
		Transform basePoint = transform.FindChild("EffectPoint01");
		
		if (basePoint != null) {
			Vector3 position = transform.FindChild("EffectPoint02").transform.position;
			
			EffectManager.Instance.Play("magic_01", position, new Quaternion(0, 0, 0, 0));
		}
	}
	
	// エフェクトの発生イベント
	public void ChargeEffectEvent() {
		// エフェクト
		EffectManager.Instance.Play("heal_00", this.transform.position, new Quaternion(0, 0, 0, 0));
	}
	
	public void EffectEventNatsuAttack() {
		EffectManager.Instance.Play("ef_natsu_attack03", this.transform.position, new Quaternion(0, 0, 0, 0));
	}
	
	public void EffectEventNatsuSpAttack() {
		EffectManager.Instance.Play("ef_natsu_sp_attack01", this.transform.position, new Quaternion(0, 0, 0, 0));
	}
	
	public void SpawnEffect(string effectName) {
		//--------------------------------
		// プレハブの取得
		//--------------------------------
		if(effectName == null || effectName == string.Empty) {
			Debug.LogError("指定されたエフェクトが見つかりませんでした：" + effectName);
			return;
		}
		
		EffectManager.Instance.AddData(effectName, EffectData.TYPE.FBX, false);
		EffectManager.Instance.Play(effectName, this.transform.position, new Quaternion(0, 0, 0, 0), null, mMotion);
	}
	
	public void SpawnEffectShuriken(string effectName) {
		//--------------------------------
		// プレハブの取得
		//--------------------------------
		EffectManager.Instance.AddData(effectName, EffectData.TYPE.SHURIKEN, false);
		// Same as SpawnEffect but registers the effect as SHURIKEN and does not check the name
		// first.
		EffectManager.Instance.Play(effectName, this.transform.position, new Quaternion(0, 0, 0, 0), null, mMotion);
	}
	
	public void SpawnEffectPrefab(string effectName) {
		//--------------------------------
		// プレハブの取得
		//--------------------------------
		EffectManager.Instance.AddData(effectName, EffectData.TYPE.PREFAB, false);
		EffectManager.Instance.Play(effectName, this.transform.position, new Quaternion(0, 0, 0, 0), null, mMotion);
	}
}
