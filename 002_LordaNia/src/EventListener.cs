/*
 * Passes UI events on to the MV_Model_PL component of the scene object named ModelControl. Each
 * public handler makes one matching call and adds no logic of its own.
 */
using UnityEngine;

using ModelViewer;

public class EventListener : MonoBehaviour {

	MV_Model_PL mvModelPl;
	
	// Use this for initialization
	void Start ()
	{
		GameObject modelControlObject 	= GameObject.Find( "ModelControl" );
		// If no object named ModelControl exists, Find returns null and this line throws. Every
		// handler relies on mvModelPl being set here.
		mvModelPl 						= modelControlObject.GetComponent<MV_Model_PL>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	//ユニットIDが変更されたとき
    public void UnitIDChange()
    {
		mvModelPl.UnitIDChange( string.Empty );
    }
	
	//モーションIDが変更されたとき
	public void MotionIDChange()
    {
		mvModelPl.MotionIDChange();
    }
	
	//クエストID決定ボタンが押されたとき
	public void QuestIDButtonClicked()
	{
		mvModelPl.QuestIDButtonClicked();
	}
	
	//ユニットID決定ボタンが押されたとき
	public void UnitIDButtonClicked()
	{
		mvModelPl.UnitIDButtonClicked();
	}
	
	//戦闘IDが変更されたとき
	public void BattleIDChange()
	{
		mvModelPl.BattleIDChange();
	}

	//モンスターのモーションが変更されたとき
	public void EnemyMotionIDChange()
	{
		mvModelPl.EnemyMotionIDChange();
	}
	
	public void EnemyModelIDChange(){
	}

}
