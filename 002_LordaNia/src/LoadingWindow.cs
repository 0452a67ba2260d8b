/*
 * Singleton wrapper around a shared loading dialog. Open instantiates the dialog on first use,
 * reparents it, finds its LoadPanel and pops it up over a background fade. Close pops the dialog
 * down and removes the fade from the panel's close callback. The text and progress-bar methods
 * forward to that LoadPanel, so they need Open to have run first.
 */
using UnityEngine;
using SydeRel;

/// <summary>
/// ロード中！ウィンドウ.
/// </summary>
public class LoadingWindow : CSingletonMonoBehaviour<LoadingWindow>
{	
    //--------------------インスタンス変数群-------------------------
	 
	private FadeBg mFadeBg = new FadeBg();
	
	private GameObject mLoadDialog;
	
	private LoadPanel mLoadPanelComponent;
	
    //-----------------------------------------------------------

    //--------------------コンストラクタ--------------------------
    //-----------------------------------------------------------

    //--------------------メソッド群-------------------------

	void Awake()
	{
		// 重複生成されたら削除
		if ( this != Instance )
		{
			// Only the duplicate component is destroyed, not its GameObject.
			Destroy( this );
			return;
		}
	}

	/// <summary>
	/// 生成
	/// </summary>
    public static void Create()
    {
        if ( LoadingWindow.Instance == null )
        {
        }
    }
		
	public void Open( Transform parent )
	{
		// The dialog instance is reused across opens; only the first call loads and instantiates
		// the prefab.
		if( mLoadDialog == null )
		{
			var ref_load_dialog = FTBSUtility.getResource("LocalData/Prefab/UI/CommonLoadUI.prefab", typeof(GameObject)) as GameObject;
			mLoadDialog = UnityEngine.Object.Instantiate( ref_load_dialog ) as GameObject;
		}

		// 生成してきたUI内からロードパネルを探す
		GameObject panel = GameObject.Find( "load_panel" );
		mLoadPanelComponent = panel.GetComponent<LoadPanel>();
		
		
		// Scale is reset after reparenting so the dialog is not shrunk or enlarged to keep its old
		// world scale.
		mLoadDialog.transform.parent = parent;
		mLoadDialog.transform.localScale = Vector3.one;
		
		mLoadPanelComponent.PopupOpen();
		
		AppManager.FadeBgOn( mFadeBg, panel );
	}
	
	// 閉じる
	public void Close()
	{
		mLoadPanelComponent.PopupClose( () =>
        {
			// The fade removal is passed as a callback, so it runs when PopupClose invokes it
			// rather than immediately.
			AppManager.FadeBgOff( mFadeBg );
        } );
	}
	
	// ロード中トーストの表示/非表示
	public void SetNumTextVisible( bool visible )
	{
		mLoadPanelComponent.SetNumTextVisible( visible );
	}
	
	// ロード中トーストの変更
	public void SetNumText( string text )
	{
		mLoadPanelComponent.SetNumText( text );
	}

	// ロード中解説文テキストの変更
	public void SetDetailText( string text )
	{
		mLoadPanelComponent.SetDetailText( text );
	}
	
	// プログレスバーの表示量の変更
	public void SetSliderValue( float value )
	{
		mLoadPanelComponent.SetSliderValue( value );
	}
	
	// プログレスバーの表示量取得
	public float GetSliderValue()
	{
		return mLoadPanelComponent.GetSliderValue();
	}
	
	// プログレスバーの表示量の加算
	public void AddSliderValue( float value )
	{
		mLoadPanelComponent.AddSliderValue( value );
	}
	
	private void Update()
	{
		
	}
}
