using UnityEngine;

/// <summary>
/// 聖域の手の出し入れをするためのクラス
/// </summary>
public class BattleUIBottomMove : MonoBehaviour {
	public const float GRAVITY = 15.0f;					// 重力
	public const float BOUND_K = 0.1f;					// はね返り係数
	public const float END_SPD = 1.0f;					// 停止とみなす速度

	private bool mIsStart;								// 移動しているかどうか
	private Vector3 mFrom;								// どこから
	private Vector3 mTo;								// どこに
	private Vector3 mNow;								// 現在位置
	private Vector3 mTgtVec;							// 移動方向
	private float mTgtLen;								// 残り距離
	private float mAddSpd;								// 移動速度増分
	private float mMvLen;								// 移動済み距離
	private System.Action mProcessAct;					// 計算処理を呼ぶ関数
	private System.Action mEndAct;						// 完了時に呼ぶ関数

	private bool mPause;

	void Awake()
	{
		mIsStart = false;
	}

	/// <summary>
	/// 毎フレーム更新
	/// </summary>
	void FixedUpdate()
	{
		if (!mIsStart) {
			return;
		}
		if (mPause) {
			return;
		}

		// mAddSpd starts at 0 and only grows or shrinks by the positive BOUND_K, so this test
		// always passes.
		if (mAddSpd >= 0) {
			// On overshoot, the position snaps to the target. Speed is scaled by 0.1 each bounce,
			// so it stops once it is at most 1.
			if (mMvLen >= mTgtLen) {							// 跳ね返り
				mNow = mTo;
				mMvLen = mTgtLen;
				mAddSpd *= BOUND_K;
				// The end callback returns before mProcessAct, so the last frame calls only
				// mEndAct. Without an end callback, mProcessAct runs once more.
				if ( Mathf.Abs(mAddSpd) <= END_SPD ) {			// 停止
					mIsStart = false;
					if (mEndAct != null) {
						mEndAct();
						return;
					}
				}
			} else {										// 移動中
				// Speed grows by 15 per physics step: 15, 30, 45…, so the distance covered is 15,
				// 45, 90 units.
				mAddSpd += GRAVITY;							// 重力を加算
				// After a bounce, speed is not reset and mMvLen stays at mTgtLen, so mNow stays
				// pinned to mTo until the speed decays.
				mNow = mNow + (mTgtVec * mAddSpd);				// 移動量を加算
				mMvLen += mAddSpd;
			}
		}

		if(mProcessAct != null) {
			mProcessAct();						// 計算処理を呼ぶ
		}
	}

	/// <summary>
	/// 移動開始
	/// </summary>
	/// <param name="from">始点座標</param>
	/// <param name="to">終点座標</param>
	/// <param name="procAct">移動処理中に毎フレーム呼ぶ処理</param>
	/// <param name="endAct">移動完了時に呼ぶ処理</param>
	public void StartChange(Vector3 from, Vector3 to, System.Action procAct = null, System.Action endAct = null)
	{
		mIsStart = true;
		mFrom = from;
		mTo = to;
		mEndAct = endAct;
		mNow = from;
		mProcessAct = procAct;

		// When from equals to, the length is 0 and the direction is zero. The first step then
		// counts as arrival.
		Vector3 work = mTo - mNow;
		mTgtLen = work.magnitude;							// 残り距離
		mTgtVec = work.normalized;							// 移動方向
		mAddSpd = 0.0f;										// 速度
		mMvLen = 0.0f;
	}

	/// <summary>
	/// 現在の座標を返す
	/// </summary>
	/// <returns>
	/// 現在の座標
	/// </returns>
	public Vector3 Now()
	{
		return mNow;
	}

	/// <summary>
	/// ポーズ
	/// </summary>
	public void Pause()
	{
		if (mPause) {
			return;
		}
		mPause = true;
	}

	/// <summary>
	/// ポーズ解除
	/// </summary>
	public void Resume()
	{
		if (!mPause) {
			return;
		}
		mPause = false;
	}

	/// <summary>
	/// 移動停止
	/// </summary>
	public void Stop()
	{
		if (mIsStart == false) {
			return;
		}
		mIsStart = false;
	}

	/// <summary>
	/// UIを一時停止させる再開
	/// </summary>
	public void SetPause(bool isPause)
	{
		if (isPause) {
			Pause();
		} else {
			Resume();
		}
	}
}
