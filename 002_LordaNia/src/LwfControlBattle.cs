/*
 * Pauses and resumes the UILWFObject on the same object with battle pause events, listening only
 * while enabled.
 */
using UnityEngine;

public class LwfControlBattle : MonoBehaviour 
{

	void OnEnable()
	{
		BattleSceneManager.AddBattlePauseEvent( new BattleSceneManager.BattlePauseEvent( OnPause ) );	// 戦闘系の処理は一旦止める
	}
	void OnDisable()
	{
		BattleSceneManager.RemoveBattlePauseEvent( new BattleSceneManager.BattlePauseEvent( OnPause ) );	// 戦闘系の処理は一旦止める
	}
	
	public void OnPause(bool pause )
	{
		// Looked up on each event; if there is none, the event is ignored.
		UILWFObject lwf = GetComponent<UILWFObject>();
		if( null != lwf )
		{
			lwf.setPause( pause );
		}
	}
}
