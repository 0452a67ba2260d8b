using System.Collections.Generic;
using Fello;
using SydeRel;
using UnityEngine;

/// <summary>
/// プッシュ通知を管理するクラス
/// </summary>
public class PushNotificationManager : CSingletonMonoBehaviour<PushNotificationManager>
{
    // ラベルリスト
    private List<string>	mLabelList;

	//-------------------------------------------------
	// 継承関数(MonoBehaviour)
	//-------------------------------------------------
	/// <summary>
	/// 初期化
	/// </summary>
	private void Awake()
	{
		// Only the singleton instance survives; extra copies destroy themselves before the label
		// list is made, so their list stays null.
		if ( this != CSingletonMonoBehaviour<PushNotificationManager>.Instance )
		{
			Destroy( this );
			return;
		}
		
		// Survives scene loads so scheduled labels stay tracked.
		DontDestroyOnLoad( this.gameObject );

		mLabelList	= new List<string>();
	}
	
	/// <summary>
	/// 前更新
	/// </summary>
	private void Start()
	{
		// FelloManagerの初期化処理
		FelloManager.Initialize();
	}
	
	/// <summary>
	/// 更新
	/// </summary>
	private void Update()
	{
		// FelloManagerの定期更新処理
        FelloManager.Update();
	}
	
	/// <summary>
	/// 解放
	/// </summary>
	private void OnDestroy()
	{
		// Destroying the component also removes its GameObject.
		Destroy( this.gameObject );
	}

    #region メソッド
    /// <summary>
    /// プッシュ通知を登録する
    /// </summary>
    /// <param name="sec"></param>
    /// <param name="message"></param>
    /// <param name="label"></param>
    public void SetNotification(int sec, string message, string label)
    {

        // Reusing a label replaces the earlier reminder with that label. Cancel removes the label
        // from the list, so the label is added again and the new reminder stays tracked
        // for the next cancel.
        if (mLabelList.Contains(label))
        {
            CancelLocalNotification(label);
            mLabelList.Add(label);
        }
        else
        {
            mLabelList.Add(label);
        }

        FelloManager.SetNotification(sec, message, label);
    }

    /// <summary>
    /// プッシュ通知を解除する
    /// </summary>
    /// <param name="label"></param>
    public void CancelLocalNotification(string label)
    {
       
		// Unknown labels are ignored and nothing is sent to Fello.
		if ( mLabelList.Contains( label ) )
		{
            mLabelList.Remove(label);
            FelloManager.CancelLocalNotification(label);
		}
    }

    public void CancelLocalNotificationAll()
    {
	    // Cancels each tracked label and then empties the list.
	    mLabelList.ForEach( ( string n ) => { FelloManager.CancelLocalNotification( n ); } );
        mLabelList.Clear();
    }
    #endregion
}
