/*
 * Plays the start of a player turn. Start_In_Start shows the turn animation and fades in the
 * battle-time number and its background. Start_In_End fades the background out. Start_Move_Start
 * flies the number to the time gauge while shrinking it, then plays a drop effect there and runs
 * the callback given to SetMoveEndAct. Battle pause events freeze the number's move, scale and
 * both fades together.
 */
using UnityEngine;

using SydeRel;

/// <summary>
/// プレイヤーターン開始前
/// </summary>
public class PlayerTurnStart : MonoBehaviour
{

#region 変数

	/// <summary>
    /// バトル時間の色変え
    /// </summary>
	private ColorChange mBattleTimeColorChange;
	
	/// <summary>
	/// バトル時間の背景の色変え
	/// </summary>
	private ColorChange mBattleTimeSprColorChange;
	
    /// <summary>
    /// バトル時間
    /// </summary>
	private UISpriteNumber mBattleTime;
	
	private UISprite mBattleTimeSpr;


    /// <summary>
    /// バトル時間オブジェクト
    /// </summary>
	private GameObject mBattleObj;

    /// <summary>
    /// バトル時間位置調整
    /// </summary>
	private MoveObject mBattleObjMove;

    /// <summary>
    /// バトル時間数値オブジェクト
    /// </summary>
	private GameObject mBattleNumObj;

    /// <summary>
    /// バトル時間数値位置調整
    /// </summary>
	private MoveObject mBattleNumObjMove;

    /// <summary>
    /// Captured in Awake. Each turn start moves the number back here, because the previous move
    /// leaves it at the time gauge with scale 0.
    /// </summary>
    private Vector3 mInitPos;
    
    
	
	/// <summary>
	/// プレイヤーターン開始LWF
	/// </summary>
	private UILWFObject mPlayerTurnLwf;
	
	/// <summary>
	/// LWF終了アクション
	/// </summary>
    private System.Action mLwfEndAct = () => { };
    
    /// <summary>
	/// バトル時間ドロップLWF
	/// </summary>
	private UILWFObject mBattleDropEffLwf;
	
    /// <summary>
    /// 移動終了アクション
    /// </summary>
    private System.Action mMoveEndAct = () =>{ };
    
#endregion

#region FE

    void Awake()
    {
        mBattleTime = FTBSUtility.FindObject(gameObject, "BattleTime").GetComponent<UISpriteNumber>();
        mInitPos = mBattleTime.GetLocalPosition();
        
        mBattleTimeColorChange = mBattleTime.AddComponent<ColorChange>();

		mBattleTimeSpr = FTBSUtility.FindObject(gameObject, "BattleTimeTexture").GetComponent<UISprite>();
		mBattleTimeSprColorChange = mBattleTimeSpr.AddComponent<ColorChange>();
		
        //LWF作成
		if(mPlayerTurnLwf == null)
		{
			// Both LWF animations are created under this object from the battle scene's shared
			// prefab. Each one hides itself in its end callback so it can be played again.
			GameObject obj = NGUITools.AddChild(gameObject, BattleSceneManager.Instance.LwfWidgetPrefab);
			mPlayerTurnLwf = obj.GetComponent<UILWFObject>();
			mPlayerTurnLwf.SetLwfResouceScreen("AssetBundleData/Scene/Battle/LWF/Battle/battle_player_turn.lwfdata/battle_player_turn", 20, false, () =>{
			
                mLwfEndAct.Call();
                mPlayerTurnLwf.SetActive(false);
			
			});
			obj.AddComponent<LwfControlBattle>();
		}
		mPlayerTurnLwf.SetActive(false);

		//LWF作成
		if(mBattleDropEffLwf == null)
		{
			GameObject obj = NGUITools.AddChild(gameObject, BattleSceneManager.Instance.LwfWidgetPrefab);
			mBattleDropEffLwf = obj.GetComponent<UILWFObject>();
			mBattleDropEffLwf.SetLwfResouce("AssetBundleData/Scene/Battle/LWF/Battle/battle_enemy_drop_eff.lwfdata/battle_enemy_drop_eff", Vector3.zero, 20, false, () =>{
			
                mBattleDropEffLwf.SetActive(false);

			});
			obj.AddComponent<LwfControlBattle>();
		}
		mBattleDropEffLwf.SetActive(false);

		// Hidden until Start_In_Start activates it.
		gameObject.SetActive(false);
    }

    void OnEnable()
    {
        BattleSceneManager.AddBattlePauseEvent(OnPause);
    }

    void OnDisable()
    {
        BattleSceneManager.RemoveBattlePauseEvent(OnPause);
    }

