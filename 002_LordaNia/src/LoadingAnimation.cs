/*
 * Drives the loading overlay through a five-state machine. Open and Close only set request flags,
 * which the states consume on each Update call. From WAIT an open request shows the prefab and
 * enters IN_DELAY, and a close arriving within IN_TIME_DELAY returns to WAIT without playing
 * anything. Otherwise IN_DOING plays the intro with a background fade, its end event enters LOOP,
 * and LOOP honours a close only after LOOP_TIME_MIN. OUT_DOING then plays the outro and returns to
 * WAIT. Update does nothing until Init has run and must be called by the owner.
 */
using UnityEngine;
using SydeRel;

/// <summary>
/// ロード中！画面のアニメーション.
/// </summary>
public class LoadingAnimation : SingletonTemplate<LoadingAnimation>
{
	/// <summary>
	/// Real-time seconds to wait after an open request before the intro plays. A load that closes
	/// within this window shows no animation.
	/// </summary>
	private const float IN_TIME_DELAY = 0.25f;	// アニメーションOPEN遅効時間
	/// <summary>
	/// Minimum real-time seconds the loop stays up before a close request is honoured.
	/// </summary>
	private const float LOOP_TIME_MIN = 0.5f;	// ループアニメーションタイム最小値
	
    private const string PATH = "LocalData/Prefab/UI/LoadingAnimation.prefab";

    public enum STATE
    {
        WAIT = 0,
		IN_DELAY,
		IN_DOING,
		LOOP,
		OUT_DOING,
	
        SIZEOF
    }

    //--------------------インスタンス変数群-------------------------
    
	private FadeBg mFadeBg = new FadeBg();
	
    private UILWFObject mLoadingLWF;
	private GameObject mPanel;

	private GameObject mLoadingAnimationPrefab;

	/// <summary>
	/// Request flags set by Open and Close; setting one clears the other. Each flag is cleared by
	/// the state that consumes it.
	/// </summary>
	private bool mIsInReq;
	private bool mIsOutReq;

    private CStateManager<LoadingAnimation> mFSM;
	
	//参照カウンター用
	private int mRefCounter;

    //-----------------------------------------------------------

    //--------------------コンストラクタ--------------------------
	
	public LoadingAnimation()
	{
		
	}

    //-----------------------------------------------------------

    //--------------------メソッド群-------------------------
	public void Init( GameObject root )
	{
		// The prefab instance is created under the given root every time Init runs.
		mLoadingAnimationPrefab = FTBSUtility.createUIGameObject( root, PATH );
		
		 // いったん仮でシーン上の拾ってくる
		GameObject lwfObj = GameObject.Find( "loading_lwf" );
		mLoadingLWF = lwfObj.GetComponent<UILWFObject>();
		mLoadingLWF.changeDepth( 10 );
		
		// The state table is built only once, so a repeated Init recreates the prefab and resets
		// to WAIT.
		if ( mFSM == null )
		{
        mFSM = new CStateManager<LoadingAnimation>( this, (int)STATE.SIZEOF );

        mFSM.add( (int)STATE.WAIT,		(IState<LoadingAnimation>)new StateWait()		);
		mFSM.add( (int)STATE.IN_DELAY,	(IState<LoadingAnimation>)new StateInDelay()	);
		mFSM.add( (int)STATE.IN_DOING,	(IState<LoadingAnimation>)new StateInDoing()	);
		mFSM.add( (int)STATE.LOOP,		(IState<LoadingAnimation>)new StateLoop()		);
		mFSM.add( (int)STATE.OUT_DOING,	(IState<LoadingAnimation>)new StateOutDoing()	);
		}
		
		
		SetState( STATE.WAIT );
	}

    public void Update()
    {
		if ( mFSM == null )		return;
		
        mFSM.update();
    }		
	
	public void Open()
	{
		mIsInReq = true;
		mIsOutReq = false;
	}
	
	public void Close()
	{
		mIsOutReq = true;
		mIsInReq = false;
	}

    private STATE GetState()
    {
        return (STATE)mFSM.getState();
    }

    private void SetState( STATE state )
    {
        mFSM.setState( (int)state );
    }

