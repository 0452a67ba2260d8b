/*
 * Plays a raid boss appearance animation, then opens a window for the first boss, where the player
 * can fight, which loads RaidScene, or decline, which runs the caller's callback. Awake builds the
 * animation widget, and StartRaidBossAppear, called after it, stores the boss data, disables all
 * buttons and plays. The window is created on first Open, fills in the boss name, level, HP and
 * banner, pops up, and turns buttons back on when the popup finishes opening. A button closes the
 * window only when its function returns true, and both given here do.
 */
using System;
using UnityEngine;

using SydeRel;

/// <summary>
/// 	 RaidBossAppearを表示します.
/// </summary>
public class RaidBossAppear : MonoBehaviour
{
	private UILWFObject mLwf;

	private LordaNia.CGameClientProtocol.RaidBossInfo[] mRaidBossInfo;

	/// <summary>
	/// Run when the player declines the battle. StartRaidBossAppear replaces it with the caller's
	/// action.
	/// </summary>
	private System.Action onNoAct = () => {};

	/// <summary>
	///  ウィンドウの管理クラス
	/// </summary>
	private RaidBossAppearWindow mAppearWindow = new RaidBossAppearWindow();


	/// <summary>
	/// 初回のみ処理がいる初期化
	/// </summary>
	private void  Awake()
	{
		//表示	
		GameObject 		resource_obj;

		resource_obj		= (GameObject)FTBSUtility.getResource("AssetBundleData/Common/OnMemory/Prefab/LwfWidget.prefab",		typeof(GameObject) );
		

		if (mLwf == null)
		{
			var _ = resource_obj;
			var lwf_obj = NGUITools.AddChild(gameObject
					, _);
			mLwf = lwf_obj.GetComponent<UILWFObject>();
			// When the animation ends, the widget is hidden and the window opens with only
			// mRaidBossInfo[0], so the array must not be empty.
			mLwf.SetLwfResouceScreen("AssetBundleData/Scene/Home/LWF/Quest/quest_raid_boss.lwfdata/quest_raid_boss", 10, false, ()=>{
				lwf_obj.SetActive( false );

				mAppearWindow.Open( gameObject, mRaidBossInfo[0], 
				                   () => { AppManager.LoadLevel("RaidScene");return true;}, 
				                   () => { onNoAct.Call(); return true;} );
			});
			// Kept hidden until StartRaidBossAppear plays it.
			lwf_obj.SetActive(false);
		}
	}

	/// <summary>
	/// 演出を開始します.
	/// </summary>
	public void StartRaidBossAppear(LordaNia.CGameClientProtocol.RaidBossInfo[] boss_info, System.Action noAct)
	{
		mRaidBossInfo = boss_info;
		onNoAct = noAct;

		// Input stays off during the animation. The window's popup-open callback turns it back on.
		UIButtonOnClick.SetAllActive(false);
		
		mLwf.SetActive(true);
		mLwf.play();
	}
	
	
};
public class RaidBossAppearWindow
{
	//親オブジェクト
	private GameObject				mUIWinRootObject;
	private GameObject				mUIWinObject;
	
	FadeBg mFadeBg = new FadeBg();
	
	//------------------------------------------
	//-閉じているか
	public bool IsActive()
	{
		if( mUIWinRootObject != null )
		{
			return mUIWinRootObject.activeSelf;
		}
		return false;
	}
	
	/// <summary>
	/// Index 0 is the battle button and 1 the no-battle button. Any other index throws
	/// IndexOutOfRangeException.
	/// </summary>
	public UIButtonOnClick GetBtn(int idx)
	{
		if( mUIWinRootObject == null )
		{
			return null;
		}
		
		string[]		btn_obj_names	= {
			"BattleBtn",
			"NoBattleBtn",
		};
		
		GameObject		gobj			= FTBSUtility.FindObject(mUIWinRootObject, btn_obj_names[idx]);
		return 			gobj.GetComponent<UIButtonOnClick>();
	}
	