    public void OnPause(bool pause)
    {
        SetPause(pause);
    }
#endregion

    /// <summary>
    /// Pauses the number's move and scale and both color fades together, so the sequence stays in
    /// step.
    /// </summary>
    public void SetPause(bool isPause)
    {
        //移動
        MoveObject _moveObj;
        _moveObj = mBattleTime.SafeGetComponent<MoveObject>();
        _moveObj.SetPause(isPause);
        
        //スケール
        ScaleObject _scaleObj;
        _scaleObj = mBattleTime.SafeGetComponent<ScaleObject>();
        _scaleObj.SetPause(isPause);
        
        //色
        mBattleTimeColorChange.SetPause(isPause);
        mBattleTimeSprColorChange.SetPause(isPause);
    }
    
    #region P_TurnStart
    public void SetActive(bool flg)
    {
		gameObject.SetActive(flg);
    }

    void SetBattleTime(int time)
    {
        mBattleTime.upDateNumber(time);
    }

	/// <summary>
	/// Activates the object, stores lwfEndAct and plays the player-turn LWF. It then stops any move
	/// or scale still running, restores the start position and full scale, and fades the number and
	/// its background from clear to white over 1 second.
	/// </summary>
	public void Start_In_Start(int time, int depth, System.Action lwfEndAct)
	{

		gameObject.SetActive(true);

        mLwfEndAct = lwfEndAct;
        
		mPlayerTurnLwf.SetActive(true);
		mPlayerTurnLwf.play();
        
        SetBattleTime(time);

		MoveObject moveObj = mBattleTime.SafeGetComponent<MoveObject>();
		moveObj.Stop();
        
		ScaleObject scaleObj = mBattleTime.SafeGetComponent<ScaleObject>();
		scaleObj.Stop();

		mBattleTime.SetLocalPosition(mInitPos);
        mBattleTime.SetLocalScale(Vector3.one);
        
        mBattleTimeColorChange.StartColorChage(Color.clear, Color.white, 1.0f, ColorChange.CHANGE_STYLE.ONE, 1, () => {

            mBattleTime.color = mBattleTimeColorChange.GetColor() ;

        },()=> {

        });
        
        mBattleTimeSprColorChange.StartColorChage(Color.clear, Color.white, 1.0f, ColorChange.CHANGE_STYLE.ONE, 1, () => {

            mBattleTimeSpr.color = mBattleTimeSprColorChange.GetColor();

        }, () => {

        });

    }
	
	/// <summary>
	/// Fades only the background back to clear; the number keeps its color.
	/// </summary>
	public void Start_In_End()
	{
        mBattleTimeSprColorChange.StartColorChage(Color.white, Color.clear, 1.0f, ColorChange.CHANGE_STYLE.ONE, 1, () => {

            mBattleTimeSpr.color = mBattleTimeSprColorChange.GetColor();

        }, () => {

        });
	}
    
    /// <summary>
    /// Over 1 second, the number moves from mInitPos to the time gauge's local position while
    /// scaling from 1 to 0 with the same easing. On arrival, the drop effect plays at the target
    /// and Start_Move_End runs the action from SetMoveEndAct, so that action needs to be set before
    /// then.
    /// </summary>
    public void Start_Move_Start()
    {
        Start_In_End();

		MoveObject move = mBattleTime.SafeGetComponent<MoveObject>();
		move.Stop();

		ScaleObject scale = mBattleTime.SafeGetComponent<ScaleObject>();
		scale.Stop();

        Vector3 tgtPos = LacrymaManager.Instance.TimeGage.GetLocalPosition();
        move.StartChange(mInitPos, tgtPos, 1.0f, () => {
		
			mBattleTime.SetLocalPosition(move.Now());
		
		}, () => {
		    
			mBattleDropEffLwf.SetActive(true);
			mBattleDropEffLwf.lwfObject.SetLocalPosition(tgtPos);
			mBattleDropEffLwf.play();        

			Start_Move_End();
            
        }, 0f, Easing.TYPE.QUINTIC_IN_OUT);

        scale.StartChange(Vector3.one, Vector3.zero, 1.0f, () => {
		
			mBattleTime.SetLocalScale(scale.Now());

		},()=> {

		}, 0f, Easing.TYPE.QUINTIC_IN_OUT);
    }

    public void Start_Move_End()
    {
        mMoveEndAct.Call();
    }
    
    /// <summary>
    /// Replaces the callback rather than adding to it; the default is an empty action.
    /// </summary>
    public void SetMoveEndAct(System.Action act)
    {
        mMoveEndAct = act;
    }
#endregion

}
