/*
 * Places an arrow sprite at a position measured from the top-left of the screen and turns it to
 * one of four directions.
 */
using UnityEngine;
using SydeRel;

public class TutorialArrow : MonoBehaviour {
	public enum ARROW_TYPE
	{
		TOP,
		BOTTOM,
		RIGHT,
		LEFT
	}

	private ARROW_TYPE mType;
	private UISprite mArrow;

	private void Awake()
	{
		mArrow = gameObject.GetComponent<UISprite>();
	}

	public void SetArrow(int x, int y, ARROW_TYPE type)
	{
		// Origin is the top-left corner with y growing down: width 640, height 960, x=100, y=50
		// gives (-220, 430).
		Vector3 position = new Vector3(-AppManager.ScreenWidth / 2, AppManager.ScreenHeight / 2, 0);
		position.x += x;
		position.y += y * -1;
		gameObject.SetLocalPosition(position);

		// Reset first, because Rotate adds to the current rotation.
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
}
