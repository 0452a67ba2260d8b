/*
 * Controls one character portrait slot in the story screen. SetObj must be called first: it
 * attaches colour, move and vibration components, clears the texture, hides the object, and stores
 * its starting local position as the anchor. Every show, hide and fade then places the portrait at
 * that anchor plus an offset and loads its texture by id.
 */
using UnityEngine;
using SydeRel;

public class StoryCharaObj {
	uint mId;
	GameObject mCharaObj;
	Vector3 mInitPos = Vector3.zero;
	Vector3 mOffsetPos = Vector3.zero;
	ColorChange mColorChange;
	MoveObject mMoveObj;
	VibrationObject mVibObj;
	UITexture mTexObj;

	public void SetObj(GameObject obj)
	{
		mCharaObj = obj;
		mColorChange = mCharaObj.AddComponent<ColorChange>();
		mMoveObj = mCharaObj.AddComponent<MoveObject>();
		mVibObj = mCharaObj.AddComponent<VibrationObject>();
		mTexObj = mCharaObj.GetComponent<UITexture>();
 		mTexObj.mainTexture = null;
		mInitPos = obj.GetLocalPosition();

		mId = 0;
		mCharaObj.SetActive(false);
	}
	/// <summary>
	/// Loads a texture only when id differs from mId. The id is not padded, so id 12 loads
	/// StoryUI_Chara12.png.
	/// </summary>
	void SetChara(uint id)
	{
		if(id != mId)
		{
			
			string path = string.Format("AssetBundleData/Scene/Home/Textures/StoryUI/StoryUI_Chara{0}.png",id);
			mTexObj.mainTexture = (Texture)FTBSUtility.getResource(path,typeof(Texture));
			mTexObj.MakePixelPerfect();

		}
	}




	//指定した場所に動かそうか
	public void SetDisp(uint id , int offset_x=0,int offset_y=0)
	{
		SetChara(id);
		mCharaObj.SetActive(true);
		mMoveObj.Stop();
		mColorChange.Stop();
		mTexObj.color = Color.white;

		// The offset is relative to the stored anchor, not the current position; an offset of
		// (100,0) places the portrait 100 units right of it.
		mOffsetPos.Set(offset_x,offset_y,0);
		var pos = mInitPos + mOffsetPos;
		mCharaObj.SetLocalPosition(pos);
	}
	public void SetHide()
	{
		// Running moves and colour changes are stopped, and colour and position are restored,
		// before deactivating. The next SetDisp or fade therefore starts from the anchor.
		mMoveObj.Stop();
		mColorChange.Stop();
		mTexObj.color = Color.white;
		mCharaObj.SetLocalPosition(mInitPos);
		mCharaObj.SetActive(false);
	}
	
	public void CharaFadeIn(uint id ,float time, int offset_x=0,int offset_y=0)
	{
		SetChara(id);
		mMoveObj.Stop();

		// 指定した場所に配置
		mOffsetPos.Set(offset_x,offset_y,0);
		var pos = mInitPos + mOffsetPos;
		mCharaObj.SetLocalPosition(pos);
		
		
		mTexObj.SetActive(true);
		// Fades from Color.clear to white over time. The step callback copies the current colour
		// onto the texture each time it runs.
		mColorChange.StartColorChage(Color.clear, Color.white, time, ColorChange.CHANGE_STYLE.ONE, 1,
		                             () =>
		                             {
			mTexObj.color = mColorChange.GetColor();
		},
		                             () =>
		                             {
		}, 0, Easing.TYPE.LINER);
	}
	
	public void CharaFadeOut(uint id ,float time, int offset_x=0,int offset_y=0)
	{
		SetChara(id);
		mMoveObj.Stop();

		// A zero offset keeps the previous offset, so the portrait fades out where it was last
		// placed; any non-zero offset replaces it.
		if(!(offset_x ==0 && offset_y ==0))
		{
			mOffsetPos.Set(offset_x,offset_y,0);
		}
		var pos = mInitPos + mOffsetPos;
		mCharaObj.SetLocalPosition(pos);

		mTexObj.SetActive(true);
		mColorChange.StartColorChage(Color.white,Color.clear, time, ColorChange.CHANGE_STYLE.ONE, 1,
		                             () =>
		                             {
			mTexObj.color = mColorChange.GetColor();
		},
		                             () =>
		                             {
		}, 0, Easing.TYPE.LINER);
	}
	
	
	public void CharaVib(float time,float range)
	{
		mVibObj.StartVibObj(time,range,VibrationObject.MOVE_TYPE.HORIZONTAL);
	}
	


}
