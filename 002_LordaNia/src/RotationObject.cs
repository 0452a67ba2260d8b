/*
 * Turns its object's local rotation toward Euler angles that are driven by TimeManager.AppTime,
 * after StartRotateObj supplies the range, the duration, looping and an end callback. In one-shot
 * mode the angle moves from the start angle to the end angle and the callback fires once the
 * duration has passed. In loop mode the target keeps growing with elapsed time and never stops.
 */
using UnityEngine;
using System;

public class RotationObject : MonoBehaviour
{
	private	Vector3	mFromAngle = Vector3.zero;
	/// <summary>
	/// The default target is one full backward turn around z, used until StartRotateObj replaces
	/// it.
	/// </summary>
	private	Vector3	mToAngle = new Vector3( 0, 0, -360.0f );
	
	private const float DEFAULT_TIME = 5.0f;
	
	//現在回転中かどうか
	private bool	mIsStart;
	
	//回転に使う時間
	private float	mTime;
	
	//回転開始時間
	private float	mStartTime;
	
	//ループするかどうか
	private bool	mIsLoop;
	
	//回転終了時アクション
	Action	mEndAct;
	
	//------------------------------------------------------------------------------
	void Awake()
	{
		mIsStart = false;
		mTime = 0;
		mStartTime = 0;
	}
	
	//------------------------------------------------------------------------------
	void Update()
	{
		//スタートしたら
		if( mIsStart )
		{
			//ループだったら
			if( mIsLoop )
			{
				//現在の時間
				float nowTime = TimeManager.AppTime - mStartTime;
				
				//現在の角度
				Vector3 toAngle = mToAngle * ( nowTime / mTime );
				
				//クォータニオン
				gameObject.transform.localRotation = Quaternion.Lerp( gameObject.transform.localRotation, Quaternion.Euler( toAngle ), nowTime );
			}
			else
			{
				//現在の時間
				float	nowTime = TimeManager.AppTime - mStartTime;
				// This is the fraction of the duration, clamped so the angle stops at mToAngle.
				// With mTime 5, 2 s elapsed gives 0.4, so the default range gives (0,0,-144). The
				// same fraction is the blend weight from the current rotation, so at 1 the object
				// lands exactly on the target.
				nowTime = Mathf.Clamp01( nowTime / mTime );
				
				//現在の角度
				Vector3 toAngle = Vector3.Lerp( mFromAngle, mToAngle, nowTime );
				
				//前の角度 toAngle と前の角度の中間で向きたい角度
				gameObject.transform.localRotation = Quaternion.Lerp( gameObject.transform.localRotation, Quaternion.Euler( toAngle ),  nowTime );
				
				//もし nowTime が 1 だったら
				if( nowTime >= 1.0f )
				{
					//アクションがあったら
					mIsStart = false;
					// The flag is cleared before the callback so the callback can start a new
					// rotation without it being cancelled.
					if( mEndAct != null )
					{
						mEndAct();
					}
				}
			}
		}
	}
	
	//------------------------------------------------------------------------------
	public void StartRotateObj( Vector3 from, Vector3 to, float sec = DEFAULT_TIME, bool loop = false, System.Action endAct = null )
	{
		mFromAngle = from;
		mToAngle = to;
		mStartTime = TimeManager.AppTime;
		mTime = sec;
		mIsStart = true;
		// In loop mode Update multiplies mToAngle by elapsed/duration without clamping, so -360
		// over 5 s reaches -540 at 7.5 s, and the end callback is never called.
		mIsLoop = loop;
		mEndAct = endAct;
	}
}
