/*
 * Playback controls and debug drawing for the viewer. Play, Stop and Step set Time.timeScale, and
 * two toggles switch a ground grid and XYZ arrows that each Update draws with Debug.DrawRay. Step
 * lets time run at normal speed until the second Update after the click, then halts again through
 * the same Stop that the button uses. mStateBackRect draws a box behind whichever of Play or Stop
 * is current.
 */
using UnityEngine;

namespace ModelViewer
{
    public class CommonUI : MonoBehaviour
	{
		//グリッドを表示するか
		public bool gridEnable;
		//XYZ矢印を表示するか
		public bool arrowEnable;
		
		//矢印の表示角度
		private float mArrowRotation = 160;

		//スキン名
        public GUISkin skin;
		
		//現在の進行状態
		private TIME_STATE mState = TIME_STATE.PLAY;

		//再生等ボタンビジュアル用
		private Rect mStateBackRect;

		//各ボタン
		private Rect mPlayRect = new Rect( 20, 50, 60, 25 );
		private Rect mStopRect = new Rect( 90, 50, 60, 25 );
		private Rect mStepRect = new Rect( 160, 50, 60, 25 );

		//状態情報
		private enum TIME_STATE {
			STOP,
			STEP_START,
			STEP_PLAY,
			PLAY,
		}
		
		void Start ()
		{
			mStateBackRect = mPlayRect;
		}

		void Update()
		{
			// Update still runs while timeScale is 0, so this step works while paused. STEP_START
			// becomes STEP_PLAY on the next Update, and the Update after that calls Stop.
			if ( mState == TIME_STATE.STEP_START ) {
				mState = TIME_STATE.STEP_PLAY;
			} else if ( mState == TIME_STATE.STEP_PLAY ) {
				mState = TIME_STATE.STOP;
				Stop();
			}
			
			// Debug.DrawRay lines last one frame by default, so the grid and arrows are redrawn
			// every Update.
			DrawGrid();
			DrawAxisArrow();
		}

		void OnGUI()
		{
            GUI.skin = skin;

			//ポーズ等の表示
			DrawTimeUI();
			
			GridAndArrowUI();
		}
		
		//再生等ボタンの表示
		void DrawTimeUI()
		{
			GUI.Box( mStateBackRect, "" );
			if ( GUI.Button( mPlayRect, "Play" ) ) {
				Play();
			}
			if ( GUI.Button( mStopRect, "Stop" ) ) {
				Stop();
			}
			if ( GUI.Button( mStepRect, "Step" ) ) {
				Step();
			}
		}
		
		//再生ボタンの処理
		void Play()
		{
			mState = TIME_STATE.PLAY;
			Time.timeScale = 1; // this can be done at any time
			mStateBackRect = mPlayRect;
		}
		
		//停止ボタンの処理
		void Stop()
		{
			mState = TIME_STATE.STOP;
			Time.timeScale = 0; // this can be done at any time
			mStateBackRect = mStopRect;
		}
		
		//ステップボタンの処理
		void Step()
		{
			Time.timeScale = 1; // this can be done at any time
			// Step leaves mStateBackRect as it is, so the box stays on whichever button set it
			// last.
			mState = TIME_STATE.STEP_START;
		}
		
		//グリッド線、ＸＹＺ矢印線表示ボタンの処理
		void GridAndArrowUI()
		{
			gridEnable = GUI.Toggle( new Rect(20, 20, 50, 30), gridEnable, "Grid" );
			arrowEnable = GUI.Toggle( new Rect(100, 20, 50, 30), arrowEnable, "Arrow" );
		}
		
		//ＸＹＺ矢印の表示（線）
		void DrawAxisArrow()
		{
			if( arrowEnable ) {
				
				//矢印の大きさ
				Vector3 distance = Vector3.right * 0.5f;
				
				/* X */
				Color lineColor =Color.red;
				Debug.DrawRay( Vector3.zero, distance, lineColor );
				DrawArrawLine (  new Vector3( 0, 0, 1 ), distance, lineColor );
				DrawArrawLine (  new Vector3( 0, 0, -1 ), distance, lineColor );
				DrawArrawLine (  new Vector3( 0, 1, 0 ), distance, lineColor );
				DrawArrawLine (  new Vector3( 0, -1, 0 ), distance, lineColor );
				
				/* Y */
				distance = Vector3.up * 0.5f;
				lineColor = Color.green;
				Debug.DrawRay( Vector3.zero, distance, lineColor );
				DrawArrawLine (  new Vector3( 1, 0, 0 ), distance, lineColor );
				DrawArrawLine (  new Vector3( -1, 0, 0 ), distance, lineColor );
				DrawArrawLine (  new Vector3( 0, 0, 1 ), distance, lineColor );
				DrawArrawLine (  new Vector3( 0, 0, -1 ), distance, lineColor );

				/* Z */
				distance = Vector3.forward * 0.5f;
				lineColor = Color.blue;
				Debug.DrawRay( Vector3.zero, distance, lineColor );
				DrawArrawLine (  new Vector3( 1, 0, 0 ), distance, lineColor );
				DrawArrawLine (  new Vector3( -1, 0, 0 ), distance, lineColor );
				DrawArrawLine (  new Vector3( 0, 1, 0 ), distance, lineColor );
				DrawArrawLine (  new Vector3( 0, -1, 0 ), distance, lineColor );
			}
		}
		
		//ＸＹＺ矢印ライン描画（ＹＺＸのそれぞれのラインを回転等をさせて書く）
		void DrawArrawLine( Vector3 rotationVector, Vector3 axis, Color lineColor )
		{
			// Turns the axis vector 160 degrees about one other axis and scales it to a tenth,
			// then draws it from the tip. For X, a length of 0.5 gives a 0.05-long barb pointing
			// back toward the origin and off to one side.
			Vector3 pos = Quaternion.Euler( rotationVector * mArrowRotation ) * axis;
			pos *= 0.1f;
			Debug.DrawRay( axis, pos,lineColor );
		}
		
		//グリッド線の表示（線）
		void DrawGrid()
		{
			if( gridEnable == true ){
				// 21 lines run each way at whole units. Integer halves make both start at -10, so
				// the lines span -10 to 10 on x and z and are 20 units long.
				int longSize = 21;						//グリッド線の長さ（原点(0, 0, 0)センターなのでlongSize = 21なら．．．が正確）
				int numLines = longSize - 1;			//グリッド線本数（長さ方向）
				Color lineColor = Color.gray;
				
				for( int i = 0; i < longSize; ++i ) {
					//横線描画
					float tempX = (float)-(numLines / 2);		//X成分初期値
					float tempZ = (float)-(longSize / 2 ) + i;	//Z成分
					Debug.DrawRay( new Vector3( tempX, 0, tempZ ), new Vector3(numLines, 0, 0), lineColor );
					//縦線描画
					Debug.DrawRay( new Vector3( tempZ, 0, tempX ), new Vector3( 0, 0, numLines), lineColor );
				}
			}
		}
	}
}
