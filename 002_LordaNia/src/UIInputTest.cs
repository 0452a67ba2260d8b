using UnityEngine;

//=================================================
//!	@class	UIInputTest
//!	@brief  NGUI上のUIInputのテスト用
//=================================================
public class UIInputTest : SydeRel.CSingletonMonoBehaviour<UIInputTest>
{
	int		mCount;


	void Awake()
	{
		AppManager.CreateCheck();
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(0,0,Screen.width,100),"TestDa"))
		{
			// The result is the byte count that GetStrByte gives for a mix of Japanese and ASCII
			// text.
			mCount = FTBSUtility.GetStrByte("あいうえおaiueo");
		}

		// The label is drawn over the button's rect, so the count shows on top of it.
		GUI.Label(new Rect(0,0,Screen.width,100),"" + mCount);
	}
}
