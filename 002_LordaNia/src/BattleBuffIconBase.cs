/*
 * Keeps a grid of buff icons matched to the buffs held by all battle characters. Awake finds the
 * grid, sets it to unsorted with 11 icons per line, creates the list and loads the icon prefab.
 * CheckBuffIcon rebuilds the list of buffs to show from BattleSceneManager's characters. It then
 * adds or destroys icons until the grid holds one child per entry, named "0" to "n-1". Finally it
 * refreshes each icon with remaining turns (data.Turn minus the current turn) and repositions the
 * grid.
 */
using UnityEngine;
using System.Collections.Generic;
using SydeRel;

public class BattleBuffIconBase : MonoBehaviour 
{
	private List<BattleSkillEffectData>	mBuffSkillEffectList = null;
	private UIGrid						mGrid				= null;
	private GameObject					mBuffIconPrefab		= null;
	// Use this for initialization
	void Awake () 
	{
		mGrid = FTBSUtility.FindObject(gameObject, "Grid").GetComponent<UIGrid>();
		mGrid.sorting = UIGrid.Sorting.None;
		mGrid.maxPerLine = 11;

		mBuffSkillEffectList = new List<BattleSkillEffectData>();

		mBuffIconPrefab = FTBSUtility.getResource("AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleBuffIcon.prefab", typeof(GameObject)) as GameObject;
		// Attaches BattleBuffIcon to the loaded prefab, so AddBuffIcon and CheckBuffIcon can fetch
		// it from each icon.
		mBuffIconPrefab.AddComponent<BattleBuffIcon>();
	}
	
	public void CheckBuffIcon(int turn) 
	{
		// The previous list size equals the number of icons now in the grid, so it is saved before
		// Clear to decide whether to add or remove icons.
		int num = mBuffSkillEffectList.Count;
		mBuffSkillEffectList.Clear();

		List<int> uid_list = new List<int>();
		BattleSceneManager.Instance.CharaStates.ForEach(
			n =>
			{
				if(n != null)
				{
					List<BattleSkillEffectData> sedatalist = n.GetSkillEffectList();
					if(sedatalist != null)
					{
						sedatalist.ForEach(
							data =>
							{
								// A buff is shown once per Uid even when several characters hold
								// it. Entries with Turn 0 and types CheckBuffDisp rejects are
								// skipped.
								if(data.IsBuffSkill && (data.Turn != 0) && !uid_list.Contains(data.Uid) && CheckBuffDisp(data.SkillEffectType))
								{
									uid_list.Add(data.Uid);
									mBuffSkillEffectList.Add(data);
								}
							}
						);
					}
				}
			}
		);
		uid_list.Clear();
		uid_list = null;

		// Example: previously 2 icons and now 5 buffs, so icons "2", "3" and "4" are created.
		// Existing icons keep their names.
		if(num < mBuffSkillEffectList.Count)
		{
			int addNum = mBuffSkillEffectList.Count - num;
			for(int i = 0; i < addNum; ++i)
			{
				AddBuffIcon(num + i, mBuffSkillEffectList[num+i].SkillEffectType, mBuffSkillEffectList[num+i].Turn - turn, mBuffSkillEffectList[num+i].Value);
			}
		}
		else if(num > mBuffSkillEffectList.Count)
		{
			// Example: previously 5 and now 3, so "4" then "3" are destroyed. The loop below only
			// looks up names below the new count.
			for(int i = num; i > mBuffSkillEffectList.Count; --i)
			{
				RemoveBuffIcon(i-1);
			}
		}

		// Every icon is rewritten by position because list order can change between calls, so icon
		// "0" may now show a different buff.
		for(int i = 0; i < mBuffSkillEffectList.Count; ++i )
		{
			GameObject bufficon = FTBSUtility.FindObject(mGrid.gameObject, i.ToString());
			BattleBuffIcon buffiocn_s = bufficon.SafeGetComponent<BattleBuffIcon>();
			buffiocn_s.SetBattleBuffIcon(i, mBuffSkillEffectList[i].SkillEffectType, mBuffSkillEffectList[i].Turn - turn, mBuffSkillEffectList[i].Value);
		}

		mGrid.Reposition();
	}

	/// <summary>
	/// Accepts attack and damage modifiers and the six start/end/battle-start HP damage types.
	/// These are the same types BattleBuffIcon has sprites for.
	/// </summary>
	private bool CheckBuffDisp(SKILL_EFFECT_TYPE type)
	{
		switch( type )
		{
			case SKILL_EFFECT_TYPE.ATK_RATE:
			case SKILL_EFFECT_TYPE.ATK_VALUE:
			{
				return true;
			}
			case SKILL_EFFECT_TYPE.DAMAGE_RATE:
			case SKILL_EFFECT_TYPE.DAMAGE_VALUE:
			{
				return true;
			}
			case SKILL_EFFECT_TYPE.TURN_START_DAMAGE_VALUE:
			case SKILL_EFFECT_TYPE.TURN_START_DAMAGE_RATE:
			case SKILL_EFFECT_TYPE.TURN_END_DAMAGE_VALUE:
			case SKILL_EFFECT_TYPE.TURN_END_DAMAGE_RATE:
			case SKILL_EFFECT_TYPE.BATTLE_START_DAMAGE_VALUE:
			case SKILL_EFFECT_TYPE.BATTLE_START_DAMAGE_RATE:
			{
				return true;
			}
			default:
			{
				return false;
			}
		}
	}

	public void AddBuffIcon(int index, SKILL_EFFECT_TYPE type, int turn, float value) 
	{
		GameObject createIcon = FTBSUtility.createUIGameObject(mGrid.gameObject, "AssetBundleData/Scene/Battle/Prefab/UI/BattleUI/BattleBuffIcon.prefab");
		BattleBuffIcon buffiocn_s = createIcon.SafeGetComponent<BattleBuffIcon>();
		buffiocn_s.SetBattleBuffIcon(index, type, turn, value);
	}

	/// <summary>
	/// Finds the icon by the name SetBattleBuffIcon gave it, so icons must have been named through
	/// that method.
	/// </summary>
	public void RemoveBuffIcon(int index)
	{
		GameObject deleteIcon = FTBSUtility.FindObject(mGrid.gameObject, index.ToString());
		Destroy(deleteIcon);
		deleteIcon = null;
	}

}
