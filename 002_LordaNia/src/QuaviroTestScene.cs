using UnityEngine;

/// <summary>
/// テストシーン.
/// </summary>
public class QuaviroTestScene : MonoBehaviour
{
    /// <summary>
	/// インスタンス.
	/// </summary>
	private static QuaviroTestScene mInstance = null;
	/// <summary>
	/// Set in Awake by the most recent instance and never cleared, so it can point at a destroyed
	/// scene.
	/// </summary>
	public static QuaviroTestScene Instance {
		get { return mInstance; }
	}
	
	/// <summary>
	/// UI用root.
	/// </summary>
	private GameObject mUiRootObject;
	public GameObject UiRootObject {
		get { return mUiRootObject; }
	}
	
	/// <summary>
	/// 移動用root.
	/// </summary>
	private GameObject mMoveRootObject;
	public GameObject MoveRootObject {
		get { return mMoveRootObject; }
	}

    //------------------------------------------------
	// 初期化.

	/// <summary>
	/// Awake.
	/// </summary>
	private void Awake() {
		// Child lookups happen in Awake so the roots exist before any Start, including this one's,
		// uses them.
		mInstance = this;
		
		// UI用rootの取得.
		mUiRootObject = transform.FindChild("UIRoot").gameObject;

		// 移動用rootの取得.
		mMoveRootObject = transform.FindChild("MoveRoot").gameObject;
	}

	/// <summary>
	/// 開始処理.
	/// </summary>
	private void Start() {

        // Camera初期化.
        Camera lCamera = mMoveRootObject.transform.FindChild("Camera").gameObject.GetComponent<Camera>();
        GameObject lMap = mMoveRootObject.transform.FindChild("Map").gameObject;
        // The camera must be a child named "Camera" and the map "Map" under MoveRoot, or a null
        // reference is thrown here.
        TestCamera.init(lCamera, lMap);
	}
	
	/// <summary>
	/// 更新処理.
	/// </summary>
	void Update() {
        TestCamera.process();
	}

    /// <summary>
    /// 破棄時.
    /// </summary>
    private void OnDestroy()
    {
        // Clears the static camera state so a reloaded scene starts fresh.
        TestCamera.destroy();
    }

}
