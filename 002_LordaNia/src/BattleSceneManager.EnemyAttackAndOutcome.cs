/*
 * Resolves enemy actions in the battle scene and the outcomes that follow them: party wipe, enemy
 * kill with drops, win and lose screens, the continue or retire dialogs, revival and scene
 * teardown. The attack methods read the acting enemy and target from mEnemyActionIndex,
 * mTargetPlayerNo and mStageNo, then hand delegates to the enemy's attack motion. The motion runs
 * the damage delegate at hit time, which applies damage to both the target unit and the shared
 * party HP in mBattlePlayerData. A closing delegate then checks that shared HP, sets mIsMotionEnd
 * and may switch to BATTLE_LOSE. On a loss, ReviveConfirm runs on touch release or after ten
 * seconds and chooses raid send, retire or the continue dialog.
 */
using System;
using UnityEngine;
using SydeRel;

public partial class BattleSceneManager : MonoBehaviour {
	/// <summary>
	/// 通常攻撃
	/// </summary>
	private void EnemyAtack() {
		// The target and acting enemy come from fields set before the call; the indexes are not
		// checked here.
		int targetNo = mTargetPlayerNo;
		int enemyNo = mEnemyActionIndex;

		BattleEnemyData enemyStstes = mEnemyCahraStates[mStageNo][enemyNo];
		ELEMENT_TYPE type = enemyStstes.ElementType;
		BattleUnitData target = mCharaStates[targetNo];
		mChara[targetNo].playMotion("wait");

		// ActionCount counts actions within one enemy turn, and actCount defaults to 1. Because
		// ForEach overwrites actCount, the last MULTIPLE_ATK effect wins. For example, with a
		// value of 2 the first action leaves ActionCount at 1 and the turn running. The second
		// action reaches 2, which resets the rest turn to DefaultTurn and zeroes the counter. With
		// no such effect, every action resets the turn.
		enemyStstes.ActionCount++;
		int actCount = 1;
		enemyStstes.GetSkillEffectList().ForEach((n) => {
			if (n.SkillEffectType == SKILL_EFFECT_TYPE.MULTIPLE_ATK) {
				actCount = (int)n.Value;
			}
		});
		if (enemyStstes.ActionCount >= actCount) {
			enemyStstes.SetRestTurn((int)enemyStstes.DefaultTurn);
			enemyStstes.ActionCount = 0;
		}

		// 基礎ダメージ
		float atk = enemyStstes.Atk;

		// 攻撃倍率特技 - enemy
		float atkRate = EnemyAtkRateSkillEffect( enemyStstes, target.ElementType, target.UnitGroupType );
		// The rate is applied before the flat bonus. With Atk 100, rate 1.5 and bonus 20, atk
		// becomes 170, not 180.
		atk = atk * atkRate;

		// 攻撃力増加特技 - enemy
		atk += EnemyAtkValueSkillEffect( enemyStstes, target.ElementType, target.UnitGroupType );


		// 実ダメージ計算 ※この計算は(基礎ダメージ + 攻撃力増加)を基準に属性を判定し計算する
		CharaBase.MotionEventDelegate enemyChangeDmgEvent = () => {
			// This delegate runs only when the attack motion fires its hit event. It captures atk
			// by closure, so it uses the value after the rate and flat bonus above.
			atk = CUtility.toRoundUp( atk, 0 );
			float damage = atk; // 実ダメージ

			// The element bonus is judged from the attacker's element against the target's. NONE
			// leaves damage unchanged; the other two scale it by the BattleSetting multipliers.
			BattleDefine.CHARA_TYPE_BOUNUS charaTypeBounus = GetCharaTypeBounus( type, target.ElementType );
			if ( charaTypeBounus == BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE ) {
				damage *= BattleSetting.Instance.ADVANTAGE_VALUE;
			} else if ( charaTypeBounus == BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE ) {
				damage *= BattleSetting.Instance.DISADVANTAGE_VALUE;
			}

			// ダメージコントロールを表示する
			SetEnemyAdvantageEffLwf( enemyNo,  charaTypeBounus );

			// 敵側の攻撃バフ特技を適用
			damage = EnemyDamageSkillEffect( enemyNo, true, target.ElementType, target.UnitGroupType, damage ); // 攻撃側の特技効果を適用
			// 被攻撃側の被ダメバフ特技を適用
			damage = CharaDamageSkillEffect( targetNo, false, enemyStstes.ElementType, enemyStstes.UnitGroupType, damage ); // 被攻撃側の特技効果を適用
			damage = CharaDamageFixBody( targetNo, damage, false ); // 被ダメージ変動特技を適用
			damage = CUtility.toRoundUp( damage, 0 );

			// Both values are clamped just inside the int range, so the (int) casts passed to the
			// damage display below stay in range.
			atk = FTBSUtility.Clamp( atk, -2147483000, 2147483000 );
			damage = FTBSUtility.Clamp( damage, -2147483000, 2147483000 );

			// Absorb uses the final damage. The special-attack path does not call it.
			EnemyAbsorbAtk( enemyNo, damage ); // 吸収特技を適用

			// 被ダメージ反射特技適用
			CharaDamageReflection( targetNo, enemyNo, damage );

			// 被ダメージ面反射特技適用
			EnemyAttackReflection( enemyNo, damage );

			// Damage lands on the target unit and then on mBattlePlayerData. Party defeat is
			// decided by the shared HP, not by any single unit.
			target.Damage( damage );
			BattleInfoManager.Instance.Score.total_damage += (uint)damage;
			BattleInfoManager.Instance.AddTakeDamageLog( (uint)damage );

			mBattlePlayerData.Damage( damage );

			// Charaの攻撃演出再生。ゲージが確定してからじゃないとダメージ演出開始で正しく描画されない
			mChara[ targetNo ].damage( (int)atk, (int)damage, BattleDefine.ACTION_MOTION_TYPE.ATK_1, type, charaTypeBounus );

			// The withstand skill runs after the damage display has started, using the same final
			// damage.
			CharaWithstand( damage ); // 被ダメージ耐えるスキルを適用

			CheckSkillTrigger();

			// PlayerDead acts only if the shared HP has reached zero or below; otherwise it
			// returns false and nothing changes.
			PlayerDead( targetNo ); // 敵の攻撃でチャラ喰らいました
		};

		// 全ての処理が終わったら
		CharaBase.MotionEventDelegate enemyChangeDmgEventEnd = () => {
			// This runs after the whole attack motion finishes. In both branches it sets
			// mIsMotionEnd so the state machine can move on; BATTLE_LOSE is set only on a wipe.
			bool lose = CheckPlayerDeadNum();
			if ( lose ) {
				mIsMotionEnd = true;
				SetState( BATTLE_STATE.BATTLE_LOSE ); // プレイヤーのパーティ全滅
			} else {
				mIsMotionEnd = true;
			}
		};

		// The first delegate fires at hit time and the last at motion end; no delegate is passed
		// for the middle event.
		mEnemy[ enemyNo ].attack( 0, 0, 0, enemyChangeDmgEvent, null, enemyChangeDmgEventEnd );

		// カメラ
		string movieCameraBaseName;
		string range = enemyStstes.CameraRangeAttack;
		int type2 = enemyStstes.CameraTypeAttack;
		// The camera path is built from the enemy's attack camera type and range plus a variant
		// number taken from RandomUtils.Range(1, 4).
		movieCameraBaseName = string.Format( ENEMY_NORMAL_ATTACK_CAMERA_PATH, type2.ToString(), range, RandomUtils.Range( 1, 4 ).ToString() );

		// Any running camera move is cancelled first so the new FBX camera move starts from a
		// clean state.
		CameraManagerFromLegacy.Instance.CurrentMoveCancel();
		CameraManagerFromLegacy.Instance.MoveCameraFromFBX( m3DCamera, movieCameraBaseName, null );
	}


