/*
 * Cycles through the textures named in texNames, loaded from a fixed debug folder, on an NGUI
 * texture with name and page labels. A touch release with negative y toggles the name label;
 * otherwise positive x steps forward and anything else steps back, wrapping at both ends.
 */
using UnityEngine;

public class UITestViewer : MonoBehaviour
{
	public string[]		texNames;


	private UITexture		mUITexture;
	private UILabel		mUILabel_TexName;
	private UILabel		mUILabel_Page;
	private int				mCrrIdx;

	void Awake()
	{
		AppManager.CreateCheck();

		mUITexture = GameObject.Find("Texture").GetComponent<UITexture>();
		mUILabel_TexName = GameObject.Find("Label_TexName").GetComponent<UILabel>();
		mUILabel_Page    = GameObject.Find("Label_Page"   ).GetComponent<UILabel>();
	}

	// Use this for initialization
	void Start () {
		SetCrrTexture();
	}
	
	// Update is called once per frame
	void Update () {
	
		// 画面がリリースされたら
		if(SydeRel.CTouch.isTouchRelease() == true)
		{
			Vector3	scrPos = SydeRel.CTouch.getScreenPosition();

			// 画面上側だったらTexture名の表示Onff
			if(scrPos.y < 0.0f)
			{
				mUILabel_TexName.gameObject.SetActive(!mUILabel_TexName.gameObject.active);
				return;
			}

			// 画面右かどうかで
			if(scrPos.x > 0.0f)
			{
				mCrrIdx++;
			}
			else
			{
				mCrrIdx--;
			}

			// ループ対応
			if(mCrrIdx < 0)
			{
				mCrrIdx = texNames.Length - 1;
			}
			// ループ対応
			if(mCrrIdx >= texNames.Length)
			{
				mCrrIdx = 0;
			}

			// 現在の画像で表示を行う
			SetCrrTexture();

		}
	}

	void SetCrrTexture()
	{
		Texture	tex = FTBSUtility.getResource("Debug/Textures/test/UITestViewer/" + texNames[mCrrIdx], typeof(Texture)) as Texture;

		mUITexture.mainTexture = tex;

		mUILabel_TexName.text = texNames[mCrrIdx];
		// The page is shown 1-based, for example "1/3".
		mUILabel_Page   .text = "" + (mCrrIdx+1) + "/" + texNames.Length;
	}
}
