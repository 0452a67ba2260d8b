/*
 * Builds an arrow UI from a prefab under this object in Awake, then turns its sprite to one of
 * four directions and shows or hides it.
 */
using UnityEngine;

public class TutorialArrowBtn : MonoBehaviour {

	public enum ARROW_TYPE
	{
		TOP,
		BOTTOM,
		RIGHT,
		LEFT
	}
	private ARROW_TYPE mType;
	private UISprite mArrow;
	private GameObject mUiObject;

	private void Awake()
	{
		mUiObject = FTBSUtility.createUIGameObject(gameObject, "AssetBundleData/Scene/Home/Prefab/UI/TutorialUI/TutorialUI_Arrow.prefab");
		// The sprite that gets rotated is the child named "Sprite" in the created UI, not this
		// object.
		mArrow = FTBSUtility.FindObject(mUiObject, "Sprite").GetComponent<UISprite>();
	}

	public void SetArrow(ARROW_TYPE type)
	{
		// Reset so that repeated calls don't stack rotations; the angles match TutorialArrow.
		mArrow.gameObject.transform.localRotation = Quaternion.identity;
		
		switch(type)
		{
			case ARROW_TYPE.TOP:
				mArrow.gameObject.transform.Rotate(new Vector3(0, 0, 270));
				break;
			case ARROW_TYPE.BOTTOM:
				mArrow.gameObject.transform.Rotate(new Vector3(0, 0, 90));
				break;
			case ARROW_TYPE.LEFT:
				mArrow.gameObject.transform.Rotate(Vector3.zero);
				break;
			case ARROW_TYPE.RIGHT:
				mArrow.gameObject.transform.Rotate(new Vector3(0, 0, 180));
				break;
		}
	}

	public void SetArrowActive(bool flg)
	{
		mUiObject.SetActive(flg);
	}
}
