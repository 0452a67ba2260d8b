/*
 * Tracks the player's battle HP and drives the HP gauge and heal effect in the battle UI. Init
 * must run first, because it finds the gauge and creates the heal effect that every other method
 * uses. Damage and Heal keep HP between 0 and the maximum that SetHpGauge sets.
 */
using SydeRel;
using System;
using UnityEngine;

public class BattlePlayerData
{
	private float mHp;

	private float mMaxHp;

	private PlayerHpGage mPlayerHpGage;

	private UILWFObject mHealLwf;

	public float Hp
	{
		get
		{
			return mHp;
		}
	}

	public float MaxHp
	{
		get
		{
			return mMaxHp;
		}
	}

	public PlayerHpGage PlayerHpGage
	{
		get
		{
			return mPlayerHpGage;
		}
	}

	public void Init()
	{
		// Finds the gauge under the battle UI's "Bottom" object and adds the heal effect as its
		// child. The effect starts inactive and its callback hides it again, so Heal activates it
		// on each call.
		GameObject gameObject = FTBSUtility.FindObject(BattleSceneManager.Instance.BattleUiObj, "Bottom");
		mPlayerHpGage = FTBSUtility.FindObject(gameObject, "PlayerHpgage").AddComponent<PlayerHpGage>();
		GameObject lwfWidgetPrefab = BattleSceneManager.Instance.LwfWidgetPrefab;
		GameObject gameObject2 = mPlayerHpGage.gameObject;
		GameObject gameObject3 = NGUITools.AddChild(gameObject2, lwfWidgetPrefab);
		mHealLwf = gameObject3.GetComponent<UILWFObject>();
		mHealLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_player_hp_eff_heal.lwfdata/battle_player_hp_eff_heal", Vector3.zero, 9, false, delegate
		{
			mHealLwf.SetActive(false);
		});
		gameObject3.AddComponent<LwfControlBattle>();
		gameObject3.SetActive(false);
	}

	public void SetHpGauge(float now, float max)
	{
		mPlayerHpGage.Init(now, max);
		mMaxHp = max;
		// The gauge receives now unclamped while mHp is clamped; for example, now 1200 with max
		// 1000 stores 1000.
		mHp = Mathf.Clamp(now, 0f, mMaxHp);
	}

	public void Damage(float num)
	{
		// During the tutorial, in any state except TUTORIAL_QUEST_SELECT3, HP cannot fall below 1.
		// For example, 50 HP taking 80 damage ends at 1 there and at 0 elsewhere.
		if (SingletonTemplate<TutorialManager>.Instance.IsTutorial && SingletonTemplate<TutorialManager>.Instance.GetState() != TutorialManager.TUTORIAL_STATE.TUTORIAL_QUEST_SELECT3)
		{
			mHp = Mathf.Clamp(mHp - num, 1f, mMaxHp);
		}
		else
		{
			mHp = Mathf.Clamp(mHp - num, 0f, mMaxHp);
		}
		mPlayerHpGage.SetValue(mHp);
		mPlayerHpGage.SetVib(delegate
		{
			mPlayerHpGage.EndHpGaugeEffect();
		});
		// The effect receives the negated amount truncated to int, so 80.6 damage passes -80.
		mPlayerHpGage.StartHpGaugeEffect((int)(0f - num), null, false);
	}

	public void Heal(float num, bool quick = false)
	{
		mHp = Mathf.Clamp(mHp + num, 0f, mMaxHp);
		mPlayerHpGage.SetValue(mHp);
		if (!quick)
		{
			mPlayerHpGage.EndHpGaugeEffect();
		}
		mHealLwf.SetActive(true);
		mHealLwf.play();
		string seName = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_HEAL_1);
		// The larger heal sound depends on the requested amount, not the HP actually restored.
		// With max 1000, a heal of 600 picks SE_HEAL_2, while 500 keeps SE_HEAL_1 because the test
		// is strictly greater.
		if (num > mMaxHp * 0.5f)
		{
			seName = BattleSceneManager.Instance.GetSeName(BattleDefine.BATTLE_SE.SE_HEAL_2);
		}
		CSoundManager.PlaySe(seName);
	}

	public void HealUI(float num, Action endAct = null, bool quick = false)
	{
		mPlayerHpGage.StartHpGaugeEffect((int)num, endAct, quick);
	}

	public PlayerHpGage GetHpGauge()
	{
		return mPlayerHpGage;
	}

	public void ResetHealUI()
	{
		mPlayerHpGage.EndHpGaugeEffect();
	}
}
