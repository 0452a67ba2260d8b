/*
 * Shows the logo screen, then loads TitleScene after more than two seconds, or earlier on a touch
 * while buttons are active. A two-state machine drives it: CMain counts elapsed time and watches
 * for the touch, and CEnd starts the level load. Update also counts frames and plays the logo
 * voice once, when the count reaches 10. Only the singleton instance keeps this component.
 */
using UnityEngine;
using SydeRel;

public class LogoScene : CSingletonMonoBehaviour<LogoScene>
{
	public enum STATE
	{
		MAIN = 0,
		END,
		
		SIZEOF
	}

	private const float WAIT_TIME = 2.0f;

	private CStateManager<LogoScene>	mFSM;
	private int							mCount;

	//-----------------------------------------------------------------------------
	// @brief Awake.
	private void Awake()
	{
		// A second copy removes only this component and skips the setup.
		if (this != CSingletonMonoBehaviour<LogoScene>.Instance) {

			Destroy(this);

			return;
		}

		//--- ステートマシン設定
		mFSM = new CStateManager<LogoScene>(this, (int)STATE.SIZEOF);
		mFSM.add((int)STATE.MAIN, new CMain());
		mFSM.add((int)STATE.END, new CEnd());
		                
        mFSM.setState((int)STATE.MAIN);
		
		
		mCount = 0;
	}
	
	//-----------------------------------------------------------------------------
	// @brief Start.
	void Start()
	{
		AdStorePlugin.setConfig("UUID", false);
		AdStorePlugin.track(string.Empty, "YOUR_ADSTORE_APP_KEY", "exampleapp://");
    }
    
	//-----------------------------------------------------------------------------
	// @brief Update.
	void Update()
	{
		this.onUpdate();
		// mCount starts at 0 and rises once per frame after this check, so the voice plays on the
		// eleventh Update and only then.
		if (this.mCount == 10)
		{
			CSoundManager.PlayVoice("se_logo");
		}
		this.mCount++;
	}

	//-----------------------------------------------------------------------------
	// @brief OnUpdate.
	private void onUpdate()
	{
		this.mFSM.update();
	}
	
	//-----------------------------------------------------------------------------
	// @brief OnDestroy.
	private void OnDestroy()
	{
        // Removing the component also destroys its game object.
        DestroyObject(this.gameObject);
    }


    //-----------------------------------------------------------------------------
    public STATE GetState()
	{
		return (STATE)this.mFSM.getState();
	}

	//-----------------------------------------------------------------------------
	// @brief SetState.
	/// <param name="state">State.</param>
	public void SetState(STATE state)
	{
		this.mFSM.setState((int)state);
	}

	//-----------------------------------------------------------------------------
	// @brief CMain.
	private class CMain : IState<LogoScene>
	{
		private LogoScene mScene;
		private float mSceneChangeTimer;

		public void begin(LogoScene that)
		{
			this.mScene = that;
			this.mSceneChangeTimer = 0.0f;
		}
		public void update(LogoScene that)
		{
			// A touch or more than 2 seconds of elapsed time ends the logo; both are checked every
			// frame.
			bool flag = false;
			if (CTouch.isTouchPush() && UIButtonOnClick.IsAllActive)
			{
				flag = true;
			}
			this.mSceneChangeTimer += TimeManager.deltaTime;
			if (this.mSceneChangeTimer > 2f)
			{
				flag = true;
			}
			if (flag)
			{
				that.SetState( STATE.END );
			}
		}
		public void end(LogoScene that)
		{
		}
	}
	
	//-----------------------------------------------------------------------------
	// @brief CEnd.
	private class CEnd : IState<LogoScene>
	{
		public void begin(LogoScene that)
		{
			AppManager.LoadLevel("TitleScene", null, true);
		}
		public void update(LogoScene that)
		{
		}
		public void end(LogoScene that)
		{
		}
	}
}
