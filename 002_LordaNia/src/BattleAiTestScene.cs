/*
 * Offers a debug screen for stepping through an enemy's battle AI. An enemy id is typed in, its AI
 * entries are loaded, and the HP percent and turn number are set by hand. Pressing Check runs
 * CheckTrigger, which records a result for each condition on each loaded entry. It then runs
 * SelectAi, which picks among the triggered entries of the current group and returns an index into
 * mData. The chosen index, the candidate list in mTriggerAiData and the current group string
 * persist between checks, so repeated checks follow group changes and trigger counts until Reset.
 */
using UnityEngine;
using System.Globalization;

public class BattleAiTestScene : MonoBehaviour {

	/// <summary>
	/// Pre-filled enemy id; it is edited through the text field in OnGUI and used as the lookup key
	/// when Load Enemy AI is pressed.
	/// </summary>
	private string mEnemyId = "50000";

	private BattleEnemyAiData[] mData;

	[Range(0f,100f)]
	private float mHpPar;

	private int mTurnCount;

	/// <summary>
	/// Index into mData of the last chosen entry; -1 means nothing is chosen and hides the result
	/// panels.
	/// </summary>
	private int mSelectIndex;

	private Vector2 mScrollPosition = Vector2.zero;

	/// <summary>
	/// Group an entry must belong to for SelectAi to consider it; it starts at "A" and moves to a
	/// chosen entry's NextGroup.
	/// </summary>
	private string mGroupStr;

	private System.Collections.Generic.List<BattleEnemyAiData> mTriggerAiData;
	private EnemyDataManager mEnemyManager;
	// Use this for initialization
	void Start () 
	{
		// Reset puts the turn, HP, group and selection at their starting values; the manager is
		// then created and loaded before any button press can query it.
		Reset ();
		mEnemyManager = new EnemyDataManager ();
		mEnemyManager.Load ();


	}

	private void Reset()
	{
		// Clears the loaded data and selection and restarts at turn 1, 100 % HP and group "A"; it
		// is called on start, after each successful load, from the Reset button and on destroy.
		mTriggerAiData = null;
		mGroupStr = "A";
		mData = null;
		mTurnCount = 1;
		mHpPar = 100f;
		mSelectIndex = -1;

	}
	