    //状態：待機中
    private class StateWait : IState<LoadingAnimation>
    {
        public void begin( LoadingAnimation that )
        {
			that.mLoadingLWF.SetActive( false );
			
			that.mLoadingAnimationPrefab.SetActive(false);
			
        }

        public  void update( LoadingAnimation that )
        {
			// Only an open request is handled here. A close made while waiting has no effect, and
			// the next Open clears it.
			if ( that.mIsInReq )
			{
				that.mIsInReq = false;
				
				that.mLoadingAnimationPrefab.SetActive(true);
				// The animation object stays hidden during the delay; only the prefab is shown.
				that.mLoadingLWF.SetActive( false );
				
				that.SetState( STATE.IN_DELAY );
			}
		}

        public void end( LoadingAnimation that )
        {
        }
    }

    //状態：始動ディレイ
    private class StateInDelay : IState<LoadingAnimation>
    {
		private float mTime;
		
        public void begin( LoadingAnimation that )
        {
			mTime = Time.realtimeSinceStartup;
        }

        public  void update( LoadingAnimation that )
        {
			// A close during the delay cancels the overlay, and WAIT.begin hides the prefab again.
			if ( that.mIsOutReq )
			{
				that.mIsOutReq = false;
				that.SetState( STATE.WAIT );
				return;
			}
			
			float time = Time.realtimeSinceStartup - mTime;
			// Real time keeps the delay running even when Time.timeScale is 0. For example, an
			// open at t=10.0 moves on at the first update at or after t=10.25.
			if ( time >= IN_TIME_DELAY )
			{
				that.SetState( STATE.IN_DOING );
			}
		}

        public void end( LoadingAnimation that )
        {
        }
    }

    //状態：開始アニメーション中
    private class StateInDoing : IState<LoadingAnimation>
    {
		private float mLastDeltaTime;
		
        public void begin( LoadingAnimation that )
        {
			that.mLoadingLWF.SetActive( true );
			that.mLoadingLWF.play("Label_in");
			// The intro's end event, not update, advances to LOOP. A close requested during the
			// intro stays pending until LOOP checks it.
			that.mLoadingLWF.setLwfEventHandle( "End_in", delegate()
			{
				that.SetState( STATE.LOOP );
			} );
						
			//アニメーション開始と同時に背景をフェードぐわーっとさせたい
			AppManager.FadeBgOn( that.mFadeBg, that.mLoadingAnimationPrefab );
        }

        public  void update( LoadingAnimation that )
        {
			mLastDeltaTime = Time.deltaTime;
        }

        public void end( LoadingAnimation that )
        {
        }
    }

    //状態：ループ
    private class StateLoop : IState<LoadingAnimation>
    {
		
		private float mTime;
		
        public void begin( LoadingAnimation that )
        {
			mTime = Time.realtimeSinceStartup;
        }

        public  void update( LoadingAnimation that )
        {
			if ( that.mIsOutReq )
			{
				// The timer starts when LOOP begins. Entering at t=3.0 with a close at t=3.1 moves
				// to OUT_DOING at the first update at or after t=3.5.
				float time = Time.realtimeSinceStartup - mTime;
				if ( time >= LOOP_TIME_MIN )
				{
					that.mIsOutReq = false;
					that.SetState( STATE.OUT_DOING );
				}
			}
        }

        public void end( LoadingAnimation that )
        {
		
        }
    }

    //状態：終了
    private class StateOutDoing : IState<LoadingAnimation>
    {
		private float mLastDeltaTime;
		
        public void begin( LoadingAnimation that )
        {
			that.mLoadingLWF.play("Label_out");
			// Returning to WAIT hides the animation object and the prefab. An Open made during the
			// outro stays pending and is picked up once WAIT runs.
			that.mLoadingLWF.setLwfEventHandle( "End_out", delegate()
			{
				that.SetState( STATE.WAIT );
			} );
			
			// The background fade is removed as the outro starts, not when it ends.
			AppManager.FadeBgOff( that.mFadeBg );
        }

        public  void update( LoadingAnimation that )
        {
			mLastDeltaTime = Time.deltaTime;
        }

        public void end( LoadingAnimation that )
        {
        }
    }
}
