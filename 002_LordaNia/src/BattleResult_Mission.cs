/*
 * Shows the mission results after a battle, one mission reward entry at a time, as a state of
 * BattleResultScene. begin builds the UI and an inner three-state machine. Entering START fills
 * the window from mission_reward_info[mRewardCount], slides it in and plays the clear animation.
 * When that animation ends, UnitDetailDisp shows detail screens for newly obtained units, then
 * reveals the OK button and advances mRewardCount. Pressing OK slides the window out and enters
 * END, which loops back to START while entries remain or otherwise hands control back to the
 * parent scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SydeRel;

public class BattleResult_Mission : SydeRel.IState <BattleResultScene> {

	//UI
	GameObject mOkBtn;
	/// <summary>
	/// Window root that slides in during SetData and out in ClickOkBtn, both through its
	/// SlideFadeObject.
	/// </summary>
	GameObject mBaseObj;
	BattleResultScene mBattleResultScene;
	GameObject mUIObject;

	/// <summary>
	/// Clear animation, created once under ClearLwfObj and kept hidden until the slide-in
	/// completes; its End event starts the unit detail chain.
	/// </summary>
	UILWFObject mClearLwf;

	UILabelCustom mRewardLabel;

	//Reward情報
	int mRewardCount;

	//ミッション名
	UILabelCustom mMissionLabel;

	//ステート
	public enum RESULT_SCORE_STATE
	{
		NONE = 0,
		START,
		END,

		SIZEOF,
	}
	/// <summary>
	/// Inner machine indexed by RESULT_SCORE_STATE values and rebuilt by FSMSetting on every begin.
	/// </summary>
	SydeRel.CStateManager<BattleResult_Mission> mFSM;


	//-----------------------------------------------------------------------------
	// ステートメソッド
	public void begin( BattleResultScene that )
	{
		mBattleResultScene = that;
		// The prefab is set as the scene's current UI each time this state begins, and the index
		// restarts at the first mission reward entry.
		mUIObject = that.SetCurrentStateUIObject( ( GameObject ) FTBSUtility.getResource( "AssetBundleData/Scene/Battle/Prefab/UI/BattleResultUI/BattleResultUI_Mission.prefab", typeof( GameObject ) ) );
		mRewardCount = 0;

		// Each lookup below runs only while its field is still null, so these references and the
		// OK click handler are assigned once per instance.
		if( mOkBtn == null )
		{
			mOkBtn = FTBSUtility.FindObject( mUIObject , "OkBtn" );
			mOkBtn.GetComponent<UIButtonOnClick>().onClickEvent = ClickOkBtn;
		}

		if( mBaseObj == null )
		{
			mBaseObj = FTBSUtility.FindObject(mUIObject, "Window");
			mBaseObj.SafeGetComponent<SlideFadeObject>();
			mBaseObj.SafeGetComponent<UIWidget>();
		}

		if( mRewardLabel == null )
		{
			mRewardLabel = FTBSUtility.FindObject ( mUIObject, "Reward" ).GetComponent<UILabelCustom>();
		}

		if( mClearLwf == null )
		{
			GameObject prefab = mBattleResultScene.LwfWidgetPrefab;
			GameObject parentObj = FTBSUtility.FindObject( mUIObject, "ClearLwfObj" );

			GameObject obj = NGUITools.AddChild( parentObj, prefab );
			mClearLwf = obj.GetComponent<UILWFObject>();
			mClearLwf.SetLwfResouce( "AssetBundleData/Scene/Battle/LWF/BattleResult/battle_result_mission_clear.lwfdata/battle_result_mission_clear", Vector3.zero, 10, false, null );
			// When the clear animation reaches its End event, the unit detail display starts
			// scanning from the first reward slot.
			mClearLwf.setLwfEventHandle( "End", ()=>
			                            {
				UnitDetailDisp(0);
			} );


			obj.SetActive( false );

		}

		// Built last, because entering START calls SetData, which needs every reference found
		// above.
		FSMSetting ( );
	}
	
	public void update( BattleResultScene that )
	{
		//---------------------
		//状態遷移
		mFSM.update ();
	}
	
	public void end( BattleResultScene that )
	{
		
	}

	//----------

	public void UnitDetailDisp( int reward_index )
	{
		// Scans the current entry from reward_index onward for a reward whose reward_type is 1 and
		// whose id is still in NewUnitList, then shows its detail screen and returns. Closing that
		// screen removes the id and resumes the scan from the same slot. Example: if slots 0 and 2
		// are both listed, detail is shown for slot 0, then for slot 2, and then the method falls
		// through.
		if( mBattleResultScene.NewUnitList.Count != 0 )
		{
			LordaNia.CGameClientProtocol.MissionRewardInfo info = MissionManager.Instance.mission_reward_info[mRewardCount];

			for( int i = reward_index; i < info.reward_data.Length; i++ )
			{
				if( info.reward_data[i].reward_type == 1 )
				{
					if( mBattleResultScene.NewUnitList.Contains( info.reward_data[i].reward_id ) ) 
					{
						UnitDataManager.HaveInfo haveinfo =  UnitDataManager.Instance.GetHaveInfoFromUnitId( info.reward_data[i].reward_id );
						// Copy of i, so the close callback resumes the scan from this slot.
						int index = i;
						UnitDetail.Instance.Start( haveinfo, null,null,
						                           ()=>
						                           {
							mBattleResultScene.NewUnitList.Remove( info.reward_data[index].reward_id );
							UnitDetailDisp( index );

						},
						                          (UnitDetail.START_FLAG.DISP_BACKBTN | UnitDetail.START_FLAG.DISABLE_DECK ) );

						return;
					}
				}

			}
		}

		// Reached only when no listed new unit remains, so OK appears only after every detail
		// screen is closed, and the counter then points at the next entry for END to check.
		mOkBtn.SetActive( true );
		
		
		mRewardCount++;

	}

	//--------------------------------------------------
	//  ステートメソッド
	//--------------------------------------------------
	
	private void FSMSetting( )
	{
		
		mFSM = new CStateManager<BattleResult_Mission>( this, (int) RESULT_SCORE_STATE.SIZEOF );
		
		//--------------------
		//各ステートの登録
		
		mFSM.add( (int) RESULT_SCORE_STATE.NONE , new BattleResultMission_None() );

		mFSM.add( (int) RESULT_SCORE_STATE.START, new BattleResultScore_Start() );
		mFSM.add( (int) RESULT_SCORE_STATE.END, new BattleResultScore_End() );

		SetState( RESULT_SCORE_STATE.START );
		
	}
	
	public void SetState( RESULT_SCORE_STATE state)
	{
		mFSM.setState( (int) state);
	}
	
	//------------------------------
	//データセット
	void SetData()
	{
		// OK stays hidden until UnitDetailDisp finishes for this entry.
		mOkBtn.SetActive( false );
		mRewardLabel.text = string.Empty;

		LordaNia.CGameClientProtocol.MissionRewardInfo info = MissionManager.Instance.mission_reward_info[mRewardCount];

		MissionMasterData missiondata = MissionManager.Instance.GetMissionMasterData( info.mission_id );

		string rewardStr = string.Empty;

		// Appends one formatted line per reward, with newlines only between rewards. A type that
		// matches no case adds no text but still gets a separator, so three rewards always give
		// two newlines.
		info.reward_data.Length.Times ( ( i)=>
		 {

			switch( info.reward_data[i].reward_type )
			{
			case (int)REWARD_TYPE.ITEM:
				MasterItemData item =  ItemDataManager.Instance.GetItemData( info.reward_data[i].reward_id );
				rewardStr += StringManager.Instance.GetString( "MISSION_REWARD_ITEM" ).FormatWith( item.mName , info.reward_data[i].reward_amount.ToString());
				break;
			case (int)REWARD_TYPE.MONEY:
				rewardStr += StringManager.Instance.GetString( "MISSION_REWARD_MONEY" ).FormatWith( info.reward_data[i].reward_amount );
				break;
			case (int)REWARD_TYPE.UNIT:
				MasterUnitData unit = UnitDataManager.Instance.GetUnitData( info.reward_data[i].reward_id );
				rewardStr += StringManager.Instance.GetString( "MISSION_REWARD_UNIT" ).FormatWith( unit.mName, info.reward_data[i].reward_amount.ToString() );
				break;
			case (int)REWARD_TYPE.RANDOM:
				rewardStr += StringManager.Instance.GetString( "MISSION_REWARD_RANDOM" ).FormatWith( info.reward_data[i].reward_amount.ToString() );
				break;
			}


			if( i != info.reward_data.Length - 1 )
			{
				rewardStr += "\n";
			}

		
		});


		mRewardLabel.text = rewardStr;


		if( mMissionLabel == null ) {
			mMissionLabel = FTBSUtility.FindObject(mUIObject, "MissionLabel").GetComponent<UILabelCustom>();
		}
		mMissionLabel.text = missiondata.mMissionName;


		//---------------------
		//スライドしてフェードイン
		SlideFadeObject o = mBaseObj.SafeGetComponent<SlideFadeObject>();
		// The clear animation is shown and played, together with the success jingle, only after
		// the slide-in finishes.
		o.StartSlideIn ( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, ()=>{
				
			mClearLwf.SetActive( true );
			mClearLwf.play();
			//SEを鳴らす
			CSoundManager.PlayJingle("jin09_Success");
		});

	}

	//-------------------------------
	//ボタンが押されたときに呼ばれます
	private void ClickOkBtn( GameObject obj )
	{
		// All buttons stay disabled during the slide-out and are re-enabled in its callback,
		// before END is entered.
		UIButtonOnClick.SetAllActive ( false );	//ボタンがおせないようにする

		mBaseObj.GetComponent<SlideFadeObject>().StartSlideOut ( SlideFadeObject.STYLE.RIGHT, 0.4f, 0.0f, ()=>{
			//---
			mClearLwf.SetActive( false );
			UIButtonOnClick.SetAllActive ( true );
			SetState ( RESULT_SCORE_STATE.END );
		});
	}




	//--------------------------------------------------
	private class BattleResultMission_None : SydeRel.IState <BattleResult_Mission>
	{
		
		public void begin( BattleResult_Mission that )
		{
			
		}
		
		public void update( BattleResult_Mission that )
		{
		
		}
		
		public void end( BattleResult_Mission that )
		{
			
		}
		
	}

	//-------------------------------
	private class BattleResultScore_Start : SydeRel.IState <BattleResult_Mission>
	{
		
		public void begin( BattleResult_Mission that )
		{
			that.SetData();
		}
		
		public void update( BattleResult_Mission that )
		{
			
		}
		
		public void end( BattleResult_Mission that )
		{
			
		}
		
	}

	
	//-------------------------------
	private class BattleResultScore_End : SydeRel.IState <BattleResult_Mission>
	{
		
		public void begin( BattleResult_Mission that )
		{
			
			// True while mRewardCount still indexes an unshown entry: with two entries, a count of
			// 1 loops back to START and a count of 2 ends the loop.
			if( that.mRewardCount <= MissionManager.Instance.mission_reward_info.Length - 1 )
			{
				that.SetState( RESULT_SCORE_STATE.START );
			}
			else
			{
				// After the last entry, the parent scene goes to FRIEND_REQUEST when the helper's
				// player_relation_type is 1 and to RESULT_END otherwise.
				if( BattleInfoManager.Instance.HelperInfo.player_relation_type == 1 )
				{
					that.mBattleResultScene.SetState( BattleResultScene.RESULT_STATE.FRIEND_REQUEST );
				}
				else
				{
					that.mBattleResultScene.SetState( BattleResultScene.RESULT_STATE.RESULT_END );	
				}
			}

		}
		
		public void update( BattleResult_Mission that )
		{
			
		}
		
		public void end( BattleResult_Mission that )
		{
			
		}
		
	}
}