	void OnGUI () 
	{
		// The button is evaluated first, so it is always drawn; the id check only blocks the load.
		if(GUILayout.Button("Load Enemy AI") && !string.IsNullOrEmpty(mEnemyId))
		{
			var masterAiDataArray = mEnemyManager.GetEnemyAiData(mEnemyId);

			// An unknown id logs a warning and leaves earlier data in place, because Reset is
			// reached only after a successful lookup.
			if(masterAiDataArray == null)
			{
				Debug.LogWarning("No Enemy ID " + mEnemyId);
				return;
			}
			
			Reset();
			// Each master entry gets its own BattleEnemyAiData, and trigger flags and counts from
			// later checks live on these objects; loading again replaces them with new ones.
			mData = new BattleEnemyAiData[masterAiDataArray.Count];

			for(int cnt = 0;cnt < mData.Length;cnt++)
			{
				mData[cnt] = new BattleEnemyAiData(masterAiDataArray[cnt]);
			}

			Debug.Log("Load Enemy ID " + mEnemyId);


		}

		mEnemyId = GUILayout.TextField(mEnemyId);






		if(mData != null)
		{

			bool check = false;

			GUILayout.BeginHorizontal();

			GUILayout.BeginVertical();
			
			
			GUILayout.BeginHorizontal();
			if(GUILayout.Button("Check"))
			{
				check = true;
			}
			if(GUILayout.Button("Reset"))
			{
				Reset ();
				return;
			}
			GUILayout.EndHorizontal();


			// The slider edits a local copy that is stored back only when it changes; the label
			// above it shows the value from before this frame's slider input.
			float hpPar = mHpPar;
			
			
			GUILayout.Label("Hp " + hpPar + " %");
			
			
			hpPar = GUILayout.HorizontalSlider(hpPar,0f,100f);
			
			if(hpPar != mHpPar)
			{
				mHpPar = hpPar;
			}
			


			GUILayout.Label("Turn");

			GUILayout.BeginHorizontal();
			int turn = mTurnCount;
			
			if(GUILayout.Button("<<"))
			{
				// Stepping back stops at 0; both arrows work from mTurnCount, so one press moves
				// exactly one turn.
				turn = Mathf.Clamp(mTurnCount - 1 , 0, int.MaxValue);
			}
			
			GUILayout.Label("Turn : " + turn);
			
			
			if(GUILayout.Button(">>"))
			{
				turn = Mathf.Clamp(mTurnCount + 1 , 0, int.MaxValue);
			}
			
			if(turn != mTurnCount)
			{
				mTurnCount = turn;
			}

			if(GUILayout.Button("Reset"))
			{
				mTurnCount = 1;
			}

			GUILayout.EndHorizontal();

			GUILayout.EndVertical();
			
			
			// Checking runs after the controls so it uses this frame's HP and turn; CheckTrigger
			// must come first because SelectAi reads the results it leaves on each entry.
			if(check)
			{
				CheckTrigger();
				mSelectIndex = SelectAi();
			}
			
			if(mSelectIndex != -1)
			{
				GUILayout.BeginVertical();

				mScrollPosition = GUILayout.BeginScrollView(mScrollPosition);
				{
					// Sum of PriorityProb over the candidates, used below to show each one's
					// chance; for example, weights 30 and 70 show as 30 % and 70 %.
					int weight = 0;
					mTriggerAiData.ForEach(n =>
					                       {
						weight += n.PriorityProb;
					});
					
					
					GUILayout.Label ("===================");
					GUILayout.Label ("トリガー範囲のAIデータ");
					GUILayout.Label ("===================");
					
					
					mTriggerAiData.ForEach(n =>
					                       {
						GUILayout.Label("----");
						GUILayout.Label("Ai Id : " + n.AiId);
						
						if(n.SpIndex !=0)
						{
							GUILayout.Label("Sp Id : " + n.SpIndex);
						}
						else
						{
							GUILayout.Label("Normal Atk");
						}
						
						for(int cnt = 0;cnt < n.TriggerType.Length;cnt++)
						{
							GUILayout.Label ("Trigger : " + n.TriggerType[cnt] + " : Value : " + n.TriggerValue[cnt]);
						}
						
						GUILayout.Label ("Priority : " + n.Priority);
						GUILayout.Label ("Priority Prob : " + (((float)n.PriorityProb / weight) * 100) + " %");
						GUILayout.Label ("Group : " + n.Group);
						GUILayout.Label ("Next Group : " + n.NextGroup);
						
						GUILayout.Label("----");
					});
				}
				GUILayout.EndScrollView();

				GUILayout.EndVertical();



				GUILayout.BeginVertical();

				GUILayout.Label ("================");
				GUILayout.Label ("選択されたAIデータ");
				GUILayout.Label ("================");
				
				// mSelectIndex points into mData, not into the candidate list, so this shows the
				// first mData entry with the chosen AiId.
				GUILayout.Label("Use Ai Id : " +  mData[mSelectIndex].AiId);
				
				if(mData[mSelectIndex].SpIndex !=0)
				{
					GUILayout.Label("Sp Id : " + mData[mSelectIndex].SpIndex);
				}
				else
				{
					GUILayout.Label("Normal Atk");
				}
				
				GUILayout.Label ("Group : " + mData[mSelectIndex].Group);
				GUILayout.Label ("Next Group : " + mData[mSelectIndex].NextGroup);
				
				GUILayout.Label("Trigger Count : " + mData[mSelectIndex].GetTriggerCount());
				GUILayout.EndVertical();

				
				
			}
			GUILayout.EndHorizontal();
		}
	}

	void OnDestroy()
	{
		Reset();
	}



