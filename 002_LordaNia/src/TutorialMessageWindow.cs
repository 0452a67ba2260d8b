/*
 * A tutorial text box: it finds its frame, character, label and "Next" sprites, places the frame
 * at the top, center or bottom of the screen, and reveals a message through a TextFeed.
 * IsStartMessage is true while text is feeding, and IsEndMessage plus the Next sprite show once it
 * finishes.
 */
using UnityEngine;
using System;
using SydeRel;


/// <summary>
/// チュートリアルメッセージウィンドウ
/// </summary>
public class TutorialMessageWindow  : MonoBehaviour
{
	public enum WINDOW_TYPE {
		TOP,
		CENTER,
		BOTTOM,
	};
	private WINDOW_TYPE mWinType;

	//起動時の位置調整用
	private UISprite mFrameSpr;
	private UISprite mCharaSpr;
	private UILabelCustom mMessageLabel;
	private TextFeed mMessageTextFeed;
	private bool mIsStartMessage;
	private bool mIsEndMessage;
	private UISprite mNextSpr;

	public bool IsStartMessage
	{
		get
		{
			return mIsStartMessage;
		}
	}
	public bool IsEndMessage
	{
		get
		{
			return mIsEndMessage;
		}
	}

	//--------------------------------------------------------------------
	//  初期化
	//--------------------------------------------------------------------
	// Use this for initialization
	void Awake ()
	{
		// Child objects named Frame, Chara, MessageLabel and Next must exist under this object.
		mFrameSpr = FTBSUtility.FindObject(gameObject , "Frame" ).GetComponent<UISprite>();
		mCharaSpr = FTBSUtility.FindObject(gameObject , "Chara" ).GetComponent<UISprite>();
		mMessageLabel = FTBSUtility.FindObject(gameObject , "MessageLabel" ).GetComponent<UILabelCustom>();
		mNextSpr = FTBSUtility.FindObject( gameObject , "Next" ).GetComponent<UISprite>();

		mMessageTextFeed = mMessageLabel.AddComponent<TextFeed>();

		mIsStartMessage = false;
		mIsEndMessage = false;
		mMessageLabel.text = string.Empty;
		mNextSpr.SetActive(false);
		mWinType = WINDOW_TYPE.TOP;
	}

	/// <summary>
	/// 文章セット
	/// </summary>
	/// <param name="str">String.</param>
	public void SetMessage( string str , WINDOW_TYPE type )
	{
		mWinType = type;
		Vector3 framepos = Vector3.zero;
		switch(mWinType)
		{
		case WINDOW_TYPE.TOP:
			// Aligns the frame's top edge with the screen top, e.g. screen 960 and frame 200 give
			// y 380; CENTER leaves y at 0.
			framepos.y = (AppManager.ScreenHeight / 2 - mFrameSpr.height / 2);
			break;
		case WINDOW_TYPE.CENTER:
			break;
		case WINDOW_TYPE.BOTTOM:
			framepos.y = (-AppManager.ScreenHeight / 2 + mFrameSpr.height / 2);
			break;
		}
		mFrameSpr.SetLocalPosition(framepos);
		mNextSpr.SetActive(false);

		mIsStartMessage = true;
		mIsEndMessage = false;
		str = FTBSUtility.ParseHTMLTag(str);

		mMessageLabel.text = string.Empty;
		// Each update copies the feed's current text into the label; on completion the end flag is
		// set and the Next marker shown.
		mMessageTextFeed.StartText(str , 0.04f , () => { mMessageLabel.text = mMessageTextFeed.Now(); } , () => { mIsEndMessage = true; mIsStartMessage = false; mNextSpr.SetActive(true); } , 0.0f , Easing.TYPE.LINER);
	}

	public void SetPosision( int x , int y )
	{
		// Converts top-left pixel coordinates with y downward to centered local space, e.g.
		// 640x960 screen, (100,50) gives (-220,430).
		Vector3 pos = new Vector3(-AppManager.ScreenWidth/2 , AppManager.ScreenHeight/2 , 0 );
		pos.x += x;
		pos.y += y * -1;
		gameObject.SetLocalPosition(pos);
	}

	/// <summary>
	/// スキップ
	/// </summary>
	public void SkipMessage()
	{
		mMessageTextFeed.Skip();
	}

	public void SetMessageColor( Color color )
	{
		mMessageLabel.color = color;
	}
};
