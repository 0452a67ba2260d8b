/*
 * Wraps the BackGround UITexture under a story UI root. It starts hidden with no texture until
 * SetBg loads a numbered background and shows it.
 */
using UnityEngine;
using SydeRel;

public class StoryBgObj {

	private UITexture mBGObj;
	
	public StoryBgObj(GameObject root)
	{
		mBGObj = FTBSUtility.FindObject(root,"BackGround").GetComponent<UITexture>();
		mBGObj.mainTexture = null;
		mBGObj.SetActive(false);
	}

	public void SetBg(uint id)
	{
		mBGObj.SetActive(true);
		
		// {0:D3} pads the id to three digits, so id 7 loads StoryUI_Bg007.png.
		string path = string.Format("AssetBundleData/Scene/Home/Textures/StoryUI/StoryUI_Bg{0:D3}.png",id);
		mBGObj.mainTexture = (Texture)FTBSUtility.getResource(path,typeof(Texture));
		mBGObj.MakePixelPerfect();



	}
	

}