	/// <summary>
	/// AIの条件判定
	/// </summary>
	private void CheckTrigger()
	{
		//条件判定
		BattleEnemyAiData[] datas = mData;
		
		for(int cnt = 0;cnt < datas.Length;cnt++)
		{
			// Each entry has parallel arrays of trigger types and value strings; the result for
			// condition cnt2 is recorded at that same index.
			AI_TRIGGER_TYPE[] triggertype = datas[cnt].TriggerType;
			string[] trigger = datas[cnt].TriggerValue;
			
			for(int cnt2 = 0;cnt2 < triggertype.Length;cnt2++)
			{
				switch(triggertype[cnt2])
				{
				//トリガー有り得ません
				case AI_TRIGGER_TYPE.NONE:
					break;
					//HPの減った％でトリガー
				case AI_TRIGGER_TYPE.HP_DOWN_RATE:
					// The HP condition holds while HP is at or below the value: with "30", HP 25
					// sets it and HP 40 removes it. Values are parsed with the invariant culture,
					// and a string that does not parse throws a FormatException.
					if(mHpPar <= float.Parse(trigger[cnt2], CultureInfo.InvariantCulture))
					{
						datas[cnt].SetTrigger(cnt2);
					}
					else
					{
						datas[cnt].RemoveTrigger(cnt2);
					}
					break;
					
					//スキルを使用したターンでトリガー
				case AI_TRIGGER_TYPE.TURN:
					// TURN holds while the turn is at most the value, so value 3 holds on turns 1
					// to 3; TURN_ELAPSED below is the reverse and holds from that turn on.
					if(mTurnCount <= int.Parse(trigger[cnt2]))
					{
						datas[cnt].SetTrigger(cnt2);
					}
					else
					{
						datas[cnt].RemoveTrigger(cnt2);
					}
					break;
					//戦闘開始からターンの経過でトリガー
				case AI_TRIGGER_TYPE.TURN_ELAPSED:
					if(mTurnCount >= int.Parse(trigger[cnt2]))
					{
						datas[cnt].SetTrigger(cnt2);
					}
					else
					{
						datas[cnt].RemoveTrigger(cnt2);
					}
					break;
					//トリガーしたカウント
				case AI_TRIGGER_TYPE.TRIGGER_COUNT:
					// TRIGGER_COUNT holds while the entry has fired fewer times than the value;
					// SelectAi raises the count, so with value 2 the entry stops qualifying after
					// two selections.
					int count = datas[cnt].GetTriggerCount();
					
					if(int.Parse(trigger[cnt2]) > count)
					{
						datas[cnt].SetTrigger(cnt2);
					}
					else
					{
						datas[cnt].RemoveTrigger(cnt2);
					}
					break;
				}
			}
			
			// This only logs; SelectAi reads the combined result again.
			if(datas[cnt].GetIsTrigger())
			{
				
				Debug.Log ("AI発動条件満たした : AI id " + datas[cnt].AiId + " : " + datas[cnt].GetIsTrigger());
			}
		}
	}

	/// <summary>
	/// AIをLIST内から調べて優先する物を発動する
	/// </summary>
	private int SelectAi()
	{
		// Index into tmpData of the chosen candidate. It stays 0 when the loop never matches,
		// which happens when all weights are 0, since Random.Range(0, 0) returns 0.
		int max = 0;
		
		//グループと判定を満たしたAIを取得
		//GroupLIstの構築
		
		
		int priority = 0;
		// The first pass keeps triggered entries of the current group and tracks the largest
		// Priority among them, starting from 0.
		System.Collections.Generic.List<BattleEnemyAiData> tmpData
			= new System.Collections.Generic.List<BattleEnemyAiData>(mData).FindAll(n =>
		                                                                         {
			if(n.Group.Equals(mGroupStr) && n.GetIsTrigger())
			{
				//データのプライオリティ判定
				if(n.Priority >= priority)
				{
					priority = n.Priority;
				}
				
				return true ;
			}
			return false;
		});			
		
		
		// The second pass keeps only entries at that priority; priorities 2, 5 and 5 leave the two
		// 5s. The result is also stored for display in OnGUI.
		mTriggerAiData = tmpData = tmpData.FindAll(n =>
		                                           {
			if(n.Priority == priority)
			{
				return true;
			}
			return false;
		});

		// With no candidate, -1 is returned and the group and trigger counts stay unchanged.
		if(tmpData.Count == 0)
		{
			return -1;
		}
		
		
		int weightmax = 0;
		
		tmpData.ForEach(n =>
		                {
			weightmax += n.PriorityProb;
		});
		
		
		// This is a weighted pick: integer Random.Range excludes the upper bound, so point lies in
		// [0, weightmax). With weights 30 and 70, points 0-29 pick the first entry and 30-99 the
		// second.
		int point = Random.Range(0 , weightmax);
		Debug.Log("Random Value : " + point);
		
		int loopAdd = 0;

		for(int cnt = 0;cnt < tmpData.Count; cnt++)
		{
			loopAdd +=  tmpData[cnt].PriorityProb;
			
			if(point < loopAdd)
			{
				max = cnt;
				break;
			}
		}
		
		
		Debug.Log ("Select Ai Id : " + tmpData[max].AiId);
		
		//発動したAIのトリガー数を増やす
		{
			// Raising the count feeds the TRIGGER_COUNT condition on the next check.
			int Count = tmpData[max].GetTriggerCount();
			Count++;
			tmpData[max].SetTriggerCount(Count);
		}
		
		// An empty NextGroup keeps the current group.
		if(string.IsNullOrEmpty(tmpData[max].NextGroup) == false)
		{
			mGroupStr = tmpData[max].NextGroup;
			Debug.Log ("Group Change Next Group -> " +tmpData[max].NextGroup);
			
		}

		int setIndex = 0;

		// The pick is mapped back to mData by AiId, taking the first match, so entries that share
		// an AiId all map to the earliest one.
		for(int cnt = 0;cnt < mData.Length;cnt++)
		{
			if(mData[cnt].AiId.Equals(tmpData[max].AiId))
			{
				setIndex = cnt;
				break;
			}
		}
		
		
		return setIndex;
	}
	
	
}
