/*
 * Sizes its UIWidget to the UIRootScale manual resolution when it wakes, in edit mode as well, and
 * shows either the side bars or the top and bottom bars depending on the root's scaling style.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LetterBox : MonoBehaviour {
	
	private UIRootScale mUiRootScale;
	
	public GameObject topObj;
	public GameObject bottomObj;
	
	public GameObject leftObj;
	public GameObject rightObj;
	
	void Awake ()
	{
		mUiRootScale = GameObject.FindObjectOfType<UIRootScale>();

		UIWidget uiWidget = GetComponent<UIWidget>();
		if( uiWidget != null && mUiRootScale != null )
		{
			uiWidget.width = mUiRootScale.manualWidth;
			uiWidget.height = mUiRootScale.manualHeight;

			// Width style shows the left and right bars; any other style shows top and bottom. If
			// either the UIWidget or the UIRootScale is missing, nothing changes.
			if( mUiRootScale.style == UIRootScale.Style.Width )
			{
				// 黒帯設定
				topObj.SetActive( false );
				bottomObj.SetActive( false );
				leftObj.SetActive( true );
				rightObj.SetActive( true );
			}
			else
			{
				// 黒帯設定
				topObj.SetActive( true );
				bottomObj.SetActive( true );
				leftObj.SetActive( false );
				rightObj.SetActive( false );
			}
		}
	}
	
}
