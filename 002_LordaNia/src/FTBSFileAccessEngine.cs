/*
 * Overrides the base engine's retry hook so that a failed request either resends indefinitely or
 * cancels and reports the failing URL, depending on the mode set in Init before use.
 */
using UnityEngine;
//========================================
// FileAccessクラスファイルの処理オーバーライド版
//========================================
public class FTBSFileAccessEngine : SydeRel.CFileAccessEngine
{
    ///<summary>リトライ方法の種別</summary>
    public enum LOAD_TYPE
    {
        ///<summary>通信可能になるまで無限ループ</summary>
        INFINITY_LOAD,

        ///<summary>失敗したコールバックを叩く</summary>
        FAILURE_CALLBACK,
    }

    System.Action<string> mFailureCallBack = null;
    /// <summary>
    /// Defaults to endless retry, so an engine never given Init resends on every failure.
    /// </summary>
    FTBSFileAccessEngine.LOAD_TYPE mLoadType = LOAD_TYPE.INFINITY_LOAD;

    public FTBSFileAccessEngine()
    {
        
    }
    /// <summary>
    /// 初期化
    /// </summary>
    public void Init(  FTBSFileAccessEngine.LOAD_TYPE type , System.Action<string> cb=null )
    {
        mLoadType = type;
        mFailureCallBack = cb;
    }
    //--------------------------
    // [ 境界関数 ] エラー再試行
    //--------------------------
    override public void onRetryWait(string url)
    {
        if( mLoadType == LOAD_TYPE.INFINITY_LOAD )
        {
            base.retrySend();
        }
        else
        if( mLoadType == LOAD_TYPE.FAILURE_CALLBACK )
        {
            // The request is cancelled before the callback runs; with no callback set, the failure
            // goes unreported.
            base.cancel();
            if( mFailureCallBack != null ) mFailureCallBack( url );
        }
    }
}
