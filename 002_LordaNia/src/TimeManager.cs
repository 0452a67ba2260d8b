/*
 * Exposes game time, real time and an estimated server clock as static properties backed by one
 * persistent instance. AppTime and deltaTime are Unity's scaled game time, so TimeScale also
 * speeds up or freezes every timer in these files that reads AppTime. realTime and realDeltaTime
 * come from Time.realtimeSinceStartup, sampled each Update and again on resume. NowTime adds the
 * real seconds elapsed since the last server access to the server time recorded then.
 */
using UnityEngine;
using SydeRel;

/// <summary>
/// ポーズしてもポーズ開始時間から進む時間のためのクラス
/// （バックグラウンドから戻ってくるとき等に利用したい）
/// </summary>
public class TimeManager : CSingletonMonoBehaviour<TimeManager>
{
    private float	mRealTime;
    private float	mRealDelta;
    private float	mPauseTime;
    private float	mPauseStartTime;
    private float	mServerAccessTime;  // サーバーアクセス時間
    private uint	mServerTime;        // サーバー時間

    public static float AppTime
    {
        get { return Time.time; }
    }
    public float TimeScale
    {
        get { return Time.timeScale; }
        set { Time.timeScale = value; }
    }

    public static float realTime { get { return Instance.mRealTime; } }
    public static float realDeltaTime { get { return Instance.mRealDelta; } }
    public static float deltaTime { get { return Time.deltaTime; } }
    /// <summary>
    /// This returns when the current suspend began, or 0 after resume, not the length of the pause.
    /// </summary>
    public static float pauseTime { get { return Instance.mPauseStartTime; } }

    public static float ServerAccessTime
    {
        get { return Instance.mServerAccessTime; }
        set { Instance.mServerAccessTime = value; }
    }
    public static uint ServerTime
    {
        get { return Instance.mServerTime; }
        set { Instance.mServerTime = value; }
    }
    public static uint NowTime
    {
        get
        {
            uint a = Instance.mServerTime;
            // ServerAccessTime must come from the realTime clock for this difference to be elapsed
            // seconds. The fraction is dropped, so ServerTime 1000 set at realTime 20.0 gives 1063
            // at realTime 83.7.
            a += (uint)( Instance.mRealTime - Instance.mServerAccessTime );
            return a;
        }
    }

    static public void Create()
    {
        if (CSingletonMonoBehaviour<TimeManager>.Instance == null) {
        }
    }
	
    void Awake()
    {
        // A second copy removes only its own component and keeps its GameObject.
        if (this != CSingletonMonoBehaviour<TimeManager>.Instance)
        {
            Destroy(this);
            return;
        }

        // The surviving instance persists across scene loads.
        DontDestroyOnLoad(gameObject);
        this.mRealTime = Time.realtimeSinceStartup;
        this.mRealDelta = 0;
    }


    void OnEnable()
    {
        AppManager.AddResumeEvent(new AppManager.ResumeEvent(this.onResume));
        AppManager.AddSuspendEvent(new AppManager.SuspendEvent(this.onSuspend));
    }
    void OnDisable()
    {
        // New delegates for the same method on the same instance compare equal, so removal finds
        // the handlers added in OnEnable.
        AppManager.RemoveResumeEvent(new AppManager.ResumeEvent(this.onResume));
        AppManager.RemoveSuspendEvent(new AppManager.SuspendEvent(this.onSuspend));
    }
    void OnDestroy()
    {
        Destroy(gameObject);
    }
    void Update()
    {
        float now = Time.realtimeSinceStartup;
        // realDeltaTime is unscaled frame time, so TimeScale does not affect it.
        this.mRealDelta = now - this.mRealTime;
        this.mRealTime = now;
    }

    public void onSuspend()
    {
        this.mPauseTime = 0;
        this.mPauseStartTime = Time.realtimeSinceStartup;
    }
    public void onResume()
    {
        this.mPauseTime = Time.realtimeSinceStartup - this.mPauseStartTime;
        this.mPauseStartTime = 0;
        float now = Time.realtimeSinceStartup;
        // Until the next Update, realDeltaTime covers the whole time spent suspended.
        this.mRealDelta = now - this.mRealTime;
        this.mRealTime = now;

        // The server-based clock is refreshed only when NetworkManager reports a login.
        if ( CSingletonMonoBehaviour<NetworkManager>.Instance.mIsLogin )
        {
            AppManager.UpdateNowTime();
        }
    }
}
