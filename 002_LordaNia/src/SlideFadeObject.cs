/*
 * Slides a UI widget in from, or out to, a point one screen width off either side while fading its
 * colour. It drives a MoveObject for position and a ColorChange for colour on the same GameObject.
 * Awake and Refresh capture the resting position and derive the two off-screen points from it, so
 * Refresh is needed after the widget is moved. The end callback is tied to the movement, and the
 * fade uses 70% of the time.
 */
using UnityEngine;
using Common;
using SydeRel;
public class SlideFadeObject : CachableMonoBehaviour
{
	public enum STYLE
	{
		LEFT,
		RIGHT
	};
	
	private UIWidget		mWidget;
	private MoveObject		mMoveObject;
	private ColorChange		mColorChange;
	
	private Vector3			mInitPos;
	private Vector3			mLeftPos;
	private Vector3			mRightPos;
	
	//------------------------------------------------------------------------------
	void Awake()
	{
		mWidget			= gameObject.SafeGetComponent<UIWidget>();
		mMoveObject 	= gameObject.SafeGetComponent<MoveObject>();		
		mColorChange 	= gameObject.SafeGetComponent<ColorChange>();
		
		mInitPos = gameObject.GetLocalPosition();
		// With ScreenWidth 1280 and a resting position of (40,100,5), the off-screen points are
		// (-1280,100,0) and (1280,100,0), so the z value is not kept.
		mLeftPos = new Vector3(-AppManager.ScreenWidth,mInitPos.y,0);
		mRightPos = new Vector3(AppManager.ScreenWidth,mInitPos.y,0);
	}
	//------------------------------------------------------------------------------
	public void Refresh()
	{
		mInitPos = gameObject.GetLocalPosition();
		mLeftPos = new Vector3(-AppManager.ScreenWidth,mInitPos.y,0);
		mRightPos = new Vector3(AppManager.ScreenWidth,mInitPos.y,0);	
	}
	//------------------------------------------------------------------------------
	public void Skip()
	{
		mMoveObject.Skip();
		mColorChange.Skip();
	}
	//------------------------------------------------------------------------------
	public void StartSlideIn(STYLE style,float time,float delay = 0,System.Action endAct = null)
	{
		Vector3 to = mLeftPos;
		// STYLE names the direction of travel, so LEFT starts at the right point and moves left
		// onto the resting position.
		if(style == STYLE.LEFT){to = mRightPos;}
		
		mMoveObject.StartChange(to,mInitPos,time,
			()=>{
				//到着位置設定
				gameObject.SetLocalPosition(mMoveObject.Now());
			},
			()=>{
				//終了時コール
				endAct.Call();
			},
			delay,
			Easing.TYPE.EXPONENTIAL_OUT
		);		
		
		// The fade runs for 70% of the slide, so with time 1 the widget is fully opaque at 0.7 s
		// while it is still moving. Both animations share the same delay.
		mColorChange.StartColorChage(Color.clear,Color.white,time * 0.7f,
			ColorChange.CHANGE_STYLE.ONE,1,
			()=>{
				//色設定
				mWidget.color = mColorChange.GetColor();				
			},
			()=>{
				//完了
			},
			delay,
			Easing.TYPE.LINER
		);
	}
	//------------------------------------------------------------------------------
	public void StartSlideOut(STYLE style,float time,float delay = 0,System.Action endAct = null)
	{
		Vector3 to = mLeftPos;
		// When sliding out, LEFT moves from the resting position to the left point and RIGHT moves
		// to the right point.
		if(style == STYLE.RIGHT){to = mRightPos;}
		
		mMoveObject.StartChange(mInitPos,to,time,
			()=>{
				//到着位置設定
				gameObject.SetLocalPosition(mMoveObject.Now());
			},
			()=>{
				//終了時コール
				endAct.Call();
			},
			delay,
			Easing.TYPE.EXPONENTIAL_OUT
		);		
		
		mColorChange.StartColorChage(Color.white,Color.clear,time * 0.7f,
			ColorChange.CHANGE_STYLE.ONE,1,
			()=>{
				//色設定
				mWidget.color = mColorChange.GetColor();				
			},
			()=>{
				//完了
			},
			delay,
			Easing.TYPE.LINER
		);
	}
}
