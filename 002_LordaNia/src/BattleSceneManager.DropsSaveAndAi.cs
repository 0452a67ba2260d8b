/*
 * Runs the parts of a battle that come after an enemy falls or a turn ends: it animates enemy
 * drops and ends the battle once the stage is cleared, and it writes resumable battle save data or
 * clears it. It also shows type-bonus, burst and battle-start effects and chooses each enemy's
 * next AI action. Every effect widget is created lazily on first use, kept in a field and reused,
 * and its finish callback or "End" event drives the next step. The AI runs in two passes:
 * CheckEnemyAiTrigger refreshes the trigger flags of every rule and then calls SelectAi, which
 * picks among the triggered rules by priority and weight.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System;
using SydeRel;
using System.Globalization;

public partial class BattleSceneManager : MonoBehaviour {

    /// <summary>
    /// Plays the drop animation over enemy `target`. A null dropData means a money drop, which
    /// plays in place. Otherwise the item or unit drop plays, then flies toward a fixed UI point
    /// while shrinking, and on arrival plays a sparkle, bumps the item or unit counter and plays
    /// its sound. EnemyDropWaitEnd is called once the money animation ends or once the fly-out
    /// finishes.
    /// </summary>
    public void DropLwfEffect(int target, BattleEnemyData.EnemyDrop dropData)
    {
        if (mBattleDropLwf == null)
        {
            GameObject go = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
            mBattleDropLwf = go.GetComponent<UILWFObject>();

            mBattleDropLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_drop.lwfdata/battle_enemy_drop", Vector3.zero, 20, false, () => {
            });

            go.AddComponent<LwfControlBattle>();
        }

        // Both drop widgets are hidden before one is chosen, so a drop still showing from an
        // earlier call disappears when the new one starts.
        mBattleDropLwf.SetActive(false);

        if (mBattleDropMoneyLwf == null)
        {
            GameObject go = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
            mBattleDropMoneyLwf = go.GetComponent<UILWFObject>();

            mBattleDropMoneyLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_drop_money.lwfdata/battle_enemy_drop_money", Vector3.zero, 20, false, () => {
            });

            go.AddComponent<LwfControlBattle>();
        }

        mBattleDropMoneyLwf.SetActive(false);

        Vector3 charaPos = mEnemy[target].GetWorldBipPos();
        charaPos.z = 0;

        UILWFObject dropLwf = mBattleDropLwf;
        Vector3 toPos = new Vector3(252.0f, 345.0f);

        // The money drop uses the money widget and has no fly-out, so its "End" event reports
        // completion right away.
        if (dropData == null)
        {
            dropLwf = mBattleDropMoneyLwf;
            dropLwf.SetActive(true);
            dropLwf.SetPosition(charaPos);
            dropLwf.lwfObject.SetLocalScale(Vector3.one);

            dropLwf.setLwfEventHandle("End", () =>
            {
                EnemyDropWaitEnd();
            });
        }
        else
        {
            dropLwf.SetActive(true);

            // Item rarity picks the texture suffix: Rare 3 or more gives "3", Rare 2 gives "2",
            // anything lower gives "1". For example, Rare 2 loads battle_enemy_drop_item_2.png.
            // Item drops also aim 26 units higher than other drops.
            if (dropData.DropInfo.drop_type == 2)
            {
                toPos = new Vector3(252.0f, 371.0f);
                string nameRare = "1";
                if (dropData.Rare >= 3L)
                {
                    nameRare = "3";
                }
                else if (dropData.Rare >= 2L)
                {
                    nameRare = "2";
                }
                string pngName = string.Format("AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_drop.lwfdata/battle_enemy_drop_item_{0}.png", nameRare);

                Texture2D dropTex = (Texture2D)FTBSUtility.getResource(pngName, typeof(Texture2D));
                dropLwf.changeTexture(dropTex);
            }
            else if (dropData.DropInfo.drop_type == 1)
            {
                // Unit drops use wider bands: Rare 5 or more gives "3", Rare 3 or 4 gives "2", and
                // lower gives "1". For example, Rare 4 loads battle_enemy_drop_unit_2.png. Other
                // drop_type values keep whatever texture the widget already has.
                string nameRare = "1";
                if (dropData.Rare >= 5L)
                {
                    nameRare = "3";
                }
                else if (dropData.Rare >= 3L)
                {
                    nameRare = "2";
                }
                string pngName = string.Format("AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_drop.lwfdata/battle_enemy_drop_unit_{0}.png", nameRare);

                Texture2D dropTex = (Texture2D)FTBSUtility.getResource(pngName, typeof(Texture2D));
                dropLwf.changeTexture(dropTex);
            }

            // Stopping the tweens first keeps an unfinished move or scale from an earlier drop
            // from overwriting the position and scale that are reset below.
            var move = dropLwf.SafeGetComponent<MoveObject>();
            move.Stop();
            var scale = dropLwf.SafeGetComponent<ScaleObject>();
            scale.Stop();

            dropLwf.SetPosition(charaPos);

            // The inner lwfObject is moved in the widget's local space, so the fixed target
            // becomes an offset from the widget. For example, a widget at local (100, 200) with
            // the item target (252, 371) gets the offset (152, 171).
            toPos -= dropLwf.GetLocalPosition();
            dropLwf.lwfObject.SetLocalPosition(Vector3.zero);
            dropLwf.lwfObject.SetLocalScale(Vector3.one);

            // After the drop animation ends, two tweens run at once: a 1.0 s move to toPos and a
            // 1.5 s shrink to zero scale. Both apply their current value to lwfObject on each
            // update.
            dropLwf.setLwfEventHandle("End", () =>
            {
                move = dropLwf.SafeGetComponent<MoveObject>();
                move.StartChange(dropLwf.lwfObject.GetLocalPosition(), toPos, 1.0f, () =>
                {
                    dropLwf.lwfObject.SetLocalPosition(move.Now());

                }, () =>
                {
                    // Completion is reported when the move ends, before the 1.5 s shrink is over,
                    // so the battle can go on while the drop is still fading.
                    EnemyDropWaitEnd();

                    if (mBattleDropEffLwf == null)
                    {
                        GameObject go = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
                        mBattleDropEffLwf = go.GetComponent<UILWFObject>();

                        mBattleDropEffLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_drop_eff.lwfdata/battle_enemy_drop_eff", Vector3.zero, 20, false, () =>
                        {
                            mBattleDropEffLwf.gameObject.SetActive(false);
                        });

                        go.AddComponent<LwfControlBattle>();
                    }

                    // The sparkle is placed at the widget position plus the tween offset, which is
                    // where the drop arrived.
                    mBattleDropEffLwf.lwfObject.SetLocalPosition(dropLwf.GetLocalPosition() + dropLwf.lwfObject.GetLocalPosition());

                    mBattleDropEffLwf.play();

                    if (dropData != null)
                    {
                        if (dropData.DropInfo.drop_type == 1)
                        {
                            AddUnit(1);
                            string seName = Instance.GetSeName(BattleDefine.BATTLE_SE.SE_GET_UNIT);
                            CSoundManager.PlaySe(seName);
                        }
                        else if (dropData.DropInfo.drop_type == 2)
                        {
                            AddItem(1);
                            string seName = Instance.GetSeName(BattleDefine.BATTLE_SE.SE_GET_ITEM);
                            CSoundManager.PlaySe(seName);
                        }
                    }
                });


                scale = dropLwf.SafeGetComponent<ScaleObject>();
                scale.StartChange(Vector3.one, Vector3.zero, 1.5f, () =>
                {
                    dropLwf.lwfObject.SetLocalScale(scale.Now());
                }, () =>
                {
                });
            });
        }

        // Both paths start the chosen widget here, and every drop plays the SE_DROP sound.
        dropLwf.play();

        string seName2 = Instance.GetSeName(BattleDefine.BATTLE_SE.SE_DROP);
        CSoundManager.PlaySe(seName2);
    }

    /// <summary>
    /// Called when a drop animation finishes. mIsMotionEnd is set whatever the outcome, so the
    /// battle flow waiting on the motion can continue. The state moves to BATTLE_WIN only when
    /// CheckEnemyDeadNum returns true for the current stage.
    /// </summary>
    public void EnemyDropWaitEnd()
    {
        bool isEnd = CheckEnemyDeadNum(mStageNo);

        mIsMotionEnd = true;

        if (isEnd)
        {
            //全員倒したら
            SetState(BATTLE_STATE.BATTLE_WIN);
        }
    }

	/// <summary>
	/// 戦闘再開したときにデータが異常だったときに呼び出される
	/// </summary>
	public void BattleResumeError(){
		// The dialog's callback stops all sound, clears the in-battle flag, stops recording when a
		// LobiManager instance exists, and sends the player through LoadingScene back to
		// QuestScene.
		SystemWindow window = new SystemWindow();

		window.Open(string.Empty, StringManager.Instance.GetString("LOCAL_BATTLE_DATA_ERROR"), () => {

			CSoundManager.Stop();
			//戦闘中状態解除
			PlayerData.Instance.IsBattleFlg = false;
			
			if (LobiManager.Instance){
				LobiManager.StopRecoding();
			}

			//ローディングシーンで戻る先を指定
			LoadingScene.mNextSceneName = "QuestScene";		

			AppManager.LoadLevel("LoadingScene", null, true);
			return true;
		});
	}

	/// <summary>
	/// Writes the current battle into the persisted battle save and sets mBattleResume so the
	/// battle can be resumed. Tutorials return at once. The IsMPF branch stores only identity data,
	/// with turn counters zeroed. The other branch stores full unit, enemy and turn state, updates
	/// the score maxima and also saves the battle log.
	/// </summary>
	public void SaveBattleData(bool isEnemyTurn){

		//CMS同様 チュートリアル中は何もしない
		if(TutorialManager.Instance.IsTutorial){
			return;
		}
		BattleSaveData saveData = GameSaveData.GetBattleSaveData();

		// In this branch a unit or enemy slot is filled only when it is still null, and only with
		// its Id (and IsLeader for units). Slots saved earlier are never refreshed by later calls.
		if(MPFManager.Instance.IsMPF){

			if(saveData.mPlayerData == null){
				saveData.mPlayerData = new BattleSaveData.SaveBattlePlayerData();
			}
			
			saveData.mPlayerData.SetSaveData(mBattlePlayerData);

			//プレイヤーのキャラデータ
			if(saveData.mUnitData == null){
				saveData.mUnitData = new BattleSaveData.SaveBattleUnitData[mPlayerNum];
			}
			
			// Slots whose character state is null still get an empty save entry, just without an
			// Id.
			for(int i = 0; i < mPlayerNum; i++){
				if(saveData.mUnitData[i] ==  null){
					saveData.mUnitData[i] = new BattleSaveData.SaveBattleUnitData();
					if( this.mCharaStates[i] != null ){
						saveData.mUnitData[i].mId = mCharaStates[i].Id;
						saveData.mUnitData[i].mIsLeader = mCharaStates[i].IsLeader;
					}
				} 
			}
			
			//敵のデータをセーブ
			// ステージが変わった時はキャッシュをクリアする
			if(saveData.mStageNo != mStageNo){
				saveData.mEnemyData = null;
			}
			
			if(saveData.mEnemyData == null){
				// The enemy array is sized from the current stage's enemy list. It is rebuilt only
				// when it is null, which includes the stage-change reset just above.
				saveData.mEnemyData = new BattleSaveData.SaveBattleEnemyData[mEnemyCahraStates[mStageNo].Length];
			}
			
			//敵のキャラデータ
			for(int i = 0; i < saveData.mEnemyData.Length; i++){
				if(saveData.mEnemyData[i] ==  null){
					saveData.mEnemyData[i] = new BattleSaveData.SaveBattleEnemyData();
					if(mEnemyCahraStates[mStageNo][i] != null){
						saveData.mEnemyData[i].mId = mEnemyCahraStates[mStageNo][i].Id;
					}
				} 
			}
			
			//炎のスロット制御データ
			if(saveData.mLacrymaData == null ){
				saveData.mLacrymaData = new List<BattleSaveData.SaveBattleLacrymaData>();
			}
			// The list is cleared and rebuilt on every save, so it always matches LacrymaList
			// exactly rather than adding to earlier saves.
			saveData.mLacrymaData.Clear();
			
			mLacrymaManager.LacrymaList.ForEach( n => {
				
				BattleSaveData.SaveBattleLacrymaData saveLacrymaData = new BattleSaveData.SaveBattleLacrymaData();
				
				saveLacrymaData.Save(n.GetComponent<LacrymaObject>());
				
				saveData.mLacrymaData.Add(saveLacrymaData);
			});
			
			//セーブデータに保存
			BattleScore score = BattleInfoManager.Instance.Score;
			
			saveData.mScore = score.GetJsonData();
			
			
			
			saveData.mStageNo = mStageNo;

			// The turn counters and the enemy-turn flag are always stored as zero and false in
			// this branch, whatever the live values are.
			saveData.mTurnNum = 0;

			saveData.mStartTurnNum = 0;

			saveData.mEnemyTurn = false;

			saveData.mBattleResume = true;
			
			//セーブデータに保存
			GameSaveData.SaveBattleSaveData();

			GameSaveData.SaveBattleInfoSaveData();

		}
		else{

			if(saveData.mPlayerData == null){
				saveData.mPlayerData = new BattleSaveData.SaveBattlePlayerData();
			}
			saveData.mPlayerData.SetSaveData(mBattlePlayerData);
		
			//プレイヤーのキャラデータ
			if(saveData.mUnitData == null){
				saveData.mUnitData = new BattleSaveData.SaveBattleUnitData[mPlayerNum];
			}
			
			// Unlike the branch above, every slot is overwritten from the live character state on
			// each save, even when it already exists.
			for(int i = 0; i < mPlayerNum; i++){
				if(saveData.mUnitData[i] ==  null){
					saveData.mUnitData[i] = new BattleSaveData.SaveBattleUnitData();
				} 
				saveData.mUnitData[i].SetSaveData( this.mCharaStates[i] );
			}
			
			//敵のデータをセーブ
			// ステージが変わった時はキャッシュをクリアする
			if(saveData.mStageNo != mStageNo){
				saveData.mEnemyData = null;
			}

			if(saveData.mEnemyData == null){
				saveData.mEnemyData = new BattleSaveData.SaveBattleEnemyData[mEnemyCahraStates[mStageNo].Length];
			}
			
			//敵のキャラデータ
			for(int i = 0; i < saveData.mEnemyData.Length; i++){
				if(saveData.mEnemyData[i] ==  null){
					saveData.mEnemyData[i] = new BattleSaveData.SaveBattleEnemyData();
				} 
				saveData.mEnemyData[i].SetSaveData(mEnemyCahraStates[mStageNo][i]);
			}
		
			saveData.mStageNo = mStageNo;

			saveData.mTurnNum = mTurnNum;
			
			saveData.mStartTurnNum = mStartTurnNum;

			saveData.mEnemyTurn = isEnemyTurn;

			//炎のスロット制御データ
			saveData.mSkillEffectUid = mSkillEffectUid;

			saveData.mHeatValue = mLacrymaManager.GetHeatValue();

			if(saveData.mLacrymaData == null ){
				saveData.mLacrymaData = new List<BattleSaveData.SaveBattleLacrymaData>();
			}
			saveData.mLacrymaData.Clear();
			
			mLacrymaManager.LacrymaList.ForEach( n => {
				
				BattleSaveData.SaveBattleLacrymaData saveLacrymaData = new BattleSaveData.SaveBattleLacrymaData();
				
				saveLacrymaData.Save(n.GetComponent<LacrymaObject>());
				
				saveData.mLacrymaData.Add(saveLacrymaData);
			});

			saveData.mBattleResume = true;

			saveData.mScore = BattleInfoManager.Instance.Score.GetJsonData();

			saveData.mTotalJewl = mTotalJewl;
			
			saveData.mTotalItem = mTotalItem;
			
			saveData.mTotalUnit = mTotalUnit;

			// The save field mBattleActionTime takes its value from mSkipBounusTime.
			saveData.mBattleActionTime = mSkipBounusTime;

			// These score updates come after mScore was taken from GetJsonData above. The maxima
			// only ever rise; for example, a stored chain_max of 8 with GetChainMax() returning 6
			// stays 8.
			BattleInfoManager.Instance.Score.clear_turn = (uint)mTurnNum;

			uint maxChain = BattleInfoManager.Instance.Score.chain_max;

			if(maxChain < (uint)mLacrymaManager.GetChainMax() ){
				BattleInfoManager.Instance.Score.chain_max = (uint)mLacrymaManager.GetChainMax();
			}

			//最大コンボ数
			uint maxCombo = BattleInfoManager.Instance.Score.combo_max;
			
			if(maxCombo < (uint)mLacrymaManager.GetMaxComboNum() ){
				BattleInfoManager.Instance.Score.combo_max = (uint)mLacrymaManager.GetMaxComboNum();
			}

			//総雫ポイント
			uint totalLacryma = BattleInfoManager.Instance.Score.total_lacryma_point;
			
			if(totalLacryma < (uint)mLacrymaManager.GetTotalLacrymaPoint() ){
				BattleInfoManager.Instance.Score.total_lacryma_point = (uint)mLacrymaManager.GetTotalLacrymaPoint();
			}

			//自キャラからの攻撃ダメージの総計

			BattleInfoManager.Instance.Score.total_turn_atk_damage_max += BattleInfoManager.Instance.Score.turn_atk_damage_max;
			BattleInfoManager.Instance.Score.turn_atk_damage_max = 0;



			//セーブデータに保存
			GameSaveData.SaveBattleSaveData();

			// The battle log is kept in the separate info save, which is written after the battle
			// save.
			BattleInfoSaveData infoSaveData = GameSaveData.GetBattleInfoSaveData();

			if(infoSaveData.mLogData == null){
				infoSaveData.mLogData = new BattleInfoSaveData.SaveBattleLog();
			}

			infoSaveData.mLogData.Save(BattleInfoManager.Instance.BattleLog);

			GameSaveData.SaveBattleInfoSaveData();

		}
	}


	/// <summary>
	/// Clears and persists both the battle save and the info save, so no resume data is left. The
	/// in-memory battle log and turn log are cleared only outside the IsMPF mode.
	/// </summary>
	public void SaveBattleData_Del(){

		GameSaveData.GetBattleSaveData().Clear();
		
		//セーブデータに保存
		GameSaveData.SaveBattleSaveData();

		GameSaveData.GetBattleInfoSaveData().Clear();

		//セーブデータに保存
		GameSaveData.SaveBattleInfoSaveData();

		if(!MPFManager.Instance.IsMPF){
			BattleInfoManager.Instance.LogClear();
			
			BattleInfoManager.Instance.ResetTurnLog();
		}
	}

	/// <summary>
	/// Logs stage, turn, max combo and max chain only when the turn is nonzero and differs from the
	/// turn already logged. For example, turn 3 with a logged turn of 2 writes the logs, while a
	/// second call on turn 3 skips them. The turn log is reset in every case.
	/// </summary>
	private void SetTurnLog(){
		//TurnNumに変更があったら
		if(mTurnNum != 0 && mTurnNum != BattleInfoManager.Instance.GetTurnNumLog() ){
			BattleInfoManager.Instance.SetTurnLog(mStageNo);
			BattleInfoManager.Instance.SetTurnNumLog(mTurnNum);
			BattleInfoManager.Instance.SetMaxComboLog(mLacrymaManager.GetMaxComboNum());
			BattleInfoManager.Instance.SetMaxChainLog(mLacrymaManager.GetChainMax());
		}
		
		
		//ターンログをクリアする
		BattleInfoManager.Instance.ResetTurnLog();
	}

	/// <summary>
	/// mCharaUI is indexed in step with mCharaStates. The skill-ready indicator is switched only
	/// for characters whose SP is full, so the others are left as they are.
	/// </summary>
	private void CharaSpOkUIActive(bool flg){
		for( int i = 0; i < mCharaStates.Length; i++ ){
			//キャラクターデータがnullだったら飛ばす
			if(mCharaStates[i] == null ){
				continue;
			}

			if(mCharaUI[i].GetIsSpMax()){
				mCharaUI[i].SetSkillOkActive(flg);
			}
		}
	}

	/// <summary>
	/// Shows the attack-up or attack-down effect over enemy `index`'s status UI, 10 units above it.
	/// There is one widget per bonus type, so a second call moves the same effect rather than
	/// adding another. Any other bonus value shows nothing.
	/// </summary>
	private void SetEnemyAdvantageEffLwf(int index, BattleDefine.CHARA_TYPE_BOUNUS bounus){

		if (bounus == BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE)
		{
			if (mEnemyAdvntageEffLwf == null)
			{
				GameObject StatesObj = FTBSUtility.FindObject(mBattleUiObj, "Top_states");

				GameObject go = NGUITools.AddChild(StatesObj, mLwfWidgetPrefab);
				mEnemyAdvntageEffLwf = go.GetComponent<UILWFObject>();

				mEnemyAdvntageEffLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_attack_up.lwfdata/battle_attack_up", Vector3.zero, 15, false, () =>
				{
					mEnemyAdvntageEffLwf.SetActive(false);
				});

				go.AddComponent<LwfControlBattle>();
			}

			mEnemyAdvntageEffLwf.SetActive(true);

			mEnemyAdvntageEffLwf.lwfObject.SetLocalPosition(mEnemyUI[index].GetLocalPosition());
			mEnemyAdvntageEffLwf.lwfObject.AddLocalPositionY(10);

			mEnemyAdvntageEffLwf.play();

		}
		else if (bounus == BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE)
		{
			if (mEnemyDisadvantageEffLwf == null)
			{
				GameObject StatesObj = FTBSUtility.FindObject(mBattleUiObj, "Top_states");

				GameObject go = NGUITools.AddChild(StatesObj, mLwfWidgetPrefab);
				mEnemyDisadvantageEffLwf = go.GetComponent<UILWFObject>();

				mEnemyDisadvantageEffLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_attack_down.lwfdata/battle_attack_down", Vector3.zero, 15, false, () =>
				{
					mEnemyDisadvantageEffLwf.SetActive(false);
				});

				go.AddComponent<LwfControlBattle>();
			}

			mEnemyDisadvantageEffLwf.SetActive(true);

			mEnemyDisadvantageEffLwf.lwfObject.SetLocalPosition(mEnemyUI[index].GetLocalPosition());
			mEnemyDisadvantageEffLwf.lwfObject.AddLocalPositionY(10);
			
			mEnemyDisadvantageEffLwf.play();
		}
	}

	/// <summary>
	/// This is the same as the enemy version, but it uses the "Character" UI node and the
	/// character's UI position, raised by 40 units.
	/// </summary>
	private void SetAdvantageEffLwf(int index, BattleDefine.CHARA_TYPE_BOUNUS bounus)
	{

		if (bounus == BattleDefine.CHARA_TYPE_BOUNUS.ADVANTAGE)
		{
			if (mAdvntageEffLwf == null)
			{
				GameObject silhouetteObj = FTBSUtility.FindObject(mBattleUiObj, "Character");

				GameObject go = NGUITools.AddChild(silhouetteObj, mLwfWidgetPrefab);
				mAdvntageEffLwf = go.GetComponent<UILWFObject>();

				mAdvntageEffLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_attack_up.lwfdata/battle_attack_up", Vector3.zero, 15,false,() => {
					mAdvntageEffLwf.SetActive(false);
				});

				go.AddComponent<LwfControlBattle>();
			}

			mAdvntageEffLwf.SetActive(true);

			mAdvntageEffLwf.lwfObject.SetLocalPosition(mCharaUI[index].GetLocalPosition() );
            mAdvntageEffLwf.lwfObject.AddLocalPositionY(40.0f);

			mAdvntageEffLwf.play();

		}
		else if (bounus == BattleDefine.CHARA_TYPE_BOUNUS.DISADVANTAGE)
		{
			if (mDisadvantageEffLwf == null)
			{
				GameObject silhouetteObj = FTBSUtility.FindObject(mBattleUiObj, "Character");

				GameObject go = NGUITools.AddChild(silhouetteObj, mLwfWidgetPrefab);
				mDisadvantageEffLwf = go.GetComponent<UILWFObject>();

				mDisadvantageEffLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_attack_down.lwfdata/battle_attack_down", Vector3.zero, 15, false, () => {
					mDisadvantageEffLwf.SetActive(false);
				});

				go.AddComponent<LwfControlBattle>();
			}

			mDisadvantageEffLwf.SetActive(true);

			mDisadvantageEffLwf.lwfObject.SetLocalPosition(mCharaUI[index].GetLocalPosition());
            mDisadvantageEffLwf.lwfObject.AddLocalPositionY(40.0f);
			
			mDisadvantageEffLwf.play();
		}
	}


	/// <summary>
	/// バーストが再生可能かどうか
	/// </summary>
	/// <returns><c>true</c>, if battle burst check was burst, <c>false</c> otherwise.</returns>
	public bool BattleBurstCheck(){
		bool isBurst = false;


		//使わなくなったので、falseを返す
		return isBurst;
	}

	public bool IsBurst{
		get{
			return mIsBurst;
		}
	}

	/// <summary>
	/// Plays the full-screen burst effect and starts the lacryma manager's burst timer on every
	/// call. The widget hides itself on its "End" event.
	/// </summary>
	public void StartBurstLwf(){

		if (mBattleBurstLwf == null)
		{
			GameObject go = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
			mBattleBurstLwf = go.GetComponent<UILWFObject>();

			mBattleBurstLwf.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_burst.lwfdata/battle_burst", 19, false, null);

			mBattleBurstLwf.setLwfEventHandle("End", () => {
				mBattleBurstLwf.gameObject.SetActive(false);
			});

			go.AddComponent<LwfControlBattle>();
		}

		mBattleBurstLwf.gameObject.SetActive(true);

		mBattleBurstLwf.play();

		mLacrymaManager.StartBurstTime();

	}


	/// <summary>
	/// Resets the cut-in count, marks the first turn, and un-pauses the action, combo and
	/// heat-gauge timers before the start animation plays.
	/// </summary>
	private void BattleStartInit(){

		mCutinCount = 0;

		mIsFarstTurn = true;

		mLacrymaManager.SetStart(false);

		mLacrymaManager.SetActionTimePause(false);

		mLacrymaManager.SetComboTimePause(false);

		mLacrymaManager.SetHeatGaugeTimePause(false);

		this.ResetSpUseIndexList();
	}

	/// <summary>
	/// Sets BATTLE_START_WAIT right after starting the animation. The animation's finish callback
	/// later hides it and moves to BATTLE_START_END, so the END state always follows the WAIT
	/// state.
	/// </summary>
	private void BattleStart(){
		
		BattleStartInit();
		
		if(mBattleStartLwf == null){
			GameObject go = NGUITools.AddChild(mUiRootObject, mLwfWidgetPrefab);
			mBattleStartLwf = go.GetComponent<UILWFObject>();
			
			mBattleStartLwf.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_start.lwfdata/battle_start", 20, false, () => {
				mBattleStartLwf.gameObject.SetActive(false);
				SetState(BATTLE_STATE.BATTLE_START_END);
			});

			go.AddComponent<LwfControlBattle>();
		}
		
		mBattleStartLwf.gameObject.SetActive(true);
		
		mBattleStartLwf.play();

		string seName = Instance.GetSeName(BattleDefine.BATTLE_SE.SE_BATTLE_START);
		
		CSoundManager.PlaySe( seName );

		SetState(BATTLE_STATE.BATTLE_START_WAIT);

	}
	
	

	/// <summary>
	/// EnemyFarstAttack decides which side opens the battle: true gives the first turn to the enemy
	/// part, and false gives it to the player.
	/// </summary>
	private void BattleStartEnd(){

		if (EnemyFarstAttack())
		{
			SetState(BATTLE_STATE.ENEMY_PART);
		}
		else
		{
			SetState(BATTLE_STATE.PLAYER_TURN_START);
		}
	}

	/// <summary>
	/// For every enemy in the current stage, re-evaluates each trigger of each AI rule.
	/// TriggerValue is a string array matched by index to TriggerType, and each trigger is set or
	/// removed by that index. After all enemies are updated, SelectAi is called.
	/// </summary>
	public void CheckEnemyAiTrigger(){
		
		for(int i = 0; i < mEnemyCahraStates[mStageNo].Length; i++){
			
			BattleEnemyData charaData = mEnemyCahraStates[mStageNo][i];
			
			if(charaData.AiData != null ){
				
				BattleEnemyAiData[] aiData = charaData.AiData;
				for(int j = 0; j < aiData.Length; j++){

					//トリガーごとのループにする
					AI_TRIGGER_TYPE[] trigger = aiData[j].TriggerType;
					string[] value = aiData[j].TriggerValue;

					for(int k = 0; k < trigger.Length; k++){

						switch(trigger[k]){
							
						case AI_TRIGGER_TYPE.NONE:
							break;

						// The value is a percentage of MaxHp. For example, MaxHp 1000 with "30"
						// triggers while Hp is 300 or less.
						case AI_TRIGGER_TYPE.HP_DOWN_RATE:
							//HP
							
							//値を数値にして比較
							if(charaData.Hp <= charaData.MaxHp * (float.Parse(value[k], CultureInfo.InvariantCulture)/100.0f)){
								aiData[j].SetTrigger(k);
							}
							else{
								aiData[j].RemoveTrigger(k);
							}
							break;

						// Turns are counted from mStartTurnNum. For example, a start of 2, a
						// current turn of 4 and a value of "3" give 2 elapsed turns, which is 3 or
						// fewer, so the trigger is set.
						case AI_TRIGGER_TYPE.TURN:

							//ターン
							if((mTurnNum - mStartTurnNum) <= int.Parse(value[k])){
								aiData[j].SetTrigger(k);
							}
							else{
								aiData[j].RemoveTrigger(k);
							}
							break;

						// Fires every Nth elapsed turn, including turn 0. For example, "3" fires
						// when 0, 3, 6 and so on turns have passed. A value of "0" makes the
						// modulo throw DivideByZeroException.
						case AI_TRIGGER_TYPE.TURN_ELAPSED:
							//経過ターン
							if(((mTurnNum - mStartTurnNum) % int.Parse(value[k])) == 0){
								aiData[j].SetTrigger(k);
							}
							else{
								aiData[j].RemoveTrigger(k);
							}
							break;
							
						// Stays set while the rule has been chosen fewer times than the value. For
						// example, "2" allows two selections, and SelectAi raises the count each
						// time the rule is chosen.
						case AI_TRIGGER_TYPE.TRIGGER_COUNT:
							//発動回数
							int count = aiData[j].GetTriggerCount();
							if(int.Parse(value[k]) > count){
								aiData[j].SetTrigger(k);
							}
							else{
								aiData[j].RemoveTrigger(k);
							}
							break;
							
						}

					}
				}
			}
		}
		
		//敵選ぶ
		SelectAi();
		
	}
	
	/// <summary>
	/// For each enemy in the current stage whose Turn is 0, chooses one rule from its AI group by
	/// weighted random and records it with SetAiIndex. Enemies with no rule in their group that is
	/// both matching and triggered keep their current index.
	/// </summary>
	public void SelectAi(){
		//敵選ぶ
		for(int i = 0; i < mEnemyCahraStates[mStageNo].Length; i++){
			
			BattleEnemyData charaData = mEnemyCahraStates[mStageNo][i];
			
			if(charaData.AiData != null && charaData.Turn == 0){
				
				BattleEnemyAiData[] aiData = charaData.AiData;
				
				int select = 0;
				
				int priority = 0;

				// Keeps only the triggered rules of the enemy's current group, and tracks their
				// highest Priority starting from 0. If every such rule has a negative priority,
				// priority stays 0 and the next filter leaves the list empty.
				List<BattleEnemyAiData> dataList = new List<BattleEnemyAiData>(aiData).FindAll(n => {
					if(n.Group.Equals(charaData.GetAiGroup()) && n.GetIsTrigger()){
						
						if(n.Priority >= priority){
							priority = n.Priority;
							
						}
						
						return true;
					}
					return false;
				});
				
				// Only the rules at the highest priority remain as candidates.
				dataList = dataList.FindAll(n =>{
					
					
					if(n.Priority == priority){
						return true;
					}
					
					return false;
				});
				
				//重みの合計値を計算
				int weightmax = 0;
				
				dataList.ForEach( n =>{
					
					weightmax += n.PriorityProb;
					
				});
				
				//乱数決め
				int ransu = UnityEngine.Random.Range(0, weightmax);
				
				int cnt = 0;
				
				for (int j = 0; j < dataList.Count; j++)
				{
					cnt += dataList[j].PriorityProb;
					
					if (ransu < cnt)
					{
						select = j;
						break;
					}
					
				}

				// If no rule matched, dataList is empty and this enemy keeps its current action.
				if(dataList.Count == 0){
					continue;
				}
				// Each selection counts against the rule's TRIGGER_COUNT limit on the next
				// evaluation.
				int count = dataList[select].GetTriggerCount();
				count++;
				dataList[select].SetTriggerCount(count);

				string nextGroup = dataList[select].NextGroup;

				// An empty NextGroup keeps the enemy in its current group.
				if(!string.IsNullOrEmpty(nextGroup)){
					charaData.SetAiGroup(nextGroup);
				}
				
				// The chosen rule is found again in the full AiData array by AiId, and the first
				// match wins. Its position there, not its position in the filtered list, is the
				// index that gets stored.
				int index = 0;
				for(int j = 0; j < charaData.AiData.Length; j++){
					if(charaData.AiData[j].AiId.Equals(dataList[select].AiId)){
						index = j;
						break;
					}
				}
				
				charaData.SetAiIndex(index);

				dataList.Clear();
				dataList = null;
			}
		}
	}
}