	/// <summary>
	/// EnemySPアタック
	/// </summary>
	public void EnemySPAttack() {
		// mIsMotionEnd stays false until healEvent, or the fallback normal attack's end delegate,
		// sets it true.
		mIsMotionEnd = false;
		EnemySPAttack01();
	}


	/// <summary>
	/// EnemySPアタック
	/// </summary>
	private void EnemySPAttack01() {
		int targetNo = mTargetPlayerNo;
		int enemyNo = mEnemyActionIndex;
		float atkValue;
		float healValue;
		BattleUnitData target = mCharaStates[ targetNo ];

		BattleEnemyData enemyStstes = mEnemyCahraStates[ mStageNo ][ enemyNo ];
		ELEMENT_TYPE type = enemyStstes.ElementType;

		// The special comes from the current AI entry. SpIndex is 1-based, and 0 means the entry
		// has no special.
		int aiIndex = enemyStstes.GetAiIndex();
		uint spIndex = enemyStstes.AiData[ aiIndex ].SpIndex;

		mChara[ targetNo ].playMotion("wait"); //攻撃を待ち受けるモーション

		// The check falls back to a normal attack if the Sp array is null, if SpIndex is 0, or if
		// SpIndex points past the array. With two specials, SpIndex 3 gives 2 <= 2 and falls back,
		// while SpIndex 2 uses Sp[1]. Testing spIndex == 0 first stops the unsigned spIndex - 1
		// from being evaluated at zero.
		if ( enemyStstes.Sp == null || spIndex == 0 || enemyStstes.Sp.Length <= spIndex - 1 ) {
			//Sp無い, SpIndexが0, バグでスペシャルアタック所持数より大きいSpをしている場合
			EnemyAtack();
			return;
		}

		BattleSpecialData sp = enemyStstes.Sp[ spIndex - 1 ];
		SetSpNameLwf( sp.SpTexId, SP_NAME_ENEMY_POS );
		// This fills the damage and heal amounts for the special, and either may be zero. Both are
		// captured by the delegates below.
		SetEnemySpecialValue( enemyStstes, target, sp, out atkValue, out healValue );

		// This is the same per-turn multi-action counter as the normal attack.
		enemyStstes.ActionCount++;
		int actCount = 1;
		enemyStstes.GetSkillEffectList().ForEach((n) => {
			if (n.SkillEffectType == SKILL_EFFECT_TYPE.MULTIPLE_ATK) {
				actCount = (int)n.Value;
			}
		});
		if (enemyStstes.ActionCount >= actCount) {
			enemyStstes.SetRestTurn((int)enemyStstes.DefaultTurn);
			enemyStstes.ActionCount = 0;
		}

		// ダメージの取得・処理
		CharaBase.MotionEventDelegate changeDmgEvent = () => {
			// With zero damage this whole step is skipped, but healEvent still runs and closes the
			// action.
			if ( atkValue != 0 ) {
				bool spEffectType = sp.GetIsSpEffeectType(SPECIAL_EFFECT_TYPE.ATK_VALUE);

				atkValue = CUtility.toRoundUp( atkValue, 0 );
				float damage = atkValue; // 実ダメージ

				// A special with ATK_VALUE deals a fixed value: the element bonus is forced to
				// NONE and both attacker and defender skill effects are skipped, so only
				// the damage-fix skill still applies.
				BattleDefine.CHARA_TYPE_BOUNUS charaTypeBounus = (spEffectType ? BattleDefine.CHARA_TYPE_BOUNUS.NONE : GetCharaTypeBounusArray( sp.ElementType, target.ElementType ));
				//デバフエフェクト用
				if ( charaTypeBounus == BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE ) {
					// When spEffectType forces NONE, neither multiplier applies.
					damage *= BattleSetting.Instance.ADVANTAGE_VALUE;
				} else if ( charaTypeBounus == BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE ) {
					damage *= BattleSetting.Instance.DISADVANTAGE_VALUE;
				}

				SetEnemyAdvantageEffLwf( enemyNo, charaTypeBounus );


				// 敵側の攻撃バフ特技を適用
				damage = spEffectType?damage:EnemyDamageSkillEffect( enemyNo, true, target.ElementType, target.UnitGroupType, damage ); // 攻撃側の特技効果を適用
				// 被攻撃側の被ダメバフ特技を適用
				damage = spEffectType?damage:CharaDamageSkillEffect( targetNo, false, enemyStstes.ElementType, enemyStstes.UnitGroupType, damage ); // 被攻撃側の特技効果を適用
				// 被ダメージ変動特技を適用
				damage = CharaDamageFixBody( targetNo, damage, spEffectType );

				damage = CUtility.toRoundUp( damage, 0 );

				// The clamp keeps the int casts passed to the damage display in range.
				atkValue = FTBSUtility.Clamp( atkValue, -2147483000, 2147483000 );
				damage = FTBSUtility.Clamp( damage, -2147483000, 2147483000 );

				// 被ダメージ反射特技適用
				CharaDamageReflection( targetNo, enemyNo, damage );

				// 被ダメージ面反射特技適用
				EnemyAttackReflection( enemyNo, damage );


				// This is the same unit as target; party HP is reduced separately on the following
				// lines.
				mCharaStates[ targetNo ].Damage( damage );
				BattleInfoManager.Instance.Score.total_damage += (uint)damage;
				BattleInfoManager.Instance.AddTakeDamageLog( (uint)damage );

				mBattlePlayerData.Damage( damage );

				// Charaの攻撃演出再生。ゲージが確定してからじゃないとダメージ演出開始で正しく描画されない
				mChara[ targetNo ].damage( (int)atkValue, (int)damage, BattleDefine.ACTION_MOTION_TYPE.ATK_1, type, charaTypeBounus );

				CharaWithstand( damage ); // 被ダメージ耐えるスキルを適用

				CheckSkillTrigger();

				PlayerDead( targetNo ); // 敵の攻撃でチャラ喰らいました
			}
		};

		// 回復の取得・処理
		CharaBase.MotionEventDelegate healEvent = () => {
			// For ENEMY_ALL, every enemy on the current stage with HP above zero is healed;
			// otherwise only the acting enemy is. Either way, the party-wipe check below always
			// runs, because this delegate ends the special.
			if ( healValue != 0 ) {
				healValue = CUtility.toRoundUp( healValue, 0 );
				if ( sp.Target == TARGET_TYPE.ENEMY_ALL ) { // 回復対象が敵全体であるなら
					for ( int i = 0; i < mEnemyCahraStates[ mStageNo ].Length; i++ ) { // 配置してある敵の数分
						if ( mEnemyCahraStates[ mStageNo ][ i ].Hp <= 0 ) { // 衰弱状態であれば
							continue; // 回復スキップ
						}
						mEnemyCahraStates[ mStageNo ][ i ].Heal( healValue );
					}
				} else {
					enemyStstes.Heal( healValue );
				}
			}

			// The wipe check lives in the heal event because this is the last callback of the
			// special motion.
			bool lose = CheckPlayerDeadNum();
			if ( lose ) {
				mIsMotionEnd = true;
				SetState( BATTLE_STATE.BATTLE_LOSE ); // プレイヤーのパーティ全滅
			} else {
				mIsMotionEnd = true;
			}
		};

		// spAttack receives the damage delegate first and the heal delegate second.
		mEnemy[ enemyNo ].spAttack( 0, 0, changeDmgEvent, healEvent );

		// SpAttackスキルのカメラ
		string movieCameraBaseName;
		string range = enemyStstes.CameraRangeSp;
		// The four preset range names use the shared special camera with variant "1". Any other
		// name is read as an FBX file in the enemy model's own folder. For example, range "roar"
		// with ModelId 12 gives camera_12/roar.fbx.
		bool isDefault = range == "near" || range == "middle" || range == "far" || range == "front";
		if ( !isDefault ) { // USM: アセットフォルダに名前指定のFBXを配置する方式をとる
							movieCameraBaseName = string.Format( "AssetBundleData/Scene/Battle/3D/camera/camera_{0}/{1}.fbx", enemyStstes.ModelId, range );
		}
		else { //Default: 共通のFBXを使用する
			movieCameraBaseName = string.Format( ENEMY_SPECIAL_ATTACK_CAMERA_PATH, range, "1" );
		}

		CameraManagerFromLegacy.Instance.CurrentMoveCancel();
		CameraManagerFromLegacy.Instance.MoveCameraFromFBX( m3DCamera, movieCameraBaseName, null );
		// Everyone is hidden except the target and the attacker, so only those two appear in the
		// special's shot.
		SetVisibleOffAll();
		SetVisibleChara( targetNo, true );
		SetVisibleEnemy( enemyNo, true );
	}