	//------------------------------------------
	//-開く
	public void Open( GameObject ui_root, LordaNia.CGameClientProtocol.RaidBossInfo info, System.Func<bool> btnYesFunc, System.Func<bool> btnNoFunc )
	{
		// The button setup is passed as act, which the private Open runs after the window exists
		// and before its contents are filled.
		Open( ui_root, info, () => 
		    {
				SetBtn("BattleBtn",		btnYesFunc);
				SetBtn("NoBattleBtn",	btnNoFunc );
		});
	}
	private void Open(GameObject ui_root, LordaNia.CGameClientProtocol.RaidBossInfo info, Action act)
	{
		// A call made while the window is showing does nothing.
		if( IsActive() )
		{
			return;
		}
		
		UIButtonOnClick.SetAllActive( false );
		
		if( mUIWinRootObject != null ) 
		{
			mUIWinRootObject.SetActive(true);
		} else {
			mUIWinRootObject 	= FTBSUtility.createUIGameObject(ui_root, "AssetBundleData/Scene/Home/Prefab/UI/RaidUI/RaidUI_AppearWindow.prefab" );
			mUIWinObject		= FTBSUtility.FindObject(mUIWinRootObject, "Window");
		}
		
		act.Call();
		
		// Enemy stats come from the boss's enemy id, as a string, and its level.
		EnemyData enemyData = SingletonTemplate<EnemyDataManager>.Instance.CreateEnemyData(info.enemy_id.ToString(), info.level);
		
		UILabelCustom gl	= FTBSUtility.FindObject( mUIWinObject, "RaidBossName").GetComponent<UILabelCustom>();
		gl.text = enemyData.Name;
		gl	= FTBSUtility.FindObject( mUIWinObject, "RaidBossLv").GetComponent<UILabelCustom>();
		gl.text = enemyData.Lv.ToString();
		gl	= FTBSUtility.FindObject( mUIWinObject, "RaidBossHp").GetComponent<UILabelCustom>();
		gl.text = enemyData.HpValue.ToString();
		
		MasterRaidBossInfoData	rbidat		= SingletonTemplate<RaidManager>.Instance.GetRaidBossInfoMasterData(info.raid_boss_id);
		UITexture				tu			= FTBSUtility.FindObject( mUIWinObject, "RaidBossTexture"	).GetComponent<UITexture>();
		
		// The banner texture path is built from the boss master data's banner name.
		string					texPath		= string.Format("AssetBundleData/Common/OnMemory/Textures/RaidUI/{0}", rbidat.mBannerName);
		
		tu.mainTexture = (Texture2D)FTBSUtility.getResource( texPath, typeof(Texture2D) );
		
		PopupObject popup = mUIWinObject.SafeGetComponent<PopupObject>();
		popup.Open(()=>
		{
			UIButtonOnClick.SetAllActive( true );
		});

		AppManager.FadeBgOn( mFadeBg, mUIWinRootObject, AppManager.FadeBgDepthType.MIN );
		// Records the event to fight and clears the manager's pending raid_boss_appear.
		SingletonTemplate<RaidManager>.Instance.select_event_id		= info.event_id;
		
		SingletonTemplate<RaidManager>.Instance.raid_boss_appear		= null;
	}
	//------------------------------------------
	//-閉じる
	public void Close(Action OnCloseEnd = null )
	{
		// Does nothing if the window was never opened.
		if( mUIWinRootObject == null )
		{
			return;
		}
		
		UIButtonOnClick.SetAllActive( false );
		
		
		PopupObject popup = mUIWinObject.SafeGetComponent<PopupObject>();
		// After the 0.15 close animation, removes the fade, re-enables buttons, hides the window
		// and then runs OnCloseEnd.
		popup.Close(()=>
		{
			AppManager.FadeBgOff( mFadeBg );
			UIButtonOnClick.SetAllActive( true );
			mUIWinRootObject.SetActive(false);
			
			OnCloseEnd.Call();
		}, 0.15f);
	}
	
	private void SetBtn(string btn_name, Func<bool> func)
	{
		GameObject				obj			= FTBSUtility.FindObject(mUIWinRootObject, btn_name);
		// A null function hides the button and leaves its click handler unchanged.
		obj.SetActive(func != null);
		
		if( func == null )
		{
			return;
		}
		
		UIButtonOnClick			btn			= obj.GetComponent<UIButtonOnClick>();
		btn.onClickEvent 					= (clickObj)=>
										{
											if( func.Call(false) )
											{
												this.Close();
											}
										};
	}
	
};
