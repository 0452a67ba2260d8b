/*
 * Constants for the battle scene: the state enum that drives the battle flow, camera names, a
 * delegate taking a pause flag, and two state objects for the stage-start phase. Both state
 * classes implement IState<BattleSceneManager> and receive the manager as that on each call.
 * CStageStartWait counts update calls and plays the main team leader's battle-start voice on one
 * set frame. CStageStartEnd hands its work to the manager's StageStartEnd when it begins.
 */
using UnityEngine;
using SydeRel;
using LordaNia;
using static LordaNia.CGameClientProtocol;

public partial class BattleSceneManager : MonoBehaviour {

	#region 定数
	
	//共通ステート
	public enum BATTLE_STATE : int {
		/// <summary>
		/// Values count up from zero in declaration order, so inserting a member shifts every later
		/// value; SIZEOF closes the list and equals the number of real states.
		/// </summary>
		NONE					= 0,		//処理なし
		DATA_LOAD				    ,		//データ初期化
		DATA_SET				    ,		//データセット
		STAGE_START				    ,		//戦闘開始
		STAGE_START_WAIT		    ,		//戦闘開始待ち
		STAGE_START_END			    ,		//戦闘開始終了		
		ENEMY_RELOAD			    ,		//敵データの再読込
		ENEMY_DISP_START		    ,		//敵の表示開始
		ENEMY_DISP_START_WAIT	    ,		//敵の表示開始待ち
		ENEMY_DISP_START_END	    ,		//敵の表示開始終了
		BATTLE_START			    ,		//ボス表示開始
		BATTLE_START_WAIT		    ,		//バトル開始待ち
		BATTLE_START_END		    ,		//バトル開始終了
		PLAYER_TURN_START		    ,		//プレイヤーターン開始
		PLAYER_TURN_START_WAIT	    ,		//プレイヤーターン開始待ち
		PLAYER_TURN_START_END	    ,		//プレイヤーターン終了
		CHARA_PART				    ,		//キャラターンの選択
		LACRYMA_PART			    ,		//リンクターンの選択
		CHARACTER_ACTION		    ,		//プレイヤーターンの行動
		CHARACTER_SP_ACTION		    ,		//プレイヤーSP発動中
		CHECK_BATTLE			    ,		//バトルのチェック
		ENEMY_PART				    ,		//敵ターン開始
		ENEMY_TURN_START		    ,		//敵ターン開始
		ENEMY_ACTION			    ,		//敵ターン行動
        ENEMY_SP_ACTION             ,       //敵SP発動中
		LACRYMA_EFFECT			    ,		//演出中
        LACRYMA_ACTION              ,       //リンクアクション
		BATTLE_WIN				    ,		//バトル勝利
		BATTLE_LOSE				    ,		//バトル敗北
		BATTLE_REVIVAL			    ,		//バトル敗北からの復活
		BATTLE_RESULT			    ,		//リザルト
		QUEST_CONTINUE			    ,		//クエスト復路
        QUEST_RETIRE                ,        //クエストリタイアによる帰路
		QUEST_CLEAR			        ,		//クエストクリア
		MPF_CLEAR			        ,		//マルチパフォーマンスクエストクリア
		RAID_SEND				    ,		//レイドセンド
		MPF_SEND				    ,		//マルチパフォーマンスクエストセンド
		QUEST_RESUME_ERROR			,		//クエストレジュームエラー
		SIZEOF
}
	
	public delegate void BattlePauseEvent(bool pause);
	/// <summary>
	/// SIZEOF equals the number of camera entries (10), usable for sizing arrays indexed by this
	/// enum.
	/// </summary>
	public enum CAMERA_NAME : int{
		WAIT,
		WIN,
		LOSE_00,
		LOSE_01,
		REVIVAL_00,
		BOSS_START,
		MOB_START_00,
		MOB_START_01_1,
		MOB_START_01_2,
		MOB_START_01_3,
		SIZEOF,
	}

	private partial class CStageStartWait : IState<BattleSceneManager> {

		public void update(BattleSceneManager that )
		{
			// Equality, not greater-or-equal, means the voice plays on only one update, the one
			// where the counter matches the frame constant.
			if( mCount == VOICE_PLAY_FRAME )
			{
				// Only the first unit of the main team is used; a null array or a null first slot
				// skips the voice.
				UnitInfo[] unitinfos = UnitDataManager.Instance.GetTeamUnitInfo( PlayerData.Instance.MainTeamId, null);
				if( unitinfos != null && unitinfos[0] != null )
				{
					// A temporary unit data is built with fixed arguments 1, 1, 0.0 just to read
					// its battle-start voice name.
					string VoiceBattleStart =  UnitDataManager.CreateUnitData( unitinfos[0].unit_id, 1, 1, 0.0, null ).VoiceBattleStart;
					CSoundManager.PlayVoice( VoiceBattleStart );
				}
			}
			// The counter advances on every update, including those after the voice frame.
			mCount++;
		}
		public void end(BattleSceneManager that )
		{
		}
	}
	
	private class CStageStartEnd : IState<BattleSceneManager> {

		public CStageStartEnd() {
		}

		public void begin(BattleSceneManager that)
		{
			// All stage-start-end work runs once on entry; update and end do nothing.
			that.StageStartEnd();
		}
		public void update(BattleSceneManager that)
		{
		}

		public void end(BattleSceneManager that)
		{
		}
	}
	

#endregion
}