	/// <summary>
	/// HPが最も低い生存エネミーを探す
	/// </summary>
	/// <returns></returns>
	private int SerchAtkEnemy(ELEMENT_TYPE type) {
		// The search picks the living enemy with the lowest HP. The strict comparison means a tie
		// keeps the lower index, so HP values [0, 30, 10, 10] return 2. If no enemy is alive, it
		// falls back to mTargetEnemyNo.
		float enemyHp = float.MaxValue;
		int enemyNo = -1;
		for ( int i = 0; i < mEnemyCahraStates[ mStageNo ].Length; i++ ) {
			float hp = mEnemyCahraStates[ mStageNo ][ i ].Hp;
			if ( hp > 0 && enemyHp > hp ) {
				enemyHp = hp;
				enemyNo = i;
			}
		}

		if ( enemyNo == -1 ) {
			enemyNo = mTargetEnemyNo;
		}

		return enemyNo;
	}

	#region UtilsEvent

	/// <summary>
	/// エネミーターン開始
	/// </summary>
	private void EnemyPartStart() {
		// The battle UI is reactivated if hidden, and the SP-ready UI is turned off for the enemy
		// turn.
		if ( !mBattleUiObj.activeSelf ) {
			mBattleUiObj.SetActive( true );
		}
		CharaSpOkUIActive( false );
	}


