/*
 * Wraps Lobi SDK recording and community calls in static methods that act on one persistent
 * instance. Awake keeps the first instance and destroys later duplicate components. It also keeps
 * the object across scene loads and, when isRec is set, instantiates the recording prefab from
 * Resources. Start registers this object's name and a callback method name with the recording
 * bridge so the dismiss event can reach DismissingPostVideoViewCallback. PresentLobiPost stores
 * the caller's action for that callback to run. The static members that read Instance need Awake
 * to have run first.
 */
using UnityEngine;
using Kayac.Lobi.SDK;

public class LobiManager: MonoBehaviour 
{
	public static LobiManager Instance { get; private set; }

	public string clientID = "YOUR_LOBI_CLIENT_ID";
	public string officialCategoryId = "YOUR_LOBI_CATEGORY_ID";
	public string officialGameTopId = "YOUR_LOBI_GAME_ID";
	public string officialUrlScheme = "";

	public bool isRec = true;
	public System.Action mCallBackAct = delegate(){};
	public bool isWipe = false;

	private bool isDebug;
	
	void Awake() 
	{
		if (Instance != null) 
		{
			// Destroy(this) removes only this duplicate component; its GameObject stays.
			GameObject.Destroy(this);
			return;
		}

		Instance = this;
		DontDestroyOnLoad(gameObject);
		if (this.isRec)
		{
			var item = (GameObject)Resources.Load("LocalData/Prefab/Lobi/LobiRec");
			Instantiate(item);
		}
	
	}

	void Start() 
	{
		// The callback is passed by name as a string, so renaming DismissingPostVideoViewCallback
		// breaks this registration silently.
		LobiRecBridge.RegisterDismissingPostVideoViewNotification(gameObject.name, "DismissingPostVideoViewCallback");
	}

	public static void LobiOfficialCommunity()
	{
		LobiPlugin.LobiOpenOfficialCommunity(LobiManager.Instance.officialGameTopId, LobiManager.Instance.officialCategoryId, LobiManager.Instance.officialUrlScheme);
	}

	//--- レックの初期化とかこっから
	public static bool IsRecSupported()
	{
		return LobiRecBridge.IsSupported();
	}

	public static bool IsCapturing()
	{
		return LobiRecBridge.IsCapturing();
	}

	public static void StartRecoding()
	{
		// The recording settings below are applied only when recording is supported, and each is
		// set before StartCapturing.
		if ( !IsRecSupported() )
		{
			return ;
		}
		//録画中のマイク音の入力制御
		LobiRecBridge.SetMicEnable(false);
		//録画中のマイク音の入力音量
		LobiRecBridge.SetMicVolume(1.0f);
		//録画中のゲーム音の入力音量
		LobiRecBridge.SetGameSoundVolume(1.0f);
		//動画のフレームレート
		LobiRecBridge.SetCapturePerFrame(1);
		

		//ワイプの位置、大きさを変える場合はSetWipePostionX、YとSetWipeSquareSizeを使ってください
		if(Instance.isWipe)
		{
			LobiRecBridge.SetLiveWipeStatus(LobiRecBridge.LiveWipeStatus.InCamera);
			LobiRecBridge.SetWipePositionX(10);
			LobiRecBridge.SetWipePositionY(10);
			LobiRecBridge.SetWipeSquareSize(10);
			LobiRecBridge.SetPreventSpoiler(false);
		}
		// The face preview is hidden exactly when the wipe is off.
		LobiRecBridge.SetHideFaceOnPreview(!Instance.isWipe);
		LobiRecBridge.SetAfterRecordingVolume(0.5f);
		LobiRecBridge.StartCapturing();

	}

	/// <summary>
	/// レック録画ストップ
	/// </summary>
	public static void StopRecoding()
	{
		if ( !IsRecSupported() )
		{
			return ;
		}

		LobiRecBridge.StopCapturing();
	}

	public static bool HasMovie()
	{
		return LobiRecBridge.HasMovie();
	}
	public static void PresentLobiPost(string title , string comment , long score , string categoryId , System.Action callback)
	{
		if(!Instance) { return; }
		// This replaces any earlier callback; a null callback is skipped by the null check in the
		// dismiss handler.
		Instance.mCallBackAct = callback;

		LobiRecBridge.PresentLobiPost(title , comment , score , categoryId);
	}

	void DismissingPostVideoViewCallback(string message)
	{
		if(mCallBackAct != null)
		{
			mCallBackAct();
		}
	}

	public static void PresentLobiPlay()
	{
		LobiRecBridge.PresentLobiPlay();
	}
}