	/// <summary>
	/// プレイヤーパーティ全滅時を判定
	/// </summary>
	/// <returns>
	///   <c>true</c> 全滅状態; 生存状態<c>false</c>.
	/// </returns>
	private bool CheckPlayerDeadNum() {
		// Only the shared party HP is checked; the DEAD flags on individual units are ignored.
		if (mBattlePlayerData.Hp <= 0) {
			return true;
		}
		return false;
	}


	/// <summary>
	/// When the shared HP is at or below zero, every non-null unit not yet flagged gets the DEAD
	/// flag. Only the unit hit by this attack plays its dead motion. Units already flagged are
	/// skipped, so a repeated call adds nothing new.
	/// </summary>
	public bool PlayerDead(int target) {
		if (mBattlePlayerData.Hp <= 0) {
			for ( int i = 0; i < mCharaStates.Length; i++ ) {
				if ( mCharaStates[ i ] == null ) continue;
				if ( ( mCharaStates[ i ].StatesType & BattleDefine.CHARA_STATES_TYPE.DEAD ) == 0 ) { // 生存時
					mCharaStates[ i ].AddStatesType( BattleDefine.CHARA_STATES_TYPE.DEAD ); // 死亡フラグ
					if ( i == target ) { // 対象が死亡しているチャラであるなら
						mChara[ i ].dead();
					}
				}
			}

			return true;
		}
		return false;
	}


	public void PlayerDeadCamera() {
		CameraManagerFromLegacy.Instance.CurrentMoveCancel();
		// The final true argument goes to MoveCameraFromFBX along with the fourth camera-list
		// entry.
		CameraManagerFromLegacy.Instance.MoveCameraFromFBX( m3DCamera, mCameraList[ 3 ], null, true );
	}


	/// <summary>
	/// エネミーパーティ全滅時を判定（同時に敵を倒すと全滅判定にならないように、ドロップ処理を終了している状態で判定している）
	/// </summary>
	/// <returns>
	///   <c>true</c> 全滅状態; 平常状態<c>false</c>.
	/// </returns>
	private bool CheckEnemyDeadNum(int stageNo) {
		// 現在と死亡状態であるか
		int enemyDeadNum = 0;
		// An enemy counts only if its HP is at or below zero and it already carries the DEAD flag
		// set by EnemyDead. An empty stage array counts as all defeated, since 0 equals 0.
		for ( int i = 0; i < mEnemyCahraStates[ stageNo ].Length; i++ ) {
			if ( mEnemyCahraStates[ stageNo ][ i ].Hp <= 0
				 && mEnemyCahraStates[ stageNo ][ i ].GetIsStatesType( BattleDefine.CHARA_STATES_TYPE.DEAD ) ) {
				++enemyDeadNum;
			}
		}
		// 現在のエネミーステージ数が全滅しているか
		if ( enemyDeadNum == mEnemyCahraStates[ stageNo ].Length ) {
			return true;
		}
		// 平常
		return false;
	}


	/// <summary>
	/// エネミーキャラ１体の死亡時を判定
	/// </summary>
	/// <returns>
	///   <c>true</c> 撃破した瞬間; それ以外<c>false</c>.
	/// </returns>
	public bool EnemyDead(int enemyNo) {
		// This returns true only at the moment an enemy changes from alive to DEAD. Later calls
		// find the flag set and return false. In MPF mode it returns false without flagging, so
		// enemies there are never counted as defeated.
		if ( mEnemyCahraStates[ mStageNo ][ enemyNo ].Hp <= 0 ) { // 0以下のHPであれば死亡処理（戦闘不能ドロップ等)に入る
			if ( MPFManager.Instance.IsMPF ) {
				return false; // MPF時は撃破判定は発生しないようにする
			}
			if ( !mEnemyCahraStates[ mStageNo ][ enemyNo ].GetIsStatesType( BattleDefine.CHARA_STATES_TYPE.DEAD ) ) { // 死亡していない、つまり撃破した瞬間
				mEnemyCahraStates[ mStageNo ][ enemyNo ].AddStatesType( BattleDefine.CHARA_STATES_TYPE.DEAD );
				mEnemy[ enemyNo ].dead( () => {
					// This callback runs when the dead motion ends. Outside a raid boss, a nonzero
					// Jewel is added. Each drop entry then plays a drop effect; with no drops, a
					// nonzero Jewel alone plays one effect with a null drop.
					if ( !RaidManager.Instance.IsRaidBoss && mEnemyCahraStates[ mStageNo ][ enemyNo ].Jewel != 0 ) { // 撃破ボーナスキーにお宝構成要素あり
						AddJewel( mEnemyCahraStates[ mStageNo ][ enemyNo ].Jewel ); // 相棒成長用に構成値を加算
					}

					// 撃破ボーナス->ドロップ
					bool isAnyDrop = mEnemyCahraStates[ mStageNo ][ enemyNo ].IsDrop(); // アイテムドロップの項目は１つでも存在するか
					if ( isAnyDrop ) { // ある
						BattleEnemyData.EnemyDrop[] enemyDrops = mEnemyCahraStates[ mStageNo ][ enemyNo ].DropInfo;
						enemyDrops.ForEach( ( n ) => {
							DropLwfEffect( enemyNo, n ); // 宝箱ドロップ
						} );
					} else if ( !RaidManager.Instance.IsRaidBoss && mEnemyCahraStates[ mStageNo ][ enemyNo ].Jewel != 0 ) {
						DropLwfEffect( enemyNo, null ); // 宝箱なしドロップ
					}
				} );
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// エネミーキャラのカメラを死亡時に向ける
	/// </summary>
	public void EnemyDeadCamera(int enemyNo, float sec, Action endAct) {
		// The enemy's root bone is looked up as Bip01, then as Bip001.
		GameObject bip = FTBSUtility.FindObject(mEnemy[enemyNo].gameObject, "Bip01");
		if (bip == null) {
			bip = FTBSUtility.FindObject(mEnemy[enemyNo].gameObject, "Bip001");
		}
		Transform target = bip.transform;
		// レベルデザイナーのミス防止
		if ( target.GetPositionY() < 0 ) {
			target.SetPositionY( 0 );
		}

		// The camera looks at the bone while moving between two offsets over sec seconds; endAct
		// runs afterwards if it was given.
		CameraManagerFromLegacy.Instance.CurrentMoveCancel();
		// カメラ移動はここで行う
		CameraManagerFromLegacy.Instance.MoveCameraLookAt( m3DCamera, target, new Vector3( 0.5f, 2, -2 ), new Vector3( -0.5f, 2, -2 )
															, new Vector3( 0, 0, 0 ), new Vector3( 0, 0, 0 ), sec, () => {
																if ( endAct != null ) {
																	endAct();
																}
															} );
	}

	/// <summary>
	/// エネミーキャラがドロップ演出に入らなかった時に呼ばれる
	/// </summary>
	/// <param name="drop"></param>
	public void EnemyDeadCameraEnd(bool drop) {
		// With no drop effect played, the drop wait is ended at once here.
		if ( !drop ) {
			EnemyDropWaitEnd();
		}
	}

	#endregion UtilsEvent
	#region Lifecycle

	/// <summary>
	/// フレーム更新の先頭でコールされる
	/// </summary>
	private void Update() {
		// Each frame goes through onUpdate to UpdateState, so the battle state machine advances
		// once per frame.
		onUpdate();
	}

	void onUpdate() {
		UpdateState();
	}


	/// <summary>
	/// CreateInstantiate
	/// </summary>
	/// <returns>The instantiate.</returns>
	/// <param name="prefab">Prefab.</param>
	/// <param name="root">Root.</param>
	private GameObject CreateInstantiate(GameObject prefab, GameObject root = null)
	{
		// A null prefab returns null before anything is created. Without a root, the copy is
		// placed under mUiRootObject.
		if(prefab==null) return null;

		GameObject obj = (GameObject)GameObject.Instantiate(prefab);
		if (root==null) {
			root = mUiRootObject;
		}
		// Assigning transform.parent keeps the world position, so the prefab's local position,
		// scale and rotation are copied back afterwards.
		obj.transform.parent = root.transform;
		obj.transform.localPosition = prefab.transform.localPosition;
		obj.transform.localScale = prefab.transform.localScale;
		obj.transform.localRotation = prefab.transform.localRotation;

		return obj;
	}

	/// <summary>
	/// オブジェクト解放
	/// </summary>
	void OnDestroy() {
		// クエスト中にバトルシーンが破棄されてはLobiの操作がおかしくなる可能性があるためここで止めておく
		if (PlayerData.Instance.IsBattleFlg && LobiManager.Instance)
		{
			// Recording is stopped only if a battle is still flagged as running.
			LobiManager.StopRecoding();
		}

		mLacrymaManager = null;

		//全員
		for (int i = 0; i < mCharaObj.Length; i++)
		{
			if (mCharaObj[i] != null) {
				mCharaObj[i] = null;
			}
		}

		mMapObj = null;

		mCharaObj = null;
		for (int i = 0; i < mChara.Length; i++)
		{
			if (mChara[i] != null) {
				mChara[i] = null;
			}
		}
		mChara = null;

		for (int i = 0; i < mEnemyObj.Length; i++)
		{
			if (mEnemyObj[i] != null) {
				mEnemyObj[i] = null;
			}
		}
		mEnemyObj = null;
		for (int i = 0; i < mEnemy.Length; i++)
		{
			if (mEnemy[i] != null) {
				mEnemy[i] = null;
			}
		}
		mEnemy = null;

		ModelSettingDataManager.Destroy();


		// コンポーネント解放
		Destroy(this.gameObject);

		// The static instance is cleared so later Instance access does not reach a destroyed
		// manager.
		mInstance = null;

		// アセット解放
		Resources.UnloadUnusedAssets();
	}


	public void BattleResult() {
		// The battle flag is cleared before the result scene loads.
		CSoundManager.Stop();

		SydeRel.SingletonTemplate<PlayerData>.Instance.IsBattleFlg = false;
		AppManager.LoadLevel( "BattleResultScene" );
	}

	public void BattleResultEnd() {
	}

	/// <summary>
	/// 勝利時処理
	/// </summary>
	public void BattleWin() {
		// Outside MPF, the turn log is set and the skip bonus is half the remaining Lacryma action
		// time, passed through toRoundDown. It is saved with the battle data and then reset to 0,
		// so it only exists for that save.
		if (!MPFManager.Instance.IsMPF) {
			SetTurnLog(); // ターンログセット
			mSkipBounusTime = CUtility.toRoundDown( mLacrymaManager.GetRestActionTime() * 0.5f, 0 );
		}
		//リトライ用保険
		SaveBattleData( false );
		mSkipBounusTime = 0;

		mIsLacrymaAction = false; // なみだタイムlayerのアクションフラグをオフ
		MenuActive( false );
		mLacrymaManager.CancelHeatStart();

		CameraManagerFromLegacy.Instance.CurrentMoveCancel();
		CameraManagerFromLegacy.Instance.MoveCameraFromFBX( m3DCamera, mCameraList[ 1 ], () => {
			_BattleWin();
		} );

		if (MPFManager.Instance.IsMPF) {
			this.mLastActionPlayerIndex = 0;
		}

		// An index of -1 means the battle was won before any player acted; 0 is used so the
		// lookups below stay in range.
		if ( mLastActionPlayerIndex == -1 ) // 0ターンクリア対応
		{
			mLastActionPlayerIndex = 0;
		}
		// The last unit to act is moved to the origin, reset and shown alone for the win camera.
		mChara[ mLastActionPlayerIndex ].SetPosition( new Vector3( 0, 0, 0 ) );
		mChara[ mLastActionPlayerIndex ].motionReset();
		SetVisibleOffAll();
		SetVisibleChara( mLastActionPlayerIndex, true );

		mSpLacrymaEffect.Clear();
		mSpLacrymaAction.Clear();

		SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AllDestroy();
	}

	void _BattleWin() {
		// There are three branches: the MPF finish animation, the clear animation for the final
		// stage outside raids, and the normal win animation. Each LWF object is created on first
		// use and reused after that.
		mBattleUiObj.SetActive( false );

		if (MPFManager.Instance.IsMPF)
		{
			CSoundManager.StopBgm();
			mBgmName = string.Empty;

			if (mBattleClearLwf == null) {
				
				GameObject prefabObj = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
				mBattleClearLwf = prefabObj.GetComponent<UILWFObject>();
				mBattleClearLwf.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_mpf_finish.lwfdata/battle_mpf_finish", 20);
				mBattleClearLwf.setLwfEventHandle("End", ()=>{
				});
				prefabObj.AddComponent<LwfControlBattle>();
			}
			mBattleClearLwf.gameObject.SetActive(true);
			mBattleClearLwf.play();

			string name = BattleDefine.BattleJingle[1]; //クリアジングル取り出し
			CSoundManager.PlayJingle(name);
		}
		else if ( mStageNo == ( mStageNum - 1 ) && !RaidManager.Instance.IsRaidBoss ) // バトル最終ステージ（レイド以外）
		{

			CSoundManager.StopBgm();
			mBgmName = string.Empty;

			if ( mBattleClearLwf == null ) {
				GameObject prefabObj = NGUITools.AddChild( mUiRootObject, mLwfWidgetPrefab );
				mBattleClearLwf = prefabObj.GetComponent<UILWFObject>();
				mBattleClearLwf.SetLwfResouceScreen( "AssetBundleData/Scene/Battle/LWF/Battle/battle_clear.lwfdata/battle_clear", 20, false, null );
				mBattleClearLwf.setLwfEventHandle( "End", () => {
				} );
				prefabObj.AddComponent<LwfControlBattle>();
			}
			mBattleClearLwf.gameObject.SetActive( true );
			mBattleClearLwf.play();

			string name = BattleDefine.BattleJingle[ 1 ]; //クリアジングル取り出し
			CSoundManager.PlayJingle( name );
		}
		else {//デフォのWIN LWF
			if ( mBattleWinLwf == null ) {
				GameObject prefabObj = NGUITools.AddChild( mUiRootObject, mLwfWidgetPrefab );
				mBattleWinLwf = prefabObj.GetComponent<UILWFObject>();
				mBattleWinLwf.SetLwfResouceScreen( "AssetBundleData/Scene/Battle/LWF/Battle/battle_win.lwfdata/battle_win", 20, false, null );
				prefabObj.AddComponent<LwfControlBattle>();
			}
			mBattleWinLwf.gameObject.SetActive( true );
			mBattleWinLwf.play();

			string name = Instance.GetSeName( BattleDefine.BATTLE_SE.SE_WIN ); //勝利SE取り出し
			CSoundManager.PlaySe( name );
		}

		mChara[ mLastActionPlayerIndex ].win();

		// The next stage begins on the player's next touch release.
		CTouch.OnTouchReleaseEvent += BattleNextStage;
	}

	void BattleWinLwfOut() {
		if ( mBattleWinLwf != null ) {
			// Only the win LWF is played out; the clear and finish LWFs are left as they are.
			mBattleWinLwf.play( "Label_out" );
		}
	}

	public void BattleWinEnd() {
		if ( mBattleWinLwf != null ) {
			// Pending Invokes on the win LWF are cancelled before it is hidden, and every
			// character returns to the wait motion.
			mBattleWinLwf.CancelInvoke();
			mBattleWinLwf.SetActive( false );
		}

		foreach ( Chara chara in mChara ) {
			if ( chara != null ) {
				chara.CrossFadeMotion( "wait" ); //攻撃を待ち受けるモーション;
			}
		}
	}


	public void BattleLose() {
		if ( LobiManager.Instance ) { LobiManager.StopRecoding(); }
		mLobiRecSpr.SetActive( false );

		// 生存していて行動ターンが0のエネミーは残りターンを1に戻す
		for ( int enemyTargetNo = 0; enemyTargetNo < mEnemyCahraStates[ mStageNo ].Length; enemyTargetNo++ ) {
			// Only living enemies whose Turn is exactly 0 are changed, and their rest turn is set
			// to 1.
			if ( mEnemyCahraStates[ mStageNo ][ enemyTargetNo ].Hp > 0 ) // 撃破されている対象は対象外
			{ // 戦闘不能になっていないか
				if ( this.mEnemyCahraStates[ mStageNo ][ enemyTargetNo ].Turn == 0 )
				{
					int restTurn = 1;
					this.mEnemyCahraStates[ mStageNo ][ enemyTargetNo ].SetRestTurn( restTurn );
				}
			}
		}
		SetTurnLog(); // ターンログセット

		mIsLacrymaAction = false; // なみだタイムlayerのアクションフラグをオフ
		MenuActive( false );
		mSkipBounusTime = 0;
		//リトライ用保険
		SaveBattleData( false );

		mSpLacrymaEffect.Clear();
		mSpLacrymaAction.Clear();

		// The lose LWF is built once. Its End_in event plays the lose jingle, and End_out hides
		// it.
		if ( mBattleLoseLwf == null ) {
			GameObject prefabObj = NGUITools.AddChild( mUiRootObject, mLwfWidgetPrefab );
			mBattleLoseLwf = prefabObj.GetComponent<UILWFObject>();
			mBattleLoseLwf.SetLwfResouceScreen( "AssetBundleData/Scene/Battle/LWF/Battle/battle_failed.lwfdata/battle_failed", 20, false, null );
			mBattleLoseLwf.setLwfEventHandle( "End_in", () => {
				string name = BattleDefine.BattleJingle[ 0 ]; //敗北ジングル取り出し
				CSoundManager.PlayJingle( name );
			} );
			mBattleLoseLwf.setLwfEventHandle( "End_out" , () => {
				mBattleLoseLwf.gameObject.SetActive( false ); // Okボタンで消える場合
			} );

			prefabObj.AddComponent<LwfControlBattle>();
		}
		mBattleLoseLwf.gameObject.SetActive( true );
		mBattleLoseLwf.play();

		CSoundManager.StopBgm();
		// ReviveConfirm can be reached by touch release or by the ten-second Invoke. Whichever
		// runs first unsubscribes the touch handler and cancels the Invoke, so it proceeds only
		// once.
		CTouch.OnTouchReleaseEvent += ReviveConfirm;

		mBattleLoseLwf.Invoke( 10f, () => {
			ReviveConfirm(); // 放置10秒で自動終了
		} );

		PlayerDeadCamera();


		SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AllDestroy();


	}

	// 敗北確認
	void ReviveConfirm() {
		// While paused it returns before unsubscribing, so a later touch or a timer after
		// unpausing can still proceed.
		if ( mIsPause ) { // ポーズ中ならスルー
			return;
		}
		CTouch.OnTouchReleaseEvent -= ReviveConfirm;
		mBattleLoseLwf.CancelInvoke();

		// A raid boss sends the raid result, and a quest marked as not continuable retires.
		// Anything else shows the continue dialog.
		if ( RaidManager.Instance.IsRaidBoss ) {
			SetState( BATTLE_STATE.RAID_SEND );
		} else if ( QuestManager.Instance.GetMasterInfo( QuestManager.Instance.RcvQuestID ).quest_no_continue ) {
			SetState( BATTLE_STATE.QUEST_RETIRE );
		} else {
			BattleLoseDialog();
		}
	}


	// 敗北したら聞いてみるよ派生
	public void BattleLoseDialog() {
		SystemWindow systemWindow = new SystemWindow();
		var str = StringManager.Instance.GetString( "BATTLE_REVIVAL_CONF" );
		// The continue cost is read from continue-cost entry 1.
		MasterBattleContinueData cost = BattleDataManager.Instance.GetContinueCostData( 1 );

		// In the tutorial, confirming revives with no cost check.
		if ( TutorialManager.Instance.IsTutorial ) {
			str = StringManager.Instance.GetString( "BATTLE_REVIVAL_CONF_TUTORIAL" );
			systemWindow.Open( string.Empty, str,
							  () => {
								  BattleLoseEnd();
								  SetState( BATTLE_STATE.BATTLE_REVIVAL );
								  return true;
							  } );
		} else {
			// The message is formatted with the cost and the current MoneyType3 balance. If the
			// balance is enough, confirming continues the quest. If not, the shop opens, and both
			// of its callbacks reopen this dialog so the player can try again. Declining leads to
			// the retire confirmation.
			str = string.Format( str, cost.mCost, PlayerData.Instance.MoneyType3 );
			systemWindow.Open( string.Empty, str, () => {
				if ( cost.mCost <= PlayerData.Instance.MoneyType3 ) {
					BattleLoseEnd();
					SetState( BATTLE_STATE.QUEST_CONTINUE );
				} else {
					BillingPointShopManager.Instance.OpenFromOther( () => { BattleLoseDialog(); }, () => { BattleLoseDialog(); }, true );
				}

				return true;
			},
			() => {
				BattleLoseDialogNo();
				return true;
			} );
		}
	}

	#region

	// 敗北したら聞いてみるよ派生----じゃあもうやめる場合
	public void BattleLoseDialogNo() {
		// Confirming retires the quest; cancelling goes back to the continue dialog.
		SystemWindow systemWindow = new SystemWindow();
		systemWindow.Open( string.Empty, StringManager.Instance.GetString( "BATTLE_REVIVAL_RETIRE_CONF" ),
						  () => {
							  SetState( BATTLE_STATE.QUEST_RETIRE );
							  return true;
						  },
						  () => {
							  BattleLoseDialog();
							  return true;
						  } );
	}


	public void BattleLoseEnd() {
		// The fade is reset and the lose LWF is hidden before the battle state changes.
		FadeManager.Instance.Reset();
		if ( mBattleLoseLwf != null ) {
			mBattleLoseLwf.gameObject.SetActive( false );
		}
	}


	private void BattleRevivalStart() {
		// While paused, nothing is done and the method returns.
		if ( mIsPause ) {
			return;
		}

		if(!MPFManager.Instance.IsMPF){
			CSoundManager.PlayBgm( mBgmName ); // BGM再生
		}

		SetVisibleOffEnemyAll();
		SetVisibleOnCharaAll();
		// Every non-null unit has its DEAD flag cleared, plays the revival motion and returns to
		// its start position. The loop below then clears skill effects and skills and fills each
		// unit's SP gauge to its maximum.
		for ( int i = 0; i < mCharaStates.Length; i++ ) {
			if ( mCharaStates[ i ] == null ) continue;

			mCharaStates[ i ].RemoveStatesType( BattleDefine.CHARA_STATES_TYPE.DEAD ); // 死んでない
			mChara[ i ].revival(MPFManager.Instance.IsMPF); // リバイバル演出再生
			mChara[ i ].resetPosition(); // 位置戻す
		}
		for ( int i = 0; i < mCharaStates.Length; i++ ) {
			if ( mCharaStates[ i ] == null ) continue;

			mCharaStates[ i ].ClearSkillEffect(); // 効果&パラメータを解除 // リバイバル対象
			mCharaStates[ i ].ClearSkill(); // 特技効果を解除 // リバイバル対象

			if ( !mBattleUiObj.activeSelf ) {
				mBattleUiObj.SetActive( true );
			}

			// The maximum is read before SetSpMax(false) is called, and the gauge is then set to
			// that value.
			float maxSp = Instance.CharaStates[i].MaxSpGauge;
			Instance.CharaStates[i].SetSpMax(false);
			Instance.CharaStates[i].SetSpGauge(maxSp);
		}

		// These calls advance enemy turns and skill-effect durations with the revival flag set.
		EnemyTurnDec( true ); // エネミーターンカウント減算
		DecUnitSkillEffectTurn( true ); // ターン以降カウント減算
		DecUnitSkillEffectTime( 0.0f, true ); // 秒以降カウント減算

		InvalidEnemyFarstAttack(); // 戦闘開始時にエネミー先制攻撃防止で一度呼ぶ

		CheckSkillTrigger(); // 特技発動状態をチェック
		mBuffIconBase.CheckBuffIcon( mTurnNum );
		ResetCharaWithstandCount(); // 耐えるスキルのカウントのリセット

		// The shared party HP is set to the HP-rate skill result as both current and maximum.
		float hp = PlayerHpRateSkillEffect(); // 体力倍率特技
		mBattlePlayerData.SetHpGauge(hp, hp);

		CameraManagerFromLegacy.Instance.CurrentMoveCancel();
		// When the revival camera finishes, BattleRevivalEnd runs and all effects are removed.
		CameraManagerFromLegacy.Instance.MoveCameraFromFBX(m3DCamera, mCameraList[4], () => {
			BattleRevivalEnd();
			SydeRel.CSingletonMonoBehaviour<EffectManager>.Instance.AllDestroy();
		} ); // カメラ変更

		// The save happens right away, while the revival camera is still playing.
		SaveBattleData( false ); // リバイバル中に強制終了でここからバトル開始できるように
	}

	#endregion

	#endregion Lifecycle
}
